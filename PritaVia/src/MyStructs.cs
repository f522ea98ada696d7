using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
namespace PritaVia
{
	#region Selected HM Struct
	/// <summary>
	/// Container for each selected hazardous material
	/// </summary>
	public struct SelectedHM
	{
		/// <summary>
		/// Hazardous Material data
		/// </summary>
		public HM Hm;
		/// <summary>
		/// Class informaiton or decrition
		/// </summary>
		public String ClassName;
		/// <summary> Bulk or package item.
		/// True if bulk False otherwise </summary>
		public Boolean Bulk;
		/// <summary>
		/// Reportable Quantity
		/// True if hazardous material is a RQ
		/// </summary>
		public Boolean RQ;
		/// <summary>
		/// Last Contained in field of the table. 
		/// Is true if one of the NA* fields contains an X
		/// </summary>
		public Boolean LastContained;
		/// <summary>
		/// MP, Marine Pollutant - this item is in fact a marine pollutant
		/// </summary>
		public Boolean MarinePollutant;
		/// <summary>
		/// LQ, Limited Quantity.
		/// True if item is a limited quantity shiment.
		/// </summary>
		public Boolean LimitedQuantity;
		/// <summary>
		/// Shipping weight.
		/// </summary>
		public Double Weight;
		/// <summary>
		/// Poison Inahalation Hazard = pih, it is not empty. "pih", "PIH1", "PIH2"
		/// </summary>
		public String PIH;
		/// <summary>
		/// Poison Inalation Hazard = 5.
		/// True if PIH is not blank and PIH contains 5
		/// </summary>
		public Boolean IsFivePIH;
		/// <summary>
		/// Defined as Dagerous When Wet.
		/// True if this material is defined as "DWW"
		/// </summary>
		public Boolean DWW;
		/// <summary>
		/// True if the material comes from Table 1 (green pages) in the regulation
		/// </summary>
		public Boolean Table1;
		/// <summary>
		/// List of strings showing which substances the material is a subsidiary of.
		/// </summary>
		public ArrayList ListOfSubs;
		public Boolean Liquid;
		public Boolean Toxic;
		public Boolean Poison;
		public Boolean SecondaryPoison;
		public Boolean MixtureOrSolution;
		public Boolean Acid;
		public Boolean Cyan;
		public Boolean Water;
		public String Reference;
		public SelectedHM(HM hm, String className, bool bulk, bool rq, 
			bool lastContained, bool marinePollutant, bool limitedQuantity,
			double weight, String pih, bool isFivePIH, bool dww, bool table1, 
			ArrayList listOfSubs, bool liquid, bool toxic, 
			bool poison, bool secondaryPoison, bool mixtureOrSolution, bool acid,
			bool cyan, bool water, String reference)
		{
			Hm=hm;Bulk=bulk;RQ=rq;LastContained=lastContained;
			MarinePollutant=marinePollutant;LimitedQuantity=limitedQuantity;
			Weight=weight;PIH=pih;IsFivePIH=isFivePIH;DWW=dww;Table1=table1;
			// The ArrayList is a new shallow copy, so later adds or removes on the caller's list
			// leave this one unchanged; the SelectedHM values inside are structs and are copied in
			// boxed form. A null listOfSubs throws ArgumentNullException here.
			ListOfSubs=new ArrayList(listOfSubs);//So we don't copy the ref
			ClassName=className;
			Liquid=liquid;
			Toxic=toxic;Poison=poison;SecondaryPoison=secondaryPoison;
			MixtureOrSolution=mixtureOrSolution;
			Acid=acid;Cyan=cyan;Water=water;
			Reference=reference;
		}
		
	}
	#endregion
	#region Placard Struct
	internal struct Placard
	{
		public ArrayList a_HmList;
		public bool b_Marked;
		public bool b_Sub;
		public String b_PIH;
		public String s_ID;
		public String s_ClassID;
		public String s_ClassName;
		public double f_TotalWeight;
		public Point p_Coordinates;
		public String s_Msgs;
		public Placard(ArrayList hmList,bool marked,bool sub,string pih,string id,
			string classID,string className,double totalWeight,Point point,
			string msgs)
		{
			// Copies the list so placards built from the same source list do not share it; a null
			// hmList throws ArgumentNullException.
			a_HmList = new ArrayList(hmList);
			b_Marked = marked;
			b_Sub = sub;
			b_PIH = pih;
			s_ID = id;
			s_ClassID = classID;
			s_ClassName = className;
			f_TotalWeight = totalWeight;
			p_Coordinates = point;
			s_Msgs = msgs;
		}
		/// <summary>
		/// Assign (set) MsgS element
		/// </summary>
		public string SetMsgs
		{
			// Write-only property. Because Placard is a struct, setting it on a copy read from a
			// collection changes only that copy, so the changed value must be stored back.
			set
			{
				s_Msgs = value;
			}
		}
	}
	#endregion
	#region IDContainer Struct
	/// <summary>
	/// Container for each table on the IDsTable
	/// </summary>
	internal struct IDContainer
	{
		public ArrayList a_HM;
		public String ID;
		public String ClassID;
		public String PIH;
		public Boolean DWW;
		public Boolean IsFivePih;
		public Boolean Marked;
		public IDContainer ( string id, string classID, string pih, bool isFivePih)
		{
			// DWW and Marked always start false; only the caller sets them later.
			a_HM = new ArrayList();
			ID=id;
			ClassID=classID;
			PIH=pih;
			DWW=false;
			IsFivePih=isFivePih;
			Marked=false;
		}
		/// <summary>
		/// a_HM is a reference shared by every copy of this struct, so items added through any copy
		/// show up in all of them.
		/// </summary>
		public void AddTo(SelectedHM hm)
		{
			a_HM.Add(hm);
		}
		/// <summary>
		/// Assigns the Marked
		/// </summary>
		public bool SetMarking
		{
			// Marked is a field of the struct, unlike a_HM, so setting it on a copy does not reach
			// the stored container.
			set
			{
				Marked=value;
			}
		}
	}
	#endregion
	#region SubContainer Struct
	/// <summary>
	/// Container for each table on the IDsTable
	/// </summary>
	internal struct SubContainer
	{
		public ArrayList a_HM;
		public String ClassID;
		public String PIH;
		public Boolean IsFivePih;
		public SubContainer ( string classID, string pih, bool isFivePih)
		{
			ClassID=classID;
			PIH=pih;
			// Every constructed SubContainer gets a fresh list, but a default(SubContainer) has a
			// null a_HM and AddToSub would then throw.
			a_HM = new ArrayList();
			IsFivePih=isFivePih;
		}
		public void AddToSub(SelectedHM hm)
		{
			a_HM.Add(hm);
		}

	}
	#endregion
	#region PlacardPos
	internal struct PlacardPos
	{
		/// <summary>
		/// Holds a copy of the Placard; its a_HmList is still the same list object as in the
		/// original.
		/// </summary>
		public Placard s_Placard;
		public Point s_Point;
		public PlacardPos(Placard placard, Point point)
		{
			s_Placard=placard;s_Point=point;
		}
	}
	#endregion
	#region ZoneB
	internal struct ZoneB
	{
		public ArrayList a_HM;
		public String PIH;
		public String ShippingName;
		public String ID;
		public ZoneB( String pih, String shippingName, String id)
		{
			PIH=pih;ShippingName=shippingName;ID=id;
			// Entries are grouped under one shipping name and ID; AddToZone does no check that an
			// added item matches them.
			a_HM = new ArrayList();
		}
		public void AddToZone(SelectedHM hm)
		{
			a_HM.Add(hm);
		}
	}
	#endregion
}
