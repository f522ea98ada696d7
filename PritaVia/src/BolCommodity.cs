using System;

namespace PritaVia
{
	/// <summary>
	/// One commodity line of the bill of lading; the grid shows its Quantity, Type, Weight, HM
	/// and Commodity.
	/// </summary>
	public struct BolCommodity
	{
		public int NumOfPackage;
		public string TypeOfPackage;
		public float WeightOfPackage;
		public bool Hazmat;
		public string Description;

		public BolCommodity(int numOfPackage, string Type, float Weight, bool HM, string Commodity)
		{
			NumOfPackage = numOfPackage;
			TypeOfPackage = Type;
			WeightOfPackage = Weight;
			Hazmat = HM;
			Description = Commodity.Trim();
		}

		public string Quantity
		{
			get{return NumOfPackage.ToString();}
		}

		public string Type
		{
			get{return TypeOfPackage;}
		}

		public string Weight
		{
			get{return WeightOfPackage.ToString();}
		}

		/// <summary>
		/// "X" marks a hazmat line, "" otherwise.
		/// </summary>
		public string HM
		{
			get
			{
				if(Hazmat)
				{
					return "X";
				}
				else
				{
					return "";
				}
			}
		}

		public string Commodity
		{
			get{return Description;}
		}
	}
}
