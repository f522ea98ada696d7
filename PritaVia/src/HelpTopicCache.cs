using System.Collections;

namespace PritaVia
{
	/// <summary>
	/// Topic numbers of the howto window, keyed by topic text. Built once by the first howto
	/// that needs it, then shared by every later one.
	/// </summary>
	public class HelpTopicCache
	{
		public static Hashtable br = null;
	}
}
