using System.Drawing;

namespace Obmevel.Drawing
{
	/// <summary>
	/// Turns a local font (a name, size and style the caller registered) into a font to draw with.
	/// </summary>
	public interface IFontProvider
	{
		Font GetFont(string name, float size, FontStyle style);
	}
}
