namespace Obmevel.PDF.Atoms
{
	/// <summary>
	/// A name such as /Type. Characters outside '!' to '~', delimiters and '#' are written as #
	/// and two hex digits, e.g. a space as #20.
	/// </summary>
	public class Name : Atom
	{
		private string _value;

		public Name(string value)
		{
			_value = value;
		}

		public override void Write(Writer writer)
		{
			writer.Write("/");

			foreach (char ch in _value)
			{
				if (ch < '!' || ch > '~' || "()<>[]{}/%#".IndexOf(ch) >= 0)
				{
					writer.Write("#" + (ch & 0xFF).ToString("X2"));
				}
				else
				{
					writer.Write((byte)ch);
				}
			}
		}
	}
}
