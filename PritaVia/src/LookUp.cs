using System;

namespace PritaVia
{
	/// <summary>
	/// One place of the city/state/ZIP look-up; the grid shows its City, State and Zip.
	/// </summary>
	public class LookUp
	{
		private string city;
		private string state;
		private string zip;

		public LookUp(string city, string state, string zip)
		{
			this.city = city;
			this.state = state;
			this.zip = zip;
		}

		public string City
		{
			get{return city;}
		}

		public string State
		{
			get{return state;}
		}

		public string Zip
		{
			get{return zip;}
		}
	}
}
