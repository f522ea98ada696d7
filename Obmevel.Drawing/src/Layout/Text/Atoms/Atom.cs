namespace Obmevel.Drawing.Layout.Text.Atoms
{
    /// <summary>
    /// One piece of a text's content, in the order it was added: a character or an image.
    /// </summary>
    public abstract class Atom
    {
        private AtomType _type;

        protected Atom(AtomType type)
        {
            _type = type;
        }

        public AtomType Type
        {
            get { return _type; }
        }
    }

    public enum AtomType
    {
        Char,
        Image
    }
}
