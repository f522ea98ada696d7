namespace Obmevel.Drawing
{
	/// <summary>
	/// Vertical metrics of the current font in points: ascent above and descent below the
	/// baseline, and the height of a line.
	/// </summary>
	public class FontMetrics
	{
		private float _ascent;
		private float _descent;
		private float _height;

		public FontMetrics(float ascent, float descent, float height)
		{
			_ascent  = ascent;
			_descent = descent;
			_height  = height;
		}

		public float Ascent
		{
			get { return _ascent; }
		}

		public float Descent
		{
			get { return _descent; }
		}

		public float Height
		{
			get { return _height; }
		}
	}
}
