using System.Collections;
using System.Drawing;

namespace Obmevel.PDF.Resources
{
	/// <summary>
	/// The fonts a document has made, by family name (in any case) and style.
	/// </summary>
	public class FontManager
	{
		private Hashtable _fonts = new Hashtable();

		public Font GetFont(string name, FontStyle style)
		{
			return (Font)_fonts[Key(name, style)];
		}

		public void AddFont(string name, FontStyle style, Font font)
		{
			_fonts[Key(name, style)] = font;
		}

		internal static string Key(string name, FontStyle style)
		{
			return name.ToLower() + "|" + (int)style;
		}
	}
}
