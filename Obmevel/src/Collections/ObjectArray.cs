using System.Collections;

namespace Obmevel.Collections
{
	/// <summary>
	/// A growable array of any objects.
	/// </summary>
	public class ObjectArray
	{
		private ArrayList _items = new ArrayList();

		public int Size
		{
			get { return _items.Count; }
		}

		public object this[int index]
		{
			get { return _items[index]; }
		}

		public void Add(object value)
		{
			_items.Add(value);
		}
	}
}
