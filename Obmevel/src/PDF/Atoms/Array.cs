using System.Collections;

namespace Obmevel.PDF.Atoms
{
	/// <summary>
	/// An array of atoms, written [a b c].
	/// </summary>
	public class Array : Atom
	{
		private ArrayList _content = new ArrayList();

		public ArrayList Content
		{
			get { return _content; }
		}

		public override void Write(Writer writer)
		{
			writer.Write("[");

			for (int i = 0; i < _content.Count; i++)
			{
				if (i > 0)
				{
					writer.Write(" ");
				}

				((Atom)_content[i]).Write(writer);
			}

			writer.Write("]");
		}
	}
}
