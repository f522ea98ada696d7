/*
 * Writes a bool as the PDF keyword true or false.
 */
namespace Obmevel.PDF.Atoms
{
	public class Boolean : Atom
	{
		private bool _value;

		public Boolean(bool value)
		{
			_value = value;
		}

		public override void Write(Writer writer)
		{
			writer.Write(_value ? "true" : "false");
		}
	}
}
