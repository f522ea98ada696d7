/*
 * Keeps Brick objects in insertion order; the indexer casts back to Brick and throws for an index
 * outside 0 to Size - 1.
 */
using System.Collections;

namespace Obmevel.Drawing.Layout.Text.Blocks
{
    public class BrickCollection
    {
        private ArrayList _items = new ArrayList();

        public int Size
        {
            get { return _items.Count; }
        }

        public Brick this[int index]
        {
            get { return (Brick)_items[index]; }
        }

        public void Add(Brick value)
        {
            _items.Add(value);
        }
    }
}
