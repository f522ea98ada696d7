namespace Obmevel.PDF.Resources
{
	/// <summary>
	/// The descriptor of a TrueType font: name, flags, box, angle and vertical metrics, and the
	/// embedded font file once there is one.
	/// </summary>
	public class FontDescriptor : Object
	{
		private Obmevel.TTF.Font _font;
		private FontFile         _fontFile;

		public FontDescriptor(Obmevel.TTF.Font font)
		{
			_font = font;
		}

		public FontFile FontFile
		{
			get { return _fontFile; }
			set { _fontFile = value; }
		}

		protected override void WriteBody(Writer writer)
		{
			Atoms.Array box = new Atoms.Array();

			foreach (int value in _font.Box)
			{
				box.Content.Add(new Atoms.Integer(value));
			}

			// Flags: 32 nonsymbolic, plus 1 fixed pitch and 64 italic.
			int flags = 32 + (_font.FixedPitch ? 1 : 0) + (_font.ItalicAngle != 0 ? 64 : 0);

			Atoms.Dictionary dictionary = new Atoms.Dictionary();
			dictionary.WrapBound = 1;

			Atoms.Dictionary.EntryCollection content = dictionary.Content;
			content.Add(new Atoms.Name("Type"), new Atoms.Name("FontDescriptor"));
			content.Add(new Atoms.Name("FontName"), new Atoms.Name(_font.PostScriptName));
			content.Add(new Atoms.Name("Flags"), new Atoms.Integer(flags));
			content.Add(new Atoms.Name("FontBBox"), box);
			content.Add(new Atoms.Name("ItalicAngle"), new Atoms.Real(_font.ItalicAngle));
			content.Add(new Atoms.Name("Ascent"), new Atoms.Integer(_font.Ascent));
			content.Add(new Atoms.Name("Descent"), new Atoms.Integer(_font.Descent));
			content.Add(new Atoms.Name("CapHeight"), new Atoms.Integer(_font.CapHeight));
			// TrueType files carry no stem width; 80 is a regular weight.
			content.Add(new Atoms.Name("StemV"), new Atoms.Integer(80));

			if (_fontFile != null)
			{
				content.Add(new Atoms.Name("FontFile2"), new Atoms.Reference(_fontFile));
			}

			dictionary.Write(writer);
		}
	}
}
