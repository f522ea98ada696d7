namespace Obmevel.Drawing.Layout.Text
{
    /// <summary>
    /// Left and right indents of every line and the extra indent of the first line.
    /// </summary>
    public class Indents
    {
        private float _first;
        private float _left;
        private float _right;

        public Indents()
        {
        }

        public Indents(Indents value)
        {
            if (value != null)
            {
                _first = value.First;
                _left  = value.Left;
                _right = value.Right;
            }
        }

        public float First
        {
            get { return _first; }
        }

        public float Left
        {
            get { return _left; }
        }

        public float Right
        {
            get { return _right; }
        }
    }
}
