/*
 * A page is an Arena that, when added to a document, creates and registers its ContentStream. It
 * then writes a page dictionary pointing to its parent, media box, resources, contents and any
 * annotations. AddNotify must run before WriteBody, because only AddNotify sets the Contents
 * target.
 */
using System.Collections;

namespace Obmevel.PDF
{
	/// <summary>
	/// A page of the document with its content stream and link annotations.
	/// </summary>
	public class Page : Arena
	{
		private Pages         _parent;
		private ContentStream _contents;
		private ArrayList     _annotations;

		internal Page(Pages parent, float width, float height) : base(width, height)
		{
			_parent = parent;
			_annotations = new ArrayList();
		}

		public override void AddNotify()
		{
			_contents = new ContentStream(this);
			_document.Add(_contents);
		}

		internal void AddAnnotation(Annotation annotation)
		{
			_annotations.Add(annotation);
		}

		protected override void WriteBody(Writer writer)
		{
			Atoms.Dictionary dictionary = new Atoms.Dictionary();
			dictionary.WrapBound = 1;

			Atoms.Dictionary.EntryCollection content = dictionary.Content;
			content.Add(new Atoms.Name("Type"), new Atoms.Name("Page"));
			content.Add(new Atoms.Name("Parent"), new Atoms.Reference(_parent));
			// The media box starts at the origin and spans the arena's width and height in points.
			content.Add(new Atoms.Name("MediaBox"), new Atoms.Rectangle(new System.Drawing.RectangleF(0, 0, Width, Height)));
			content.Add(new Atoms.Name("Resources"), ResourceDictionary());
			content.Add(new Atoms.Name("Contents"), new Atoms.Reference(_contents));

			// Annots is written only when at least one annotation was added.
			if (_annotations.Count > 0)
			{
				Atoms.Array annots = new Atoms.Array();

				foreach (Annotation annotation in _annotations)
				{
					annots.Content.Add(new Atoms.Reference(annotation));
				}

				content.Add(new Atoms.Name("Annots"), annots);
			}

			dictionary.Write(writer);
		}
	}
}
