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
			_data = Writer.Bytes(value);
		}

		public override void Write(Writer writer)
		{
			if (writer.Encryptor == null)
			{
				WriteEscaped(writer, _data);
				return;
			}

			writer.Write("<" + Writer.Hex(writer.Encryptor.Encrypt(_data)) + ">");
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
