/*
 * Keeps Unit objects in insertion order; the indexer casts back to Unit and throws for an index
 * outside 0 to Size - 1.
 */
using System.Collections;

namespace Obmevel.Drawing.Layout.Text.Blocks
{
    public class UnitCollection
    {
        private ArrayList _items = new ArrayList();

        public int Size
        {
            get { return _items.Count; }
        }

        public Unit this[int index]
        {
            get { return (Unit)_items[index]; }
        }

        public void Add(Unit value)
        {
            _items.Add(value);
        }
    }
}
