namespace Obmevel.Drawing.Imaging.Compressors
{
	/// <summary>
	/// An image compressor, as the image calls hand it on; the document compresses every stream
	/// itself (Options.Compress).
	/// </summary>
	public interface ICompressor
	{
	}
}
