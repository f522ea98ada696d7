/*
 * Keeps Atom objects in insertion order; the indexer casts back to Atom and throws for an index
 * outside 0 to Size - 1.
 */
using System.Collections;

namespace Obmevel.Drawing.Layout.Text.Atoms
{
    public class AtomCollection
    {
        private ArrayList _items = new ArrayList();

        public int Size
        {
            get { return _items.Count; }
        }

        public Atom this[int index]
        {
            get { return (Atom)_items[index]; }
        }

        public void Add(Atom value)
        {
            _items.Add(value);
        }
    }
}
