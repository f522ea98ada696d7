using System.IO;
using System.IO.Compression;

namespace Obmevel.Compression.Flate
{
	/// <summary>
	/// Compresses data into the zlib format that the PDF FlateDecode filter reads: a two-byte
	/// header, the deflate data and the Adler-32 checksum of the input, most significant byte
	/// first.
	/// </summary>
	public class Engine
	{
		public byte[] Compress(byte[] data)
		{
			MemoryStream output = new MemoryStream();
			output.WriteByte(0x78);
			output.WriteByte(0x9C);

			DeflateStream deflate = new DeflateStream(output, CompressionMode.Compress, true);
			deflate.Write(data, 0, data.Length);
			deflate.Close();

			uint adler = Adler32(data);
			output.WriteByte((byte)(adler >> 24));
			output.WriteByte((byte)(adler >> 16));
			output.WriteByte((byte)(adler >> 8));
			output.WriteByte((byte)adler);

			return output.ToArray();
		}

		// Two sums modulo 65521: a of the bytes plus 1, b of the running values of a.
		private static uint Adler32(byte[] data)
		{
			uint a = 1;
			uint b = 0;

			for (int i = 0; i < data.Length; i++)
			{
				a = (a + data[i]) % 65521;
				b = (b + a) % 65521;
			}

			return (b << 16) | a;
		}
	}
}
