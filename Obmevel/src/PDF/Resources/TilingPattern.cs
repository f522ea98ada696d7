/*
 * When added, the pattern asks the document for an image resource made from its bitmap. When
 * written, it sizes one cell in points from the bitmap's pixel size, lists the image in the
 * pattern's own resources and draws it with a one-line content stream. AddNotify must run before
 * WriteBody, since _image is set only there.
 */
using Obmevel.Utils;

namespace Obmevel.PDF.Resources
{
	/// <summary>
	/// A coloured tiling pattern (type 1) whose cell is an image, one point for each 96 dpi pixel,
	/// repeated from the page origin. The image is added to the document with the pattern.
	/// </summary>
	public class TilingPattern : Pattern
	{
		private System.Drawing.Image _internalImage;
		private Image                _image;

		public TilingPattern(int index)
		{
			_index = index;
		}

		public System.Drawing.Image InternalImage
		{
			get { return _internalImage; }
			set { _internalImage = value; }
		}

		public override void AddNotify()
		{
			_image = _document.GetImage(_internalImage, null, null, false);
		}

		protected override void WriteBody(Writer writer)
		{
			float width = Converter.PixelsToPoints(_internalImage.Width);
			float height = Converter.PixelsToPoints(_internalImage.Height);

			// BBox spans exactly one cell from the origin, and XStep and YStep equal the cell
			// size, so the tiles meet edge to edge with no gap or overlap.
			Atoms.Array box = new Atoms.Array();
			box.Content.Add(new Atoms.Integer(0));
			box.Content.Add(new Atoms.Integer(0));
			box.Content.Add(new Atoms.Real(width));
			box.Content.Add(new Atoms.Real(height));

			Atoms.Dictionary images = new Atoms.Dictionary();
			images.Content.Add(new Atoms.Name(_image.ResourceName), new Atoms.Reference(_image));
			Atoms.Dictionary resources = new Atoms.Dictionary();
			resources.Content.Add(new Atoms.Name("XObject"), images);

			Atoms.Dictionary dictionary = new Atoms.Dictionary();
			dictionary.WrapBound = 1;

			Atoms.Dictionary.EntryCollection content = dictionary.Content;
			content.Add(new Atoms.Name("Type"), new Atoms.Name("Pattern"));
			content.Add(new Atoms.Name("PatternType"), new Atoms.Integer(1));
			content.Add(new Atoms.Name("PaintType"), new Atoms.Integer(1));
			content.Add(new Atoms.Name("TilingType"), new Atoms.Integer(1));
			content.Add(new Atoms.Name("BBox"), box);
			content.Add(new Atoms.Name("XStep"), new Atoms.Real(width));
			content.Add(new Atoms.Name("YStep"), new Atoms.Real(height));
			content.Add(new Atoms.Name("Resources"), resources);
			content.Add(new Atoms.Name("Matrix"), MatrixArray());

			// An image is painted into the unit square, so cm scales it to the cell size, and q
			// and Q keep that scaling inside the cell. For a 100 by 50 cell and image I4, the
			// stream scales by 100 and 50, then runs /I4 Do.
			string cell = "q " + Writer.Format(width) + " 0 0 " + Writer.Format(height) + " 0 0 cm /" + _image.ResourceName + " Do Q";
			WriteStream(writer, dictionary, System.Text.Encoding.ASCII.GetBytes(cell));
		}
	}
}
