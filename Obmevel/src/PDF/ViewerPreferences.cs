namespace Obmevel.PDF
{
	/// <summary>
	/// The viewer preferences dictionary; with no entries the viewer's defaults apply.
	/// </summary>
	public class ViewerPreferences : Object
	{
		protected override void WriteBody(Writer writer)
		{
			new Atoms.Dictionary().Write(writer);
		}
	}
}
