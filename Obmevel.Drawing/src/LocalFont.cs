using System.Drawing;

namespace Obmevel.Drawing
{
	/// <summary>
	/// A font known by name, size and style only; the surface resolves it to a real font.
	/// </summary>
	public class LocalFont
	{
		private string    _name;
		private float     _size;
		private FontStyle _style;

		public LocalFont(string name, float size, FontStyle style)
		{
			_name  = name;
			_size  = size;
			_style = style;
		}

		public string Name
		{
			get { return _name; }
		}

		public float Size
		{
			get { return _size; }
		}

		public FontStyle Style
		{
			get { return _style; }
		}
	}
}
