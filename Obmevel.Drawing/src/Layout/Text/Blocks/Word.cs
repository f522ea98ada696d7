namespace Obmevel.Drawing.Layout.Text.Blocks
{
    /// <summary>
    /// A word: bricks of characters, one brick per run with the same style and link.
    /// </summary>
    public class Word : Unit
    {
        private BrickCollection _bricks;

        public Word() : base(UnitType.Word)
        {
            _bricks = new BrickCollection();
        }

        public BrickCollection Bricks
        {
            get { return _bricks; }
        }
    }
}
