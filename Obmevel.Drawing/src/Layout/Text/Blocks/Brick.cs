/*
 * Holds one run of a word's characters with the style and link they all share, plus its measured
 * width, height and ascent. Text is created empty and never replaced, so callers append to it. The
 * sizes start at 0 and are only stored here, filled in by whoever measures the brick.
 */
using Obmevel.Collections;

namespace Obmevel.Drawing.Layout.Text.Blocks
{
    /// <summary>
    /// A run of characters inside a word drawn with one style and link.
    /// </summary>
    public class Brick
    {
        private CharArray _text;
        private float     _width;
        private float     _height;
        private float     _ascent;
        private Style     _style;
        private Hyperlink _hyperlink;

        public Brick()
        {
            _text = new CharArray();
        }

        public CharArray Text
        {
            get { return _text; }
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

        public Style Style
        {
            get { return _style; }
            set { _style = value; }
        }

        public Hyperlink Hyperlink
        {
            get { return _hyperlink; }
            set { _hyperlink = value; }
        }
    }
}
