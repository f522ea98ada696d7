using System.Collections;

namespace PritaVia
{
	/// <summary>
	/// Tables built once and shared by every window that uses them.
	/// </summary>
	internal class Consts
	{
		// Part letter of the shipping description to its drawing case, filled on the first paint
		// (CFRInfoForm.DrawHMDescription).
		internal static Hashtable Ht;
	}
}
