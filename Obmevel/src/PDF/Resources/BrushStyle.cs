/*
 * Builds the 64 cells of each hatch style once, as shared static instances. The named patterns
 * come from digit strings and the percentage fills from a cell count. Width and Height are always
 * 8, and Pattern holds a cell at index y * 8 + x.
 */
namespace Obmevel.PDF.Resources
{
	/// <summary>
	/// An 8 by 8 cell of a hatch style, read row by row: 0 is the background colour, 1 the
	/// foreground and 2 halfway between. The PercentNN styles spread NN percent of foreground
	/// cells evenly by an ordered (Bayer) dither.
	/// </summary>
	public class BrushStyle
	{
		/// <summary>
		/// Each string is eight groups of eight digits, one group per row from the top, so its
		/// length must be exactly 64.
		/// </summary>
		public static readonly BrushStyle Horizontal        = new BrushStyle("11111111" + "00000000" + "00000000" + "00000000" + "00000000" + "00000000" + "00000000" + "00000000");
		public static readonly BrushStyle Vertical          = new BrushStyle("10000000" + "10000000" + "10000000" + "10000000" + "10000000" + "10000000" + "10000000" + "10000000");
		public static readonly BrushStyle ForwardDiagonal   = new BrushStyle("10000000" + "01000000" + "00100000" + "00010000" + "00001000" + "00000100" + "00000010" + "00000001");
		public static readonly BrushStyle BackwardDiagonal  = new BrushStyle("00000001" + "00000010" + "00000100" + "00001000" + "00010000" + "00100000" + "01000000" + "10000000");
		public static readonly BrushStyle Cross             = new BrushStyle("11111111" + "10000000" + "10000000" + "10000000" + "10000000" + "10000000" + "10000000" + "10000000");
		public static readonly BrushStyle DiagonalCross     = new BrushStyle("10000001" + "01000010" + "00100100" + "00011000" + "00011000" + "00100100" + "01000010" + "10000001");
		public static readonly BrushStyle HorizontalBrick   = new BrushStyle("11111111" + "10000000" + "10000000" + "10000000" + "11111111" + "00001000" + "00001000" + "00001000");
		public static readonly BrushStyle DiagonalBrick     = new BrushStyle("00000001" + "00000010" + "00000100" + "00001000" + "00011000" + "00100100" + "01000010" + "10000001");
		public static readonly BrushStyle Divot             = new BrushStyle("00000000" + "00010000" + "00001000" + "00010000" + "00000000" + "10000000" + "00000001" + "10000000");
		public static readonly BrushStyle OutlinedDiamond   = new BrushStyle("10000000" + "01000001" + "00100010" + "00010100" + "00001000" + "00010100" + "00100010" + "01000001");
		public static readonly BrushStyle SolidDiamond      = new BrushStyle("00010000" + "00111000" + "01111100" + "11111110" + "01111100" + "00111000" + "00010000" + "00000000");
		public static readonly BrushStyle Shingle           = new BrushStyle("00000011" + "00000100" + "00001000" + "11110000" + "00110000" + "00001100" + "00000010" + "00000001");
		public static readonly BrushStyle Sphere            = new BrushStyle("00111100" + "01122110" + "11222211" + "12222221" + "12222221" + "11222211" + "01122110" + "00111100");
		public static readonly BrushStyle Trellis           = new BrushStyle("11111111" + "10011001" + "11111111" + "01100110" + "11111111" + "10011001" + "11111111" + "01100110");
		public static readonly BrushStyle Wave              = new BrushStyle("00000000" + "00011000" + "00100100" + "11000011" + "00000000" + "00000000" + "00000000" + "00000000");
		public static readonly BrushStyle Weave             = new BrushStyle("10001000" + "01010100" + "00100010" + "01000101" + "10001000" + "00010100" + "00100010" + "01010001");
		public static readonly BrushStyle ZigZag            = new BrushStyle("10000001" + "01000010" + "00100100" + "00011000" + "10000001" + "01000010" + "00100100" + "00011000");
		/// <summary>
		/// Each count is NN percent of 64 cells, rounded to the nearest whole cell: 5 percent is
		/// 3.2, giving 3, and 70 percent is 44.8, giving 45.
		/// </summary>
		public static readonly BrushStyle Percent05         = new BrushStyle(3);
		public static readonly BrushStyle Percent10         = new BrushStyle(6);
		public static readonly BrushStyle Percent20         = new BrushStyle(13);
		public static readonly BrushStyle Percent25         = new BrushStyle(16);
		public static readonly BrushStyle Percent30         = new BrushStyle(19);
		public static readonly BrushStyle Percent40         = new BrushStyle(26);
		public static readonly BrushStyle Percent50         = new BrushStyle(32);
		public static readonly BrushStyle Percent60         = new BrushStyle(38);
		public static readonly BrushStyle Percent70         = new BrushStyle(45);
		public static readonly BrushStyle Percent75         = new BrushStyle(48);
		public static readonly BrushStyle Percent80         = new BrushStyle(51);
		public static readonly BrushStyle Percent90         = new BrushStyle(58);

		private byte[] _pattern = new byte[64];

		private BrushStyle(string cells)
		{
			for (int i = 0; i < 64; i++)
			{
				// Each digit minus '0' gives its cell value; a string shorter than 64 characters
				// throws when it is indexed.
				_pattern[i] = (byte)(cells[i] - '0');
			}
		}

		// The cell (x, y) is foreground when its Bayer rank is below count: the rank interleaves
		// the bits of x ^ y and y, the lowest first, giving 0 to 63.
		private BrushStyle(int count)
		{
			for (int y = 0; y < 8; y++)
			{
				for (int x = 0; x < 8; x++)
				{
					// Each of the three passes shifts the rank left by two and adds one bit of x ^
					// y and one of y, so the bits added in the first pass end up highest.
					int rank = 0;

					for (int bit = 0; bit < 3; bit++)
					{
						// For cell (1, 0), x ^ y is 1 and y is 0: the first pass gives rank 2, and
						// the next two shift it to 8 and then 32. Cell (0, 0) has rank 0 and (1,
						// 1) has rank 16, so Percent25 (count 16) sets (0, 0) but not (1, 1).
						rank = (rank << 2) | ((((x ^ y) >> bit) & 1) << 1) | ((y >> bit) & 1);
					}

					// Pairing x ^ y with y is one to one, so every rank from 0 to 63 occurs
					// exactly once and exactly count cells are set; Percent50, for example, sets
					// 32.
					_pattern[y * 8 + x] = (byte)(rank < count ? 1 : 0);
				}
			}
		}

		public int Width
		{
			get { return 8; }
		}

		public int Height
		{
			get { return 8; }
		}

		public byte[] Pattern
		{
			get { return _pattern; }
		}
	}
}
