/*
 * An ordered list of fonts: Add appends, and the indexer reads them back by position, counting
 * from zero.
 */
using System.Collections;

namespace Obmevel.PDF.Resources
{
	public class FontCollection
	{
		private ArrayList _items = new ArrayList();

		public int Size
		{
			get { return _items.Count; }
		}

		public Font this[int index]
		{
			get { return (Font)_items[index]; }
		}

		public void Add(Font value)
		{
			_items.Add(value);
		}
	}
}
