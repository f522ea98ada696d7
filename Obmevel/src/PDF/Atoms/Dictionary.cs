using System.Collections;

namespace Obmevel.PDF.Atoms
{
	/// <summary>
	/// A dictionary of name keys and atom values in the order they were added. Once it holds
	/// WrapBound entries or more (and WrapBound is above 0), each entry gets a line of its own.
	/// </summary>
	public class Dictionary : Atom
	{
		private int             _wrapBound;
		private EntryCollection _content = new EntryCollection();

		public int WrapBound
		{
			get { return _wrapBound; }
			set { _wrapBound = value; }
		}

		public EntryCollection Content
		{
			get { return _content; }
		}

		public override void Write(Writer writer)
		{
			bool wrap = _wrapBound > 0 && _content.Count >= _wrapBound;
			writer.Write("<<");

			for (int i = 0; i < _content.Count; i++)
			{
				if (wrap)
				{
					writer.Write((byte)0x0A);
				}
				else if (i > 0)
				{
					writer.Write(" ");
				}

				_content.Key(i).Write(writer);
				writer.Write(" ");
				_content.Value(i).Write(writer);
			}

			if (wrap)
			{
				writer.Write((byte)0x0A);
			}

			writer.Write(">>");
		}

		public class EntryCollection
		{
			private ArrayList _keys = new ArrayList();
			private ArrayList _values = new ArrayList();

			public int Count
			{
				get { return _keys.Count; }
			}

			public Name Key(int index)
			{
				return (Name)_keys[index];
			}

			public Atom Value(int index)
			{
				return (Atom)_values[index];
			}

			public void Add(Name key, Atom value)
			{
				_keys.Add(key);
				_values.Add(value);
			}
		}
	}
}
