using System.Collections;

using Obmevel.Drawing.Imaging.Converters;
using Obmevel.Drawing.Imaging.Compressors;

namespace Obmevel.PDF.Resources
{
	/// <summary>
	/// The images a document has made, by the same bitmap, converter and compressor objects.
	/// </summary>
	public class ImageManager
	{
		private ArrayList _entries = new ArrayList();

		public Image GetImage(System.Drawing.Image image, IConverter converter, ICompressor compressor)
		{
			foreach (object[] entry in _entries)
			{
				if (entry[0] == image && entry[1] == converter && entry[2] == compressor)
				{
					return (Image)entry[3];
				}
			}

			return null;
		}

		public void AddImage(System.Drawing.Image image, IConverter converter, ICompressor compressor, Image result)
		{
			_entries.Add(new object[] { image, converter, compressor, result });
		}
	}
}
