namespace Obmevel.Drawing.Layout.Text.Blocks
{
    /// <summary>
    /// White space between words: a space, a tab, a line break (EOL) or a paragraph end (EOP).
    /// </summary>
    public abstract class Separator : Unit
    {
        private SeparatorType _subtype;
        private Style         _style;
        private Hyperlink     _hyperlink;

        protected Separator(SeparatorType subtype) : base(UnitType.Separator)
        {
            _subtype = subtype;
        }

        public SeparatorType Subtype
        {
            get { return _subtype; }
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

    public enum SeparatorType
    {
        Space,
        Tab,
        EOL,
        EOP
    }

    public class SpaceSeparator : Separator
    {
        public SpaceSeparator() : base(SeparatorType.Space)
        {
        }
    }

    public class TabSeparator : Separator
    {
        public TabSeparator() : base(SeparatorType.Tab)
        {
        }
    }

    public class EOLSeparator : Separator
    {
        public EOLSeparator() : this(SeparatorType.EOL)
        {
        }

        protected EOLSeparator(SeparatorType subtype) : base(subtype)
        {
        }
    }

    /// <summary>
    /// A paragraph end; like a line break, ComposeLines ends the line after it.
    /// </summary>
    public class EOPSeparator : EOLSeparator
    {
        public EOPSeparator() : base(SeparatorType.EOP)
        {
        }
    }
}
