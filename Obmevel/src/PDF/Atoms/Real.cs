/*
 * A PDF real number; its text form is whatever Writer.Write(float) produces.
 */
namespace Obmevel.PDF.Atoms
{
	public class Real : Atom
	{
		private float _value;

		public Real(float value)
		{
			_value = value;
		}

		public override void Write(Writer writer)
		{
			writer.Write(_value);
		}
	}
}
