/*
 * Keeps Line objects in insertion order; the indexer casts back to Line and throws for an index
 * outside 0 to Size - 1.
 */
using System.Collections;

namespace Obmevel.Drawing.Layout.Text
{
    public class LineCollection
    {
        private ArrayList _items = new ArrayList();

        public int Size
        {
            get { return _items.Count; }
        }

        public Line this[int index]
        {
            get { return (Line)_items[index]; }
        }

        public void Add(Line value)
        {
            _items.Add(value);
        }
    }
}
