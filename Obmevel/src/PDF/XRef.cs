namespace Obmevel.PDF
{
	/// <summary>
	/// One entry of the cross-reference table: the byte offset of an object and its generation.
	/// Generation 65535 marks the free entry.
	/// </summary>
	public class XRef
	{
		private int _position;
		private int _generation;

		public XRef(int position, int generation)
		{
			_position = position;
			_generation = generation;
		}

		/// <summary>
		/// The entry as 19 characters: ten-digit offset, space, five-digit generation, space,
		/// 'n' or 'f', space. The line feed after it makes the required 20 bytes.
		/// </summary>
		public string ResourceName()
		{
			string type = _generation == 65535 ? "f" : "n";
			return _position.ToString("D10") + " " + _generation.ToString("D5") + " " + type + " ";
		}
	}
}
