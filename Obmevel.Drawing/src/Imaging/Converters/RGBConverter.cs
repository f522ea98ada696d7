using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;

namespace Obmevel.Drawing.Imaging.Converters
{
	/// <summary>
	/// Converts any image into a new 24-bit RGB bitmap of the same pixel size. Translucent
	/// pixels are blended over white, so a colour that is fully opaque keeps its exact value.
	/// </summary>
	public class RGBConverter : IConverter
	{
		public Image Convert(Image image)
		{
			Bitmap source = new Bitmap(image);
			int width = source.Width;
			int height = source.Height;
			Bitmap result = new Bitmap(width, height, PixelFormat.Format24bppRgb);
			Rectangle area = new Rectangle(0, 0, width, height);

			BitmapData input = source.LockBits(area, ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
			BitmapData output = result.LockBits(area, ImageLockMode.WriteOnly, PixelFormat.Format24bppRgb);
			byte[] argb = new byte[input.Stride * height];
			byte[] rgb = new byte[output.Stride * height];
			Marshal.Copy(input.Scan0, argb, 0, argb.Length);

			for (int y = 0; y < height; y++)
			{
				for (int x = 0; x < width; x++)
				{
					int i = y * input.Stride + x * 4;
					int o = y * output.Stride + x * 3;
					int alpha = argb[i + 3];

					// Bytes are stored blue, green, red (and alpha last).
					for (int c = 0; c < 3; c++)
					{
						rgb[o + c] = (byte)((argb[i + c] * alpha + 255 * (255 - alpha)) / 255);
					}
				}
			}

			Marshal.Copy(rgb, 0, output.Scan0, rgb.Length);
			result.UnlockBits(output);
			source.UnlockBits(input);
			source.Dispose();
			return result;
		}
	}
}
