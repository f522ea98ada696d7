using System.Collections;

namespace Obmevel.PDF
{
	/// <summary>
	/// The root of the page tree. Pages are US Letter, 612 by 792 points. It also keeps the
	/// standard fonts, so each is written once however many pages use it.
	/// </summary>
	public class Pages : Object
	{
		private ArrayList _kids = new ArrayList();
		private Hashtable _standardFonts = new Hashtable();

		public Page AddPage()
		{
			Page page = new Page(this, 612f, 792f);
			_kids.Add(page);
			_document.Add(page);
			return page;
		}

		internal Resources.Font GetStandardFont(string baseName)
		{
			Resources.Font font = (Resources.Font)_standardFonts[baseName];

			if (font == null)
			{
				font = new Resources.Font(baseName);
				_standardFonts[baseName] = font;
				_document.Add(font);
			}

			return font;
		}

		protected override void WriteBody(Writer writer)
		{
			Atoms.Array kids = new Atoms.Array();

			foreach (Page page in _kids)
			{
				kids.Content.Add(new Atoms.Reference(page));
			}

			Atoms.Dictionary dictionary = new Atoms.Dictionary();
			dictionary.WrapBound = 1;
			dictionary.Content.Add(new Atoms.Name("Type"), new Atoms.Name("Pages"));
			dictionary.Content.Add(new Atoms.Name("Kids"), kids);
			dictionary.Content.Add(new Atoms.Name("Count"), new Atoms.Integer(_kids.Count));
			dictionary.Write(writer);
		}
	}
}
