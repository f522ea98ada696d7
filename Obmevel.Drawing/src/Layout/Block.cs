/*
 * Base for laid-out rectangles: subclasses measure into _height and draw, and they use the helpers
 * here to paint the background and borders in surface coordinates. Left and Top place the block
 * and Width is given from outside. Height has no setter, so only a subclass's Measure or a fixed
 * height fills it. DropLayout clears a measured height so that the next Measure works it out
 * again.
 */
using System.Drawing;

namespace Obmevel.Drawing.Layout
{
    /// <summary>
    /// A rectangular block placed at Left, Top with a width and a height, a background, borders
    /// and paddings. Measure works the height out, unless it is fixed.
    /// </summary>
    public abstract class Block
    {
        protected Style    _style;
        protected float    _left;
        protected float    _top;
        protected float    _width;
        protected float    _height;
        /// <summary>
        /// When true, DropLayout leaves _height alone, so a height set by a subclass survives a
        /// relayout.
        /// </summary>
        protected bool     _heightIsFixed;
        protected Borders  _borders;
        protected Paddings _paddings;
        protected Color    _backColor;

        protected Block()
        {
            _style = null;
            _left = 0f;
            _top = 0f;
            _width = 0f;
            _height = 0f;
            _heightIsFixed = false;
            _borders = new Borders();
            _paddings = new Paddings();
            // Transparent has alpha 0, so by default DrawBackground paints nothing.
            _backColor = Color.Transparent;
        }

        public Style Style
        {
            get { return _style; }
        }

        public float Left
        {
            get { return _left; }
            set { _left = value; }
        }

        public float Top
        {
            get { return _top; }
            set { _top = value; }
        }

        public float Width
        {
            get { return _width; }
            set { _width = value; }
        }

        public float Height
        {
            get { return _height; }
        }

        public abstract void Draw(IGraphics graphics);

        public abstract void Measure(IGraphics graphics);

        /// <summary>
        /// Forgets the measured height, unless it was fixed.
        /// </summary>
        public virtual void DropLayout()
        {
            if (!_heightIsFixed)
            {
                _height = 0f;
            }
        }

        /// <summary>
        /// Block coordinates to surface coordinates.
        /// </summary>
        protected PointF ClientToView(float x, float y)
        {
            // Adds the block's origin: Left 10, Top 20 and the point (5, 5) give (15, 25).
            return new PointF(_left + x, _top + y);
        }

        protected void DrawBackground(IGraphics graphics, float x, float y, float width, float height, Color color)
        {
            // A colour with alpha 0 draws nothing. Otherwise the new brush stays set on the
            // graphics after the fill.
            if (color.A != 0)
            {
                graphics.Brush = new SolidBrush(color);
                graphics.FillRectangle(x, y, width, height);
            }
        }

        /// <summary>
        /// Each border is stroked along its edge, centred on it.
        /// </summary>
        protected void DrawBorders(IGraphics graphics, float x, float y, float width, float height, Borders borders)
        {
            if (borders == null)
            {
                return;
            }

            // Drawn top, right, bottom, then left. Each line runs corner to corner, so
            // neighbouring borders overlap at the corners and the one drawn later lies on top.
            DrawBorder(graphics, borders.Top, x, y, x + width, y);
            DrawBorder(graphics, borders.Right, x + width, y, x + width, y + height);
            DrawBorder(graphics, borders.Bottom, x, y + height, x + width, y + height);
            DrawBorder(graphics, borders.Left, x, y, x, y + height);
        }

        private void DrawBorder(IGraphics graphics, Border border, float x1, float y1, float x2, float y2)
        {
            // A missing border, a width of 0 or less, or a fully transparent colour is skipped,
            // and the graphics pen is then left unchanged.
            if (border != null && border.Width > 0 && border.Color.A != 0)
            {
                Pen pen = new Pen(border.Color, border.Width);
                pen.DashStyle = border.Pattern;
                graphics.Pen = pen;
                graphics.DrawLine(x1, y1, x2, y2);
            }
        }
    }
}
