namespace Obmevel.Drawing
{
	/// <summary>
	/// How a closed shape is painted. On a PDF page Invert and Copy paint a filled band with the
	/// brush; Invert comes first, so default(PaintMode) is such a band, as bol.VicsPages.cs expects.
	/// </summary>
	public enum PaintMode
	{
		Invert,
		Copy,
		Stroke,
		Fill,
		FillStroke,
		Clip
	}
}
