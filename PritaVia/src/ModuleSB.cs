using System.Collections;

namespace PritaVia
{
	/// <summary>
	/// Tables the main window builds once and keeps for later calls.
	/// </summary>
	internal class ModuleSB
	{
		// Placard class to placard type, filled on the first print (EZHazMat.PrintPlacard).
		internal static Hashtable listType;
	}
}
