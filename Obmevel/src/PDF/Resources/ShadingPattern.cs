/*
 * When added to a document, the pattern adds its shading to the same document, so the shading is
 * written as its own object. The pattern dictionary then only refers to it, and takes its matrix
 * from the shared Pattern base.
 */
namespace Obmevel.PDF.Resources
{
	/// <summary>
	/// A shading pattern (type 2): paints its shading, which it adds to the document with
	/// itself.
	/// </summary>
	public class ShadingPattern : Pattern
	{
		private Shading _shading;

		public ShadingPattern(int index)
		{
			_index = index;
		}

		public Shading Shading
		{
			get { return _shading; }
			set { _shading = value; }
		}

		public override void AddNotify()
		{
			if (_shading != null)
			{
				// The Shading entry written below is a reference to this object, so the object
				// must be in the document too.
				_document.Add(_shading);
			}
		}

		protected override void WriteBody(Writer writer)
		{
			Atoms.Dictionary dictionary = new Atoms.Dictionary();
			dictionary.WrapBound = 1;
			dictionary.Content.Add(new Atoms.Name("Type"), new Atoms.Name("Pattern"));
			dictionary.Content.Add(new Atoms.Name("PatternType"), new Atoms.Integer(2));
			dictionary.Content.Add(new Atoms.Name("Shading"), new Atoms.Reference(_shading));
			dictionary.Content.Add(new Atoms.Name("Matrix"), MatrixArray());
			dictionary.Write(writer);
		}
	}
}
