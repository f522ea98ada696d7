using System;
using System.Drawing;

namespace Obmevel.Utils
{
	public class Geometry
	{
		/// <summary>
		/// Shear factors for skew angles in degrees: X for the x axis, Y for the y axis. For
		/// example, 45 gives 1.
		/// </summary>
		public static PointF SkewFactor(float angleAlpha, float angleBeta)
		{
			return new PointF((float)Math.Tan(angleAlpha * Math.PI / 180), (float)Math.Tan(angleBeta * Math.PI / 180));
		}
	}
}
