namespace Obmevel.PDF
{
	/// <summary>
	/// What a reader of an encrypted file may do, as the /P flags of the standard security
	/// handler. The default, -4, allows printing, changing, copying and annotating.
	/// </summary>
	public class Permissions
	{
		private int _value = -4;

		public int Value
		{
			get { return _value; }
		}
	}
}
