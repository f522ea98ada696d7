using System;
using System.Diagnostics;
using System.IO;

namespace Obmevel.TTF
{
	/// <summary>
	/// Reads what a PDF needs from a TrueType font file: the PostScript name, metrics scaled to
	/// thousandths of the font size and the advance width of each character (through the
	/// Windows Unicode cmap, format 4).
	/// </summary>
	public class Font
	{
		private byte[] _data;
		private int    _unitsPerEm;
		private int[]  _advances;
		private int    _cmap;
		private string _postScriptName;
		private int    _ascent;
		private int    _descent;
		private int    _capHeight;
		private int[]  _box;
		private float  _italicAngle;
		private bool   _fixedPitch;

		public Font(Stream data)
		{
			_data = new byte[data.Length];
			data.Position = 0;
			data.Read(_data, 0, _data.Length);

			int head = Table("head");
			int hhea = Table("hhea");
			int hmtx = Table("hmtx");
			int post = Table("post");
			int os2  = Table("OS/2");

			_unitsPerEm = U16(head + 18);
			_box = new int[] { Scale(I16(head + 36)), Scale(I16(head + 38)), Scale(I16(head + 40)), Scale(I16(head + 42)) };
			_ascent = Scale(I16(hhea + 4));
			_descent = Scale(I16(hhea + 6));
			_capHeight = os2 >= 0 && U16(os2) >= 2 ? Scale(I16(os2 + 88)) : _ascent;
			_italicAngle = post >= 0 ? (int)U32(post + 4) / 65536f : 0f;
			_fixedPitch = post >= 0 && U32(post + 12) != 0;

			_advances = new int[U16(hhea + 34)];

			for (int i = 0; i < _advances.Length; i++)
			{
				_advances[i] = U16(hmtx + 4 * i);
			}

			_cmap = UnicodeMap(Table("cmap"));
			_postScriptName = ReadName(Table("name"));
		}

		public byte[] Data
		{
			get { return _data; }
		}

		public string PostScriptName
		{
			get { return _postScriptName; }
		}

		public int Ascent
		{
			get { return _ascent; }
		}

		public int Descent
		{
			get { return _descent; }
		}

		public int CapHeight
		{
			get { return _capHeight; }
		}

		/// <summary>
		/// The font box as left, bottom, right and top.
		/// </summary>
		public int[] Box
		{
			get { return _box; }
		}

		public float ItalicAngle
		{
			get { return _italicAngle; }
		}

		public bool FixedPitch
		{
			get { return _fixedPitch; }
		}

		/// <summary>
		/// The advance width of a character in thousandths of the font size; glyphs past the
		/// last horizontal metric take its width.
		/// </summary>
		public int Width(char ch)
		{
			int glyph = Glyph(ch);

			if (glyph >= _advances.Length)
			{
				glyph = _advances.Length - 1;
			}

			return Scale(_advances[glyph]);
		}

		/// <summary>
		/// The file of a system font of that family and style, found through fontconfig, or
		/// null when no TrueType file of that family is installed.
		/// </summary>
		public static MemoryStream GetData(System.Drawing.Font font)
		{
			string family = font.OriginalFontName != null ? font.OriginalFontName : font.Name;
			string pattern = family;

			if (font.Bold)
			{
				pattern += ":bold";
			}

			if (font.Italic)
			{
				pattern += ":italic";
			}

			string[] found;

			try
			{
				ProcessStartInfo start = new ProcessStartInfo("fc-match", "-f \"%{family}\\n%{file}\" \"" + pattern.Replace("\"", "") + "\"");
				start.UseShellExecute = false;
				start.RedirectStandardOutput = true;
				Process process = Process.Start(start);
				found = process.StandardOutput.ReadToEnd().Split('\n');
				process.WaitForExit();
			}
			catch (Exception)
			{
				return null;
			}

			// fontconfig always answers with some font; only the asked family counts.
			if (found.Length < 2 || Array.IndexOf(found[0].ToLower().Split(','), family.ToLower()) < 0 || !File.Exists(found[1]))
			{
				return null;
			}

			byte[] data = File.ReadAllBytes(found[1]);

			// Only plain TrueType outlines: not collections ("ttcf") or CFF fonts ("OTTO").
			if (data.Length < 12 || !(data[0] == 0 && data[1] == 1 && data[2] == 0 && data[3] == 0))
			{
				return null;
			}

			return new MemoryStream(data);
		}

		private int Scale(int units)
		{
			return (int)Math.Round(units * 1000.0 / _unitsPerEm);
		}

		private int Table(string tag)
		{
			int count = U16(4);

			for (int i = 0; i < count; i++)
			{
				int record = 12 + 16 * i;

				if (System.Text.Encoding.ASCII.GetString(_data, record, 4) == tag)
				{
					return (int)U32(record + 8);
				}
			}

			return -1;
		}

		// The offset of the format 4 subtable for Windows Unicode (3, 1) or Unicode (0, n).
		private int UnicodeMap(int cmap)
		{
			for (int i = 0, count = U16(cmap + 2); i < count; i++)
			{
				int record = cmap + 4 + 8 * i;
				int platform = U16(record);
				int offset = cmap + (int)U32(record + 4);

				if ((platform == 0 || (platform == 3 && U16(record + 2) == 1)) && U16(offset) == 4)
				{
					return offset;
				}
			}

			return -1;
		}

		private int Glyph(char ch)
		{
			if (_cmap < 0)
			{
				return 0;
			}

			int segments = U16(_cmap + 6) / 2;
			int ends = _cmap + 14;
			int starts = ends + 2 * segments + 2;
			int deltas = starts + 2 * segments;
			int ranges = deltas + 2 * segments;

			for (int i = 0; i < segments; i++)
			{
				if (ch > U16(ends + 2 * i))
				{
					continue;
				}

				int start = U16(starts + 2 * i);

				if (ch < start)
				{
					return 0;
				}

				int range = U16(ranges + 2 * i);
				int glyph = ch;

				if (range != 0)
				{
					glyph = U16(ranges + 2 * i + range + 2 * (ch - start));

					if (glyph == 0)
					{
						return 0;
					}
				}

				return (glyph + I16(deltas + 2 * i)) & 0xFFFF;
			}

			return 0;
		}

		// Name 6 from a Windows (UTF-16) or Macintosh (one byte a character) record.
		private string ReadName(int name)
		{
			int count = U16(name + 2);
			int strings = name + U16(name + 4);

			for (int i = 0; i < count; i++)
			{
				int record = name + 6 + 12 * i;

				if (U16(record + 6) == 6)
				{
					int platform = U16(record);
					int length = U16(record + 8);
					int offset = strings + U16(record + 10);

					if (platform == 3)
					{
						return System.Text.Encoding.BigEndianUnicode.GetString(_data, offset, length);
					}

					if (platform == 1)
					{
						return System.Text.Encoding.ASCII.GetString(_data, offset, length);
					}
				}
			}

			return null;
		}

		private int U16(int offset)
		{
			return (_data[offset] << 8) | _data[offset + 1];
		}

		private int I16(int offset)
		{
			return (short)U16(offset);
		}

		private uint U32(int offset)
		{
			return ((uint)U16(offset) << 16) | (uint)U16(offset + 2);
		}
	}
}
