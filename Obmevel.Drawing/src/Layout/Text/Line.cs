using Obmevel.Drawing.Layout.Text.Blocks;

namespace Obmevel.Drawing.Layout.Text
{
    /// <summary>
    /// One laid-out line: its units, total and active width (up to the last unit that is not a
    /// trailing separator), height, ascent, indent and whether a hard break ended it.
    /// </summary>
    public class Line
    {
        private UnitCollection _units;
        private float          _width;
        private float          _activeWidth;
        private float          _height;
        private float          _ascent;
        private float          _indent;
        private int            _activeCount;
        private bool           _wrapped;

        public Line()
        {
            _units = new UnitCollection();
        }

        public UnitCollection Units
        {
            get { return _units; }
        }

        public float Width
        {
            get { return _width; }
            set { _width = value; }
        }

        public float ActiveWidth
        {
            get { return _activeWidth; }
            set { _activeWidth = value; }
        }

        public float Height
        {
            get { return _height; }
            set { _height = value; }
        }

        public float Ascent
        {
            get { return _ascent; }
            set { _ascent = value; }
        }

        public float Indent
        {
            get { return _indent; }
            set { _indent = value; }
        }

        public int ActiveCount
        {
            get { return _activeCount; }
            set { _activeCount = value; }
        }

        public bool Wrapped
        {
            get { return _wrapped; }
            set { _wrapped = value; }
        }
    }
}
