using System.Drawing;

namespace Obmevel.PDF
{
	/// <summary>
	/// A borderless link annotation over an area of a page (in page space, y up) that runs a URI
	/// action when clicked.
	/// </summary>
	public class Annotation : Object
	{
		private RectangleF          _area;
		private Resources.URIAction _action;

		public Annotation(RectangleF area, Resources.URIAction action)
		{
			_area = area;
			_action = action;
		}

		protected override void WriteBody(Writer writer)
		{
			Atoms.Array border = new Atoms.Array();
			border.Content.Add(new Atoms.Integer(0));
			border.Content.Add(new Atoms.Integer(0));
			border.Content.Add(new Atoms.Integer(0));

			Atoms.Dictionary dictionary = new Atoms.Dictionary();
			dictionary.Content.Add(new Atoms.Name("Type"), new Atoms.Name("Annot"));
			dictionary.Content.Add(new Atoms.Name("Subtype"), new Atoms.Name("Link"));
			dictionary.Content.Add(new Atoms.Name("Rect"), new Atoms.Rectangle(_area));
			dictionary.Content.Add(new Atoms.Name("Border"), border);
			dictionary.Content.Add(new Atoms.Name("A"), new Atoms.Reference(_action));
			dictionary.Write(writer);
		}
	}
}
