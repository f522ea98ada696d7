namespace Obmevel.PDF.Atoms
{
	/// <summary>
	/// A direct PDF object: a name, number, boolean, string, array, dictionary or reference.
	/// </summary>
	public abstract class Atom
	{
		public abstract void Write(Writer writer);
	}
}
