namespace Obmevel.Drawing.Layout.Text.Blocks
{
    /// <summary>
    /// One unit of a line: a word, a separator or an image, with its size, ascent and the extra
    /// width justification adds after it.
    /// </summary>
    public abstract class Unit
    {
        private UnitType _type;
        private float    _width;
        private float    _height;
        private float    _ascent;
        private float    _extraWidth;

        protected Unit(UnitType type)
        {
            _type = type;
        }

        public UnitType Type
        {
            get { return _type; }
        }

        public float Width
        {
            get { return _width; }
            set { _width = value; }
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

        public float ExtraWidth
        {
            get { return _extraWidth; }
            set { _extraWidth = value; }
        }
    }

    public enum UnitType
    {
        Word,
        Separator,
        Image
    }
}
