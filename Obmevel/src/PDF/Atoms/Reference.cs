namespace Obmevel.PDF.Atoms
{
	/// <summary>
	/// A reference "id generation R" to an indirect object.
	/// </summary>
	public class Reference : Atom
	{
		private Object _object;

		public Reference(Object value)
		{
			_object = value;
		}

		public override void Write(Writer writer)
		{
			writer.Write(_object.Id);
			writer.Write(" ");
			writer.Write(_object.GenerationId);
			writer.Write(" R");
		}
	}
}
