namespace Obmevel.Drawing.Layout
{
    /// <summary>
    /// Space between a block's borders and its content, per side; a copy made from null is all 0.
    /// </summary>
    public class Paddings
    {
        private float _left;
        private float _top;
        private float _right;
        private float _bottom;

        public Paddings()
        {
        }

        public Paddings(Paddings value)
        {
            if (value != null)
            {
                _left   = value.Left;
                _top    = value.Top;
                _right  = value.Right;
                _bottom = value.Bottom;
            }
        }

        public float Left
        {
            get { return _left; }
        }

        public float Top
        {
            get { return _top; }
        }

        public float Right
        {
            get { return _right; }
        }

        public float Bottom
        {
            get { return _bottom; }
        }
    }
}
