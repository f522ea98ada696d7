using System.Security.Cryptography;

namespace Obmevel.PDF
{
	/// <summary>
	/// The encryption dictionary of the standard security handler, revision 2 (40-bit RC4),
	/// with empty user and owner passwords, so any reader opens the file. CreateKeys also makes
	/// the file identifier that the trailer carries.
	/// </summary>
	public class Encrypt : Object
	{
		// The 32 padding bytes of the standard security handler.
		private static readonly byte[] Padding =
		{
			0x28, 0xBF, 0x4E, 0x5E, 0x4E, 0x75, 0x8A, 0x41, 0x64, 0x00, 0x4E, 0x56, 0xFF, 0xFA, 0x01, 0x08,
			0x2E, 0x2E, 0x00, 0xB6, 0xD0, 0x68, 0x3E, 0x80, 0x2F, 0x0C, 0xA9, 0xFE, 0x64, 0x53, 0x69, 0x7A
		};

		private byte[] _fileId;
		private byte[] _owner;
		private byte[] _user;
		private int    _permissions;

		/// <summary>
		/// The file identifier as a hex string, e.g. &lt;0A1B...&gt;.
		/// </summary>
		public string FileId
		{
			get { return "<" + Writer.Hex(_fileId) + ">"; }
		}

		/// <summary>
		/// O is the padded user password encrypted with the first 5 bytes of MD5 of the padded
		/// owner password; the key is the first 5 bytes of MD5 of the padded user password, O,
		/// the flags (low byte first) and the file identifier; U is the padding encrypted with
		/// that key.
		/// </summary>
		public void CreateKeys(Encryptor encryptor)
		{
			MD5 md5 = MD5.Create();
			_permissions = _document.Permissions.Value;
			_fileId = System.Guid.NewGuid().ToByteArray();

			byte[] ownerKey = new byte[5];
			System.Array.Copy(md5.ComputeHash(Padding), ownerKey, 5);
			_owner = Encryptor.RC4(ownerKey, Padding);

			byte[] data = new byte[84];
			Padding.CopyTo(data, 0);
			_owner.CopyTo(data, 32);
			data[64] = (byte)_permissions;
			data[65] = (byte)(_permissions >> 8);
			data[66] = (byte)(_permissions >> 16);
			data[67] = (byte)(_permissions >> 24);
			_fileId.CopyTo(data, 68);

			byte[] key = new byte[5];
			System.Array.Copy(md5.ComputeHash(data), key, 5);
			_user = Encryptor.RC4(key, Padding);

			encryptor.SetKey(key);
		}

		// O and U are written as hex strings directly: the encryption dictionary itself is never
		// encrypted.
		protected override void WriteBody(Writer writer)
		{
			writer.Write("<<");
			writer.Write((byte)0x0A);
			writer.Write("/Filter /Standard /V 1 /R 2 /Length 40 /P ");
			writer.Write(_permissions);
			writer.Write((byte)0x0A);
			writer.Write("/O <" + Writer.Hex(_owner) + ">");
			writer.Write((byte)0x0A);
			writer.Write("/U <" + Writer.Hex(_user) + ">");
			writer.Write((byte)0x0A);
			writer.Write(">>");
		}
	}
}
