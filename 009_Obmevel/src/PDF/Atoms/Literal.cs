namespace Obmevel.PDF.Atoms
{
	/// <summary>
	/// A string, one byte per character ('?' for characters above 255). It is written as a
	/// literal (...) with \, ( and ) escaped and control bytes as octal escapes, or, while the
	/// writer encrypts, as the hex string of the encrypted bytes.
	/// </summary>
	public class Literal : Atom
	{
		private byte[] _data;

		public Literal(string value)
		{
			_data = new byte[value.Length];

			for (int i = 0; i < _data.Length; i++)
			{
				_data[i] = value[i] < 256 ? (byte)value[i] : (byte)'?';
			}
		}

		public override void Write(Writer writer)
		{
			if (writer.Encryptor == null)
			{
				WriteEscaped(writer, _data);
				return;
			}

			byte[] data = writer.Encryptor.Encrypt(_data);
			writer.Write("<");

			foreach (byte b in data)
			{
				writer.Write(b.ToString("X2"));
			}

			writer.Write(">");
		}

		public static void WriteEscaped(Writer writer, byte[] data)
		{
			writer.Write("(");

			foreach (byte b in data)
			{
				if (b == '(' || b == ')' || b == '\\')
				{
					writer.Write((byte)'\\');
					writer.Write(b);
				}
				else if (b < 32 || b == 127)
				{
					writer.Write("\\" + System.Convert.ToString(b, 8).PadLeft(3, '0'));
				}
				else
				{
					writer.Write(b);
				}
			}

			writer.Write(")");
		}
	}
}
