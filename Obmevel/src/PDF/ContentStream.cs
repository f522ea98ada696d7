namespace Obmevel.PDF
{
	/// <summary>
	/// The content stream of a page: the operators its Graphics wrote.
	/// </summary>
	public class ContentStream : Object
	{
		private Arena _arena;

		public ContentStream(Arena arena)
		{
			_arena = arena;
		}

		protected override void WriteBody(Writer writer)
		{
			WriteStream(writer, new Atoms.Dictionary(), _arena.ContentData);
		}
	}
}
