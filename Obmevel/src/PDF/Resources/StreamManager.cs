using System.Collections;
using System.Drawing;
using System.IO;

namespace Obmevel.PDF.Resources
{
	/// <summary>
	/// Font files registered with a document, by family name (in any case) and style.
	/// </summary>
	public class StreamManager
	{
		private Hashtable _streams = new Hashtable();

		public void AddStream(string name, FontStyle style, Stream stream)
		{
			_streams[FontManager.Key(name, style)] = stream;
		}

		public Stream GetStream(string name, FontStyle style)
		{
			return (Stream)_streams[FontManager.Key(name, style)];
		}
	}
}
