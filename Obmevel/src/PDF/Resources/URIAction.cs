/*
 * Writes an action dictionary whose URI entry holds the given string as a PDF literal; the string
 * is stored and written exactly as passed in.
 */
namespace Obmevel.PDF.Resources
{
	/// <summary>
	/// An action that opens a URI.
	/// </summary>
	public class URIAction : Object
	{
		private string _href;

		public URIAction(string href)
		{
			_href = href;
		}

		protected override void WriteBody(Writer writer)
		{
			Atoms.Dictionary dictionary = new Atoms.Dictionary();
			dictionary.Content.Add(new Atoms.Name("Type"), new Atoms.Name("Action"));
			dictionary.Content.Add(new Atoms.Name("S"), new Atoms.Name("URI"));
			dictionary.Content.Add(new Atoms.Name("URI"), new Atoms.Literal(_href));
			dictionary.Write(writer);
		}
	}
}
