/*
 * A single character of text with the Style to draw it and an optional Hyperlink, tagged
 * AtomType.Char for the base Atom.
 */
namespace Obmevel.Drawing.Layout.Text.Atoms
{
    public class CharAtom : Atom
    {
        private char      _char;
        private Style     _style;
        private Hyperlink _hyperlink;

        /// <summary>
        /// Leaves the hyperlink null.
        /// </summary>
        public CharAtom(char ch, Style style) : this(ch, style, null)
        {
        }

        /// <summary>
        /// The style and hyperlink are kept by reference, not copied.
        /// </summary>
        public CharAtom(char ch, Style style, Hyperlink hyperlink) : base(AtomType.Char)
        {
            _char      = ch;
            _style     = style;
            _hyperlink = hyperlink;
        }

        public char Char
        {
            get { return _char; }
        }

        public Style Style
        {
            get { return _style; }
        }

        public Hyperlink Hyperlink
        {
            get { return _hyperlink; }
        }
    }
}
