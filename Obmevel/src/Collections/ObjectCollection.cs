using System.Collections;

using Obmevel.PDF;

namespace Obmevel.Collections
{
	/// <summary>
	/// The indirect objects of a document in the order they were added.
	/// </summary>
	public class ObjectCollection
	{
		private ArrayList _items = new ArrayList();

		public int Size
		{
			get { return _items.Count; }
		}

		public Object this[int index]
		{
			get { return (Object)_items[index]; }
		}

		public void Add(Object value)
		{
			_items.Add(value);
		}
	}
}
