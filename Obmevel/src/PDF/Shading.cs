namespace Obmevel.PDF
{
	/// <summary>
	/// A shading: a smooth colour transition painted by a shading pattern.
	/// </summary>
	public abstract class Shading : Object
	{
		protected bool _antiAlias = false;
	}
}
