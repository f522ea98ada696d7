using System.Drawing;

namespace Obmevel.Drawing.Imaging.Converters
{
	/// <summary>
	/// Turns an image into the pixel form a surface stores; the source is left unchanged.
	/// </summary>
	public interface IConverter
	{
		Image Convert(Image image);
	}
}
