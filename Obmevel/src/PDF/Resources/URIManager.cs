using System.Collections;

namespace Obmevel.PDF.Resources
{
	/// <summary>
	/// The URI actions a document has made, by address.
	/// </summary>
	public class URIManager
	{
		private Hashtable _actions = new Hashtable();

		public URIAction GetURI(string href)
		{
			return (URIAction)_actions[href];
		}

		public void AddURI(string href, URIAction action)
		{
			_actions[href] = action;
		}
	}
}
