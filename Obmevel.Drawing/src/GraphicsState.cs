/*
 * Holds the current font, brush, pen, spacing, fill flag and matrix as plain properties with no
 * logic of their own; each setter keeps the very object it is given, so nothing is copied.
 */
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Obmevel.Drawing
{
	/// <summary>
	/// A snapshot of the drawing state: font, brush, pen, spacing, fill rule and transform.
	/// </summary>
	public class GraphicsState
	{
		private Font   _font;
		private Brush  _brush;
		private Pen    _pen;
		private float  _charSpacing;
		private float  _wordSpacing;
		private bool   _alternateFill;
		/// <summary>
		/// Stored by reference, so transforming the same Matrix object afterwards also changes what
		/// this state holds.
		/// </summary>
		private Matrix _matrix;

		public Font Font
		{
			get { return _font; }
			set { _font = value; }
		}

		public Brush Brush
		{
			get { return _brush; }
			set { _brush = value; }
		}

		public Pen Pen
		{
			get { return _pen; }
			set { _pen = value; }
		}

		public float CharSpacing
		{
			get { return _charSpacing; }
			set { _charSpacing = value; }
		}

		public float WordSpacing
		{
			get { return _wordSpacing; }
			set { _wordSpacing = value; }
		}

		public bool AlternateFill
		{
			get { return _alternateFill; }
			set { _alternateFill = value; }
		}

		public Matrix Matrix
		{
			get { return _matrix; }
			set { _matrix = value; }
		}
	}
}
