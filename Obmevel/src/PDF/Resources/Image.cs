/*
 * The bitmap is turned into a packed sample buffer once, in AddNotify, and WriteBody later writes
 * that buffer as a stream behind the image dictionary. AddNotify must run before WriteBody,
 * because width, height and samples are set only there; without it the dictionary would carry zero
 * sizes and no samples.
 */
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;

using Obmevel.Drawing.Imaging.Converters;
using Obmevel.Drawing.Imaging.Compressors;

namespace Obmevel.PDF.Resources
{
	/// <summary>
	/// An image XObject of 8-bit DeviceRGB samples. The samples are taken through the converter
	/// (RGBConverter when none) as soon as the image is added, so later changes to the bitmap
	/// do not reach the file. A TransparentColor gives a colour-key mask: pixels of exactly that
	/// colour are not painted.
	/// </summary>
	public class Image : Resource
	{
		private System.Drawing.Image _internalImage;
		private IConverter           _converter;
		private ICompressor          _compressor;
		private Color                _transparentColor;
		private int                  _width;
		private int                  _height;
		private byte[]               _samples;

		public Image(int index)
		{
			_index = index;
			// Color.Transparent has alpha zero, so by default WriteBody writes no Mask entry.
			_transparentColor = Color.Transparent;
		}

		public System.Drawing.Image InternalImage
		{
			get { return _internalImage; }
			set { _internalImage = value; }
		}

		public IConverter Converter
		{
			get { return _converter; }
			set { _converter = value; }
		}

		public ICompressor Compressor
		{
			get { return _compressor; }
			set { _compressor = value; }
		}

		public Color TransparentColor
		{
			get { return _transparentColor; }
			set { _transparentColor = value; }
		}

		public override string Category
		{
			get { return "XObject"; }
		}

		public override string ResourceName
		{
			get { return "I" + _index; }
		}

		public override void AddNotify()
		{
			IConverter converter = _converter != null ? _converter : new RGBConverter();
			// The cast throws unless the converter returns a Bitmap.
			Bitmap bitmap = (Bitmap)converter.Convert(_internalImage);

			_width = bitmap.Width;
			_height = bitmap.Height;
			// Three bytes per pixel and no row padding: a 10 x 4 image needs 120 bytes.
			_samples = new byte[_width * _height * 3];

			// Locking as 24bpp RGB yields three bytes per pixel whatever the bitmap's own format,
			// and Stride can exceed width * 3 because GDI+ pads each row to four bytes.
			BitmapData data = bitmap.LockBits(new System.Drawing.Rectangle(0, 0, _width, _height), ImageLockMode.ReadOnly, PixelFormat.Format24bppRgb);
			byte[] row = new byte[data.Stride];

			for (int y = 0; y < _height; y++)
			{
				// Copies one whole padded row: at width 10 the stride is 32, and the loop below
				// reads only the first 30 bytes.
				Marshal.Copy(data.Scan0 + y * data.Stride, row, 0, row.Length);

				// Rows are stored blue, green, red.
				for (int x = 0; x < _width; x++)
				{
					int i = (y * _width + x) * 3;
					_samples[i]     = row[x * 3 + 2];
					_samples[i + 1] = row[x * 3 + 1];
					_samples[i + 2] = row[x * 3];
				}
			}

			bitmap.UnlockBits(data);
		}

		protected override void WriteBody(Writer writer)
		{
			Atoms.Dictionary dictionary = new Atoms.Dictionary();
			dictionary.WrapBound = 1;

			Atoms.Dictionary.EntryCollection content = dictionary.Content;
			content.Add(new Atoms.Name("Type"), new Atoms.Name("XObject"));
			content.Add(new Atoms.Name("Subtype"), new Atoms.Name("Image"));
			content.Add(new Atoms.Name("Width"), new Atoms.Integer(_width));
			content.Add(new Atoms.Name("Height"), new Atoms.Integer(_height));
			content.Add(new Atoms.Name("ColorSpace"), new Atoms.Name("DeviceRGB"));
			content.Add(new Atoms.Name("BitsPerComponent"), new Atoms.Integer(8));

			if (_transparentColor.A != 0)
			{
				Atoms.Array mask = new Atoms.Array();
				// A colour-key mask gives a minimum and a maximum for each component, so writing
				// each value twice keys exactly one colour; pure red gives [255 255 0 0 0 0].
				int[] key = { _transparentColor.R, _transparentColor.G, _transparentColor.B };

				foreach (int value in key)
				{
					mask.Content.Add(new Atoms.Integer(value));
					mask.Content.Add(new Atoms.Integer(value));
				}

				content.Add(new Atoms.Name("Mask"), mask);
			}

			WriteStream(writer, dictionary, _samples);
		}
	}
}
