using System;
using System.Drawing;

namespace Obmevel.PDF
{
	/// <summary>
	/// Axial (type 2) shading in the DeviceRGB colour space. The colour function is a separate
	/// indirect object, so the dictionary only holds a reference to it.
	/// </summary>
	public class AxialShading : Shading
	{
		//--- Fields ---

		private RectangleF  _coords;    // Geometry of the shading axis
		private Function    _function;  // Function that maps the axis parameter to colour components

		//--- Properties ---

		public RectangleF Coords
		{
			get	{ return _coords; }
			set	{ _coords = value; }
		}

		public Function Function
		{
			get	{ return _function; }
			set	{ _function = value; }
		}

		//--- Methods ---

		public override void AddNotify()
		{
			// The function has to be registered with the document so it gets its own object id and
			// is written out. This runs from Document.Add, after the shading has its id, so the
			// function always gets a later id.
			if (_function != null)
			{
				_function.Document = _document;
				_document.Add(_function);
			}
		}

		protected override void WriteBody(Writer writer)
		{
			Atoms.Dictionary dictionary = new Atoms.Dictionary();
			dictionary.WrapBound = 1;

			//--- Dictionary items ---
			Atoms.Dictionary.EntryCollection content = dictionary.Content;

			//--- Mandatory ---

			content.Add(new Atoms.Name("ShadingType"), new Atoms.Integer(2));
			content.Add(new Atoms.Name("ColorSpace"), new Atoms.Name("DeviceRGB"));

			//--- Optional ---

			content.Add(new Atoms.Name("AntiAlias"), new Atoms.Boolean(_antiAlias));
			// In GetPattern the Y and Height of this rectangle are 0, which gives a horizontal
			// axis from X to X + Width in pattern space. The pattern matrix supplies the real
			// orientation.
			content.Add(new Atoms.Name("Coords"), new Atoms.Rectangle(_coords));

			if (_function != null)
			{
				content.Add(new Atoms.Name("Function"), new Atoms.Reference(_function));
			}

			// Extend the shading beyond both ends of the axis: /Extend [true, true]
			Atoms.Array extend = new Atoms.Array();
			// Both ends are extended, so areas before the start or past the end of the axis are
			// painted with the end colours instead of being left unpainted.
			extend.Content.Add(new Atoms.Boolean(true));
			extend.Content.Add(new Atoms.Boolean(true));
			
			content.Add(new Atoms.Name("Extend"), extend);
			//------------------------
			
			dictionary.Write(writer);
		}
	}
}
