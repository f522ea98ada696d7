using System;
using System.Drawing;
using System.Drawing.Drawing2D;

using Obmevel.Collections;
using Obmevel.Drawing;

using Matrix = System.Drawing.Drawing2D.Matrix;
using GraphicsState = Obmevel.Drawing.GraphicsState;

namespace Obmevel.PDF.Operators
{
	/// <summary>
	/// The graphics of a page or template: writes PDF operators into its content stream.
	/// Coordinates are points from the top left corner with y growing downward, as in
	/// System.Drawing; the content starts by flipping the y axis. Text is placed by the top left
	/// corner of its line, so the baseline is one font ascent below y. Colours, line styles and
	/// opacity are written only when they change.
	/// </summary>
	public class Graphics : IGraphics
	{
		// Control point distance of a quarter ellipse as a Bezier curve: 4/3 (sqrt 2 - 1).
		private const float Kappa = 0.5522848f;

		private Arena               _arena;
		private Font                _font;
		private LocalFont           _localFont;
		private Resources.Font      _pdfFont;
		private float               _fontSize;
		private Brush               _brush;
		private Pen                 _pen;
		private float               _charSpacing;
		private float               _offsetX;
		private float               _offsetY;
		private float               _posX;
		private float               _posY;
		private bool                _hyperlinkStarted;
		private Resources.URIAction _uri;
		private Matrix              _matrix;
		private ObjectStack         _states;

		// The operators last written for fill, stroke, opacity and character spacing.
		private string _fill;
		private string _stroke;
		private string _opacity;
		private string _spacing;

		public Graphics(Arena arena)
		{
			_arena = arena;
			_matrix = new Matrix();
			_states = new ObjectStack();
			_opacity = "1 1";
			_spacing = "0 Tc";
			Write("1 0 0 -1 0 " + N(arena.Height) + " cm");
		}

		public float OffsetX
		{
			get { return _offsetX; }
			set { _offsetX = value; }
		}

		public float OffsetY
		{
			get { return _offsetY; }
			set { _offsetY = value; }
		}

		/// <summary>
		/// A family of the document's basic fonts is drawn with the matching standard font,
		/// another family with its TrueType file, embedded, when the system has one, else with
		/// the standard font nearest to it.
		/// </summary>
		public Font Font
		{
			get { return _font; }
			set
			{
				_font = value;
				_localFont = null;
				_pdfFont = value == null ? null : SelectFont(value, false);
				_fontSize = value == null ? 0f : value.SizeInPoints;
			}
		}

