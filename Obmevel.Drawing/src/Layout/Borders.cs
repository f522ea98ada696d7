/*
 * Groups a block's left, top, right and bottom Border objects. The copy constructor builds a new
 * Border for each side from the matching side of the source, so all four sides are always set.
 */
namespace Obmevel.Drawing.Layout
{
    /// <summary>
    /// The four borders of a block; a copy made from null has four empty borders.
    /// </summary>
    public class Borders
    {
        private Border _left;
        private Border _top;
        private Border _right;
        private Border _bottom;

        public Borders() : this(null)
        {
        }

        /// <summary>
        /// The default constructor comes here with null.
        /// </summary>
        public Borders(Borders value)
        {
            _left   = new Border(value == null ? null : value.Left);
            _top    = new Border(value == null ? null : value.Top);
            _right  = new Border(value == null ? null : value.Right);
            _bottom = new Border(value == null ? null : value.Bottom);
        }

        public Border Left
        {
            get { return _left; }
        }

        public Border Top
        {
            get { return _top; }
        }

        public Border Right
        {
            get { return _right; }
        }

        public Border Bottom
        {
            get { return _bottom; }
        }
    }
}
