/*
 * Holds the line width, color and dash pattern used to stroke one edge of a block. A new or reset
 * border has width 0, a transparent color and a solid pattern, and the copy constructor falls back
 * to these values when it is given null.
 */
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Obmevel.Drawing.Layout
{
    public class Border
    {
        private float _width;
        private Color _color;
        private DashStyle _pattern;

        public Border()
        {
            Reset();
        }

        public Border(float width, Color color) : this(width, color, DashStyle.Solid)
        {
        }

        public Border(float width, Color color, DashStyle pattern)
        {
            _width   = width;
            _color   = color;
            _pattern = pattern;
        }

        public Border(Border value)
        {
            if (value != null)
            {
                _width   = value.Width;
                _color   = value.Color;
                _pattern = value.Pattern;

            }
            else
            {
                Reset();
            }
        }

        /// <summary>
        /// Restores the defaults shared by the parameterless constructor and the null case of the
        /// copy constructor.
        /// </summary>
        public void Reset()
        {
            _width= 0;
            _color = Color.Transparent;
            _pattern = DashStyle.Solid;
        }

        public float Width 
        {
            get 
            {
                return _width;
            }
            set
            {
                _width = value;
            }
        }

        public Color Color
        {
            get
            {
                return _color;
            }
            set
            {
                _color = value;
            }
        }

        public DashStyle Pattern
        {
            get
            {
                return _pattern;
            }
            set
            {
                _pattern = value;
            }
        }
    }
}