		/// <summary>
		/// A font registered with the document (Document.RegisterFont), embedded; when none is
		/// registered under its name and style, the nearest standard font.
		/// </summary>
		public LocalFont LocalFont
		{
			get { return _localFont; }
			set
			{
				_localFont = value;

				if (value != null)
				{
					Resources.Font font = _arena.Document.GetFont(value, true);
					_pdfFont = Added(font != null ? font : _arena.Document.Pages.GetStandardFont(Resources.Font.StandardName(value.Name, value.Style)));
					_fontSize = value.Size;
					_font = null;
				}
			}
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

		public FontMetrics FontMetrics
		{
			get
			{
				if (_pdfFont == null)
				{
					return new FontMetrics(0f, 0f, 0f);
				}

				float ascent = _pdfFont.Ascent * _fontSize / 1000f;
				float descent = -_pdfFont.Descent * _fontSize / 1000f;
				return new FontMetrics(ascent, descent, ascent + descent);
			}
		}

		public bool HyperlinkStarted
		{
			get { return _hyperlinkStarted; }
		}

		public GraphicsState State
		{
			get
			{
				GraphicsState state = new GraphicsState();
				state.Font = _font;
				state.Brush = _brush;
				state.Pen = _pen;
				state.CharSpacing = _charSpacing;
				state.Matrix = _matrix.Clone();
				return state;
			}
		}

		//--- State ---

		public void SaveClip(float left, float top, float width, float height)
		{
			_states.Push(new object[] { _font, _localFont, _pdfFont, _fontSize, _brush, _pen, _charSpacing, _matrix.Clone(), _fill, _stroke, _opacity, _spacing });
			Write("q");
			Write(P(left, top) + " " + N(width) + " " + N(height) + " re W n");
		}

		/// <summary>
		/// Goes back to the state before the last SaveClip; does nothing when there is none.
		/// </summary>
		public void RestoreClip()
		{
			if (_states.Size == 0)
			{
				return;
			}

			object[] state = (object[])_states.Pop();
			Write("Q");
			_font = (Font)state[0];
			_localFont = (LocalFont)state[1];
			_pdfFont = (Resources.Font)state[2];
			_fontSize = (float)state[3];
			_brush = (Brush)state[4];
			_pen = (Pen)state[5];
			_charSpacing = (float)state[6];
			_matrix = (Matrix)state[7];
			_fill = (string)state[8];
			_stroke = (string)state[9];
			_opacity = (string)state[10];
			_spacing = (string)state[11];
		}

		/// <summary>
		/// Rotates the axes clockwise by angle degrees around (xCenter, yCenter).
		/// </summary>
		public void RotateAxes(float xCenter, float yCenter, float angle)
		{
			xCenter += _offsetX;
			yCenter += _offsetY;
			Matrix matrix = new Matrix();
			matrix.Translate(xCenter, yCenter, MatrixOrder.Prepend);
			matrix.Rotate(angle, MatrixOrder.Prepend);
			matrix.Translate(-xCenter, -yCenter, MatrixOrder.Prepend);

			float[] e = matrix.Elements;
			Write(N(e[0]) + " " + N(e[1]) + " " + N(e[2]) + " " + N(e[3]) + " " + N(e[4]) + " " + N(e[5]) + " cm");
			_matrix.Multiply(matrix, MatrixOrder.Prepend);
		}

		/// <summary>
		/// Ends the drawing of a page: one saved clip is restored and pen, brush and font are
		/// cleared.
		/// </summary>
		public void Flush()
		{
			RestoreClip();
			Pen = null;
			Brush = null;
			Font = null;
		}

		//--- Text ---

		/// <summary>
		/// The advance of a character in points, character spacing included.
		/// </summary>
		public float CharWidth(char ch)
		{
			float width = _pdfFont == null ? 0f : _pdfFont.Width(ch) * _fontSize / 1000f;
			return width + _charSpacing;
		}

		public float StringWidth(string text)
		{
			float width = 0f;

			foreach (char ch in text)
			{
				width += CharWidth(ch);
			}

			return width;
		}

		public void TextPosition(float x, float y)
		{
			_posX = x;
			_posY = y;
		}

		public void ShiftTextPosition(float shiftX, float shiftY)
		{
			_posX += shiftX;
			_posY += shiftY;
		}

		public void DrawString(float x, float y, string text)
		{
			DrawString(x, y, text.ToCharArray(), text.Length);
		}

		/// <summary>
		/// With embed on, a basic font too is drawn with its TrueType file embedded when the
		/// system has one, so it looks the same everywhere.
		/// </summary>
		public void DrawString(float x, float y, string text, bool embed)
		{
			if (!embed || _font == null)
			{
				DrawString(x, y, text);
				return;
			}

			Resources.Font font = _pdfFont;
			_pdfFont = SelectFont(_font, true);
			DrawString(x, y, text);
			_pdfFont = font;
		}

		/// <summary>
		/// Draws the first count characters with (x, y) as the top left corner; control
		/// characters print as spaces, and text starting with one is not drawn. The text
		/// position moves past the text even when there is no brush to paint it.
		/// </summary>
		public void DrawString(float x, float y, char[] text, int count)
		{
			if (text == null)
			{
				return;
			}

			int length = Math.Min(text.Length, count);

			if (length == 0 || text[0] < ' ')
			{
				return;
			}

			byte[] codes = new byte[length];
			float width = 0f;

			for (int i = 0; i < length; i++)
			{
				char ch = text[i] < ' ' ? ' ' : text[i];
				codes[i] = Resources.Font.Code(ch);
				width += CharWidth(ch);
			}

			_posX = x + width;
			_posY = y;

			if (_hyperlinkStarted)
			{
				HyperlinkArea(x, y, width, FontMetrics.Height);
			}

			if (_brush == null || _pdfFont == null)
			{
				return;
			}

			SetFill();
			_arena.UseResource(_pdfFont);
			string spacing = N(_charSpacing) + " Tc";

			if (spacing != _spacing)
			{
				Write(spacing);
				_spacing = spacing;
			}

			float baseline = y + _pdfFont.Ascent * _fontSize / 1000f;
			Write("BT /" + _pdfFont.ResourceName + " " + N(_fontSize) + " Tf 1 0 0 -1 " + P(x, baseline) + " Tm");
			Atoms.Literal.WriteEscaped(_arena.Content, codes);
			Write(" Tj ET");
		}

		//--- Hyperlinks ---

		public void StartHyperlink(string href)
		{
			if (href != null)
			{
				_hyperlinkStarted = true;
				_uri = _arena.Document.GetURI(href);
			}
		}

		public void EndHyperlink()
		{
			_hyperlinkStarted = false;
		}

		/// <summary>
		/// Makes an area of a page a link to the current hyperlink; the link covers the area as
		/// the axes now place it.
		/// </summary>
		public void HyperlinkArea(float x, float y, float width, float height)
		{
			Page page = _arena as Page;

			if (!_hyperlinkStarted || page == null)
			{
				return;
			}

			x += _offsetX;
			y += _offsetY;
			PointF[] corners = { new PointF(x, y), new PointF(x + width, y), new PointF(x, y + height), new PointF(x + width, y + height) };
			_matrix.TransformPoints(corners);

			float left = corners[0].X, right = left, top = corners[0].Y, bottom = top;

			foreach (PointF corner in corners)
			{
				left = Math.Min(left, corner.X);
				right = Math.Max(right, corner.X);
				top = Math.Min(top, corner.Y);
				bottom = Math.Max(bottom, corner.Y);
			}

			// Annotation areas are in page space, where y grows upward.
			Annotation annotation = new Annotation(new RectangleF(left, page.Height - bottom, right - left, bottom - top), _uri);
			_arena.Document.Add(annotation);
			page.AddAnnotation(annotation);
		}

		//--- Shapes ---

		public void DrawLine(float x1, float y1, float x2, float y2)
		{
			Paint(PaintMode.Stroke, P(x1, y1) + " m " + P(x2, y2) + " l");
		}

		public void DrawRectangle(float x, float y, float width, float height)
		{
			DrawRectangle(x, y, width, height, PaintMode.Stroke);
		}

		public void FillRectangle(float x, float y, float width, float height)
		{
			DrawRectangle(x, y, width, height, PaintMode.Fill);
		}

		public void DrawRectangle(float x, float y, float width, float height, PaintMode mode)
		{
			Paint(mode, P(x, y) + " " + N(width) + " " + N(height) + " re");
		}

		/// <summary>
		/// Draws a closed outline through the points; fewer than three draw nothing.
		/// </summary>
		public void DrawPolygon(PointF[] points)
		{
			if (points == null || points.Length < 3)
			{
				return;
			}

			string path = P(points[0].X, points[0].Y) + " m";

			for (int i = 1; i < points.Length; i++)
			{
				path += " " + P(points[i].X, points[i].Y) + " l";
			}

			Paint(PaintMode.Stroke, path + " h");
		}

		public void DrawEllipse(float x, float y, float width, float height)
		{
			float rx = width / 2, ry = height / 2;
			float cx = x + rx, cy = y + ry;
			float kx = rx * Kappa, ky = ry * Kappa;

			Paint(PaintMode.Stroke, P(cx + rx, cy) + " m" +
				Curve(cx + rx, cy + ky, cx + kx, cy + ry, cx, cy + ry) +
				Curve(cx - kx, cy + ry, cx - rx, cy + ky, cx - rx, cy) +
				Curve(cx - rx, cy - ky, cx - kx, cy - ry, cx, cy - ry) +
				Curve(cx + kx, cy - ry, cx + rx, cy - ky, cx + rx, cy) + " h");
		}

		/// <summary>
		/// Draws a rectangle whose corners are quarter ellipses ew wide and eh high.
		/// </summary>
		public void DrawRoundRect(float x, float y, float width, float height, float ew, float eh)
		{
			float rx = ew / 2, ry = eh / 2;
			float kx = rx * Kappa, ky = ry * Kappa;
			float right = x + width, bottom = y + height;

			Paint(PaintMode.Stroke, P(x + rx, y) + " m " + P(right - rx, y) + " l" +
				Curve(right - rx + kx, y, right, y + ry - ky, right, y + ry) + " " + P(right, bottom - ry) + " l" +
				Curve(right, bottom - ry + ky, right - rx + kx, bottom, right - rx, bottom) + " " + P(x + rx, bottom) + " l" +
				Curve(x + rx - kx, bottom, x, bottom - ry + ky, x, bottom - ry) + " " + P(x, y + ry) + " l" +
				Curve(x, y + ry - ky, x + rx - kx, y, x + rx, y) + " h");
		}

		//--- Images ---

		public void DrawImage(Image image, float x, float y, float width, float height)
		{
			DrawImage(image, x, y, width, height, Color.Transparent);
		}

		/// <summary>
		/// Draws an image into the rectangle; pixels of exactly transparentColor are left
		/// unpainted. A bitmap drawn with no such colour is stored once however often it is
		/// drawn.
		/// </summary>
		public void DrawImage(Image image, float x, float y, float width, float height, Color transparentColor)
		{
			if (image == null)
			{
				return;
			}

			bool keyed = transparentColor.A != 0;
			Resources.Image pdfImage = _arena.Document.GetImage(image, null, null, !keyed);

			if (keyed)
			{
				pdfImage.TransparentColor = transparentColor;
			}

			_arena.UseResource(pdfImage);
			Write("q " + N(width) + " 0 0 " + N(-height) + " " + P(x, y + height) + " cm /" + pdfImage.ResourceName + " Do Q");
		}

		//--- Helpers ---

		private Resources.Font SelectFont(Font font, bool embed)
		{
			Document document = _arena.Document;
			Resources.Font result = null;

			// Mono names a font by the installed family that stands in for it; the family asked
			// for is the original name.
			string family = font.OriginalFontName != null ? font.OriginalFontName : font.Name;

			if (embed || !document.BasicFonts.Contains(family.ToLower()))
			{
				result = document.GetFont(font, true);
			}

			if (result == null)
			{
				result = document.Pages.GetStandardFont(Resources.Font.StandardName(family, font.Style));
			}

			return Added(result);
		}

		// A TrueType font from the document is written only once it is drawn with.
		private Resources.Font Added(Resources.Font font)
		{
			if (font.Id == 0)
			{
				_arena.Document.Add(font);
			}

			return font;
		}

		/// <summary>
		/// Writes the colours a paint mode needs, then the path and the operator that paints it:
		/// Stroke outlines with the pen, Fill, Invert and Copy fill with the brush, FillStroke
		/// does both and Clip narrows the clip. Nothing is written when there is nothing to paint
		/// with.
		/// </summary>
		private void Paint(PaintMode mode, string path)
		{
			string paint = "W n";

			if (mode != PaintMode.Clip)
			{
				bool fill = _brush != null && mode != PaintMode.Stroke;
				bool stroke = _pen != null && _pen.Color.A != 0 && (mode == PaintMode.Stroke || mode == PaintMode.FillStroke);

				if (!fill && !stroke)
				{
					return;
				}

				if (fill)
				{
					SetFill();
				}

				if (stroke)
				{
					SetStroke();
				}

				paint = fill ? (stroke ? "B" : "f") : "S";
			}

			Write(path + " " + paint);
		}

		// A brush no pattern can stand for paints black.
		private void SetFill()
		{
			string fill = "0 0 0 rg";
			SolidBrush solid = _brush as SolidBrush;

			if (solid != null)
			{
				fill = Rgb(solid.Color) + " rg";
			}
			else
			{
				Resources.Pattern pattern = _arena.Document.GetPattern(_brush, _arena);

				if (pattern != null)
				{
					_arena.UseResource(pattern);
					fill = "/Pattern cs /" + pattern.ResourceName + " scn";
				}
			}

			if (fill != _fill)
			{
				Write(fill);
				_fill = fill;
			}

			SetOpacity();
		}

		// Dashes are multiples of the pen width, as in System.Drawing.
		private void SetStroke()
		{
			float w = _pen.Width;
			float u = Math.Max(w, 1f);
			string dash = "[]";

			switch (_pen.DashStyle)
			{
				case DashStyle.Dash:       dash = "[" + N(3 * u) + " " + N(u) + "]"; break;
				case DashStyle.Dot:        dash = "[" + N(u) + " " + N(u) + "]"; break;
				case DashStyle.DashDot:    dash = "[" + N(3 * u) + " " + N(u) + " " + N(u) + " " + N(u) + "]"; break;
				case DashStyle.DashDotDot: dash = "[" + N(3 * u) + " " + N(u) + " " + N(u) + " " + N(u) + " " + N(u) + " " + N(u) + "]"; break;
			}

			string stroke = Rgb(_pen.Color) + " RG " + N(w) + " w " + dash + " 0 d";

			if (stroke != _stroke)
			{
				Write(stroke);
				_stroke = stroke;
			}

			SetOpacity();
		}

		// Translucent pen or brush colours go through a graphics state of both opacities.
		private void SetOpacity()
		{
			SolidBrush solid = _brush as SolidBrush;
			float stroke = _pen != null ? _pen.Color.A / 255f : 1f;
			float fill = solid != null ? solid.Color.A / 255f : 1f;
			string opacity = N(stroke) + " " + N(fill);

			if (opacity != _opacity)
			{
				Resources.ExtGState state = _arena.Document.GetExtGState(stroke, fill);
				_arena.UseResource(state);
				Write("/" + state.ResourceName + " gs");
				_opacity = opacity;
			}
		}

		private string Curve(float x1, float y1, float x2, float y2, float x3, float y3)
		{
			return " " + P(x1, y1) + " " + P(x2, y2) + " " + P(x3, y3) + " c";
		}

		private string P(float x, float y)
		{
			return N(x + _offsetX) + " " + N(y + _offsetY);
		}

		private static string N(float value)
		{
			return Writer.Format(value);
		}

		private static string Rgb(Color color)
		{
			return N(color.R / 255f) + " " + N(color.G / 255f) + " " + N(color.B / 255f);
		}

		private void Write(string text)
		{
			_arena.Content.Write(text);
			_arena.Content.Write((byte)0x0A);
		}
	}
}
