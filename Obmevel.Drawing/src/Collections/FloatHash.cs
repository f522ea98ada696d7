using System.Collections;

namespace Obmevel.Collections
{
	/// <summary>
	/// A table of float values keyed by character, such as measured character widths.
	/// </summary>
	public class FloatHash
	{
		private Hashtable _table;

		public FloatHash(int capacity)
		{
			_table = new Hashtable(capacity);
		}

		public bool Contains(char key)
		{
			return _table.ContainsKey(key);
		}

		public float Value(char key)
		{
			return (float)_table[key];
		}

		public void Add(char key, float value)
		{
			_table[key] = value;
		}

		public void Clear()
		{
			_table.Clear();
		}
	}
}
