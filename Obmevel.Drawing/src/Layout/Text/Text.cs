/*
 * Collects character and image atoms into a text block, then lays them out and paints them.
 * Content is appended through the AddContent overloads, through AddRichContent, which hands the
 * text to one shared HTMLReader, and through AddEOP. Measure turns the atoms into units with
 * Utils.ComposeUnits, breaks them into lines with ComposeLines, sets the block height and calls
 * Align, which stores indents and extra widths on the lines. Draw walks those lines, so it paints
 * only the background and borders until Measure has run, and again after DropLayout clears the
 * lines.
 */
using System;

using System.Drawing;
using System.Drawing.Drawing2D;

using Obmevel.Drawing.Layout.Text.Atoms;
using Obmevel.Drawing.Layout.Text.Blocks;

namespace Obmevel.Drawing.Layout.Text
{
    public class Text : Block, IText
    {
        /// <summary>
        /// Shared style, Arial 12 in black, used wherever a null style reaches this class or Utils.
        /// </summary>
        private static Style          _defaultStyle;
        private static HTMLReader     _htmlReader;

        private        TextAlignment  _alignment;
        private        float          _interval;
        private        Indents        _indents;
        private        AtomCollection _atoms;
        /// <summary>
        /// Result of the last Measure; null until then and after DropLayout.
        /// </summary>
        private        LineCollection _lines;

        static Text()
        {
            _defaultStyle = new Style();
            _defaultStyle.Font  = new Font("Arial", 12);
            _defaultStyle.Brush = new SolidBrush(Color.Black);
            _defaultStyle.Pen   = new Pen(Color.Black, 1);

            _htmlReader = new HTMLReader();
        }

        public static Style DefaultStyle
        {
            get { return _defaultStyle; }
        }

        public static HTMLReader HTMLReader
        {
            get { return _htmlReader; }
        }

        public Text() : base()
        {
            _alignment  = TextAlignment.Left;
            _interval   = 0f;
            _indents    = new Indents();
            _atoms      = new AtomCollection();
            _lines      = null;
        }

        public TextAlignment Alignment
        {
            get
            {
                return _alignment;
            }
            set
            {
                _alignment = value;
            }
        }

        public float Interval
        {
            get
            {
                return _interval;
            }
            set
            {
                _interval = value;
            }
        }

        public Indents Indents
        {
            get
            {
                return _indents;
            }
            set
            {
                _indents = value;
            }
        }

        public AtomCollection Atoms
        {
            get
            {
                return _atoms;
            }
        }

        public LineCollection Lines
        {
            get
            {
                return _lines;
            }
        }

        /// <summary>
        /// Overloads without a style argument use the block's own style; the full overload replaces
        /// a null style with DefaultStyle.
        /// </summary>
        public void AddContent(char ch)
        {
            AddContent(ch, _style, null);
        }

        public void AddContent(char ch, Style style)
        {
            AddContent(ch, style, null);
        }

        public void AddContent(char ch, Hyperlink hyperlink)
        {
            AddContent(ch, _style, hyperlink);
        }

        /// <summary>
        /// A single '\n' is stored as '\r', so it becomes an end-of-line separator. Only AddEOP
        /// stores '\n', which ComposeUnits turns into an end-of-paragraph separator.
        /// </summary>
        public void AddContent(char ch, Style style, Hyperlink hyperlink)
        {
            if (style == null) style = Text.DefaultStyle;
            if (ch == '\n') ch = '\r';
            CharAtom atom = new CharAtom(ch, style, hyperlink);
            _atoms.Add(atom);
        }

        public void AddContent(char[] text)
        {
            AddContent(new String(text), _style, null);
        }

        public void AddContent(char[] text, Style style)
        {
            AddContent(new String(text), style, null);
        }

        public void AddContent(char[] text, Hyperlink hyperlink)
        {
            AddContent(new String(text), _style, hyperlink);
        }

        public void AddContent(char[] text, Style style, Hyperlink hyperlink)
        {
            AddContent(new String(text), style, hyperlink);
        }

        public void AddContent(string text)
        {
            AddContent(text, _style, null);
        }

        public void AddContent(string text, Style style)
        {
            AddContent(text, style, null);
        }

        public void AddContent(string text, Hyperlink hyperlink)
        {
            AddContent(text, _style, hyperlink);
        }

