namespace Obmevel.PDF.Resources
{
	/// <summary>
	/// A form XObject: an area drawn through its Graphics like a page, kept as one object.
	/// </summary>
	public class Template : Arena
	{
		private int _index;

		public Template(float width, float height) : base(width, height)
		{
		}

		public int Index
		{
			get { return _index; }
			set { _index = value; }
		}

		protected override void WriteBody(Writer writer)
		{
			Atoms.Dictionary dictionary = new Atoms.Dictionary();
			dictionary.WrapBound = 1;
			dictionary.Content.Add(new Atoms.Name("Type"), new Atoms.Name("XObject"));
			dictionary.Content.Add(new Atoms.Name("Subtype"), new Atoms.Name("Form"));
			dictionary.Content.Add(new Atoms.Name("BBox"), new Atoms.Rectangle(new System.Drawing.RectangleF(0, 0, Width, Height)));
			dictionary.Content.Add(new Atoms.Name("Resources"), ResourceDictionary());
			WriteStream(writer, dictionary, ContentData);
		}
	}
}
