using System.Collections;
using System.Drawing;

namespace Obmevel.PDF.Resources
{
	/// <summary>
	/// The patterns a document has made, by brush object.
	/// </summary>
	public class PatternManager
	{
		private Hashtable _patterns = new Hashtable();

		public Pattern GetPattern(Brush brush)
		{
			return (Pattern)_patterns[brush];
		}

		public void AddPattern(Brush brush, Pattern pattern)
		{
			_patterns[brush] = pattern;
		}
	}
}