        /// <summary>
        /// Null text adds nothing. Line ends are normalized to '\r', and "\r\n" is replaced first
        /// so it yields one break rather than two: "a\r\nb" becomes "a\rb". Each character, spaces
        /// included, becomes one CharAtom with the same style and hyperlink.
        /// </summary>
        public void AddContent(string text, Style style, Hyperlink hyperlink)
        {
            if (text == null) return;
            if (style == null) style = Text.DefaultStyle;
            text = text.Replace("\r\n", "\r");
            text = text.Replace("\n", "\r");

            for (int n = 0, l = text.Length; n < l; n++)
            {
                char ch = text[n];       
                CharAtom atom = new CharAtom(ch, style, hyperlink);
                _atoms.Add(atom);
            }
        }

        /// <summary>
        /// A width and height of 0 tell ComposeUnits to use the image's pixel size converted to
        /// points.
        /// </summary>
        public void AddContent(System.Drawing.Image image)
        {
            AddContent(image, 0f, 0f, ImageAlignment.Bottom, null);
        }

        public void AddContent(System.Drawing.Image image, float width, float height)
        {
            AddContent(image, width, height, ImageAlignment.Bottom, null);
        }

        public void AddContent(System.Drawing.Image image, ImageAlignment alignment)
        {
            AddContent(image, 0f, 0f, alignment, null);
        }

        public void AddContent(System.Drawing.Image image, float width, float height, ImageAlignment alignment)
        {
            AddContent(image, width, height, alignment, null);
        }

        public void AddContent(System.Drawing.Image image, float width, float height, ImageAlignment alignment, Hyperlink hyperlink)
        {               
            ImageAtom atom = new ImageAtom(image, width, height, alignment, hyperlink);
            _atoms.Add(atom);
        }

        public void AddRichContent(char[] text)
        {
            AddRichContent(new String(text));
        }

        /// <summary>
        /// The shared reader receives this Text as its target and appends to it.
        /// </summary>
        public void AddRichContent(string text)
        {
            _htmlReader.Read(this, text, false);
        }

        public void AddRichContent(char[] text, bool normalize)
        {
            AddRichContent(new String(text), normalize);
        }

        public void AddRichContent(string text, bool normalize)
        {
            _htmlReader.Read(this, text, normalize);
        }

        /// <summary>
        /// Adds the '\n' atom that ComposeUnits maps to an end-of-paragraph separator, using the
        /// block's own style.
        /// </summary>
        public void AddEOP()
        {
            CharAtom atom = new CharAtom('\n', _style);
            _atoms.Add(atom);
        }

