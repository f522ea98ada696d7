using System.Collections;
using System.Globalization;

namespace Obmevel.PDF.Resources
{
	/// <summary>
	/// The graphics states a document has made, by stroke and fill opacity.
	/// </summary>
	public class ExtGStateManager
	{
		private Hashtable _states = new Hashtable();

		public ExtGState GetExtGState(float strokeOpacity, float fillOpacity)
		{
			return (ExtGState)_states[Key(strokeOpacity, fillOpacity)];
		}

		public void AddExtGState(ExtGState state)
		{
			_states[Key(state.StrokeOpacity, state.FillOpacity)] = state;
		}

		private static string Key(float strokeOpacity, float fillOpacity)
		{
			return strokeOpacity.ToString(CultureInfo.InvariantCulture) + "|" + fillOpacity.ToString(CultureInfo.InvariantCulture);
		}
	}
}
