using System.IO;

namespace Obmevel.Encoding.Ascii85
{
	/// <summary>
	/// Encodes data as ASCII base-85 for the ASCII85Decode filter: each 4 bytes become 5
	/// characters from '!' to 'u', four zero bytes become 'z', a last group of n bytes is padded
	/// with zeros and gives n + 1 characters, and "~>" ends the data. A line break follows every
	/// 75 characters.
	/// </summary>
	public class Encoder
	{
		public byte[] Encode(byte[] data)
		{
			MemoryStream output = new MemoryStream();
			int column = 0;
			byte[] group = new byte[5];

			for (int i = 0; i < data.Length; i += 4)
			{
				int count = data.Length - i < 4 ? data.Length - i : 4;
				uint value = 0;

				for (int k = 0; k < 4; k++)
				{
					value = (value << 8) | (k < count ? data[i + k] : (byte)0);
				}

				if (value == 0 && count == 4)
				{
					output.WriteByte((byte)'z');
					column++;
				}
				else
				{
					for (int k = 4; k >= 0; k--)
					{
						group[k] = (byte)('!' + value % 85);
						value /= 85;
					}

					output.Write(group, 0, count + 1);
					column += count + 1;
				}

				if (column >= 75)
				{
					output.WriteByte(0x0A);
					column = 0;
				}
			}

			output.WriteByte((byte)'~');
			output.WriteByte((byte)'>');

			return output.ToArray();
		}
	}
}