        /// <summary>
        /// Paints inside a saved clip set to the block rectangle. The text starts half a border
        /// width plus the padding inside the top-left corner, which matches the width that Measure
        /// deducts.
        /// </summary>
        public override void Draw(IGraphics graphics)
        {
            GraphicsState state = graphics.State;
            
            PointF location = ClientToView(0f, 0f);
            float  x        = location.X;
            float  y        = location.Y;

            graphics.SaveClip(x, y, _width, _height);
            DrawBackground(graphics, x, y, _width, _height, _backColor);

            if (_lines != null)
            {
                // Tracks the open hyperlink across the whole pass, so link areas from consecutive
                // units join one hyperlink.
                Utils.Helper helper = new Utils.Helper();

                Borders borders  = new Borders(_borders);
                Paddings paddings = new Paddings(_paddings);

                float left = borders.Left.Width / 2 + paddings.Left;
                float top  = borders.Top.Width / 2 + paddings.Top;

                PointF point = ClientToView(left, top);
                left = point.X;
                top  = point.Y;

                // Each line starts at the content's left edge plus the Indent set by Align. top
                // advances by the line height and, between lines only, by Interval.
                for (int lineno = 0, lines = _lines.Size; lineno < lines; lineno++)
                {
                    Line     line  = _lines[lineno]; 
                    UnitCollection units = line.Units;

                    float ascent = line.Ascent;

                    left += line.Indent;

                    for (int unitno = 0, units_no = units.Size; unitno < units_no; unitno++)
                    {                    
                        Unit unit = units[unitno];

                        switch (unit.Type)
                        {
                            case UnitType.Word:
                            {
                                Word             word   = (Word)unit;
                                BrickCollection  bricks = word.Bricks;
                                Brick            brick  = null;
                                
                                // Bricks share the line baseline at top + line ascent, and each is
                                // drawn at that baseline minus its own ascent. With top 100, line
                                // ascent 12 and brick ascent 9, the text starts at y 103.
                                float x2 = left;
                                float y2 = top + ascent;
        
                                for (int brickno = 0, bricks_no = bricks.Size; brickno < bricks_no; brickno++)
                                {
                                    brick = bricks[brickno];   
                                    helper.Update(graphics, brick.Style, brick.Hyperlink);
                                    graphics.DrawString(x2, y2 - brick.Ascent, brick.Text.Buffer, brick.Text.Size);
                                    x2 += brick.Width;                       
                                }

                                // The extra width added by justification is not painted. The text
                                // position is moved past it, and for a word among the active units
                                // inside an open hyperlink, the gap is added to the link area.
                                if (brick != null)
                                {
                                    float extra = word.ExtraWidth;
                                    
                                    if (extra > 0f)
                                    {
                                        y2 -= brick.Ascent;
                                        
                                        graphics.TextPosition(x2, y2);
                                        graphics.ShiftTextPosition(extra, 0f);

                                        if (graphics.HyperlinkStarted && (unitno < line.ActiveCount))
                                        {
                                            graphics.HyperlinkArea(x2, y2, extra, brick.Height);
                                        }
                                    }
                                }

                                break;
                            }
                                    
                            case UnitType.Separator:
                            {
                                Separator separator = (Separator)unit;

                                helper.Update(graphics, separator.Style, separator.Hyperlink);

                                // Trailing separators beyond ActiveCount are not counted in the
                                // line width. Only active separators move the text position and
                                // extend a hyperlink area, and no separator draws a glyph.
                                if (unitno < line.ActiveCount)
                                {
                                    float x2 = left;
                                    float y2 = top + ascent - separator.Ascent;
                                    float width = separator.Width;
                                    float height = separator.Height;
                                    float extra = separator.ExtraWidth;

                                    graphics.TextPosition(x2, y2);
                                    graphics.ShiftTextPosition(width + extra, 0f);

                                    if (graphics.HyperlinkStarted)
                                    {
                                        graphics.HyperlinkArea(x2, y2, width + extra, height);
                                    }
                                }
                                
                                break;
                            }

                            case UnitType.Image:
                            {
                                Blocks.Image image = (Blocks.Image)unit;

                                helper.Update(graphics, null, image.Hyperlink);

                                float x2 = left;
                                // Image Ascent is an offset from the line top set by
                                // Utils.AdjustLine, not an offset from the baseline.
                                float y2 = top + image.Ascent;
                                float width = image.Width;
                                float height = image.Height;

                                graphics.DrawImage(image.InternalImage, x2, y2, width, height);

                                if (graphics.HyperlinkStarted)
                                {
                                    graphics.HyperlinkArea(x2, y2, width, height);
                                }

                                break;
                            }
                        }

                        // The unit's width plus the extra width from Align gives the x position of
                        // the next unit.
                        left += unit.Width + unit.ExtraWidth;
                    }

                    left = point.X;
                    top += line.Height;

                    if (lineno < lines - 1)
                    {
                        top += _interval;
                    }
                }

                // The helper keeps a hyperlink open across the units that share it, so the last
                // open link is closed here.
                if (graphics.HyperlinkStarted)
                {
                    graphics.EndHyperlink();
                }
            }

            // Borders are drawn after the text, so they are painted over it.
            DrawBorders(graphics, x, y, _width, _height, _borders);

            graphics.RestoreClip();
        }

        /// <summary>
        /// The usable width is the block width minus half of each side border and the left and
        /// right padding. Example: three lines of height 14, 14 and 20 with Interval 2 give 52;
        /// with 1-point borders and 3-point paddings, an unfixed height becomes 52 + 1 + 6 = 59.
        /// </summary>
        public override void Measure(IGraphics graphics)
        {
            Borders   borders   = new Borders(_borders);
            Paddings  paddings  = new Paddings(_paddings);
            Indents   indents   = new Indents(_indents);

            float width  = _width;
                                    
            width -= borders.Left.Width / 2f + borders.Right.Width / 2f;
            width -= paddings.Left + paddings.Right;

            float height = 0f;

            // Units are measured with the fonts set on graphics, so graphics must be able to
            // report font metrics here.
            UnitCollection units = Utils.ComposeUnits(_atoms, graphics);
            _lines = ComposeLines(units, width, indents.First, indents.Left, indents.Right);

            if (_lines != null)
            {
                for (int lineno = 0, lines = _lines.Size; lineno < lines; lineno++)
                {
                    Line line = _lines[lineno]; 

                    if (line != null)
                    {
                        height += line.Height; 
                    }

                    if (lineno < lines - 1)
                    {
                        height += _interval;
                    }
                }
            }

            // A fixed height is kept even when the lines need more or less room.
            if (!_heightIsFixed)
            {
                _height = height;
                _height += borders.Top.Width / 2f + borders.Bottom.Width / 2f;
                _height += paddings.Top + paddings.Bottom;
            }

            // Indents and justification widths are recomputed for the newly composed lines.
            Align();
        }

