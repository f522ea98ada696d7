/*
 * Keeps Blocks.Image units in insertion order, cast back by the indexer, which throws outside 0 to
 * Size - 1. Clear empties the collection so it can be filled again.
 */
using System.Collections;

namespace Obmevel.Drawing.Layout.Text.Blocks
{
    public class ImageCollection
    {
        private ArrayList _items = new ArrayList();

        public int Size
        {
            get { return _items.Count; }
        }

        public Image this[int index]
        {
            get { return (Image)_items[index]; }
        }

        public void Add(Image value)
        {
            _items.Add(value);
        }

        public void Clear()
        {
            _items.Clear();
        }
    }
}
