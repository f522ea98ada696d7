/*
 * Wraps an ArrayList of strings with a starting capacity. Contains compares through string Equals,
 * so equal text held in another instance matches.
 */
using System.Collections;

namespace Obmevel.Collections
{
	/// <summary>
	/// A growable array of strings.
	/// </summary>
	public class StringArray
	{
		private ArrayList _items;

		public StringArray(int capacity)
		{
			_items = new ArrayList(capacity);
		}

		public void Add(string value)
		{
			_items.Add(value);
		}

		public bool Contains(string value)
		{
			return _items.Contains(value);
		}
	}
}
