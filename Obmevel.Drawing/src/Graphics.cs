/*
 * Wraps a GDI+ Graphics and draws text, shapes, clips and images through it in caller coordinates.
 * Every coordinate first passes through TranslateX/TranslateY, which add a settable offset.
 * Rotation, scale and skew go into the GDI+ transform. A shape either builds into a one-off
 * PathOperator and is painted at once with the current pen or brush, or is appended to a shape
 * opened by StartShape and painted by EndShape. Text is placed one character at a time from cached
 * widths plus character and word spacing, and a text cursor marks where underline and strikeout
 * lines start and end. SaveState/SaveClip and RestoreState/RestoreClip push and pop two parallel
 * stacks, so saves and restores must be paired.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using Obmevel.Collections;
using Obmevel.Drawing.Imaging.Converters;
using Obmevel.Drawing.Imaging.Compressors;

namespace Obmevel.Drawing
{
	/// <summary>
	/// Holds mutable drawing state (cursor, open decorations, open shape), so the order of calls
	/// matters: font, brush and pen changes, cursor moves and flushes all close and reopen
	/// decoration lines.
	/// </summary>
	public class Graphics : IGraphics
	{
		/// <summary>
		/// Target of every paint, clip, save and restore; its Transform holds the rotation, scale
		/// and skew that Transform() composes.
		/// </summary>
		private System.Drawing.Graphics _internalGraphics;
		private float _pageWidth;
		private float _pageHeight;

		/// <summary>
		/// Read only by the LocalFont setter to turn a name, size and style into a Font.
		/// </summary>
		private IFontProvider _fontProvider;

		/// <summary>
		/// Working snapshot. SaveClip/SaveState fill it with the caller's font, brush and pen, push
		/// it, then replace it with a fresh State; the Restore methods pop it back.
		/// </summary>
		private GraphicsState _state;
		/// <summary>
		/// Snapshots from SaveState/SaveClip, popped in step with _internalStates so both stacks
		/// keep the same depth when calls are paired.
		/// </summary>
		private ObjectStack _states;
		/// <summary>
		/// GDI+ GraphicsState tokens from Save(), carrying transform and clip; the Restore methods
		/// hand them back to GDI+.
		/// </summary>
		private ObjectStack _internalStates;
		/// <summary>
		/// Raw measured width per character for the current _font, without spacing; cleared
		/// whenever the Font setter installs a different font.
		/// </summary>
		private FloatHash _charWidths;

		/// <summary>
		/// Copy of _internalFont with underline and strikeout removed; glyphs are measured and
		/// drawn with it, and those decorations are drawn as separate lines.
		/// </summary>
		private Font _font;
		private LocalFont _localFont;
		private Brush _brush;
		private Pen _pen;

		/// <summary>
		/// Font exactly as the caller assigned it, decoration styles included; the Font getter
		/// returns this one, not _font.
		/// </summary>
		private Font _internalFont;
		/// <summary>
		/// Size of _font in points; the ascent, descent and height below are derived from it by the
		/// Font setter and are in points too.
		/// </summary>
		private float _fontSize;
		private float _fontAscent;
		private float _fontDescent;
		private float _fontHeight;

		/// <summary>
		/// Shape under construction: non-null between StartShape and EndShape, or briefly inside a
		/// single draw call that created it.
		/// </summary>
		private PathOperator _pathOperator;

		/// <summary>
		/// When started and not paused, DrawString reports each drawn run to HyperlinkArea.
		/// </summary>
		private bool _hyperlinkStarted;
		private bool _hyperlinkPaused;
		/// <summary>
		/// True while a line is pending from the stored start point to the current text cursor; it
		/// is drawn when the line ends.
		/// </summary>
		private bool _underlineStarted;
		private bool _strikeoutStarted;
		private float _underlineX;
		private float _underlineY;
		private float _strikeoutX;
		private float _strikeoutY;
		/// <summary>
		/// Added to every coordinate by TranslateX/TranslateY, and to the rotation centre in
		/// RotateAxes.
		/// </summary>
		private float _offsetX;
		private float _offsetY;

		/// <summary>
		/// Text cursor in untranslated coordinates; y is the top of the text line, and DrawString
		/// moves x past each drawn run.
		/// </summary>
		private float _posX;
		private float _posY;
		/// <summary>
		/// Extra width added to every measured character, in measuring and in drawing alike.
		/// </summary>
		private float _charSpacing;
		/// <summary>
		/// Extra width added after each space, both when measuring and when placing words.
		/// </summary>
		private float _wordSpacing;

		/// <summary>
		/// True selects FillMode.Alternate (even-odd), false FillMode.Winding (nonzero), for every
		/// filled or clipped path.
		/// </summary>
		private bool _alternateFill;

		/// <summary>
		/// Typographic format shared by all measuring and glyph drawing, so widths carry no
		/// padding.
		/// </summary>
		private StringFormat _sf;

		/// <summary>
		/// Starts with no font, brush or pen, a zero offset and the cursor at (0,0); text and fills
		/// need a brush and outlines a pen before anything appears.
		/// </summary>
		public Graphics(System.Drawing.Graphics internalGraphics, float pageWidth, float pageHeight, IFontProvider fontProvider)
		{
			_internalGraphics = internalGraphics;
			_pageWidth = pageWidth;
			_pageHeight = pageHeight;
			_fontProvider = fontProvider;

			_state = new GraphicsState();
			_states = new ObjectStack();
			_internalStates = new ObjectStack();
			_charWidths = new FloatHash(256);

			_font = null;
			_localFont = null;
			_brush = null;
			_pen = null;

			_internalFont = null;
			_fontSize = 0;
			_fontAscent = 0;
			_fontDescent = 0;
			_fontHeight = 0;

			_pathOperator = null;

			_hyperlinkStarted = false;
			_hyperlinkPaused = false;
			_underlineStarted = false;
			_strikeoutStarted = false;
			_underlineX = 0;
			_underlineY = 0;
			_strikeoutX = 0;
			_strikeoutY = 0;
			_offsetX = 0;
			_offsetY = 0;

			_posX = 0;
			_posY = 0;
			_charSpacing = 0;
			_wordSpacing = 0;

			// Fills default to the even-odd rule.
			_alternateFill = true;

			//提取紧贴边界的字符
			_sf = StringFormat.GenericTypographic;
			// NoWrap and NoClip keep each single-character measurement and draw on one unclipped
			// line.
			_sf.FormatFlags |= StringFormatFlags.NoWrap;
			_sf.FormatFlags |= StringFormatFlags.NoClip;
			// GDI+ otherwise leaves trailing spaces out of measurements, so a lone space would
			// measure zero and CharWidth(' ') would return only the spacing.
			_sf.FormatFlags |= StringFormatFlags.MeasureTrailingSpaces;
		}

	/// 获取内部图形对象。
	public System.Drawing.Graphics InternalGraphics
	{
		get { return _internalGraphics; }
	}

	/// 获取页面宽度。
	public float PageWidth
	{
		get { return _pageWidth; }
	}

	/// 获取页面高度。
	public float PageHeight
	{
		get { return _pageHeight; }
	}

	/// 获取字体提供。
	public IFontProvider FontProvider
	{
		get { return _fontProvider; }
	}

		/// <summary>
		/// X轴偏移
		/// </summary>
		public float OffsetX
		{
			// Changing the offset moves later drawing only; a LinearGradientBrush already assigned
			// keeps the shift it was given when set.
			get { return _offsetX; }
			set { _offsetX = value; }
		}

		/// <summary>
		/// Y轴偏移
		/// </summary>
		public float OffsetY
		{
			get { return _offsetY; }
			set { _offsetY = value; }
		}

		////////////////////////////////////////////////////////////////////////

		#region 图形状态1

		/// <summary>
		/// 存储当前图形状态并裁剪指定区域
		/// </summary>
		/// <param name="left">左边的x坐标</param>
		/// <param name="top">顶部y坐标</param>
		/// <param name="width">宽度</param>
		/// <param name="height">高度</param>
		public void SaveClip(float left, float top, float width, float height)
		{
			//存储字体
			_state.Font = _internalFont;
			//存储笔刷
			_state.Brush = _brush;
			//存储画笔
			_state.Pen = _pen;

			// The pushed snapshot holds _internalFont with its underline or strikeout style, so
			// restoring it through the Font setter restarts those lines.
			_states.Push(_state);
			// A fresh State snapshot becomes the working one; it carries _font, without
			// decorations, until the next save overwrites its Font.
			_state = State;

			// GDI+ Save captures transform and clip; it is taken before SetClip so that the
			// matching restore also undoes this clip.
			_internalStates.Push(_internalGraphics.Save());

			// Only the corner is offset; width and height are lengths and stay as given.
			left = TranslateX(left);
			top = TranslateY(top);
			// Intersect means nested clips can only shrink the visible area: a 0,0,100,100 clip
			// inside an existing 50,50,100,100 clip leaves 50,50 to 100,100.
			_internalGraphics.SetClip(new RectangleF(left, top, width, height), CombineMode.Intersect);
		}

		/// <summary>
		/// 恢复剪切区域前存储的图形状态
		/// </summary>
		public void RestoreClip()
		{
			// The size checks let an unmatched restore run without throwing; with both stacks
			// empty the current snapshot is just reapplied.
			if (_internalStates.Size > 0)
			{
				_internalGraphics.Restore((System.Drawing.Drawing2D.GraphicsState) _internalStates.Pop());
			}

			if (_states.Size > 0)
			{
				_state = (GraphicsState) _states.Pop();
			}

			// Assigning State runs the Font, Brush and Pen setters, so open decoration lines are
			// ended and those of the restored font restarted; the transform comes back from the
			// GDI+ Restore above, not from this snapshot.
			State = _state;
		}

		/// <summary>
		/// 存储图形状态
		/// </summary>
		public void SaveState()
		{
			//存储字体
			_state.Font = _internalFont;
			//存储笔刷
			_state.Brush = _brush;
			//存储画笔
			_state.Pen = _pen;

			// Identical to SaveClip apart from the clip, so RestoreState and RestoreClip can pop
			// saves made by either method; each pops one level from both stacks.
			_states.Push(_state);
			_state = State;

			// The transform and clip in force now return when the matching restore runs.
			_internalStates.Push(_internalGraphics.Save());
		}

		/// <summary>
		/// 恢复图形状态
		/// </summary>
		public void RestoreState()
		{
			// Same steps as RestoreClip: an empty stack is skipped, and the snapshot is reapplied
			// through the property setters.
			if (_internalStates.Size > 0)
			{
				_internalGraphics.Restore((System.Drawing.Drawing2D.GraphicsState) _internalStates.Pop());
			}

			if (_states.Size > 0)
			{
				_state = (GraphicsState) _states.Pop();
			}

			State = _state;
		}

		/// <summary>
		/// 矩阵交换
		/// </summary>
		/// <param name="matrix">矩阵</param>
		public void Transform(Matrix matrix)
		{
			// A null matrix leaves the transform unchanged.
			if (matrix != null)
			{
				// The Transform getter returns a copy, so the product only takes effect when it is
				// assigned back below.
				Matrix oldMatrix = _internalGraphics.Transform;
				// Prepend applies the new matrix before the existing one, so it acts in current
				// local coordinates: after a 90° rotation, a translate by (10,0) moves along the
				// rotated x axis.
				oldMatrix.Multiply(matrix, MatrixOrder.Prepend);
				_internalGraphics.Transform = oldMatrix;
			}
		}

		/// <summary>
		/// X轴和Y轴以指定幅度位移
		/// </summary>
		/// <param name="xShift">X轴位移</param>
		/// <param name="yShift">Y轴位移</param>
		public void TranslateAxes(float xShift, float yShift)
		{
			// The page offset is not added to the shift, because TranslateX already applies it to
			// every drawn coordinate.
			Matrix matrix = new Matrix();
			// Prepending to the identity gives a plain translation, which Transform then prepends
			// to the current transform.
			matrix.Translate(xShift, yShift, MatrixOrder.Prepend);
			Transform(matrix);
		}

		/// <summary>
		/// 图形围绕指定点顺时针旋转指定度数
		/// </summary>
		/// <param name="xCenter">旋中心点X坐标</param>
		/// <param name="yCenter">旋中心点Y坐标</param>
		/// <param name="angle">角度</param>
		public void RotateAxes(float xCenter, float yCenter, float angle)
		{
			// The centre gets the page offset because drawn coordinates already include it when
			// the transform acts on them.
			xCenter += _offsetX;
			yCenter += _offsetY;
			Matrix matrix = new Matrix();
			// Each step is prepended, so a point is moved by (-xCenter,-yCenter), rotated, then
			// moved back. With centre (10,10) and angle 90, (20,10) goes to (10,0), then (0,10),
			// then (10,20): clockwise on the y-down page.
			matrix.Translate(xCenter, yCenter, MatrixOrder.Prepend);
			matrix.Rotate(angle, MatrixOrder.Prepend);
			matrix.Translate(-xCenter, -yCenter, MatrixOrder.Prepend);
			Transform(matrix);
		}

		/// <summary>
		/// X方向和Y方向按比率进行缩放
		/// </summary>
		/// <param name="xScale">X方向缩放比率</param>
		/// <param name="yScale">Y方向缩放比率</param>
		public void ScaleAxes(float xScale, float yScale)
		{
			Matrix matrix = new Matrix();
			// Scales are percentages: 150 and 50 give factors 1.5 and 0.5, 100 leaves an axis
			// unchanged, and 0 collapses it.
			matrix.Scale(xScale/100, yScale/100, MatrixOrder.Prepend);
			Transform(matrix);
		}

		/// <summary>
		/// 沿X轴和Y轴图形扭转
		/// </summary>
		/// <param name="angleAlpha">X轴扭曲角度</param>
		/// <param name="angleBeta">Y轴扭曲角度</param>
		public void SkewAxes(float angleAlpha, float angleBeta)
		{
			Matrix matrix = new Matrix();
			PointF point = Utils.Geometry.SkewFactor(angleAlpha, angleBeta);
			// In GDI+ row-vector form this maps x' = x + point.Y·y and y' = point.X·x + y, so
			// point.X shears y along x and point.Y shears x along y.
			Matrix matrix2 = new Matrix(1, point.X, point.Y, 1, 0, 0);
			// Multiplying the identity by matrix2 yields matrix2, which Transform then prepends to
			// the current transform.
			matrix.Multiply(matrix2, MatrixOrder.Prepend);
			Transform(matrix);
		}

		#endregion

		#region 图形状态2

		/// <summary>
		/// 字体
		/// </summary>
		public Font Font
		{
			get { return _internalFont; }
			set
			{
				// Reference comparison: assigning the same instance again does nothing, so the
				// width cache and open decorations survive.
				if (_internalFont != value)
				{
					// Decorations are closed before the swap so the part drawn so far uses the old
					// font's size and baseline.
					if (_underlineStarted)
					{
						EndUnderline();
					}
					if (_strikeoutStarted)
					{
						EndStrikeout();
					}

					// Cached widths were measured with the old font and would misplace glyphs of
					// the new one.
					_charWidths.Clear();

					_internalFont = value;
					_localFont = null;

					// On null, measuring and glyph drawing stop (CharWidth returns only the
					// spacing), while the previous ascent, descent and height stay in place.
					if (_internalFont == null)
					{
						_font = null;
						return;
					}

					// _font is rebuilt without underline and strikeout so that characters drawn
					// one by one aren't each decorated by GDI+; EndUnderline and EndStrikeout draw
					// one continuous line instead.
					FontStyle style = _internalFont.Style;
					style = style & ~FontStyle.Underline;
					style = style & ~FontStyle.Strikeout;
					_font = new Font(_internalFont.Name, _internalFont.Size, style);
					_fontSize = _font.SizeInPoints;
					int cellAscent = _font.FontFamily.GetCellAscent(_font.Style);
					int cellDescent = _font.FontFamily.GetCellDescent(_font.Style);
					int cellHeight = cellAscent + cellDescent;
					int emHeight = _font.FontFamily.GetEmHeight(_font.Style);
					// Design units scale to points by the em height. For a family with em 2048,
					// cell ascent 1854 and descent 434 at 12 pt, ascent ≈ 10.86, descent ≈ 2.54
					// and height ≈ 13.41.
					_fontAscent = _fontSize*cellAscent/emHeight;
					_fontDescent = _fontSize*cellDescent/emHeight;
					_fontHeight = _fontSize*cellHeight/emHeight;
					// Decorations of the new font start at the current text cursor.
					if ((_internalFont.Style & FontStyle.Underline) == FontStyle.Underline)
					{
						StartUnderline();
					}
					if ((_internalFont.Style & FontStyle.Strikeout) == FontStyle.Strikeout)
					{
						StartStrikeout();
					}
				}
			}
		}

		/// <summary>
		/// 本地字体
		/// </summary>
		public LocalFont LocalFont
		{
			get { return _localFont; }
			set
			{
				if (_localFont != value)
				{
					_localFont = value;

					if (_localFont != null)
					{
						if (_fontProvider != null)
						{
							// The provider resolves the local font's name, size and style to a
							// Font; the Font setter then does the metric, cache and decoration
							// work.
							Font = _fontProvider.GetFont(_localFont.Name, _localFont.Size, _localFont.Style);
						}
					}
				}
			}
		}

		/// <summary>
		/// 笔刷
		/// </summary>
		public Brush Brush
		{
			get { return _brush; }
			set
			{
				if (_brush != value)
				{
					// An open line is split here. EndUnderline runs before the new brush is
					// stored, so the finished part takes the old brush's colour and the restarted
					// part will take the new one.
					if (_underlineStarted)
					{
						EndUnderline();
						StartUnderline();
					}
					if (_strikeoutStarted)
					{
						EndStrikeout();
						StartStrikeout();
					}

					_brush = value;

					// With a null brush, fills and text are skipped, but DrawString still advances
					// the cursor.
					if (_brush != null)
					{
						// A gradient is positioned in brush space, not by the shape it fills. A
						// clone is shifted by the page offset so it lines up with offset
						// coordinates, the caller's brush is left untouched, and the Brush getter
						// then returns the clone.
						if (_brush is LinearGradientBrush)
						{
							LinearGradientBrush newbrush = (LinearGradientBrush)_brush.Clone();
							Matrix matrix = newbrush.Transform;
							matrix.Translate(_offsetX, _offsetY, MatrixOrder.Append);
							newbrush.Transform = matrix;
							_brush = newbrush;
						}
					}
				}
			}
		}

		/// <summary>
		/// 画笔
		/// </summary>
		public Pen Pen
		{
			get { return _pen; }
			set
			{
				if (_pen != value)
				{
					// Split for the same reason as in Brush, although decoration pens are built
					// from the brush colour. EndUnderline itself assigns Pen, which is why it
					// clears _underlineStarted before doing so; otherwise this setter would call
					// it again.
					if (_underlineStarted)
					{
						EndUnderline();
						StartUnderline();
					}
					if (_strikeoutStarted)
					{
						EndStrikeout();
						StartStrikeout();
					}

					_pen = value;
				}
			}
		}

		/// <summary>
		/// 字体度量
		/// </summary>
		public FontMetrics FontMetrics
		{
			// A new object on each call, holding the values the Font setter computed, in points.
			get { return new FontMetrics(_fontAscent, _fontDescent, _fontHeight); }
		}

		/// <summary>
		/// 字符间距系数
		/// </summary>
		public float CharSpacing
		{
			get { return _charSpacing; }
			set { _charSpacing = value; }
		}

		/// <summary>
		/// 字间距
		/// </summary>
		public float WordSpacing
		{
			get { return _wordSpacing; }
			set { _wordSpacing = value; }
		}

		/// <summary>
		/// 交替填充
		/// </summary>
		public bool AlternateFill
		{
			get { return _alternateFill; }
			set { _alternateFill = value; }
		}

		/// <summary>
		/// 是否启用了超链接
		/// </summary>
		public bool HyperlinkStarted
		{
			get { return _hyperlinkStarted; }
			set { _hyperlinkStarted = value; }
		}

		/// <summary>
		/// 设置是否使用超链接中停
		/// </summary>
		public bool HyperlinkPaused
		{
			get { return _hyperlinkPaused; }
			set { _hyperlinkPaused = value; }
		}

		/// <summary>
		/// 图形状态
		/// </summary>
		public GraphicsState State
		{
			get
			{
				// A new snapshot on each call; Font is the decoration-free _font, and Matrix is a
				// copy of the current GDI+ transform.
				GraphicsState state = new GraphicsState();
				state.Font = _font;
				state.Brush = _brush;
				state.Pen = _pen;
				state.CharSpacing = _charSpacing;
				state.WordSpacing = _wordSpacing;
				state.AlternateFill = _alternateFill;
				state.Matrix = _internalGraphics.Transform;
				return state;
			}
			set
			{
				// A null snapshot is ignored. Font, Brush and Pen go through their setters, so
				// decorations and gradient offsets are handled; the snapshot's matrix is not
				// applied here.
				if (value != null)
				{
					//取出字体
					Font = value.Font;
					//取出笔刷
					Brush = value.Brush;
					//取出画笔
					Pen = value.Pen;
					//取出字体间距
					_charSpacing = value.CharSpacing;
					//取出字间距
					_wordSpacing = value.WordSpacing;
					//取出交替填充
					_alternateFill = value.AlternateFill;
				}
			}
		}

        #endregion

        ////////////////////////////////////////////////////////////////////////

        #region 刷新／重绘

        /// <summary>刷新。</summary>
        public void Flush()
		{
			// Decorations are closed first, while the brush still gives their colour, so their
			// lines reach the output.
			if (_underlineStarted)
			{
				EndUnderline();
			}
			if (_strikeoutStarted)
			{
				EndStrikeout();
			}
			// Pops one save level, whether or not that level set a clip.
			RestoreClip();
			// After this, nothing draws until the caller sets a pen, brush and font again.
			Pen = null;
			Brush = null;
			Font = null;
			_internalGraphics.Flush();
		}

	/// 重新打开图形。
	public void Reopen()
	{
	}

        #endregion

        ////////////////////////////////////////////////////////////////////////

        #region 文本测量

        /// <summary>获取字符宽度。</summary>
        /// <param name="ch">The ch。</param>
        /// <returns>浮点数。</returns>
        public float CharWidth(char ch)
		{
			float fw = 0f;
			// Only the raw glyph width is cached, and _charSpacing is added on every call, so
			// changing CharSpacing needs no cache reset: a cached 6.0 with spacing 0.5 returns
			// 6.5.
			if (_charWidths.Contains(ch))
			{
				fw = _charWidths.Value(ch);
			}
			else if (_internalGraphics != null && _font != null)
			{
				// Each character is measured on its own with the typographic format, matching
				// OutText, which draws characters one at a time.
				fw = _internalGraphics.MeasureString(ch.ToString(), _font, 0, _sf).Width;
				_charWidths.Add(ch, fw);
			}
			fw = fw + _charSpacing;
			return fw;
		}

		/// <summary>获取字符串长度。</summary>
		/// <param name="text">The text。</param>
		/// <returns>浮点数。</returns>
		public float StringWidth(char[] text)
		{
			// A null array throws NullReferenceException at text.Length.
			return StringWidth(text, text.Length);
		}

		/// <summary>获取字符串长度。</summary>
		/// <param name="text">The text。</param>
		/// <param name="count">The count。</param>
		/// <returns>浮点数。</returns>
		public float StringWidth(char[] text, int count)
		{
			float width = 0;
			int i = 0;
			int c = text.Length;
			// count is clamped to the array length; zero or negative counts measure nothing and
			// return 0.
			if (c > count)
			{
				c = count;
			}
			// Two loops avoid a per-character space test when no word spacing is set.
			if (_wordSpacing == 0)
			{
				for (; i < c; i++)
				{
					width += CharWidth(text[i]);
				}
			}
			else
			{
				for (; i < c; i++)
				{
					char ch = text[i];
					if (ch == ' ')
					{
						// Each space gets word spacing on top of its own width: "a b" with widths
						// 5, 3, 5, no char spacing and word spacing 2 measures 15.
						width += CharWidth(ch) + _wordSpacing;
					}
					else
					{
						width += CharWidth(ch);
					}
				}
			}
			return width;
		}

		/// <summary>获取字符串长度。</summary>
		/// <param name="text">The text。</param>
		/// <returns>浮点数。</returns>
		public float StringWidth(string text)
		{
			// Same sum as the char[] overload over the whole string; DrawString positions text
			// with the char[] form, so the two must stay in step.
			float width = 0;
			int i = 0;
			int c = text.Length;
			if (_wordSpacing == 0)
			{
				for (; i < c; i++)
				{
					width += CharWidth(text[i]);
				}
			}
			else
			{
				for (; i < c; i++)
				{
					char ch = text[i];
					if (ch == ' ')
					{
						width += CharWidth(ch) + _wordSpacing;
					}
					else
					{
						width += CharWidth(ch);
					}
				}
			}
			return width;
		}

        #endregion

        ////////////////////////////////////////////////////////////////////////

        #region 位置坐标

        /// <summary>X轴位置坐标偏移计算。</summary>
        /// <param name="value">The value。</param>
        /// <returns>浮点数。</returns>
        public float TranslateX(float value)
		{
			// The only place the x offset is added; _posX and the decoration coordinates stay
			// untranslated and pass through here when drawn.
			return value + _offsetX;
		}

		/// <summary>Y轴位置坐标偏移计算。</summary>
		/// <param name="value">The value。</param>
		/// <returns>浮点数。</returns>
		public float TranslateY(float value)
		{
			// Counterpart of TranslateX for _offsetY.
			return value + _offsetY;
		}

        #endregion

        ////////////////////////////////////////////////////////////////////////

        #region 超链接

        /// <summary>开始绘制超链接。</summary>
        /// <param name="href">The href。</param>
        public void StartHyperlink(string href)
		{
			// A null href leaves the flags unchanged, so no link areas are reported for the text
			// that follows.
			if (href != null)
			{
				_hyperlinkStarted = true;
			}
		}

		/// <summary>开始绘制内部跳转超链接。</summary>
		/// <param name="pageNo">The pageNo。</param>
		/// <param name="x">The x。</param>
		/// <param name="y">The y。</param>
		public void StartHyperlink(int pageNo, float x, float y)
		{
		}

		/// <summary>暂停呈现超链接。</summary>
		public void PauseHyperlink()
		{
			// While paused, DrawString still draws text but skips reporting link areas.
			_hyperlinkPaused = true;
		}

		/// <summary>继续呈现超链接。</summary>
		public void ResumeHyperlink()
		{
			_hyperlinkPaused = false;
		}

		/// <summary>结束绘制超链接。</summary>
		public void EndHyperlink()
		{
			// The paused flag is left as it is, so a later link starts paused if the previous one
			// ended paused.
			_hyperlinkStarted = false;
		}

		/// <summary>超链接区域。</summary>
		/// <param name="x">The x。</param>
		/// <param name="y">The y。</param>
		/// <param name="width">The width。</param>
		/// <param name="height">The height。</param>
		public void HyperlinkArea(float x, float y, float width, float height)
		{
		}

		#endregion

        ////////////////////////////////////////////////////////////////////////

        #region 下划线

        private void StartUnderline()
		{
			// A second start while a line is open is ignored, keeping the original start point.
			if (!_underlineStarted)
			{
				_underlineStarted = true;
				_underlineX = _posX;
				// _posY is the top of the line, so ascent reaches the baseline and a sixth of the
				// size drops below it: y 100 with a 12 pt font of ascent 10.86 gives 112.86.
				float fy = _fontSize/(float) 6.0;
				_underlineY = _posY + _fontAscent + fy;
			}
		}

		/// <summary>
		/// Draws the pending underline from its start point to the current cursor and clears it; if
		/// the cursor hasn't moved, nothing is drawn.
		/// </summary>
		private void EndUnderline()
		{
			if (_underlineStarted)
			{
				_underlineStarted = false;
				// Positions are compared after rounding to 0.01, so a run shorter than about 0.005
				// draws nothing; values beyond about 21 million overflow Convert.ToInt32 and throw
				// OverflowException.
				int x1 = Convert.ToInt32(_underlineX*(float) 100.0);
				int x2 = Convert.ToInt32(_posX*(float) 100.0);
				if (x1 != x2)
				{
					var oldPen = _pen;

					// Thickness is a tenth of the font size, 1.2 for 12 pt; the colour follows a
					// solid brush and is black for any other brush or none.
					float pw = _fontSize/10;
					Color color = Color.Black;
					if (_brush is SolidBrush)
					{
						color = ((SolidBrush) _brush).Color;
					}
					var newPen = new Pen(color, pw);
					// The temporary pen goes through the Pen setter; with a strikeout open, this
					// assignment and the restore below end and restart it at the current cursor.
					Pen = newPen;

					// _posX includes the spacing added after the last character, so it is taken
					// off to stop the line at the glyph. DrawLine adds the offset, and if a shape
					// is open the segment joins that shape instead of being stroked.
					DrawLine(_underlineX, _underlineY, _posX - _charSpacing, _underlineY);

					Pen = oldPen;
				}
				_underlineX = 0;
				_underlineY = 0;
			}
		}

		#endregion

        ////////////////////////////////////////////////////////////////////////

        #region 中划线

        private void StartStrikeout()
		{
			if (!_strikeoutStarted)
			{
				_strikeoutStarted = true;
				_strikeoutX = _posX;
				// A third of the size above the baseline: y 100 with a 12 pt font of ascent 10.86
				// gives 106.86.
				float fy = _fontSize/(float) 3.0;
				_strikeoutY = (_posY + _fontAscent) - fy;
			}
		}

		/// <summary>
		/// Mirrors EndUnderline at the strikeout height; with an underline open, its Pen
		/// assignments end and restart that underline as well.
		/// </summary>
		private void EndStrikeout()
		{
			if (_strikeoutStarted)
			{
				_strikeoutStarted = false;
				int x1 = Convert.ToInt32(_strikeoutX*(float) 100.0);
				int x2 = Convert.ToInt32(_posX*(float) 100.0);
				if (x1 != x2)
				{
					var oldPen = _pen;

					float pw = _fontSize/10;
					Color color = Color.Black;
					if (_brush is SolidBrush)
					{
						color = ((SolidBrush) _brush).Color;
					}
					var newPen = new Pen(color, pw);
					Pen = newPen;

					DrawLine(_strikeoutX, _strikeoutY, _posX - _charSpacing, _strikeoutY);

					Pen = oldPen;
				}
				_strikeoutX = 0;
				_strikeoutY = 0;
			}
		}

		#endregion

        ////////////////////////////////////////////////////////////////////////

        #region 文本操作

        /// <summary>移动文字当前点。</summary>
        /// <param name="shiftX">The shiftX。</param>
        /// <param name="shiftY">The shiftY。</param>
        public void ShiftTextPosition(float shiftX, float shiftY)
		{
			bool underlineRestart = false;
			bool strikeoutRestart = false;
			// Only a vertical move breaks decorations. A horizontal shift keeps the lines open, so
			// they stretch to the new x: shifting by (20,0) extends an open underline by 20.
			if (shiftY != 0)
			{
				if (_underlineStarted)
				{
					underlineRestart = true;
					EndUnderline();
				}
				if (_strikeoutStarted)
				{
					strikeoutRestart = true;
					EndStrikeout();
				}
			}
			_posX = (_posX + shiftX);
			_posY = (_posY + shiftY);
			// Restarted lines begin at the moved cursor and take their height from its new y.
			if (underlineRestart)
			{
				StartUnderline();
			}
			if (strikeoutRestart)
			{
				StartStrikeout();
			}
		}

		/// <summary>移动文字当前点到指定的坐标位置。</summary>
		/// <param name="x">The x。</param>
		/// <param name="y">The y。</param>
		public void TextPosition(float x, float y)
		{
			// Compared after rounding to 0.01, so a smaller move is ignored and open lines
			// continue unbroken; overflow as in EndUnderline.
			int x1 = Convert.ToInt32(_posX*(float) 100.0);
			int x2 = Convert.ToInt32(x*(float) 100.0);
			int y1 = Convert.ToInt32(_posY*(float) 100.0);
			int y2 = Convert.ToInt32(y*(float) 100.0);
			if (x1 != x2 || y1 != y2)
			{
				bool underlineRestart = false;
				bool strikeoutRestart = false;
				// Any real move, horizontal included, ends open lines at the old point and
				// restarts them at the new one, so no line bridges the gap.
				if (_underlineStarted)
				{
					underlineRestart = true;
					EndUnderline();
				}
				if (_strikeoutStarted)
				{
					strikeoutRestart = true;
					EndStrikeout();
				}
				_posX = x;
				_posY = y;
				if (underlineRestart)
				{
					StartUnderline();
				}
				if (strikeoutRestart)
				{
					StartStrikeout();
				}
			}
		}

		/// <summary>使用指定的字符数组在当前位置显示字符串。</summary>
		/// <param name="text">The text。</param>
		public void DrawString(char[] text)
		{
			// A null array throws here at text.Length before the full overload can check for null.
			DrawString(_posX, _posY, text, text.Length);
		}

		/// <summary>使用指定的字符数组在当前位置显示字符串。</summary>
		/// <param name="text">The text。</param>
		/// <param name="count">The count。</param>
		public void DrawString(char[] text, int count)
		{
			DrawString(_posX, _posY, text, count);
		}

		/// <summary>使用指定的字符数组在指定位置显示字符串。</summary>
		/// <param name="x">The x。</param>
		/// <param name="y">The y。</param>
		/// <param name="text">The text。</param>
		public void DrawString(float x, float y, char[] text)
		{
			DrawString(x, y, text, text.Length);
		}

		/// <summary>使用指定的字符数组在指定位置显示字符串。</summary>
		/// <param name="x">The x。</param>
		/// <param name="y">The y。</param>
		/// <param name="text">The text。</param>
		/// <param name="count">The count。</param>
		public void DrawString(float x, float y, char[] text, int count)
		{
			// Null text does nothing and leaves the cursor where it was.
			if (text == null)
			{
				return;
			}

			int len = text.Length;
			if (len > count)
			{
				len = count;
			}

			// An empty array or a zero count is also dropped, and the cursor stays put.
			if (len == 0 || text[0] < ' ')
			{
				//字符串中文首字符为控制字符（回车，换行等等），不显示，直接返回
				return;
			}

			// Control characters later in the run become spaces in the caller's own array, so its
			// contents change; the string overloads pass a fresh copy.
			for (int i = 0; i < len; i++)
			{
				if (text[i] < ' ')
				{
					//控制字符
					text[i] = ' ';
					//替换为空格（0x20,空格）
				}
			}

			// Moving the cursor first ends open decorations at the old point when this text starts
			// elsewhere.
			TextPosition(x, y);
			// The cursor advances before drawing, and whether or not a brush is set, so the next
			// call continues after this text: x 10 with width 40 leaves _posX at 50.
			float textWidth = StringWidth(text, count);
			_posX = x + textWidth;
			_posY = y;

			if (_hyperlinkStarted && !_hyperlinkPaused)
			{
				// The measured width includes the negative spacing after the last character;
				// taking it off again widens the area, so 50 with spacing -1 becomes 51.
				if (_charSpacing < 0)
				{
					textWidth = textWidth - _charSpacing;
				}
				HyperlinkArea(x, y, textWidth, _fontHeight);
			}

			// Layout above used untranslated coordinates; only the glyph positions get the offset.
			x = TranslateX(x);
			y = TranslateY(y);

			if (_brush == null)
			{
				return;
			}

			if (_wordSpacing == 0)
			{
				//没有字间距
				OutText(x, y, text, len);
			}
			else
			{
				//有字间距
				int psi = 0;
				float pswidth = 0;
				// pstext is reused for every word; OutText is given psi, so characters left over
				// from a longer earlier word are not drawn.
				var pstext = new char[len];
				float psx = x;
				float psy = y;

				// The text is cut after each space into runs, each drawn at psx; the next run
				// starts after the run's width plus word spacing. With widths a 5, b 5, space 3
				// and word spacing 4, "ab " goes at x and "cd" at x+17.
				for (int i = 0; i < len; i++)
				{
					char psch = text[i];
					pstext[psi] = psch;
					pswidth += CharWidth(psch);
					psi++;
					if (psch == ' ')
					{
						//当前字符为空格，输出文本
						OutText(psx, psy, pstext, psi);

						//计算下一个字符串的输出起点
						psx += pswidth + _wordSpacing;
						//字宽清零
						pswidth = 0;
						//重置数组
						psi = 0;
					}
				}
				// Text after the last space, or the whole run when it has no space, is drawn here.
				if (psi != 0)
				{
					OutText(psx, psy, pstext, psi);
				}
			}
		}

		/// <summary>使用指定的字符串在当前位置显示字符串。</summary>
		/// <param name="text">The text。</param>
		public void DrawString(string text)
		{
			// A null string throws at ToCharArray; control-character replacement then changes only
			// that private copy.
			DrawString(_posX, _posY, text.ToCharArray(), text.Length);
		}

		/// <summary>使用指定的字符串在指定位置显示字符串。</summary>
		/// <param name="x">The x。</param>
		/// <param name="y">The y。</param>
		/// <param name="text">The text。</param>
		public void DrawString(float x, float y, string text)
		{
			DrawString(x, y, text.ToCharArray(), text.Length);
		}

		/// <summary>
		/// Paints each character separately with _font and _brush, stepping x by CharWidth so drawn
		/// spacing matches what StringWidth measured.
		/// </summary>
		private void OutText(float x, float y, char[] text, int count)
		{

			// Coordinates are rounded to 0.001; beyond about 2.1 million Convert.ToInt32 throws
			// OverflowException.
			int x1 = Convert.ToInt32(x * (float) 1000.0);
			int y1 = Convert.ToInt32(y * (float) 1000.0);
			// Every glyph is placed one unit to the right of the requested x.
			x = x1/(float) 1000.0 + 1;
			y = y1/(float) 1000.0;

			int i = 0;
			// count is clamped to the array length, so only the first count characters are drawn.
			int len = text.Length;
			if (len > count)
			{
				len = count;
			}

			for (; i < len; i++)
			{
				char ch = text[i];
				// y is the top of the glyph cell, as GDI+ DrawString takes it, which is why the
				// decorations add the ascent to reach the baseline.
				_internalGraphics.DrawString(ch.ToString(), _font, _brush, x, y, _sf);
				x += CharWidth(ch);
			}
		}

        #endregion

        ////////////////////////////////////////////////////////////////////////

        #region 矩形

        /// <summary>绘制矩形。</summary>
        /// <param name="x">The x。</param>
        /// <param name="y">The y。</param>
        /// <param name="width">The width。</param>
        /// <param name="height">The height。</param>
        public void DrawRectangle(float x, float y, float width, float height)
		{
			DrawRectangle(x, y, width, height, PaintMode.Stroke);
		}

		/// <summary>填充矩形。</summary>
		/// <param name="x">The x。</param>
		/// <param name="y">The y。</param>
		/// <param name="width">The width。</param>
		/// <param name="height">The height。</param>
		public void FillRectangle(float x, float y, float width, float height)
		{
			DrawRectangle(x, y, width, height, PaintMode.Fill);
		}

		/// <summary>裁剪矩形。</summary>
		/// <param name="x">The x。</param>
		/// <param name="y">The y。</param>
		/// <param name="width">The width。</param>
		/// <param name="height">The height。</param>
		public void ClipRectangle(float x, float y, float width, float height)
		{
			DrawRectangle(x, y, width, height, PaintMode.Clip);
		}

		/// <summary>绘制矩形。</summary>
		/// <param name="x">The x。</param>
		/// <param name="y">The y。</param>
		/// <param name="width">The width。</param>
		/// <param name="height">The height。</param>
		/// <param name="mode">The mode。</param>
		public void DrawRectangle(float x, float y, float width, float height, PaintMode mode)
		{
			// The offset is applied before the corners are built, so the path holds page
			// coordinates.
			x = TranslateX(x);
			y = TranslateY(y);
			bool createPath = false;
			// If StartShape opened a shape, the rectangle is appended and mode is ignored;
			// EndShape paints it later with the shape's own mode. Otherwise a one-off path with
			// this mode is created and painted below.
			if (_pathOperator == null)
			{
				_pathOperator = new PathOperator(mode);
				createPath = true;
			}

			float x1 = x;
			float y1 = y;
			float x2 = x1 + width;
			float y2 = y1 + height;

			// Corners go clockwise on the page from the top-left: 10,10,30,20 gives (10,10),
			// (40,10), (40,30), (10,30).
			_pathOperator.MoveTo(x1, y1);
			_pathOperator.LineTo(x2, y1);
			_pathOperator.LineTo(x2, y2);
			_pathOperator.LineTo(x1, y2);
			_pathOperator.ClosePath();

			if (createPath)
			{
				// A single rectangle fills the same under either rule; the rule matters where
				// pieces of one path overlap.
				if (_alternateFill)
				{
					_pathOperator.Path.FillMode = FillMode.Alternate;
				}
				else
				{
					_pathOperator.Path.FillMode = FillMode.Winding;
				}

				// Fill needs a brush, and Stroke a pen whose colour is not Color.Transparent; a
				// missing one skips that part without error. FillStroke fills first so the outline
				// is drawn over the fill.
				switch (_pathOperator.Mode)
				{
					case PaintMode.Fill :
						if (_brush != null)
						{
							_internalGraphics.FillPath(_brush, _pathOperator.Path);
						}
						break;
					case PaintMode.Stroke :
						if (_pen != null && _pen.Color != Color.Transparent)
						{
							_internalGraphics.DrawPath(_pen, _pathOperator.Path);
						}
						break;
					case PaintMode.FillStroke :
						if (_brush != null)
						{
							_internalGraphics.FillPath(_brush, _pathOperator.Path);
						}
						if (_pen != null && _pen.Color != Color.Transparent)
						{
							_internalGraphics.DrawPath(_pen, _pathOperator.Path);
						}
						break;
					case PaintMode.Clip :
						// The clip intersects the existing one and stays until a restore pops a
						// save made before it.
						_internalGraphics.SetClip(_pathOperator.Path, CombineMode.Intersect);
						break;
				}
				// Clearing the operator ends the one-off path so the next call starts its own.
				_pathOperator = null;
			}
		}

		#endregion

        ////////////////////////////////////////////////////////////////////////

        #region 圆角矩形

        /// <summary>绘制圆角矩形。</summary>
        /// <param name="x">The x。</param>
        /// <param name="y">The y。</param>
        /// <param name="width">The width。</param>
        /// <param name="height">The height。</param>
        /// <param name="ew">The ew。</param>
        /// <param name="eh">The eh。</param>
        public void DrawRoundRect(float x, float y, float width, float height, float ew, float eh)
		{
			DrawRoundRect(x, y, width, height, ew, eh, PaintMode.Stroke);
		}

		/// <summary>填充圆角矩形。</summary>
		/// <param name="x">The x。</param>
		/// <param name="y">The y。</param>
		/// <param name="width">The width。</param>
		/// <param name="height">The height。</param>
		/// <param name="ew">The ew。</param>
		/// <param name="eh">The eh。</param>
		public void FillRoundRect(float x, float y, float width, float height, float ew, float eh)
		{
			DrawRoundRect(x, y, width, height, ew, eh, PaintMode.Fill);
		}

		/// <summary>裁剪圆角矩形。</summary>
		/// <param name="x">The x。</param>
		/// <param name="y">The y。</param>
		/// <param name="width">The width。</param>
		/// <param name="height">The height。</param>
		/// <param name="ew">The ew。</param>
		/// <param name="eh">The eh。</param>
		public void ClipRoundRect(float x, float y, float width, float height, float ew, float eh)
		{
			DrawRoundRect(x, y, width, height, ew, eh, PaintMode.Clip);
		}

		/// <summary>绘制圆角矩形。</summary>
		/// <param name="x">The x。</param>
		/// <param name="y">The y。</param>
		/// <param name="width">The width。</param>
		/// <param name="height">The height。</param>
		/// <param name="ew">The ew。</param>
		/// <param name="eh">The eh。</param>
		/// <param name="mode">The mode。</param>
		public void DrawRoundRect(float x, float y, float width, float height, float ew, float eh, PaintMode mode)
		{
			x = TranslateX(x);
			y = TranslateY(y);
			bool createPath = false;
			if (_pathOperator == null)
			{
				_pathOperator = new PathOperator(mode);
				createPath = true;
			}

			// ew and eh are the full width and height of the corner ellipse, so each corner's
			// radii are half of them: ew 20 and eh 10 give corners 10 wide and 5 tall.
			float r1 = ew/2;
			float r2 = eh/2;

			// Eight points run clockwise from the end of the top-left corner: 1–2 top edge, 3–4
			// right, 5–6 bottom, 7–8 left.
			float x1 = x + r1;
			float y1 = y;
			float x2 = x + width - r1;
			float y2 = y;
			float x3 = x + width;
			float y3 = y + r2;
			float x4 = x + width;
			float y4 = y + height - r2;
			float x5 = x + width - r1;
			float y5 = y + height;
			float x6 = x + r1;
			float y6 = y + height;
			float x7 = x;
			float y7 = y + height - r2;
			float x8 = x;
			float y8 = y + r2;

			float start = 0;
			float end = (float) Math.PI/2;
			float sin1 = (float) Math.Sin(start);
			float cos1 = (float) Math.Cos(start);
			float sin2 = (float) Math.Sin(end);
			float cos2 = (float) Math.Cos(end);
			// c is the cubic Bézier handle factor 4/3·(1−cos(θ/2))/sin(θ/2); for a 90° arc it is
			// about 0.5523, so with radius 10 each handle is about 5.52 long.
			float c = 4*(float) (1 - Math.Cos((end - start)/2))/(float) Math.Sin((end - start)/2)/3;
			// The minus on r2 maps the y-up angle formulas onto the y-down page. Shifted by the
			// top-right corner centre (x2,y3), the handles come out at (x2+c·r1, y) and (x+width,
			// y3−c·r2), curving from (x2,y2) to (x3,y3).
			float cx1 = r1*(cos2 + c*sin2);
			float cy1 = -r2*(sin2 - c*cos2);
			float cx2 = r1*(cos1 - c*sin1);
			float cy2 = -r2*(sin1 + c*cos1);
			cx1 = cx1 + x2;
			cy1 = cy1 + y3;
			cx2 = cx2 + x2;
			cy2 = cy2 + y3;

			// Bottom-right corner around centre (x5,y4), curving from (x4,y4) to (x5,y5).
			start = (float) (Math.PI*3/2);
			end = (float) (Math.PI*2);
			sin1 = (float) Math.Sin(start);
			cos1 = (float) Math.Cos(start);
			sin2 = (float) Math.Sin(end);
			cos2 = (float) Math.Cos(end);
			c = 4*(float) (1 - Math.Cos((end - start)/2))/(float) Math.Sin((end - start)/2)/3;
			float cx3 = r1*(cos2 + c*sin2);
			float cy3 = -r2*(sin2 - c*cos2);
			float cx4 = r1*(cos1 - c*sin1);
			float cy4 = -r2*(sin1 + c*cos1);
			cx3 = cx3 + x5;
			cy3 = cy3 + y4;
			cx4 = cx4 + x5;
			cy4 = cy4 + y4;

			// Bottom-left corner around centre (x6,y7), curving from (x6,y6) to (x7,y7).
			start = (float) (Math.PI);
			end = (float) (Math.PI*3/2);
			sin1 = (float) Math.Sin(start);
			cos1 = (float) Math.Cos(start);
			sin2 = (float) Math.Sin(end);
			cos2 = (float) Math.Cos(end);
			c = 4*(float) (1 - Math.Cos((end - start)/2))/(float) Math.Sin((end - start)/2)/3;
			float cx5 = r1*(cos2 + c*sin2);
			float cy5 = -r2*(sin2 - c*cos2);
			float cx6 = r1*(cos1 - c*sin1);
			float cy6 = -r2*(sin1 + c*cos1);
			cx5 = cx5 + x6;
			cy5 = cy5 + y7;
			cx6 = cx6 + x6;
			cy6 = cy6 + y7;

			// Top-left corner around centre (x1,y8), curving from (x8,y8) back to the start point
			// (x1,y1).
			start = (float) (Math.PI/2);
			end = (float) (Math.PI);
			sin1 = (float) Math.Sin(start);
			cos1 = (float) Math.Cos(start);
			sin2 = (float) Math.Sin(end);
			cos2 = (float) Math.Cos(end);
			c = 4*(float) (1 - Math.Cos((end - start)/2))/(float) Math.Sin((end - start)/2)/3;
			float cx7 = r1*(cos2 + c*sin2);
			float cy7 = -r2*(sin2 - c*cos2);
			float cx8 = r1*(cos1 - c*sin1);
			float cy8 = -r2*(sin1 + c*cos1);
			cx7 = cx7 + x1;
			cy7 = cy7 + y8;
			cx8 = cx8 + x1;
			cy8 = cy8 + y8;

			// Edges and corners alternate; the last curve ends exactly at the MoveTo point before
			// ClosePath.
			_pathOperator.MoveTo(x1, y1);
			_pathOperator.LineTo(x2, y2);
			_pathOperator.CurveTo(cx1, cy1, cx2, cy2, x3, y3);
			_pathOperator.LineTo(x4, y4);
			_pathOperator.CurveTo(cx3, cy3, cx4, cy4, x5, y5);
			_pathOperator.LineTo(x6, y6);
			_pathOperator.CurveTo(cx5, cy5, cx6, cy6, x7, y7);
			_pathOperator.LineTo(x8, y8);
			_pathOperator.CurveTo(cx7, cy7, cx8, cy8, x1, y1);
			_pathOperator.ClosePath();

			// Painted, clipped or left in the open shape exactly as in DrawRectangle.
			if (createPath)
			{
				if (_alternateFill)
				{
					_pathOperator.Path.FillMode = FillMode.Alternate;
				}
				else
				{
					_pathOperator.Path.FillMode = FillMode.Winding;
				}

				switch (_pathOperator.Mode)
				{
					case PaintMode.Fill :
						if (_brush != null)
						{
							_internalGraphics.FillPath(_brush, _pathOperator.Path);
						}
						break;
					case PaintMode.Stroke :
						if (_pen != null && _pen.Color != Color.Transparent)
						{
							_internalGraphics.DrawPath(_pen, _pathOperator.Path);
						}
						break;
					case PaintMode.FillStroke :
						if (_brush != null)
						{
							_internalGraphics.FillPath(_brush, _pathOperator.Path);
						}
						if (_pen != null && _pen.Color != Color.Transparent)
						{
							_internalGraphics.DrawPath(_pen, _pathOperator.Path);
						}
						break;
					case PaintMode.Clip :
						_internalGraphics.SetClip(_pathOperator.Path, CombineMode.Intersect);
						break;
				}
				_pathOperator = null;
			}
		}

		#endregion

        ////////////////////////////////////////////////////////////////////////

        #region 直线

        /// <summary>绘制直线。</summary>
        /// <param name="x1">The x1。</param>
        /// <param name="y1">The y1。</param>
        /// <param name="x2">The x2。</param>
        /// <param name="y2">The y2。</param>
        public void DrawLine(float x1, float y1, float x2, float y2)
		{
			// All four ends get the offset; underline and strikeout lines also reach the page
			// through this method.
			x1 = TranslateX(x1);
			y1 = TranslateY(y1);
			x2 = TranslateX(x2);
			y2 = TranslateY(y2);
			bool createPath = false;
			// Inside an open shape the segment is appended, starting with a MoveTo. Otherwise it
			// is stroked at once with the current pen and is never filled.
			if (_pathOperator == null)
			{
				_pathOperator = new PathOperator();
				createPath = true;
			}

			float ax1 = x1;
			float ay1 = y1;
			float ax2 = x2;
			float ay2 = y2;

			_pathOperator.MoveTo(ax1, ay1);
			_pathOperator.LineTo(ax2, ay2);

			if (createPath)
			{
				// Nothing is drawn without a pen, or with a pen whose colour is Color.Transparent.
				if (_pen != null && _pen.Color != Color.Transparent)
				{
					_internalGraphics.DrawPath(_pen, _pathOperator.Path);
				}
				_pathOperator = null;
			}
		}

		/// <summary>绘制线。</summary>
		/// <param name="points">The points。</param>
		public void DrawLines(PointF[] points)
		{
			if (points == null || points.Length < 2)
			{
				return;
			}

			bool createPath = false;
			if (_pathOperator == null)
			{
				_pathOperator = new PathOperator();
				createPath = true;
			}

			float x1 = TranslateX(points[0].X);
			float y1 = TranslateY(points[0].Y);
			_pathOperator.MoveTo(x1, y1);
			// Each further point adds a straight segment; the path stays open, so the last point
			// is not joined to the first.
			for (int i = 1, len = points.Length; i < len; i++)
			{
				float x2 = TranslateX(points[i].X);
				float y2 = TranslateY(points[i].Y);
				_pathOperator.LineTo(x2, y2);
			}

			if (createPath)
			{
				if (_pen != null && _pen.Color != Color.Transparent)
				{
					_internalGraphics.DrawPath(_pen, _pathOperator.Path);
				}
				_pathOperator = null;
			}
		}

		#endregion

        ////////////////////////////////////////////////////////////////////////

        #region 多边形

        /// <summary>绘制多边形。</summary>
        /// <param name="points">The points。</param>
        public void DrawPolygon(PointF[] points)
		{
			DrawPolygon(points, PaintMode.Stroke);
		}

		/// <summary>填充多边形。</summary>
		/// <param name="points">The points。</param>
		public void FillPolygon(PointF[] points)
		{
			DrawPolygon(points, PaintMode.Fill);
		}

		/// <summary>裁剪多边形。</summary>
		/// <param name="points">The points。</param>
		public void ClipPolygon(PointF[] points)
		{
			DrawPolygon(points, PaintMode.Clip);
		}

		/// <summary>绘制多边形。</summary>
		/// <param name="points">The points。</param>
		/// <param name="mode">The mode。</param>
		public void DrawPolygon(PointF[] points, PaintMode mode)
		{
			// Three points are the fewest that enclose an area; fewer draw nothing.
			if (points == null || points.Length < 3)
			{
				return;
			}

			bool createPath = false;
			if (_pathOperator == null)
			{
				_pathOperator = new PathOperator(mode);
				createPath = true;
			}

			float x1 = TranslateX(points[0].X);
			float y1 = TranslateY(points[0].Y);
			_pathOperator.MoveTo(x1, y1);
			for (int i = 1, len = points.Length; i < len; i++)
			{
				float x2 = TranslateX(points[i].X);
				float y2 = TranslateY(points[i].Y);
				_pathOperator.LineTo(x2, y2);
			}
			// ClosePath joins the last point to the first, so callers need not repeat the start
			// point.
			_pathOperator.ClosePath();

			// Painted, clipped or left in the open shape as in DrawRectangle.
			if (createPath)
			{
				if (_alternateFill)
				{
					_pathOperator.Path.FillMode = FillMode.Alternate;
				}
				else
				{
					_pathOperator.Path.FillMode = FillMode.Winding;
				}

				switch (_pathOperator.Mode)
				{
					case PaintMode.Fill :
						if (_brush != null)
						{
							_internalGraphics.FillPath(_brush, _pathOperator.Path);
						}
						break;
					case PaintMode.Stroke :
						if (_pen != null && _pen.Color != Color.Transparent)
						{
							_internalGraphics.DrawPath(_pen, _pathOperator.Path);
						}
						break;
					case PaintMode.FillStroke :
						if (_brush != null)
						{
							_internalGraphics.FillPath(_brush, _pathOperator.Path);
						}
						if (_pen != null && _pen.Color != Color.Transparent)
						{
							_internalGraphics.DrawPath(_pen, _pathOperator.Path);
						}
						break;
					case PaintMode.Clip :
						_internalGraphics.SetClip(_pathOperator.Path, CombineMode.Intersect);
						break;
				}
				_pathOperator = null;
			}
		}

		#endregion

        ////////////////////////////////////////////////////////////////////////

        #region 椭圆

        /// <summary>绘制椭圆。</summary>
        /// <param name="x">The x。</param>
        /// <param name="y">The y。</param>
        /// <param name="width">The width。</param>
        /// <param name="height">The height。</param>
        public void DrawEllipse(float x, float y, float width, float height)
		{
			DrawEllipse(x, y, width, height, PaintMode.Stroke);
		}

		/// <summary>填充椭圆。</summary>
		/// <param name="x">The x。</param>
		/// <param name="y">The y。</param>
		/// <param name="width">The width。</param>
		/// <param name="height">The height。</param>
		public void FillEllipse(float x, float y, float width, float height)
		{
			DrawEllipse(x, y, width, height, PaintMode.Fill);
		}

		/// <summary>裁剪椭圆。</summary>
		/// <param name="x">The x。</param>
		/// <param name="y">The y。</param>
		/// <param name="width">The width。</param>
		/// <param name="height">The height。</param>
		public void ClipEllipse(float x, float y, float width, float height)
		{
			DrawEllipse(x, y, width, height, PaintMode.Clip);
		}

		/// <summary>绘制椭圆。</summary>
		/// <param name="x">The x。</param>
		/// <param name="y">The y。</param>
		/// <param name="width">The width。</param>
		/// <param name="height">The height。</param>
		/// <param name="mode">The mode。</param>
		public void DrawEllipse(float x, float y, float width, float height, PaintMode mode)
		{
			x = TranslateX(x);
			y = TranslateY(y);
			bool createPath = false;
			if (_pathOperator == null)
			{
				_pathOperator = new PathOperator(mode);
				createPath = true;
			}

			// The ellipse fills its bounding box: 0,0,100,50 gives radii 50 and 25 around centre
			// (50,25).
			float r1 = width/2;
			float r2 = height/2;
			float cx = x + r1;
			float cy = y + r2;
			float start = 0;
			float end = 360;

			float sa, ea;
			bool first = true;
			// Built from four 90° Bézier pieces starting at angle 0, the rightmost point (cx+r1,
			// cy). With +r2·sin on a y-down page each piece turns clockwise, so the path runs
			// right, bottom, left, top.
			for (; start < end; start += 90)
			{
				if ((end - start) < 90)
				{
					sa = start;
					ea = end;
				}
				else
				{
					sa = start;
					ea = sa + 90;
				}
				sa = (float) (sa*Math.PI/180);
				ea = (float) (ea*Math.PI/180);
				float sin1 = (float) Math.Sin(sa);
				float cos1 = (float) Math.Cos(sa);
				float sin2 = (float) Math.Sin(ea);
				float cos2 = (float) Math.Cos(ea);
				// Handle factor as in DrawRoundRect, about 0.5523 for each 90° piece.
				float c = 4*(float) (1 - Math.Cos((ea - sa)/2))/(float) Math.Sin((ea - sa)/2)/3;
				float x1 = r1*cos1 + cx;
				float y1 = r2*sin1 + cy;
				float x2 = r1*(cos1 - c*sin1) + cx;
				float y2 = r2*(sin1 + c*cos1) + cy;
				float x3 = r1*(cos2 + c*sin2) + cx;
				float y3 = r2*(sin2 - c*cos2) + cy;
				float x4 = r1*cos2 + cx;
				float y4 = r2*sin2 + cy;

				// Only the first piece moves the pen; each later piece continues from the previous
				// end point.
				if (first)
				{
					first = false;
					_pathOperator.MoveTo(x1, y1);
				}
				_pathOperator.CurveTo(x2, y2, x3, y3, x4, y4);
			}
			_pathOperator.ClosePath();

			// Painted, clipped or left in the open shape as in DrawRectangle.
			if (createPath)
			{
				if (_alternateFill)
				{
					_pathOperator.Path.FillMode = FillMode.Alternate;
				}
				else
				{
					_pathOperator.Path.FillMode = FillMode.Winding;
				}

				switch (_pathOperator.Mode)
				{
					case PaintMode.Fill :
						if (_brush != null)
						{
							_internalGraphics.FillPath(_brush, _pathOperator.Path);
						}
						break;
					case PaintMode.Stroke :
						if (_pen != null && _pen.Color != Color.Transparent)
						{
							_internalGraphics.DrawPath(_pen, _pathOperator.Path);
						}
						break;
					case PaintMode.FillStroke :
						if (_brush != null)
						{
							_internalGraphics.FillPath(_brush, _pathOperator.Path);
						}
						if (_pen != null && _pen.Color != Color.Transparent)
						{
							_internalGraphics.DrawPath(_pen, _pathOperator.Path);
						}
						break;
					case PaintMode.Clip :
						_internalGraphics.SetClip(_pathOperator.Path, CombineMode.Intersect);
						break;
				}
				_pathOperator = null;
			}
		}

		#endregion

        ////////////////////////////////////////////////////////////////////////

        #region 弧

        /// <summary>绘制弧度。</summary>
        /// <param name="x">The x。</param>
        /// <param name="y">The y。</param>
        /// <param name="width">The width。</param>
        /// <param name="height">The height。</param>
        /// <param name="startAngle">The start角度g。</param>
        /// <param name="endAngle">The end角度g。</param>
        public void DrawArc(float x, float y, float width, float height, float startAngle, float endAngle)
		{
			DrawArc(x, y, width, height, startAngle, endAngle, PaintMode.Stroke);
		}

		/// <summary>填充弧度。</summary>
		/// <param name="x">The x。</param>
		/// <param name="y">The y。</param>
		/// <param name="width">The width。</param>
		/// <param name="height">The height。</param>
		/// <param name="startAngle">The start角度g。</param>
		/// <param name="endAngle">The end角度g。</param>
		public void FillArc(float x, float y, float width, float height, float startAngle, float endAngle)
		{
			DrawArc(x, y, width, height, startAngle, endAngle, PaintMode.Fill);
		}

		/// <summary>裁剪弧度。</summary>
		/// <param name="x">The x。</param>
		/// <param name="y">The y。</param>
		/// <param name="width">The width。</param>
		/// <param name="height">The height。</param>
		/// <param name="startAngle">The start角度g。</param>
		/// <param name="endAngle">The end角度g。</param>
		public void ClipArc(float x, float y, float width, float height, float startAngle, float endAngle)
		{
			DrawArc(x, y, width, height, startAngle, endAngle, PaintMode.Clip);
		}

		/// <summary>绘制弧度。</summary>
		/// <param name="x">The x。</param>
		/// <param name="y">The y。</param>
		/// <param name="width">The width。</param>
		/// <param name="height">The height。</param>
		/// <param name="startAngle">The start角度g。</param>
		/// <param name="endAngle">The end角度g。</param>
		/// <param name="mode">The mode。</param>
		public void DrawArc(float x, float y, float width, float height, float startAngle, float endAngle, PaintMode mode)
		{
			// Angles are normalised so the sweep runs forward: start 300, end 30 becomes end 390,
			// a 90° sweep through 0.
			while (endAngle < startAngle)
			{
				endAngle += 360;
			}
			// Equal angles give no sweep and nothing is drawn; a full turn needs end = start +
			// 360.
			if (startAngle == endAngle)
			{
				return;
			}

			x = TranslateX(x);
			y = TranslateY(y);
			bool createPath = false;
			if (_pathOperator == null)
			{
				_pathOperator = new PathOperator(mode);
				createPath = true;
			}

			float r1 = width/2;
			float r2 = height/2;
			float cx = x + r1;
			float cy = y + r2;

			// For Fill, FillStroke and Clip, the path starts at the centre and a line joins it to
			// the arc, giving a pie once closed; Stroke gets the bare arc. The test reads the mode
			// argument even when appending to an open shape.
			if (mode != PaintMode.Stroke)
			{
				_pathOperator.MoveTo(cx, cy);
			}

			float sa, ea;

			bool first = true;
			// The sweep is cut into 90° pieces plus a shorter last one: 0 to 135 gives 0–90 and
			// 90–135.
			for (; startAngle < endAngle; startAngle += 90)
			{
				if ((endAngle - startAngle) < 90)
				{
					sa = startAngle;
					ea = endAngle;
				}
				else
				{
					sa = startAngle;
					ea = sa + 90;
				}
				sa = (float) (sa*Math.PI/180);
				ea = (float) (ea*Math.PI/180);
				float sin1 = (float) Math.Sin(sa);
				float cos1 = (float) Math.Cos(sa);
				float sin2 = (float) Math.Sin(ea);
				float cos2 = (float) Math.Cos(ea);
				float c = 4*(float) (1 - Math.Cos((ea - sa)/2))/(float) Math.Sin((ea - sa)/2)/3;
				float x1 = r1*cos1 + cx;
				// The minus on r2 makes positive angles turn counterclockwise on the y-down page:
				// angle 0 is (cx+r1, cy) and 90 is (cx, cy−r2), the top.
				float y1 = -r2*sin1 + cy;
				float x2 = r1*(cos1 - c*sin1) + cx;
				float y2 = -r2*(sin1 + c*cos1) + cy;
				float x3 = r1*(cos2 + c*sin2) + cx;
				float y3 = -r2*(sin2 - c*cos2) + cy;
				float x4 = r1*cos2 + cx;
				float y4 = -r2*sin2 + cy;

				if (first)
				{
					first = false;
					if (mode == PaintMode.Stroke)
					{
						_pathOperator.MoveTo(x1, y1);
					}
					else
					{
						_pathOperator.LineTo(x1, y1);
					}
				}
				_pathOperator.CurveTo(x2, y2, x3, y3, x4, y4);
			}

			if (createPath)
			{
				if (_alternateFill)
				{
					_pathOperator.Path.FillMode = FillMode.Alternate;
				}
				else
				{
					_pathOperator.Path.FillMode = FillMode.Winding;
				}

				// Only the filled and clipped forms are closed back to the centre; the stroked arc
				// stays open. An arc appended to an open shape is not closed here.
				switch (_pathOperator.Mode)
				{
					case PaintMode.Fill :
						_pathOperator.ClosePath();
						if (_brush != null)
						{
							_internalGraphics.FillPath(_brush, _pathOperator.Path);
						}
						break;
					case PaintMode.Stroke :
						if (_pen != null && _pen.Color != Color.Transparent)
						{
							_internalGraphics.DrawPath(_pen, _pathOperator.Path);
						}
						break;
					case PaintMode.FillStroke :
						_pathOperator.ClosePath();
						if (_brush != null)
						{
							_internalGraphics.FillPath(_brush, _pathOperator.Path);
						}
						if (_pen != null && _pen.Color != Color.Transparent)
						{
							_internalGraphics.DrawPath(_pen, _pathOperator.Path);
						}
						break;
					case PaintMode.Clip :
						_pathOperator.ClosePath();
						_internalGraphics.SetClip(_pathOperator.Path, CombineMode.Intersect);
						break;
				}
				_pathOperator = null;
			}
		}

		#endregion

        ////////////////////////////////////////////////////////////////////////

        #region 扇形

        /// <summary>绘制扇形。</summary>
        /// <param name="x">The x。</param>
        /// <param name="y">The y。</param>
        /// <param name="width">The width。</param>
        /// <param name="height">The height。</param>
        /// <param name="startAngle">The start角度g。</param>
        /// <param name="endAngle">The end角度g。</param>
        public void DrawPie(float x, float y, float width, float height, float startAngle, float endAngle)
		{
			DrawPie(x, y, width, height, startAngle, endAngle, PaintMode.Stroke);
		}

		/// <summary>填充扇形。</summary>
		/// <param name="x">The x。</param>
		/// <param name="y">The y。</param>
		/// <param name="width">The width。</param>
		/// <param name="height">The height。</param>
		/// <param name="startAngle">The start角度g。</param>
		/// <param name="endAngle">The end角度g。</param>
		public void FillPie(float x, float y, float width, float height, float startAngle, float endAngle)
		{
			DrawPie(x, y, width, height, startAngle, endAngle, PaintMode.Fill);
		}

		/// <summary>裁剪扇形。</summary>
		/// <param name="x">The x。</param>
		/// <param name="y">The y。</param>
		/// <param name="width">The width。</param>
		/// <param name="height">The height。</param>
		/// <param name="startAngle">The start角度g。</param>
		/// <param name="endAngle">The end角度g。</param>
		public void ClipPie(float x, float y, float width, float height, float startAngle, float endAngle)
		{
			DrawPie(x, y, width, height, startAngle, endAngle, PaintMode.Clip);
		}

		/// <summary>绘制扇形。</summary>
		/// <param name="x">The x。</param>
		/// <param name="y">The y。</param>
		/// <param name="width">The width。</param>
		/// <param name="height">The height。</param>
		/// <param name="startAngle">The start角度g。</param>
		/// <param name="endAngle">The end角度g。</param>
		/// <param name="mode">The mode。</param>
		public void DrawPie(float x, float y, float width, float height, float startAngle, float endAngle, PaintMode mode)
		{
			while (endAngle < startAngle)
			{
				endAngle += 360;
			}
			if (startAngle == endAngle)
			{
				return;
			}

			x = TranslateX(x);
			y = TranslateY(y);
			bool createPath = false;
			if (_pathOperator == null)
			{
				_pathOperator = new PathOperator(mode);
				createPath = true;
			}

			float r1 = width/2;
			float r2 = height/2;
			float cx = x + r1;
			float cy = y + r2;
			// The path always starts at the centre and runs a line to the arc start; it is closed
			// below, so even Stroke outlines both radii.
			_pathOperator.MoveTo(cx, cy);

			float sa, ea;

			bool first = true;
			// Arc pieces are built as in DrawArc: 90° steps, counterclockwise on the page.
			for (; startAngle < endAngle; startAngle += 90)
			{
				if ((endAngle - startAngle) < 90)
				{
					sa = startAngle;
					ea = endAngle;
				}
				else
				{
					sa = startAngle;
					ea = sa + 90;
				}
				sa = (float) (sa*Math.PI/180);
				ea = (float) (ea*Math.PI/180);
				float sin1 = (float) Math.Sin(sa);
				float cos1 = (float) Math.Cos(sa);
				float sin2 = (float) Math.Sin(ea);
				float cos2 = (float) Math.Cos(ea);
				float c = 4*(float) (1 - Math.Cos((ea - sa)/2))/(float) Math.Sin((ea - sa)/2)/3;
				float x1 = r1*cos1 + cx;
				float y1 = -r2*sin1 + cy;
				float x2 = r1*(cos1 - c*sin1) + cx;
				float y2 = -r2*(sin1 + c*cos1) + cy;
				float x3 = r1*(cos2 + c*sin2) + cx;
				float y3 = -r2*(sin2 - c*cos2) + cy;
				float x4 = r1*cos2 + cx;
				float y4 = -r2*sin2 + cy;

				if (first)
				{
					first = false;
					_pathOperator.LineTo(x1, y1);
				}
				_pathOperator.CurveTo(x2, y2, x3, y3, x4, y4);
			}
			_pathOperator.ClosePath();

			if (createPath)
			{
				if (_alternateFill)
				{
					_pathOperator.Path.FillMode = FillMode.Alternate;
				}
				else
				{
					_pathOperator.Path.FillMode = FillMode.Winding;
				}

				switch (_pathOperator.Mode)
				{
					case PaintMode.Fill :
						if (_brush != null)
						{
							_internalGraphics.FillPath(_brush, _pathOperator.Path);
						}
						break;
					case PaintMode.Stroke :
						if (_pen != null && _pen.Color != Color.Transparent)
						{
							_internalGraphics.DrawPath(_pen, _pathOperator.Path);
						}
						break;
					case PaintMode.FillStroke :
						if (_brush != null)
						{
							_internalGraphics.FillPath(_brush, _pathOperator.Path);
						}
						if (_pen != null && _pen.Color != Color.Transparent)
						{
							_internalGraphics.DrawPath(_pen, _pathOperator.Path);
						}
						break;
					case PaintMode.Clip :
						_internalGraphics.SetClip(_pathOperator.Path, CombineMode.Intersect);
						break;
				}
				_pathOperator = null;
			}
		}

		#endregion

        ////////////////////////////////////////////////////////////////////////

        #region 弓形

        /// <summary>绘制弓形。</summary>
        /// <param name="x">The x。</param>
        /// <param name="y">The y。</param>
        /// <param name="width">The width。</param>
        /// <param name="height">The height。</param>
        /// <param name="startAngle">The start角度g。</param>
        /// <param name="endAngle">The end角度g。</param>
        public void DrawChord(float x, float y, float width, float height, float startAngle, float endAngle)
		{
			DrawChord(x, y, width, height, startAngle, endAngle, PaintMode.Stroke);
		}

		/// <summary>填充弓形。</summary>
		/// <param name="x">The x。</param>
		/// <param name="y">The y。</param>
		/// <param name="width">The width。</param>
		/// <param name="height">The height。</param>
		/// <param name="startAngle">The start角度g。</param>
		/// <param name="endAngle">The end角度g。</param>
		public void FillChord(float x, float y, float width, float height, float startAngle, float endAngle)
		{
			DrawChord(x, y, width, height, startAngle, endAngle, PaintMode.Fill);
		}

		/// <summary>裁剪弓形。</summary>
		/// <param name="x">The x。</param>
		/// <param name="y">The y。</param>
		/// <param name="width">The width。</param>
		/// <param name="height">The height。</param>
		/// <param name="startAngle">The start角度g。</param>
		/// <param name="endAngle">The end角度g。</param>
		public void ClipChord(float x, float y, float width, float height, float startAngle, float endAngle)
		{
			DrawChord(x, y, width, height, startAngle, endAngle, PaintMode.Clip);
		}

		/// <summary>绘制弓形。</summary>
		/// <param name="x">The x。</param>
		/// <param name="y">The y。</param>
		/// <param name="width">The width。</param>
		/// <param name="height">The height。</param>
		/// <param name="startAngle">The start角度g。</param>
		/// <param name="endAngle">The end角度g。</param>
		/// <param name="mode">The mode。</param>
		public void DrawChord(float x, float y, float width, float height, float startAngle, float endAngle, PaintMode mode)
		{
			while (endAngle < startAngle)
			{
				endAngle += 360;
			}
			if (startAngle == endAngle)
			{
				return;
			}

			x = TranslateX(x);
			y = TranslateY(y);
			bool createPath = false;
			if (_pathOperator == null)
			{
				_pathOperator = new PathOperator(mode);
				createPath = true;
			}

			float r1 = width/2;
			float r2 = height/2;
			float cx = x + r1;
			float cy = y + r2;

			float sa, ea;

			bool first = true;
			// Same arc as DrawArc, but the figure starts on the arc itself; ClosePath then adds
			// the straight chord between the arc's two ends.
			for (; startAngle < endAngle; startAngle += 90)
			{
				if ((endAngle - startAngle) < 90)
				{
					sa = startAngle;
					ea = endAngle;
				}
				else
				{
					sa = startAngle;
					ea = sa + 90;
				}
				sa = (float) (sa*Math.PI/180);
				ea = (float) (ea*Math.PI/180);
				float sin1 = (float) Math.Sin(sa);
				float cos1 = (float) Math.Cos(sa);
				float sin2 = (float) Math.Sin(ea);
				float cos2 = (float) Math.Cos(ea);
				float c = 4*(float) (1 - Math.Cos((ea - sa)/2))/(float) Math.Sin((ea - sa)/2)/3;
				float x1 = r1*cos1 + cx;
				float y1 = -r2*sin1 + cy;
				float x2 = r1*(cos1 - c*sin1) + cx;
				float y2 = -r2*(sin1 + c*cos1) + cy;
				float x3 = r1*(cos2 + c*sin2) + cx;
				float y3 = -r2*(sin2 - c*cos2) + cy;
				float x4 = r1*cos2 + cx;
				float y4 = -r2*sin2 + cy;

				if (first)
				{
					first = false;
					_pathOperator.MoveTo(x1, y1);
				}
				_pathOperator.CurveTo(x2, y2, x3, y3, x4, y4);
			}
			_pathOperator.ClosePath();

			// Painted, clipped or left in the open shape as in DrawRectangle.
			if (createPath)
			{
				if (_alternateFill)
				{
					_pathOperator.Path.FillMode = FillMode.Alternate;
				}
				else
				{
					_pathOperator.Path.FillMode = FillMode.Winding;
				}

				switch (_pathOperator.Mode)
				{
					case PaintMode.Fill :
						if (_brush != null)
						{
							_internalGraphics.FillPath(_brush, _pathOperator.Path);
						}
						break;
					case PaintMode.Stroke :
						if (_pen != null && _pen.Color != Color.Transparent)
						{
							_internalGraphics.DrawPath(_pen, _pathOperator.Path);
						}
						break;
					case PaintMode.FillStroke :
						if (_brush != null)
						{
							_internalGraphics.FillPath(_brush, _pathOperator.Path);
						}
						if (_pen != null && _pen.Color != Color.Transparent)
						{
							_internalGraphics.DrawPath(_pen, _pathOperator.Path);
						}
						break;
					case PaintMode.Clip :
						_internalGraphics.SetClip(_pathOperator.Path, CombineMode.Intersect);
						break;
				}
				_pathOperator = null;
			}
		}

		#endregion

        ////////////////////////////////////////////////////////////////////////

        #region 曲线

        /// <summary>绘制曲线。</summary>
        /// <param name="points">The points。</param>
        /// <param name="tension">The tension。</param>
        public void DrawCurve(PointF[] points, float tension)
		{
			// Fewer than four points draw nothing.
			if (points == null || points.Length < 4)
			{
				return;
			}

			bool createPath = false;
			if (_pathOperator == null)
			{
				_pathOperator = new PathOperator();
				createPath = true;
			}

			//先画起点和第一条线段
			float x1 = TranslateX(points[0].X);
			float y1 = TranslateY(points[0].Y);
			float x2 = TranslateX(points[1].X);
			float y2 = TranslateY(points[1].Y);
			float x3 = TranslateX(points[2].X);
			float y3 = TranslateY(points[2].Y);
			float x4, y4;

			//控制点1
			float cx1 = x1 + tension*((x2 - x1)/2);
			// Handles follow a cardinal spline: each is a point plus tension times half the chord
			// between its neighbours, and the start tangent uses p1−p0. Tension 0 puts handles on
			// the points and gives straight segments.
			float cy1 = y1 + tension*((y2 - y1)/2);
			//控制点2
			float cx2 = x2 - tension*((x3 - x1)/2);
			float cy2 = y2 - tension*((y3 - y1)/2);

			_pathOperator.MoveTo(x1, y1);
			_pathOperator.CurveTo(cx1, cy1, cx2, cy2, x2, y2);

			//再画中部的线段
			int i = 1, len = points.Length;
			// Segments p[i] to p[i+1] for i from 1 to n−3, with tangents (p[i+1]−p[i−1])/2 and
			// (p[i+2]−p[i])/2 scaled by tension; with 4 points this runs once and draws p1 to p2.
			for (; i < len - 2; i++)
			{
				x1 = TranslateX(points[i - 1].X);
				y1 = TranslateY(points[i - 1].Y);
				x2 = TranslateX(points[i].X);
				y2 = TranslateY(points[i].Y);
				x3 = TranslateX(points[i + 1].X);
				y3 = TranslateY(points[i + 1].Y);
				x4 = TranslateX(points[i + 2].X);
				y4 = TranslateY(points[i + 2].Y);

				//控制点1
				cx1 = x2 + tension*((x3 - x1)/2);
				cy1 = y2 + tension*((y3 - y1)/2);
				//控制点2
				cx2 = x3 - tension*((x4 - x2)/2);
				cy2 = y3 - tension*((y4 - y2)/2);

				_pathOperator.CurveTo(cx1, cy1, cx2, cy2, x3, y3);
			}

			//再画最后一条线段和最后一个节点
			x1 = TranslateX(points[len - 3].X);
			// The last segment, p[n−2] to p[n−1], uses half of p[n−1]−p[n−2] as its end tangent,
			// mirroring the first; n points give n−1 curves through all of them.
			y1 = TranslateY(points[len - 3].Y);
			x2 = TranslateX(points[len - 2].X);
			y2 = TranslateY(points[len - 2].Y);
			x3 = TranslateX(points[len - 1].X);
			y3 = TranslateY(points[len - 1].Y);

			//控制点1
			cx1 = x2 + tension*((x3 - x1)/2);
			cy1 = y2 + tension*((y3 - y1)/2);
			//控制点2
			cx2 = x3 - tension*((x3 - x2)/2);
			cy2 = y3 - tension*((y3 - y2)/2);

			_pathOperator.CurveTo(cx1, cy1, cx2, cy2, x3, y3);

			// The curve is open, so it is only stroked, never filled.
			if (createPath)
			{
				if (_pen != null && _pen.Color != Color.Transparent)
				{
					_internalGraphics.DrawPath(_pen, _pathOperator.Path);
				}
				_pathOperator = null;
			}
		}

		#endregion

        ////////////////////////////////////////////////////////////////////////

        #region 曲线闭合图形

        /// <summary>绘制曲线闭合图形。</summary>
        /// <param name="points">The points。</param>
        /// <param name="tension">The tension。</param>
        public void DrawClosedCurve(PointF[] points, float tension)
		{
			DrawClosedCurve(points, tension, PaintMode.Stroke);
		}

		/// <summary>填充曲线闭合图形。</summary>
		/// <param name="points">The points。</param>
		/// <param name="tension">The tension。</param>
		public void FillClosedCurve(PointF[] points, float tension)
		{
			DrawClosedCurve(points, tension, PaintMode.Fill);
		}

		/// <summary>裁剪曲线闭合图形。</summary>
		/// <param name="points">The points。</param>
		/// <param name="tension">The tension。</param>
		public void ClipClosedCurve(PointF[] points, float tension)
		{
			DrawClosedCurve(points, tension, PaintMode.Clip);
		}

		/// <summary>绘制曲线闭合图形。</summary>
		/// <param name="points">The points。</param>
		/// <param name="tension">The tension。</param>
		/// <param name="mode">The mode。</param>
		public void DrawClosedCurve(PointF[] points, float tension, PaintMode mode)
		{
			if (points == null || points.Length < 4)
			{
				return;
			}

			bool createPath = false;
			if (_pathOperator == null)
			{
				_pathOperator = new PathOperator(mode);
				createPath = true;
			}

			float x1, y1, x2, y2, x3, y3, x4, y4;
			// One segment per point, from p[i] to the next point with wrapping indices, so n
			// points give n curves ending back at p0. With 4 points, i = 2 uses p1, p2, p3, p0 and
			// i = 3 uses p2, p3, p0, p1.
			for (int i = 0, len = points.Length; i < len; i++)
			{
				if (i == 0)
				{
					x1 = TranslateX(points[len - 1].X);
					y1 = TranslateY(points[len - 1].Y);
				}
				else
				{
					x1 = TranslateX(points[i - 1].X);
					y1 = TranslateY(points[i - 1].Y);
				}
				x2 = TranslateX(points[i].X);
				y2 = TranslateY(points[i].Y);
				int i3 = i + 1;
				int i4 = i + 2;
				if (i4 >= len)
				{
					i4 = 0;
				}

				// When i is last, both the next point and the one after wrap: i3 becomes 0 and i4
				// becomes 1.
				if (i3 >= len)
				{
					i3 = 0;
					i4 = 1;
				}
				x3 = TranslateX(points[i3].X);
				y3 = TranslateY(points[i3].Y);
				x4 = TranslateX(points[i4].X);
				y4 = TranslateY(points[i4].Y);

				//控制点1
				float cx1 = x2 + tension*((x3 - x1)/2);
				float cy1 = y2 + tension*((y3 - y1)/2);
				//控制点2
				float cx2 = x3 - tension*((x4 - x2)/2);
				float cy2 = y3 - tension*((y4 - y2)/2);

				// Only the first point gets MoveTo; no ClosePath is added, because the final curve
				// ends on the start point.
				if (i == 0)
				{
					_pathOperator.MoveTo(x2, y2);
				}

				_pathOperator.CurveTo(cx1, cy1, cx2, cy2, x3, y3);
			}

			if (createPath)
			{
				if (_alternateFill)
				{
					_pathOperator.Path.FillMode = FillMode.Alternate;
				}
				else
				{
					_pathOperator.Path.FillMode = FillMode.Winding;
				}

				switch (_pathOperator.Mode)
				{
					case PaintMode.Fill :
						if (_brush != null)
						{
							_internalGraphics.FillPath(_brush, _pathOperator.Path);
						}
						break;
					case PaintMode.Stroke :
						if (_pen != null && _pen.Color != Color.Transparent)
						{
							_internalGraphics.DrawPath(_pen, _pathOperator.Path);
						}
						break;
					case PaintMode.FillStroke :
						if (_brush != null)
						{
							_internalGraphics.FillPath(_brush, _pathOperator.Path);
						}
						if (_pen != null && _pen.Color != Color.Transparent)
						{
							_internalGraphics.DrawPath(_pen, _pathOperator.Path);
						}
						break;
					case PaintMode.Clip :
						_internalGraphics.SetClip(_pathOperator.Path, CombineMode.Intersect);
						break;
				}
				_pathOperator = null;
			}
		}

		#endregion

        ////////////////////////////////////////////////////////////////////////

        #region 贝塞尔曲线

        /// <summary>绘制贝塞尔曲线。</summary>
        /// <param name="x1">The x1。</param>
        /// <param name="y1">The y1。</param>
        /// <param name="x2">The x2。</param>
        /// <param name="y2">The y2。</param>
        /// <param name="x3">The x3。</param>
        /// <param name="y3">The y3。</param>
        /// <param name="x4">The x4。</param>
        /// <param name="y4">The y4。</param>
        public void DrawBezier(float x1, float y1, float x2, float y2, float x3, float y3, float x4, float y4)
		{
			// One cubic segment from (x1,y1) to (x4,y4) with handles (x2,y2) and (x3,y3); it is
			// stroked only, or appended to an open shape.
			bool createPath = false;
			if (_pathOperator == null)
			{
				_pathOperator = new PathOperator();
				createPath = true;
			}
			x1 = TranslateX(x1);
			y1 = TranslateY(y1);
			x2 = TranslateX(x2);
			y2 = TranslateY(y2);
			x3 = TranslateX(x3);
			y3 = TranslateY(y3);
			x4 = TranslateX(x4);
			y4 = TranslateY(y4);
			_pathOperator.MoveTo(x1, y1);
			_pathOperator.CurveTo(x2, y2, x3, y3, x4, y4);

			if (createPath)
			{
				if (_pen != null && _pen.Color != Color.Transparent)
				{
					_internalGraphics.DrawPath(_pen, _pathOperator.Path);
				}
				_pathOperator = null;
			}
		}

		/// <summary>绘制贝塞尔曲线。</summary>
		/// <param name="points">The points。</param>
		public void DrawBeziers(PointF[] points)
		{
			DrawBeziers(points, PaintMode.Stroke);
		}

		/// <summary>填充贝塞尔曲线。</summary>
		/// <param name="points">The points。</param>
		public void FillBeziers(PointF[] points)
		{
			DrawBeziers(points, PaintMode.Fill);
		}

		/// <summary>裁剪贝塞尔曲线。</summary>
		/// <param name="points">The points。</param>
		public void ClipBeziers(PointF[] points)
		{
			DrawBeziers(points, PaintMode.Clip);
		}

		/// <summary>绘制贝塞尔曲线。</summary>
		/// <param name="points">The points。</param>
		/// <param name="mode">The mode。</param>
		public void DrawBeziers(PointF[] points, PaintMode mode)
		{
			// Expects a start point followed by three points per segment, so 4 points give one
			// curve and 7 give two. With any other count, the last group reads past the array and
			// IndexOutOfRangeException is thrown.
			if (points == null || points.Length < 4)
			{
				return;
			}

			bool createPath = false;
			if (_pathOperator == null)
			{
				_pathOperator = new PathOperator(mode);
				createPath = true;
			}

			float x1 = points[0].X;
			float y1 = points[0].Y;
			float x2, y2, x3, y3, x4, y4;

			x1 = TranslateX(x1);
			y1 = TranslateY(y1);
			_pathOperator.MoveTo(x1, y1);

			int i = 1, len = points.Length;
			// Each pass takes two handles and an end point; that end point starts the next
			// segment.
			while (i < len)
			{
				x2 = points[i].X;
				y2 = points[i].Y;
				x3 = points[i + 1].X;
				y3 = points[i + 1].Y;
				x4 = points[i + 2].X;
				y4 = points[i + 2].Y;
				x2 = TranslateX(x2);
				y2 = TranslateY(y2);
				x3 = TranslateX(x3);
				y3 = TranslateY(y3);
				x4 = TranslateX(x4);
				y4 = TranslateY(y4);
				i += 3;
				_pathOperator.CurveTo(x2, y2, x3, y3, x4, y4);
			}

			// Painted, clipped or left in the open shape as in DrawRectangle.
			if (createPath)
			{
				if (_alternateFill)
				{
					_pathOperator.Path.FillMode = FillMode.Alternate;
				}
				else
				{
					_pathOperator.Path.FillMode = FillMode.Winding;
				}

				switch (_pathOperator.Mode)
				{
					case PaintMode.Fill :
						if (_brush != null)
						{
							_internalGraphics.FillPath(_brush, _pathOperator.Path);
						}
						break;
					case PaintMode.Stroke :
						if (_pen != null && _pen.Color != Color.Transparent)
						{
							_internalGraphics.DrawPath(_pen, _pathOperator.Path);
						}
						break;
					case PaintMode.FillStroke :
						if (_brush != null)
						{
							_internalGraphics.FillPath(_brush, _pathOperator.Path);
						}
						if (_pen != null && _pen.Color != Color.Transparent)
						{
							_internalGraphics.DrawPath(_pen, _pathOperator.Path);
						}
						break;
					case PaintMode.Clip :
						_internalGraphics.SetClip(_pathOperator.Path, CombineMode.Intersect);
						break;
				}
				_pathOperator = null;
			}
		}

		#endregion

        ////////////////////////////////////////////////////////////////////////

        #region 路径操作

        /// <summary>开始绘制路径。</summary>
        /// <param name="mode">The mode。</param>
        public void StartShape(PaintMode mode)
		{
			// Until EndShape, every Draw, Fill and Clip shape method appends its geometry instead
			// of painting, and only this shape's mode counts. A second StartShape keeps the shape
			// already open and its mode.
			if (_pathOperator == null)
			{
				_pathOperator = new PathOperator(mode);
			}
		}

		/// <summary>移动到指定点。</summary>
		/// <param name="x">The x。</param>
		/// <param name="y">The y。</param>
		public void MoveTo(float x, float y)
		{
			// With no open shape, MoveTo, LineTo, CurveTo and ClosePath are ignored.
			if (_pathOperator != null)
			{
				x = TranslateX(x);
				y = TranslateY(y);
				_pathOperator.MoveTo(x, y);
			}
		}

		/// <summary>绘制线段。</summary>
		/// <param name="x">The x。</param>
		/// <param name="y">The y。</param>
		public void LineTo(float x, float y)
		{
			if (_pathOperator != null)
			{
				x = TranslateX(x);
				y = TranslateY(y);
				_pathOperator.LineTo(x, y);
			}
		}

		/// <summary>绘制贝兹曲线。</summary>
		/// <param name="x1">The x1。</param>
		/// <param name="y1">The y1。</param>
		/// <param name="x2">The x2。</param>
		/// <param name="y2">The y2。</param>
		/// <param name="x3">The x3。</param>
		/// <param name="y3">The y3。</param>
		public void CurveTo(float x1, float y1, float x2, float y2, float x3, float y3)
		{
			if (_pathOperator != null)
			{
				x1 = TranslateX(x1);
				y1 = TranslateY(y1);
				x2 = TranslateX(x2);
				y2 = TranslateY(y2);
				x3 = TranslateX(x3);
				y3 = TranslateY(y3);
				_pathOperator.CurveTo(x1, y1, x2, y2, x3, y3);
			}
		}

		/// <summary>闭合路径。</summary>
		public void ClosePath()
		{
			if (_pathOperator != null)
			{
				_pathOperator.ClosePath();
			}
		}

		/// <summary>结束绘制路径。</summary>
		public void EndShape()
		{
			if (_pathOperator != null)
			{
				// The fill rule is read now, so the AlternateFill value at EndShape applies to the
				// whole shape.
				if (_alternateFill)
				{
					_pathOperator.Path.FillMode = FillMode.Alternate;
				}
				else
				{
					_pathOperator.Path.FillMode = FillMode.Winding;
				}

				switch (_pathOperator.Mode)
				{
					case PaintMode.Fill :
						if (_brush != null)
						{
							_internalGraphics.FillPath(_brush, _pathOperator.Path);
						}
						break;
					case PaintMode.Stroke :
						if (_pen != null && _pen.Color != Color.Transparent)
						{
							_internalGraphics.DrawPath(_pen, _pathOperator.Path);
						}
						break;
					case PaintMode.FillStroke :
						if (_brush != null)
						{
							_internalGraphics.FillPath(_brush, _pathOperator.Path);
						}
						if (_pen != null && _pen.Color != Color.Transparent)
						{
							_internalGraphics.DrawPath(_pen, _pathOperator.Path);
						}
						break;
					case PaintMode.Clip :
						_internalGraphics.SetClip(_pathOperator.Path, CombineMode.Intersect);
						break;
				}
				// Cleared in every mode, so later drawing calls paint at once again.
				_pathOperator = null;
			}
		}

        #endregion

        ////////////////////////////////////////////////////////////////////////

        #region 图像

        /// <summary>在指定位置并且按指定大小绘制指定image的指定部分。</summary>
        /// <param name="image">要绘制的 System.Drawing.Image。</param>
        /// <param name="x">目标矩形左上角的 x 坐标。</param>
        /// <param name="y">目标矩形左上角的 y 坐标。</param>
        /// <param name="width">目标矩形的宽度。</param>
        /// <param name="height">目标矩形的高度。</param>
        public void DrawImage(Image image, float x, float y, float width, float height)
		{
			DrawImage(image, null, null, x, y, width, height, Color.Transparent);
		}

		/// <summary>绘制图像。</summary>
		/// <param name="image">The image。</param>
		/// <param name="quality">The quality。</param>
		/// <param name="x">The x。</param>
		/// <param name="y">The y。</param>
		/// <param name="width">The width。</param>
		/// <param name="height">The height。</param>
		public void DrawImage(Image image, int quality, float x, float y, float width, float height)
		{
			DrawImage(image, null, null, x, y, width, height, Color.Transparent);
		}

		/// <summary>绘制图像并处理转换器和压缩。</summary>
		/// <param name="image">The image。</param>
		/// <param name="converter">The converter。</param>
		/// <param name="compressor">The compressor。</param>
		/// <param name="x">The x。</param>
		/// <param name="y">The y。</param>
		/// <param name="width">The width。</param>
		/// <param name="height">The height。</param>
		public void DrawImage(Image image, IConverter converter, ICompressor compressor, float x, float y, float width, float height)
		{
			DrawImage(image, converter, compressor, x, y, width, height, Color.Transparent);
		}

		/// <summary>绘制图像并指定透明颜色。</summary>
		/// <param name="image">The image。</param>
		/// <param name="x">The x。</param>
		/// <param name="y">The y。</param>
		/// <param name="width">The width。</param>
		/// <param name="height">The height。</param>
		/// <param name="transparentColor">The transparentColor。</param>
		public void DrawImage(Image image, float x, float y, float width, float height, Color transparentColor)
		{
			DrawImage(image, null, null, x, y, width, height, transparentColor);
		}

		/// <summary>绘制图像并指定透明颜色。</summary>
		/// <param name="image">The image。</param>
		/// <param name="quality">The quality。</param>
		/// <param name="x">The x。</param>
		/// <param name="y">The y。</param>
		/// <param name="width">The width。</param>
		/// <param name="height">The height。</param>
		/// <param name="transparentColor">The transparentColor。</param>
		public void DrawImage(Image image, int quality, float x, float y, float width, float height, Color transparentColor)
		{
			DrawImage(image, null, null, x, y, width, height, transparentColor);
		}

		/// <summary>处理绘制转换器和压缩透明颜色图像。</summary>
		/// <param name="image">The image。</param>
		/// <param name="converter">The converter。</param>
		/// <param name="compressor">The compressor。</param>
		/// <param name="x">The x。</param>
		/// <param name="y">The y。</param>
		/// <param name="width">The width。</param>
		/// <param name="height">The height。</param>
		/// <param name="transparentColor">The transparentColor。</param>
		public void DrawImage(Image image, IConverter converter, ICompressor compressor, float x, float y, float width, float height, Color transparentColor)
		{
			// A null image draws nothing.
			if (image == null)
			{
				return;
			}
			if (converter == null)
			{
				converter = new RGBConverter();
			}

			x = TranslateX(x);
			y = TranslateY(y);
			// new Bitmap copies the converted image, so MakeTransparent changes only the copy,
			// which is disposed after drawing.
			var newimage = new Bitmap(converter.Convert(image));
			// Color.Transparent means no key colour; with any other colour, pixels of that colour
			// become fully transparent.
			if (transparentColor != Color.Transparent)
			{
				newimage.MakeTransparent(transparentColor);
			}

			// The image is scaled into width by height at the offset corner; width and height are
			// lengths and get no offset, and the GDI+ transform still applies.
			_internalGraphics.DrawImage(newimage, x, y, width, height);
			newimage.Dispose();
		}

		/// <summary>使用指定的长度和高度在指定位置绘制指定的图像，同时设置图像的不透明度。</summary>
		/// <param name="image">要绘制的 System.Drawing.Image。</param>
		/// <param name="x">图像左上角的 x 坐标。</param>
		/// <param name="y">图像左上角的 y 坐标。</param>
		/// <param name="width">要绘制图像的宽度。</param>
		/// <param name="height">要绘制图像的高度。</param>
		/// <param name="alpha">要绘制图像的不透明度(0-完全透明，即不显示; 1-不透明)。</param>
		public void DrawImage(Image image, float x, float y, float width, float height, float alpha)
		{
			DrawImage(image, null, null, x, y, width, height, alpha);
		}

		/// <summary>使用指定的长度和高度在指定位置绘制指定的图像，同时设置图像的不透明度。</summary>
		/// <param name="image">要绘制的 System.Drawing.Image。</param>
		/// <param name="quality">The quality。</param>
		/// <param name="x">图像左上角的 x 坐标。</param>
		/// <param name="y">图像左上角的 y 坐标。</param>
		/// <param name="width">要绘制图像的宽度。</param>
		/// <param name="height">要绘制图像的高度。</param>
		/// <param name="alpha">要绘制图像的不透明度(0-完全透明，即不显示; 1-不透明)。</param>
		public void DrawImage(Image image, int quality, float x, float y, float width, float height, float alpha)
		{
			DrawImage(image, null, null, x, y, width, height, alpha);
		}

		/// <summary>使用指定的长度和高度在指定位置绘制指定的图像，同时设置图像的不透明度。</summary>
		/// <param name="image">要绘制的 System.Drawing.Image。</param>
		/// <param name="converter">The converter。</param>
		/// <param name="compressor">The compressor。</param>
		/// <param name="x">图像左上角的 x 坐标。</param>
		/// <param name="y">图像左上角的 y 坐标。</param>
		/// <param name="width">要绘制图像的宽度。</param>
		/// <param name="height">要绘制图像的高度。</param>
		/// <param name="alpha">要绘制图像的不透明度(0-完全透明，即不显示; 1-不透明)。</param>
		public void DrawImage(Image image, IConverter converter, ICompressor compressor, float x, float y, float width, float height, float alpha)
		{
			if (image == null)
			{
				return;
			}

			// Nothing is converted or drawn when the image would be invisible.
			if (alpha == 0)
			{
				//完全透明则不绘制图像
				return;
			}

			if (converter == null)
			{
				converter = new RGBConverter();
			}

			x = TranslateX(x);
			y = TranslateY(y);
			var newimage = new Bitmap(converter.Convert(image));
			// Only alpha strictly between 0 and 1 uses a colour matrix; negative values and values
			// of 1 or more are drawn fully opaque below.
			if (alpha > 0 && alpha < 1)
			{
				var rt = new ColorMatrix();
				rt.Matrix00 = 1.0f;
				rt.Matrix11 = 1.0f;
				rt.Matrix22 = 1.0f;
				// Matrix33 scales each pixel's alpha channel, so 0.5 turns alpha 255 into about
				// 128 and leaves colours unchanged.
				rt.Matrix33 = alpha;
				rt.Matrix44 = 1.0f;

				var tte = new ImageAttributes();
				// The matrix applies to bitmap drawing only.
				tte.SetColorMatrix(rt, ColorMatrixFlag.Default, ColorAdjustType.Bitmap);

				var poin = new PointF(x, (y));
				var poin1 = new PointF(x + (width), y);
				var poin2 = new PointF(x, (y + (height)));
				// The three points are the destination's top-left, top-right and bottom-left
				// corners; GDI+ derives the fourth, so the source rectangle maps onto width by
				// height at the offset position.
				PointF[] ps = { poin, poin1, poin2 };

				// GraphicsUnit.Pixel makes the source rectangle the whole bitmap measured in
				// pixels.
				_internalGraphics.DrawImage(newimage, ps, new RectangleF(0, 0, newimage.Width, newimage.Height), GraphicsUnit.Pixel, tte);
			}
			else
			{
				_internalGraphics.DrawImage(newimage, x, y, width, height);
			}
			newimage.Dispose();
		}

        #endregion
    }
}
