namespace Obmevel.PDF.Resources
{
	/// <summary>
	/// An object a page's content refers to by name through its resource dictionary: Category is
	/// the resource kind (Font, XObject, ExtGState, Pattern) and ResourceName the name.
	/// </summary>
	public abstract class Resource : Object
	{
		protected int _index;

		public int Index
		{
			get { return _index; }
		}

		public abstract string Category { get; }

		public abstract string ResourceName { get; }
	}
}
