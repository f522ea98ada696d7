namespace Obmevel.Drawing.Imaging.Compressors
{
	/// <summary>
	/// Compresses image samples for storage; Filter names the filter that decodes them again.
	/// </summary>
	public interface ICompressor
	{
		string Filter { get; }

		byte[] Compress(byte[] samples);
	}
}
