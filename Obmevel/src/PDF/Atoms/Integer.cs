/*
 * A PDF integer object, written through Writer.Write(int).
 */
namespace Obmevel.PDF.Atoms
{
	public class Integer : Atom
	{
		private int _value;

		public Integer(int value)
		{
			_value = value;
		}

		public override void Write(Writer writer)
		{
			writer.Write(_value);
		}
	}
}
