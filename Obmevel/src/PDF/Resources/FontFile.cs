namespace Obmevel.PDF.Resources
{
	/// <summary>
	/// An embedded TrueType font file; Length1 is its size before any filter.
	/// </summary>
	public class FontFile : Object
	{
		private byte[] _data;

		public FontFile(byte[] data)
		{
			_data = data;
		}

		protected override void WriteBody(Writer writer)
		{
			Atoms.Dictionary dictionary = new Atoms.Dictionary();
			dictionary.Content.Add(new Atoms.Name("Length1"), new Atoms.Integer(_data.Length));
			WriteStream(writer, dictionary, _data);
		}
	}
}
