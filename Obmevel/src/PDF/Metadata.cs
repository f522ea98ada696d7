/*
 * Writes the document's metadata stream: a fixed XMP packet encoded as ASCII, under a dictionary
 * of type Metadata and subtype XML.
 */
namespace Obmevel.PDF
{
	/// <summary>
	/// The document's XMP metadata stream, naming the producer.
	/// </summary>
	public class Metadata : Object
	{
		private const string Packet =
			"<?xpacket begin=\"\" id=\"W5M0MpCehiHzreSzNTczkc9d\"?>\n" +
			"<x:xmpmeta xmlns:x=\"adobe:ns:meta/\">\n" +
			"<rdf:RDF xmlns:rdf=\"http://www.w3.org/1999/02/22-rdf-syntax-ns#\">\n" +
			"<rdf:Description rdf:about=\"\" xmlns:pdf=\"http://ns.adobe.com/pdf/1.3/\" pdf:Producer=\"Obmevel PDF Library\"/>\n" +
			"</rdf:RDF>\n" +
			"</x:xmpmeta>\n" +
			"<?xpacket end=\"w\"?>";

		protected override void WriteBody(Writer writer)
		{
			Atoms.Dictionary dictionary = new Atoms.Dictionary();
			dictionary.Content.Add(new Atoms.Name("Type"), new Atoms.Name("Metadata"));
			dictionary.Content.Add(new Atoms.Name("Subtype"), new Atoms.Name("XML"));
			// ASCII is enough because every character of the packet text is within it.
			WriteStream(writer, dictionary, System.Text.Encoding.ASCII.GetBytes(Packet));
		}
	}
}
