namespace Obmevel.PDF
{
	/// <summary>
	/// How Generate writes the file: Compress Flate-compresses streams, Encode writes them as
	/// ASCII85 text, Encrypt encrypts strings and streams (RC4, no password needed to open).
	/// All are off by default.
	/// </summary>
	public class Options
	{
		private bool _compress;
		private bool _encode;
		private bool _encrypt;

		public bool Compress
		{
			get { return _compress; }
			set { _compress = value; }
		}

		public bool Encode
		{
			get { return _encode; }
			set { _encode = value; }
		}

		public bool Encrypt
		{
			get { return _encrypt; }
			set { _encrypt = value; }
		}
	}
}
