/*
 * Keeps objects in an ArrayList whose end is the top: Push appends to it and Pop takes the last
 * entry off.
 */
using System.Collections;

namespace Obmevel.Collections
{
	/// <summary>
	/// A last-in first-out stack of objects.
	/// </summary>
	public class ObjectStack
	{
		private ArrayList _items;

		public ObjectStack()
		{
			_items = new ArrayList();
		}

		public int Size
		{
			get { return _items.Count; }
		}

		public void Push(object value)
		{
			_items.Add(value);
		}

		/// <summary>
		/// Pop on an empty stack reads index -1, which the ArrayList indexer rejects with an
		/// exception.
		/// </summary>
		public object Pop()
		{
			int last = _items.Count - 1;
			object value = _items[last];
			_items.RemoveAt(last);
			return value;
		}
	}
}
