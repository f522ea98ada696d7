using System;

namespace Obmevel.PDF
{
	/// <summary>
	/// The document information dictionary: the producer and the time the object was made.
	/// </summary>
	public class Info : Object
	{
		private DateTime _creationDate = DateTime.Now;

		protected override void WriteBody(Writer writer)
		{
			Atoms.Dictionary dictionary = new Atoms.Dictionary();
			dictionary.WrapBound = 1;

			Atoms.Dictionary.EntryCollection content = dictionary.Content;
			content.Add(new Atoms.Name("Producer"), new Atoms.Literal("Obmevel PDF Library"));
			content.Add(new Atoms.Name("CreationDate"), new Atoms.Literal("D:" + _creationDate.ToString("yyyyMMddHHmmss")));

			dictionary.Write(writer);
		}
	}
}
