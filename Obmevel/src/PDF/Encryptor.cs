using System.Security.Cryptography;

namespace Obmevel.PDF
{
	/// <summary>
	/// RC4 encryption of the standard security handler. The document key comes from Encrypt;
	/// UpdateKey derives the key of each object from it, its id and its generation.
	/// </summary>
	public class Encryptor
	{
		private byte[] _key;
		private byte[] _objectKey;

		public void SetKey(byte[] key)
		{
			_key = key;
		}

		/// <summary>
		/// MD5 of the document key, the low three bytes of the id and the low two of the
		/// generation, cut to the key length plus 5 bytes.
		/// </summary>
		public void UpdateKey(int id, int generation)
		{
			int n = _key.Length;
			byte[] data = new byte[n + 5];
			_key.CopyTo(data, 0);
			data[n]     = (byte)id;
			data[n + 1] = (byte)(id >> 8);
			data[n + 2] = (byte)(id >> 16);
			data[n + 3] = (byte)generation;
			data[n + 4] = (byte)(generation >> 8);

			byte[] hash = MD5.Create().ComputeHash(data);
			_objectKey = new byte[n + 5 < 16 ? n + 5 : 16];
			System.Array.Copy(hash, _objectKey, _objectKey.Length);
		}

		public byte[] Encrypt(byte[] data)
		{
			return RC4(_objectKey, data);
		}

		public static byte[] RC4(byte[] key, byte[] data)
		{
			byte[] s = new byte[256];

			for (int i = 0; i < 256; i++)
			{
				s[i] = (byte)i;
			}

			for (int i = 0, j = 0; i < 256; i++)
			{
				j = (j + s[i] + key[i % key.Length]) & 0xFF;
				byte t = s[i]; s[i] = s[j]; s[j] = t;
			}

			byte[] result = new byte[data.Length];

			for (int k = 0, i = 0, j = 0; k < data.Length; k++)
			{
				i = (i + 1) & 0xFF;
				j = (j + s[i]) & 0xFF;
				byte t = s[i]; s[i] = s[j]; s[j] = t;
				result[k] = (byte)(data[k] ^ s[(s[i] + s[j]) & 0xFF]);
			}

			return result;
		}
	}
}
