namespace Obmevel.Utils
{
	public class Converter
	{
		/// <summary>
		/// Screen pixels (96 to the inch) to points (72 to the inch); 96 pixels are 72 points.
		/// </summary>
		public static float PixelsToPoints(float pixels)
		{
			return pixels * 72f / 96f;
		}
	}
}
