/*
 * Represents the PDF catalog, the root object that the trailer's /Root points to, and writes it as
 * a dictionary. Its page tree, outline, viewer preferences and metadata are assigned from outside
 * and written as indirect references, while the page mode is written as a name.
 */
using System;

namespace Obmevel.PDF
{
	public class Catalog : Object
	{
		//--- Fields ---

		private Pages             _pages;       // Mandatory. Root node of the document's page tree	
		private Outline           _outlines;
		private CatalogPageMode   _pageMode;
		private ViewerPreferences _vp;	        // Optional. ViewerPreferences structure
		private Metadata          _metadata;
			
		//--- Constructors ---

		public Catalog() : this(CatalogPageMode.UseNone) {}

		/// <summary>
		/// All links start null. Document's constructor fills them, and WriteBody skips the
		/// optional ones left null.
		/// </summary>
		public Catalog(CatalogPageMode pageMode)
		{
			_pages    = null;
			_outlines = null;
			_pageMode = pageMode;
			_vp       = null;
			_metadata = null;
		}

		//--- Properties ---

		public Pages Pages
		{
			get { return _pages; }
			set	{ _pages = value; }
		}

		public Outline Outlines
		{
			get	{ return _outlines; }
			set	{ _outlines = value; }
		}

		public CatalogPageMode PageMode
		{
			get	{ return _pageMode; }
			set	{ _pageMode = value; }
		}

		public ViewerPreferences ViewerPreferences
		{
			get	{ return _vp; }
			set { _vp = value; }
		}

		public Metadata Metadata
		{
			get	{ return _metadata; }
			set	{ _metadata = value; }
		}

		//--- Methods ---

		protected override void WriteBody(Writer writer)
		{
			Atoms.Dictionary dictionary = new Atoms.Dictionary();
			dictionary.WrapBound = 1;

			//--- Main things ---
			Atoms.Dictionary.EntryCollection content = dictionary.Content;

			//--- Mandatory ---
		
			content.Add(new Atoms.Name("Type"), new Atoms.Name("Catalog"));
			// Pages is written unconditionally, so it must be set before the catalog is written.
			content.Add(new Atoms.Name("Pages"), new Atoms.Reference(_pages));

			//--- Optional ---

			if (_outlines != null)
			{
				content.Add(new Atoms.Name("Outlines"), new Atoms.Reference(_outlines));
			}

			// A page mode outside these four values writes no /PageMode entry.
			switch (_pageMode)
			{
				case CatalogPageMode.UseNone:
					{
						content.Add(new Atoms.Name("PageMode"), new Atoms.Name("UseNone"));
						break;
					}

				case CatalogPageMode.UseOutlines:
					{
						content.Add(new Atoms.Name("PageMode"), new Atoms.Name("UseOutlines"));
						break;
					}

				case CatalogPageMode.UseThumbs:
					{
						content.Add(new Atoms.Name("PageMode"), new Atoms.Name("UseThumbs"));
						break;
					}

				case CatalogPageMode.FullScreen:
					{
						content.Add(new Atoms.Name("PageMode"), new Atoms.Name("FullScreen"));
						break;
					}
			}

			if (_vp != null)
			{
				content.Add(new Atoms.Name("ViewerPreferences"), new Atoms.Reference(_vp));
			}

			if (_metadata != null)
			{
				content.Add(new Atoms.Name("Metadata"), new Atoms.Reference(_metadata));
			}
			
			dictionary.Write(writer);
		}
	}

	//--- Page Mode ---

	public enum CatalogPageMode
	{
		UseNone,     // Neither document outline nor thumbnail images visible
		UseOutlines, // Document outline visible
		UseThumbs,   // Thumbnail images visible
		FullScreen   // Document in full screen mode with no menu bar, window control, or any other window visible
	}
}
