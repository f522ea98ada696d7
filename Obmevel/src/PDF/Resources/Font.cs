using System.Drawing;
using System.IO;

namespace Obmevel.PDF.Resources
{
	/// <summary>
	/// A font in WinAnsi encoding: one of the standard Type 1 fonts, which every viewer has, or
	/// a TrueType font read from its file, which Embed puts into the document.
	/// </summary>
	public class Font : Resource
	{
		// Unicode characters of WinAnsi codes 128 to 159; '\0' where a code is unused.
		private const string Specials = "\u20AC\0\u201A\u0192\u201E\u2026\u2020\u2021\u02C6\u2030\u0160\u2039\u0152\0\u017D\0" +
			"\0\u2018\u2019\u201C\u201D\u2022\u2013\u2014\u02DC\u2122\u0161\u203A\u0153\0\u017E\u0178";

		private string           _baseName;
		private Obmevel.TTF.Font _trueType;
		private int[]            _widths;
		private int              _ascent;
		private int              _descent;
		private bool             _embeded;
		private FontDescriptor   _descriptor;

		public Font(string baseName)
		{
			_baseName = baseName;
			_widths = StandardMetrics.Widths(baseName);
			_ascent = StandardMetrics.Ascent(baseName);
			_descent = StandardMetrics.Descent(baseName);
		}

		public Font(int index, Stream data)
		{
			_index = index;
			_trueType = new Obmevel.TTF.Font(data);
			_baseName = _trueType.PostScriptName;
			_ascent = _trueType.Ascent;
			_descent = _trueType.Descent;
			_widths = new int[224];

			for (int code = 32; code < 256; code++)
			{
				char ch = code < 128 || code >= 160 ? (char)code : Specials[code - 128];
				_widths[code - 32] = ch == '\0' ? 0 : _trueType.Width(ch);
			}
		}

		public string InternalName
		{
			get { return _baseName; }
		}

		public bool Embeded
		{
			get { return _embeded; }
			set { _embeded = value; }
		}

		/// <summary>
		/// Ascender and descender (negative) in thousandths of the font size.
		/// </summary>
		public int Ascent
		{
			get { return _ascent; }
		}

		public int Descent
		{
			get { return _descent; }
		}

		public override string Category
		{
			get { return "Font"; }
		}

		public override string ResourceName
		{
			get { return _trueType == null ? _baseName : "F" + _index; }
		}

		/// <summary>
		/// The standard font for a family and style: Courier for monospaced families, Times for
		/// serif ones, Helvetica for the rest. For example ("times new roman", Bold) gives
		/// Times-Bold and ("arial", Italic) Helvetica-Oblique.
		/// </summary>
		public static string StandardName(string family, FontStyle style)
		{
			string name = family.ToLower();
			bool bold = (style & FontStyle.Bold) != 0;
			bool italic = (style & FontStyle.Italic) != 0;
			string slant = "Oblique";

			if (name.Contains("courier") || name.Contains("letter gothic") || (name.Contains("mono") && !name.Contains("monotype")))
			{
				name = "Courier";
			}
			else if (name.Contains("times") || (name.Contains("serif") && !name.Contains("sans")) || name.Contains("georgia") ||
				name.Contains("garamond") || name.Contains("antiqua") || name.Contains("bookman") || name.Contains("schoolbook") ||
				name.Contains("corsiva"))
			{
				name = "Times";
				slant = "Italic";
			}
			else
			{
				name = "Helvetica";
			}

			if (bold || italic)
			{
				return name + "-" + (bold ? "Bold" : "") + (italic ? slant : "");
			}

			return name == "Times" ? "Times-Roman" : name;
		}

		/// <summary>
		/// The WinAnsi code of a character; '?' for characters it does not have.
		/// </summary>
		public static byte Code(char ch)
		{
			if (ch > 255)
			{
				int i = Specials.IndexOf(ch);
				return i >= 0 ? (byte)(128 + i) : (byte)'?';
			}

			return ch >= 32 && ch != 127 && (ch < 128 || ch >= 160) ? (byte)ch : (byte)'?';
		}

		/// <summary>
		/// The advance width of a character in thousandths of the font size.
		/// </summary>
		public int Width(char ch)
		{
			return _widths[Code(ch) - 32];
		}

		public override void AddNotify()
		{
			if (_trueType != null)
			{
				_descriptor = new FontDescriptor(_trueType);
				_document.Add(_descriptor);
			}
		}

		/// <summary>
		/// Puts the font file into the document; only a TrueType font already added has one.
		/// </summary>
		public void Embed()
		{
			if (_descriptor != null && _descriptor.FontFile == null)
			{
				_descriptor.FontFile = new FontFile(_trueType.Data);
				_document.Add(_descriptor.FontFile);
			}
		}

		protected override void WriteBody(Writer writer)
		{
			Atoms.Dictionary dictionary = new Atoms.Dictionary();
			dictionary.WrapBound = 1;

			Atoms.Dictionary.EntryCollection content = dictionary.Content;
			content.Add(new Atoms.Name("Type"), new Atoms.Name("Font"));
			content.Add(new Atoms.Name("Subtype"), new Atoms.Name(_trueType == null ? "Type1" : "TrueType"));
			content.Add(new Atoms.Name("BaseFont"), new Atoms.Name(_baseName));
			content.Add(new Atoms.Name("Encoding"), new Atoms.Name("WinAnsiEncoding"));

			// The standard fonts need no widths; viewers know them.
			if (_trueType != null)
			{
				Atoms.Array widths = new Atoms.Array();

				foreach (int width in _widths)
				{
					widths.Content.Add(new Atoms.Integer(width));
				}

				content.Add(new Atoms.Name("FirstChar"), new Atoms.Integer(32));
				content.Add(new Atoms.Name("LastChar"), new Atoms.Integer(255));
				content.Add(new Atoms.Name("Widths"), widths);
				content.Add(new Atoms.Name("FontDescriptor"), new Atoms.Reference(_descriptor));
			}

			dictionary.Write(writer);
		}
	}
}