        /// <summary>
        /// Greedy line breaking over the width left after the left and right indents. Only a
        /// non-separator unit that overflows breaks a line, and only when the line already holds
        /// units, so a word wider than the space still gets a line of its own. Example at width
        /// 100: word 40, space 5, word 40, space 5, word 30. The third word reaches 120, so the
        /// first line keeps four units with ActiveWidth 85 and ActiveCount 3.
        /// </summary>
        private static LineCollection ComposeLines(UnitCollection units, float width, float firstIndent, float leftIndent, float rightIndent)
        {
            LineCollection lines = new LineCollection();

            width -= leftIndent;
            width -= rightIndent;

            Line line = new Line();
            // The first indent counts as used width on the first line only.
            line.Width += firstIndent;
            line.ActiveWidth = line.Width;

            int  count     = 0;
            int  actcount  = 0;

            // Images seen on the current line; AdjustLine uses them to set the line's height and
            // baseline, then empties the list.
            ImageCollection images = new ImageCollection();

            int units_no = units.Size;

            for (int unitno = 0; unitno < units_no; unitno++)
            {
                Unit unit = units[unitno];
                
                line.Width += unit.Width;
                
                if (unit.Type != UnitType.Separator)
                {
                    if ((line.Width > width) && (count > 0))
                    {
                        line.Width -= unit.Width;
                        line.ActiveCount = actcount + 1;
                        Utils.AdjustLine(line, images);
                        lines.Add(line);

                        // The overflowing unit starts the next line, whose width begins at that
                        // unit's width.
                        line = new Line();
                        line.Width = unit.Width;
                        line.ActiveWidth = unit.Width;

                        count = 0;
                        actcount = 0;
                    }
                    else
                    {
                        line.ActiveWidth = line.Width;
                        // Records the index of the last non-separator unit that fitted, so
                        // ActiveWidth and ActiveCount exclude trailing separators.
                        actcount = count;
                    }
                }

                // Images are left out of the text height and ascent; AdjustLine accounts for them
                // when the line closes. An image that caused a break lands in the next line's
                // list, because AdjustLine has already run for the closed line.
                if (unit.Type == UnitType.Image)
                {                    
                    images.Add((Blocks.Image)unit);
                }
                else 
                {
                    if (line.Height < unit.Height)
                    {
                        line.Height = unit.Height;
                    }

                    if (line.Ascent < unit.Ascent)
                    {
                        line.Ascent = unit.Ascent;
                    }
                }

                line.Units.Add(unit);
                count++;

                // An end-of-line separator stays on the line it ends and closes that line with
                // Wrapped set, which makes justification skip it.
                if (unit is EOLSeparator)
                {      
                    line.ActiveCount = actcount + 1;
                    line.Wrapped     = true;
                    Utils.AdjustLine(line, images);
                    lines.Add(line);

                    line = new Line();

                    count = 0;
                    actcount = 0;
                }
            }
                     
            // Whatever line is open is added last, even if empty: "a\r" gives two lines. No units
            // at all give an empty collection.
            if (units_no > 0)
            {
                line.ActiveCount = actcount + 1;
                Utils.AdjustLine(line, images);
                lines.Add(line);
            }

            return lines;
        }

        public void Align()
        {       
            Borders     borders  = new Borders(_borders);
            Paddings    paddings = new Paddings(_paddings);

            float width = _width;
                                    
            width -= borders.Left.Width / 2f + borders.Right.Width / 2f;
            width -= paddings.Left + paddings.Right;

            Utils.Align(_lines, width, _indents, _alignment, true, true);
        }

        /// <summary>
        /// With no lines, Draw paints only the background and borders until Measure runs again.
        /// </summary>
        public override void DropLayout()
        {
            _lines = null;
            base.DropLayout();
        }
    }
}
