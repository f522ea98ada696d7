using System.Globalization;
using System.IO;

namespace Obmevel.PDF
{
	/// <summary>
	/// Writes bytes to the output and counts every byte written, so Counter is the offset of the
	/// next byte. Text is written one byte per character (Latin-1) and numbers in the invariant
	/// culture. While Encryptor is set, strings and streams are encrypted by their writers.
	/// </summary>
	public class Writer
	{
		private Stream    _output;
		private int       _counter;
		private Encryptor _encryptor;

		public Writer(Stream output)
		{
			_output = output;
			_counter = 0;
			_encryptor = null;
		}

		public int Counter
		{
			get { return _counter; }
		}

		public Encryptor Encryptor
		{
			get { return _encryptor; }
			set { _encryptor = value; }
		}

		public void Write(string text)
		{
			Write(Bytes(text));
		}

		/// <summary>
		/// One byte per character, '?' for characters above 255.
		/// </summary>
		internal static byte[] Bytes(string text)
		{
			byte[] data = new byte[text.Length];

			for (int i = 0; i < data.Length; i++)
			{
				char ch = text[i];
				data[i] = ch < 256 ? (byte)ch : (byte)'?';
			}

			return data;
		}

		internal static string Hex(byte[] data)
		{
			System.Text.StringBuilder text = new System.Text.StringBuilder();

			foreach (byte b in data)
			{
				text.Append(b.ToString("X2"));
			}

			return text.ToString();
		}

		public void Write(byte value)
		{
			_output.WriteByte(value);
			_counter++;
		}

		public void Write(byte[] data)
		{
			_output.Write(data, 0, data.Length);
			_counter += data.Length;
		}

		public void Write(int value)
		{
			Write(value.ToString(CultureInfo.InvariantCulture));
		}

		public void Write(float value)
		{
			Write(Format(value));
		}

		/// <summary>
		/// A PDF real: at most four decimals, no exponent, e.g. 0.5 or -12.3457.
		/// </summary>
		public static string Format(float value)
		{
			return ((decimal)System.Math.Round((double)value, 4)).ToString("0.####", CultureInfo.InvariantCulture);
		}
	}
}
