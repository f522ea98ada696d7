/*
 * Holds a stroke and a fill opacity, both starting at 1, and writes them as a graphics state
 * dictionary filed under the ExtGState category, with a resource name built from the index given
 * at construction.
 */
namespace Obmevel.PDF.Resources
{
	/// <summary>
	/// A graphics state parameter dictionary setting the stroke (CA) and fill (ca) opacity.
	/// </summary>
	public class ExtGState : Resource
	{
		private float _strokeOpacity = 1f;
		private float _fillOpacity = 1f;

		public ExtGState(int index)
		{
			_index = index;
		}

		public float StrokeOpacity
		{
			get { return _strokeOpacity; }
			set { _strokeOpacity = value; }
		}

		public float FillOpacity
		{
			get { return _fillOpacity; }
			set { _fillOpacity = value; }
		}

		public override string Category
		{
			get { return "ExtGState"; }
		}

		public override string ResourceName
		{
			// Index 3 gives the name G3, so two states made with the same index get the same name.
			get { return "G" + _index; }
		}

		protected override void WriteBody(Writer writer)
		{
			Atoms.Dictionary dictionary = new Atoms.Dictionary();
			dictionary.Content.Add(new Atoms.Name("Type"), new Atoms.Name("ExtGState"));
			dictionary.Content.Add(new Atoms.Name("CA"), new Atoms.Real(_strokeOpacity));
			dictionary.Content.Add(new Atoms.Name("ca"), new Atoms.Real(_fillOpacity));
			dictionary.Write(writer);
		}
	}
}
