namespace Obmevel.PDF
{
	/// <summary>
	/// The root of the document outline (bookmarks); it has no entries.
	/// </summary>
	public class Outline : Object
	{
		protected override void WriteBody(Writer writer)
		{
			Atoms.Dictionary dictionary = new Atoms.Dictionary();
			dictionary.Content.Add(new Atoms.Name("Type"), new Atoms.Name("Outlines"));
			dictionary.Content.Add(new Atoms.Name("Count"), new Atoms.Integer(0));
			dictionary.Write(writer);
		}
	}
}
