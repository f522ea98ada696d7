/*
 * Carries the text attributes that HTMLReader copies and changes for each nested tag; the copy
 * constructor gives every tag its own Style and leaves the outer one as it was. Only Font,
 * LocalFont, Brush, Pen and FontVariant have setters. The three spacings are read-only and get a
 * value only by copying another Style.
 */
using System.Drawing;

using Obmevel.Drawing.Layout.Text;

namespace Obmevel.Drawing.Layout
{
    /// <summary>
    /// How a run of text is drawn: a font (or a local font, which wins when set), brush, pen,
    /// spacing and variant. Zero word or tab spacing means the measured width of the character.
    /// </summary>
    public class Style
    {
        private Font        _font;
        private LocalFont   _localFont;
        private Brush       _brush;
        private Pen         _pen;
        private float       _charSpacing;
        private float       _wordSpacing;
        private float       _tabSpacing;
        private FontVariant _fontVariant;

        public Style()
        {
            // Font, LocalFont, Brush and Pen start null, and the spacings start at 0.
            _fontVariant = FontVariant.Normal;
        }

        public Style(Style value)
        {
            // Font, Brush and Pen are classes, so the copy refers to the same objects. A null
            // value argument throws as soon as its members are read.
            _font        = value.Font;
            _localFont   = value.LocalFont;
            _brush       = value.Brush;
            _pen         = value.Pen;
            _charSpacing = value.CharSpacing;
            _wordSpacing = value.WordSpacing;
            _tabSpacing  = value.TabSpacing;
            _fontVariant = value.FontVariant;
        }

        public Font Font
        {
            get { return _font; }
            set { _font = value; }
        }

        public LocalFont LocalFont
        {
            get { return _localFont; }
            set { _localFont = value; }
        }

        public Brush Brush
        {
            get { return _brush; }
            set { _brush = value; }
        }

        public Pen Pen
        {
            get { return _pen; }
            set { _pen = value; }
        }

        public float CharSpacing
        {
            get { return _charSpacing; }
        }

        public float WordSpacing
        {
            get { return _wordSpacing; }
        }

        public float TabSpacing
        {
            get { return _tabSpacing; }
        }

        public FontVariant FontVariant
        {
            get { return _fontVariant; }
            set { _fontVariant = value; }
        }
    }
}
