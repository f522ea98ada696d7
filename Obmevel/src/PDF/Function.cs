namespace Obmevel.PDF
{
	/// <summary>
	/// A PDF function object that maps input values to colour components.
	/// </summary>
	public abstract class Function : Object
	{
	}
}
