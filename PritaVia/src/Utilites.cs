/*
 * Classifies hazardous-material records (HM) from their shipping name, class ID, comma-separated
 * label string and special-provision codes, and loads those records from a tab-separated table
 * embedded in the assembly. Most checks rest on a few parsers: Found for whole-word name tests,
 * GetListOfSubs and GetListOfAllSubs for label lists, GetZone and IsPIH for provision codes, and
 * GetProper for the name before any bracket. The list helpers filter or de-duplicate ArrayLists of
 * HM by packing group, zone, proper name or class. When one of them catches an exception, it
 * reports it through Workspace.OnSendMessage with a MessageArgs and returns what it built so far.
 * Nested argument classes carry message and dialog data to Workspace, and two structs at the end
 * hold row values and expose them as display strings.
 */
using System;
using System.Collections;
using System.IO;
using System.Reflection;
using System.Resources;

namespace PritaVia
{
	public class Utilites
	{
		/// <summary>
		/// Int-backed kinds of input row; ZalberoForm stores one of these to say which control a
		/// dialog row uses.
		/// </summary>
		public enum ZalberoControls:int
		{
			TextBox = 0,
			RadioButton = 1,
			CheckBox = 2
		}
		/// <summary>
		/// Button sets carried by MessageArgs and DialogBoxArgs; the catch blocks in Utilites pass
		/// OK.
		/// </summary>
		public enum ZalberoMessageBoxButtons:int
		{
			OK = 0,
			OKCancel = 1,
			YesNO = 2,
			YesNoCancel = 3
		}
		/// <summary>
		/// Icon choices for the same argument classes; the catch blocks in Utilites pass Error.
		/// </summary>
		public enum ZalberoMessageBoxIcon:int
		{
			Question = 0,
			Exclamation = 1,
			Information = 2,
			Error = 3
		}

		/// <summary>
		/// Splits str on whitespace, trims '.', ',', '[' and ']' and then blanks from each word,
		/// upper-cases it, and compares the whole word with look upper-cased, so the match ignores
		/// case but is never partial. Example: str "Nitric acid, solution" and look "Solution" give
		/// the words "NITRIC", "ACID" and "SOLUTION", and the last one matches, so the result is
		/// true; look "sol" gives false. The loop keeps scanning after a hit, so the result is true
		/// when any word matches.
		/// </summary>
		public static bool Found(string str, string look)
		{
			bool bFound=false;
			char[] delemiter = new char[] {'.', ',', '[', ']'};

			// loop thru the shipping name
			string[] words = str.Split();
			string strTemp;
			foreach(string word in words)
			{
				strTemp = word;

				// clean up the string
				strTemp = strTemp.Trim(delemiter);	// trim after '.' or ','
				strTemp = strTemp.Trim();	// remove leading and trailing blanks
				strTemp = strTemp.ToUpper();
		
				if(strTemp == look.ToUpper())
				{
					bFound = true;
				}
			}
			return bFound;
		}
		/// <summary>
		/// True when the shipping name contains any of the four words as a whole word, tested by
		/// Found; a longer word that merely contains "liquid" does not count.
		/// </summary>
		public static bool IsLiquid(HM hm)
		{
			if(Found(hm.ShippingName, "liquid") ||
					Found(hm.ShippingName, "liquids") ||
					Found(hm.ShippingName, "solution") ||
					Found(hm.ShippingName, "solutions"))
			{
				return true;
			}
			return false;
		}
		/// <summary>
		/// Uses the same whole-word test as IsLiquid, with "solid" or "solids"; one name can pass
		/// both tests.
		/// </summary>
		public static bool IsSolid(HM hm)
		{
			if(Found(hm.ShippingName, "solid") ||
					Found(hm.ShippingName, "solids"))
			{
				return true;
			}
			return false;
		}
		/// <summary>
		/// True when the primary class is exactly "8" or when any subsidiary label from
		/// GetListOfSubs trims to "8"; an entry such as "8.1" does not count. The loop stops at the
		/// first hit, and an empty subsidiary list leaves the result false.
		/// </summary>
		public static bool IsCorrosive(HM hm)
		{
			bool bCorr = false;
			
			if(hm.ClassID == "8")
			{
				bCorr = true;
			}
			else
			{
				ArrayList arl = new ArrayList();
				arl = GetListOfSubs(hm);

				string str = null;
				if(arl.Count > 0)	// has secondary
				{
					for(int i = 0; i < arl.Count; i++)
					{
						str = (string)arl[i];
						str = str.Trim();
						if(str == "8")
						{
							bCorr = true;
							break;
						}
					}
				}
			}
			return bCorr;
		}
		/// <summary>
		/// Mirrors IsCorrosive for class "6.1": it checks the primary class first and then each
		/// trimmed subsidiary label.
		/// </summary>
		public static bool IsPoison(HM hm)
		{
			bool bPoi = false;

			if(hm.ClassID == "6.1")
			{
				bPoi = true;
			}
			else
			{
				ArrayList arl = new ArrayList();
				arl = GetListOfSubs(hm);

				string str = null;
				if(arl.Count > 0)	// has secondary
				{
					for(int i = 0; i < arl.Count; i++)
					{
						str = (string)arl[i];
						str = str.Trim();
						if(str == "6.1")
						{
							bPoi = true;
							break;
						}
					}
				}
			}
			return bPoi;

		}
		/// <summary>
		/// Wider test for a SelectedHM. It is true when the PIH text is non-empty, when the primary
		/// class is "6.1" or "2.3", or when any subsidiary label from GetListOfSubs is one of those
		/// two. Because &amp;&amp; binds tighter than ||, the null and empty test applies only to
		/// PIH. Subsidiary entries arrive already trimmed by GetListOfSubs.
		/// </summary>
		public static bool IsPoison(SelectedHM hm)
		{
			string str = null;
			ArrayList arl = new ArrayList();
			arl = GetListOfSubs(hm.Hm);

			bool poisonInhalationHazard=false;
			
			if(hm.PIH != null && hm.PIH != "" || hm.Hm.ClassID == "6.1"
				  || hm.Hm.ClassID == "2.3")
			{
				poisonInhalationHazard = true;
			}

			for(int i = 0; i < arl.Count; i++)
			{
				str = (string)arl[i];
				if(str == "6.1" || str == "2.3")
				{
					poisonInhalationHazard = true;
				}
			}

			return poisonInhalationHazard;
		}
		/// <summary>
		/// Returns the first comma-separated special-provision code when it is "1" to "6" or "13",
		/// and null otherwise. Later codes are never examined, so "13,2" gives "13" while "X,1"
		/// gives null. An empty string returns null at once, and a null argument throws inside the
		/// try, so it also yields null.
		/// </summary>
		public static string IsPIH(string SP)
		{
			try
			{
				if (SP.Length == 0)
					return null;

				string[] A_Provisions = null;

				A_Provisions = SP.Split(',');

				switch(String.Intern(A_Provisions[0]))  // each SP
				{
					case "1":  return "1";
					case "2":  return "2";
					case "3":  return "3";
					case "4":  return "4";
					case "5":  return "5";
					case "6":  return "6";
					case "13": return "13";
				}
			}
			catch
			{
				return null;
			}
			
			return null;
		}
		/// <summary>
		/// Scans every comma-separated provision and returns the first one equal to "1", "2", "3"
		/// or "4", or "" when none matches. Example: "13,2" skips "13" and returns "2". A null
		/// argument returns "". Entries are matched exactly as split, without trimming.
		/// </summary>
		public static string GetZone(string SpecialProvisions)
		{
			string zone = "";

			string[] a_zone = new string[0];
			
	
			a_zone = new string[0];
			if(SpecialProvisions != null)
			{
				a_zone = GetSPList(SpecialProvisions);

				for(int i = 0; i < a_zone.Length; i++)
				{
					switch(String.Intern(a_zone[i]))
					{
						case "1":  zone = "1";  return zone;
						case "2":  zone = "2";  return zone;
						case "3":  zone = "3";  return zone;
						case "4":  zone = "4";  return zone;
					}
				}
			}
			return zone;
		}
		/// <summary>
		/// True when any trimmed entry of the comma-separated label string is "4.3", including an
		/// entry that repeats the primary class. Label must not be null here, unlike in
		/// GetListOfSubs.
		/// </summary>
		public static bool IsSecondaryDWW(HM hm)
		{
			bool dww=false;

			string[] A_Provisions = null;
	
			A_Provisions = hm.Label.Split(',');
			for (int j = 0; j < A_Provisions.Length; j++)
			{
				A_Provisions[j] = A_Provisions[j].Trim();

				if (A_Provisions[j] == "4.3")
				{
					dww = true;
				}
			}

			return dww;
		}
		/// <summary>
		/// Returns "2.3" or "6.1" for the first trimmed label entry that equals one of them and
		/// differs from the primary class, or null when there is none. Example: a class 6.1 record
		/// labelled "6.1, 2.3" returns "2.3". Label must not be null.
		/// </summary>
		public static string IsSecondaryPoison(HM hm)
		{
			string[] A_Provisions = null;

			A_Provisions = hm.Label.Split(',');
			for (int j = 0; j < A_Provisions.Length; j++)
			{
				A_Provisions[j] = A_Provisions[j].Trim();

				if (A_Provisions[j] == "2.3" && hm.ClassID != "2.3")
				{
					return "2.3";
				}
				if (A_Provisions[j] == "6.1" && hm.ClassID != "6.1")
				{
					return "6.1";
				}
			}
			return null;
		}
		/// <summary>
		/// Classes 2.3, 4.3 and 7 always count. Class 5.2 counts only when element 0 from GetProper
		/// equals one of the two literal names, compared exactly. Class 6.1 counts when IsPIH
		/// returns "1" or "2" for the first provision code. Any other class returns false.
		/// </summary>
		public static bool IsTable1(HM hm)
		{
			// Class 4.3, Class 2.3, Zone A Class 6.1
			// Class 5.2 Organic peroxide type B, liquid,temperature controlled
			//           Organic peroxide type B, solid temperature controlled
			// Class 7
			
			string str = null;
			
			switch(String.Intern(hm.ClassID))
			{
				case "2.3":
				{
					return true;
				}
				case "4.3":
				{
					return true;
				}
				case "5.2":
				{
					str = (string)GetProper(hm.ShippingName)[0];

					if(str == "Organic peroxide type B, liquid, temperature controlled" || str == "Organic peroxide type B, solid, temperature controlled")
					{
						return true;
					}
					else
					{
						return false;
					}
				}
				case "6.1":
				{
					string zone = IsPIH(hm.Provisions);
					if(zone == "1" || zone =="2")
						return true;
					else
						return false;
				}
				case "7":
				{
					return true;
				}
				default:{return false;}
			}
		}
		/// <summary>
		/// Element 0 holds the shipping name before its first '[', minus the character just before
		/// the bracket. With no '[', the whole name is the single entry. For "Abc [x]" the '[' is
		/// at index 4, so Substring(0, 3) yields "Abc". One entry is added per '[', each the prefix
		/// before that bracket, in order. A null or empty name, or a name that starts with '[',
		/// yields [""]. The calls in this class read only element 0.
		/// </summary>
		public static ArrayList GetProper(string FullShipName)
		{
			int nextIndex = 0;
			int startIndex = 0;
			ArrayList listOfIndexes = new ArrayList();
			ArrayList properNameList = new ArrayList();

			if( FullShipName != null && FullShipName != "" )
			{
				// get list of indexes
				if(FullShipName.IndexOf('[') == -1)
				{	
					properNameList.Add( FullShipName );
					return properNameList;
				}
				// startIndex moves one past each hit, so every bracket index is recorded once, in
				// ascending order.
				while (FullShipName.IndexOf('[',startIndex) != -1)
				{
					nextIndex = FullShipName.IndexOf('[',startIndex) ;
					listOfIndexes.Add(nextIndex);					
					startIndex = nextIndex +1;
				}
				// now loop thru the list and parse
				for (int i = 0; i < listOfIndexes.Count; i++)
				{
					nextIndex = (int)listOfIndexes[i];
					// If the shipping name beings with a paren, don't chop off first 
					// character
					if(nextIndex != 0)
					{
						properNameList.Add(
							FullShipName.Substring(0, nextIndex-1) );
					}
					else
					{	// if first character is [, return an empty name
						properNameList.Add("");
						return properNameList;
					}
				}
				return properNameList;
			}
			properNameList.Add("");
			return properNameList;
		}
		/// <summary>
		/// Returns "toxic" or "poison" for the first whitespace-separated word that equals TOXIC or
		/// POISON, ignoring case, after blanks and then '.' and ',' are trimmed; otherwise it
		/// returns null. Example: "Toxic liquid, organic" returns "toxic". Brackets are not trimmed
		/// here, unlike in Found.
		/// </summary>
		public static string IsToxicOrPoison(string shipName)
		{
			string toxPois=null;			
			string[] temp = null;
			string testword = null;
			char[] delemiter = new char[] {'.', ','};

			// get rid of leading and trailing blanks
			string[] words = shipName.Split();
			foreach(string word in words)
			{
				testword = word;

				// clean up the string
				testword = testword.Trim();
				testword = testword.Trim(delemiter);
				testword = testword.ToUpper();
		
				if(testword == "TOXIC")
				{
					return "toxic";
				}
				else if(testword == "POISON")
				{
					return "poison";
				}
			}

			return toxPois;
		}
		/// <summary>
		/// Maps the zone codes "1" to "4" produced by GetZone to display text; null, empty or any
		/// other code gives "".
		/// </summary>
		public static string GetZoneLetter(string zone)
		{

			if(zone == null || zone =="")
				return "";

			switch(String.Intern(zone))
			{
				case "1":   {return "Zone A"; }
				case "2":	{return "zone B"; }
				case "3":	{return "Zone C"; }
				case "4":	{return "Zone D"; }
			}
			return "";
		}
		
		/// <summary>
		/// Get a list of all labels for this HM.
		/// </summary>
		/// <param name="hm"></param>
		/// <returns></returns>
		public static ArrayList GetListOfAllSubs(HM hm)
		{
			ArrayList retList = new ArrayList();

			string[] A_Provisions = null;
			if (hm.Label != null)
			{		
				A_Provisions = hm.Label.Split(',');
				for (int j = 0; j < A_Provisions.Length; j++)
				{
					A_Provisions[j] = A_Provisions[j].Trim();
					retList.Add(A_Provisions[j]);
				}
			}
			return retList;

		}

		public static ArrayList GetPGList(ArrayList list)
		{
			ArrayList pgList = new ArrayList();
			HM hm;
			string pg;
			bool foundIt = false;

			try
			{
				for(int i = 0; i < list.Count; i++)
				{
					if(i ==0)
					{
						hm = (HM)list[i];
						pgList.Add(hm.PG);
					}
					else if(i > 0)
					{
						// check this one to see if its in the list
						// if it isn't, three outcomes:
						//     1) only one added - ie all the same
						//     2) two added - eliminate one
						//     3) three added - AIGH!
						hm = (HM)list[i];

						for(int j= 0; j < pgList.Count; j++)
						{
							pg = pgList[j].ToString();
							// if same as one on list already, don't add it again
							if (hm.PG == pg)
							{
								foundIt = true;
								break;
							}
							else
							{
								foundIt = false;
							}
						}
						// if it's different and we didn't find it
						if(foundIt == false)
						{
							pgList.Add(hm.PG);	// it's different from the first one
						}
					}
				}
			}
			catch(Exception err)
			{
				Workspace.OnSendMessage(null, 
					new Utilites.MessageArgs(
					err.Message, 
					"zalbero", 
					Utilites.ZalberoMessageBoxButtons.OK,
					Utilites.ZalberoMessageBoxIcon.Error));
			}
			return pgList;
		}

		/// <summary>
		/// For each HM whose first provision code passes IsPIH, appends GetZone of its provisions.
		/// Duplicates are kept, and the value is "" when no code from 1 to 4 is present; provisions
		/// "13" add "".
		/// </summary>
		public static ArrayList GetPoisonZoneList(ArrayList list)
		{		
			HM hm;
			ArrayList zoneList = new ArrayList();
			try
			{
				for(int i = 0; i < list.Count; i++)
				{
					hm = (HM)list[i];

					// if its a pih 
					if(IsPIH(hm.Provisions) !=null)
					{
						zoneList.Add(
							GetZone(hm.Provisions));
					}
				}
			}
			catch(Exception err)
			{
				Workspace.OnSendMessage(null, 
					new Utilites.MessageArgs(
					err.Message, 
					"zalbero", 
					Utilites.ZalberoMessageBoxButtons.OK,
					Utilites.ZalberoMessageBoxIcon.Error));
			}
			return zoneList;
		}

		/// <summary>
		/// True when any HM's first provision code passes IsPIH; an empty list returns false before
		/// the loop, and the loop does not stop early.
		/// </summary>
		public static bool AtLeastOnePIH(ArrayList array)
		{
			bool ret = false;
			if(array.Count == 0)
				return false;

			try
			{
				for(int i=0; i < array.Count; i++)
				{
					HM hm = (HM)array[i];
					if(IsPIH(hm.Provisions) !=null)
					{
						ret = true;
					}
				}
			}
			catch(Exception err)
			{
				Workspace.OnSendMessage(null, 
					new Utilites.MessageArgs(
					err.Message, 
					"zalbero", 
					Utilites.ZalberoMessageBoxButtons.OK,
					Utilites.ZalberoMessageBoxIcon.Error));
			}
			return ret;
		}

		/// <summary>
		/// Compares every PG with the first element's PG and returns false at the first difference;
		/// a single element returns true. With an empty list, list[0] throws
		/// ArgumentOutOfRangeException, the catch reports it, and the method returns true.
		/// </summary>
		public static bool PGSame(ArrayList list)
		{
			bool same = true;
			try
			{
				HM first = (HM)list[0];

				for(int i=0; i < list.Count-1; i++)
				{
					HM next = (HM)list[i+1];

					if(first.PG != next.PG)
					{
						same = false;
						return same;
					}
				}
			}
			catch(Exception err)
			{
				Workspace.OnSendMessage(null, 
					new Utilites.MessageArgs(
					err.Message, 
					"zalbero", 
					Utilites.ZalberoMessageBoxButtons.OK,
					Utilites.ZalberoMessageBoxIcon.Error));
			}
			return same;
		}

		/// <summary>
		/// Filters HMList by the field named in selection, each compared with str by exact string
		/// equality: "pg" compares PG, "zone" compares GetZone of the provisions, "properName"
		/// compares element 0 of GetProper, and "classID" compares ClassID. Any other selection
		/// returns an empty list. Matches keep their input order, and an exception part-way is
		/// reported and the partial list returned.
		/// </summary>
		public static ArrayList GetFullHM(string selection, string str, ArrayList HMList)
		{
			ArrayList list = new ArrayList();
			HM hm;

			if(selection == "pg")
			{
				try
				{
					for(int i=0; i < HMList.Count; i++)
					{
						hm = (HM)HMList[i];
						if(hm.PG == str)
						{
							list.Add(hm);
						}
					}
				}
				catch(Exception err)
				{
					Workspace.OnSendMessage(null, 
						new Utilites.MessageArgs(
						err.Message, 
						"zalbero", 
						Utilites.ZalberoMessageBoxButtons.OK,
						Utilites.ZalberoMessageBoxIcon.Error));
				}
			}
			else if(selection == "zone")
			{
				try
				{
					for(int i=0; i < HMList.Count; i++)
					{
						hm = (HM)HMList[i];
						if(GetZone(hm.Provisions) == str)
						{
							list.Add(hm);
						}
					}
				}
				catch(Exception err)
				{
					Workspace.OnSendMessage(null, 
						new Utilites.MessageArgs(
						err.Message, 
						"zalbero", 
						Utilites.ZalberoMessageBoxButtons.OK,
						Utilites.ZalberoMessageBoxIcon.Error));
				}
			}
			else if(selection == "properName")
			{
				try
				{
					for(int i=0; i < HMList.Count; i++)
					{
						hm = (HM)HMList[i];

						if(GetProper(hm.ShippingName)[0].ToString() == str)
						{
							list.Add(hm);
						}
					}
				}
				catch(Exception err)
				{
					Workspace.OnSendMessage(null, 
						new Utilites.MessageArgs(
						err.Message, 
						"zalbero", 
						Utilites.ZalberoMessageBoxButtons.OK,
						Utilites.ZalberoMessageBoxIcon.Error));
				}
			}
			else if(selection == "classID")
			{
				try
				{
					for(int i=0; i < HMList.Count; i++)
					{
						hm = (HM)HMList[i];

						if(hm.ClassID == str)
						{
							list.Add(hm);
						}
					}
				}
				catch(Exception err)
				{
					Workspace.OnSendMessage(null, 
						new Utilites.MessageArgs(
						err.Message, 
						"zalbero", 
						Utilites.ZalberoMessageBoxButtons.OK,
						Utilites.ZalberoMessageBoxIcon.Error));
				}
			}
			return list;
		}

		/// <summary>
		/// Check if an HM has at least one of the classes in a list.
		/// </summary>
		/// <param name="hm"></param>
		/// <param name="listOfLabels"></param>
		/// <returns></returns>
		public static bool HasClass(HM hm, ArrayList listOfLabels)
		{
			string str = null;

			if(listOfLabels.Count == 0)
			{
				return false;
			}

			for(int i = 0; i < listOfLabels.Count; i++)
			{
				str = (string)listOfLabels[i];
				if(str == hm.ClassID)
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Maps a class or label to a fixed index from 1 to 19. A result of 0 means the label is
		/// empty or unmatched, or is a 2.3 or 6.1 case that fails its test. hm is read only for
		/// 2.3, where zone "1" gives 8 and zone "2" gives 9, and for 6.1, where zone "1" with PG
		/// "I" gives 16. Example: "1.4G" has four characters and starts with "1", so it becomes
		/// "1.4" and returns 3.
		/// </summary>
		public static int ClassToIndex(HM hm, string label)
		 {
			int index = 0;

			string str = null;
			if(label != null && label != "")
			{
                // drop the compatibility group from an explosive label
                // (e.g. a secondary class of 1.4G)
                if( 4 == label.Length
                    && label.StartsWith("1") )
                {
                    label = label.Substring(0,3);
                }

				switch(String.Intern(label))
				{
					case "1.1": return 1;

					case "1.2": return 1;

					case "1.3": return 2;

					// these only count for table 1
					case "1.4": return 3;
					case "1.5": return 4;
					case "1.6": return 5;

					case "2.1":  return 6;
					case "2.2":  return 7;
					case "2.3":  // this HM counts as 8 or 9 depending on PIH zone
					{
						// if it has at least one zone A, it counts as label 8
						str = GetZone(hm.Provisions);
						if(str == "1")
						{
							return 8;
						}
						else if(str == "2")
						{
							return 9;
						}
						else
						{
							return 0;
						}
					
					}
					case "3":    return 10;
					case "4.1":  return 11;
					case "4.2":  return 12;
					case "4.3":  return 13;
					case "5.1":  return 14;
					case "5.2":  return 15;
					case "6.1":	 
					{
						// if it is zone A and packing group I, it counts as label 16
						str = GetZone(hm.Provisions);
						if(str == "1" && hm.PG == "I")
						{
							return 16;
						}
						else
						{
							return 0;
						}
					}
					case "7":
					{
						return 17;
					}
					case "8":    return 18;
					case "9":    return 19;
				}
				// Unlisted labels fall through to 0.
				return index;
			}
			return 0;

		}	 
		/// <summary>
		/// Maps a single letter, ignoring case, to 0 through 12 in the order of the case list; only
		/// those thirteen letters map, so "g" returns 6. Null or any other string returns -1.
		/// </summary>
		public static int ClassToIndexX(string group)
		{
			if(group != null)
			{
				try
				{
					string rg = group.ToUpper();
					switch(String.Intern(rg))
					{
						case "A": return 0;
						case "B": return 1;
						case "C": return 2;
						case "D": return 3;
						case "E": return 4;
						case "F": return 5;
						case "G": return 6;
						case "H": return 7;
						case "J": return 8;
						case "K": return 9;
						case "L": return 10;
						case "N": return 11;
						case "S": return 12;
						default:  return -1;
					}
				}
				catch(Exception err)
				{
					Workspace.OnSendMessage(null, 
						new Utilites.MessageArgs(
						err.Message, 
						"zalbero", 
						Utilites.ZalberoMessageBoxButtons.OK,
						Utilites.ZalberoMessageBoxIcon.Error));
				}
			}
			return -1;

		}

		/// <summary>
		/// Calculate the smallest explosive subgroup index.
		/// </summary>
		/// <param name="inHM"></param>
		/// <param name="label"></param>
		/// <returns></returns>
		public static string GetExplosiveIndex(HM inHM, string label)
		{
			bool foundC = false;
			bool foundD = false;
			bool foundE = false;
			bool foundN = false;
			string cStr = null;
			string str = null;

			ArrayList labelList = new ArrayList();

			// get the current HM's subgroup
			string currentSub = null;
			

			if(label.Length == 4) // checks as current HM class of 1.x 
			{
				try
				{
					currentSub = label.Substring(3,1);

					// if it's not one of the special cases we don't need to continue
					if(currentSub != "C" && currentSub != "D" && currentSub != "E" && currentSub != "N")
					{
						return currentSub;
					}
					
					SelectedHM selHM;

					for(int k=0; k < Workspace.SelectedHMList.Count; k++) // all selected hm
					{
						selHM = (SelectedHM)Workspace.SelectedHMList[k];

						// get labels and if we don't get one back, this means the
						// hm's only label is it's class
						labelList = Utilites.GetListOfSubs(selHM.Hm);

						// if one is not there, that the class
						if(!Utilites.HasClass(selHM.Hm, labelList))
						{
							// GetListOfSubs leaves out the class, so the class is added here so
							// that it is scanned along with the subsidiary labels.
							labelList.Add(selHM.Hm.ClassID);
						}


						for(int i=0;i < labelList.Count; i++) // all labels and class on selected hm
						{
							
							cStr = (string)labelList[i];
							if(cStr.Length == 4)
							{
								str = cStr.Substring(3,1);
								if(str == "C" || currentSub == "C")
								{
									foundC = true;
								}
								if(str == "D" || currentSub == "D")
								{
									foundD = true;
								}
								if(str == "E" || currentSub == "E")
								{
									foundE = true;
								}
								if(str == "N" || currentSub == "N")
								{
									foundN = true;
								}
							}
						}
					}
					// intersection of a justified and unjustified
					if( (foundC && foundD == true) ||
						(foundC && foundE == true) ||
						(foundD && foundE == true) ||
						(foundC && foundD && foundE == true))
					{
						// Reached when at least two of C, D and E are flagged: the combined result
						// is E without N and D with N. Otherwise the current subgroup is returned.
						if(!foundN)
						{
							return "E";
						}
						else					// both found so march order
						{
							if(foundN == true)
							{
								return "D";
							}
						}
					} 
					else // return the label it was first called with
					{
						return currentSub;
					}
				}
				catch
				{
					Workspace.OnSendMessage(null, 
						new Utilites.MessageArgs(
						"Error opening file", 
						"zalbero", 
						Utilites.ZalberoMessageBoxButtons.OK,
						Utilites.ZalberoMessageBoxIcon.Error));
				}
			} // end compatibles 1.x
			return null;  
		}

		/// <summary>
		/// Get list of subsidiary labels on this HM.
		/// </summary>
		/// <param name="hm"></param>
		/// <returns></returns>
		public static ArrayList GetListOfSubs(HM hm)
		{
			ArrayList retList = new ArrayList();

			string[] A_Provisions = null;
			if (hm.Label != null)
			{		
				A_Provisions = hm.Label.Split(',');
				for (int j = 0; j < A_Provisions.Length; j++)
				{
					A_Provisions[j] = A_Provisions[j].Trim();
					// Always exclude the first label since this is the class
					if (A_Provisions[j] != hm.ClassID)
					{
						retList.Add(A_Provisions[j]);
					}
				}
			}
			return retList;
		}

		/// <summary>
		/// Splits on commas without trimming; its only caller, GetZone, passes a non-null string.
		/// </summary>
		private static string[] GetSPList(string SpecialProvisions)
		{
			string[] a_zone = null;			
	
			a_zone = new string[0];			
			a_zone = SpecialProvisions.Split(',');			

			return a_zone;
		}

		/// <summary>
		/// Collects the distinct ClassID values in first-seen order, the same way GetPGList does
		/// for PG; classes 3, 8, 3 give [3, 8]. Errors are reported and the partial list is
		/// returned.
		/// </summary>
		public static ArrayList GetClassList(ArrayList list)
		{
			HM hm;
			ArrayList classList = new ArrayList();
			string labelClass;
			bool foundIt = false;


			try
			{
				for(int i=0;i < list.Count;i++)
				{
					if(i == 0)
					{
						hm = (HM)list[i];
						classList.Add(hm.ClassID);
					}
					else if(i > 0)
					{
						// check this one to see if its in the list
						// if it isn't, we don't need the class check when
						// we are doing non-mixed pack, because we can allow
						// class 1.1 to be mixed with any other HM.
						hm = (HM)list[i];
						for(int j = 0; j < classList.Count; j++)
						{
							labelClass = classList[j].ToString();
							if(hm.ClassID == labelClass)
							{
								foundIt = true;
								break;
							}
							else
							{
								foundIt = false;
							}
						}
						if(foundIt == false)
						{
							classList.Add(hm.ClassID);
						}
					}
				}
			}
			catch(Exception err)
			{
				Workspace.OnSendMessage(null, 
					new Utilites.MessageArgs(
					err.Message, 
					"ZalbeRo", 
					Utilites.ZalberoMessageBoxButtons.OK,
					Utilites.ZalberoMessageBoxIcon.Error));
			}
			return classList;
		}

		/// <summary>
		/// Loads the embedded resource "PritaVia.HazmatTable.dat" from the assembly that defines
		/// obj's type. For each line it appends one HM to HMTableList, built from the first
		/// fourteen tab-separated fields. A line with fewer fields throws IndexOutOfRangeException,
		/// which is written to the console, and that line is skipped; extra fields are ignored. If
		/// the resource cannot be opened, an error goes through Workspace.OnSendMessage. Both paths
		/// return true.
		/// </summary>
		public static bool GetHMFile(Object obj, ArrayList HMTableList)
		{
			string[] a_S = null;

			try
			{
				ArrayList retArl = new ArrayList();		
				string line = null;

				// we want the main table - it contains all necessary fields
				Assembly asm = obj.GetType().Assembly;
				Stream stream = asm.GetManifestResourceStream("PritaVia." + "HazmatTable.dat");

				// open and parse the file
				StreamReader reader = new StreamReader(stream);
					
				while ((line = reader.ReadLine()) != null)
				{
					a_S = line.Split('\t');

					try
					{
						HMTableList.Add(new HM(a_S[0], a_S[1], a_S[2], 
							a_S[3], a_S[4], a_S[5], a_S[6], a_S[7], 
							a_S[8], a_S[9], a_S[10], a_S[11],
							a_S[12], a_S[13]));
					}
					catch(Exception err)
					{
						Console.Write(err.Message);
					}
				}
				// Closing the StreamReader also closes the stream it wraps, so the next Close has
				// nothing left to release.
				reader.Close();
				stream.Close();

				return true;
			}
			catch
			{
				Workspace.OnSendMessage(null, 
					new Utilites.MessageArgs(
					"Error opening file", 
					"zalbero", 
					Utilites.ZalberoMessageBoxButtons.OK,
					Utilites.ZalberoMessageBoxIcon.Error));
			}

			return true;
		}               

		/// <summary>
		/// One input row for a dialog: its caption, the ZalberoControls kind to show, and a result
		/// object. GetPGFromUser places these in a DialogBoxArgs.
		/// </summary>
		public class ZalberoForm
		{
			private string caption=null;
			private ZalberoControls control;
			private object result;
			public ZalberoForm(string caption, ZalberoControls control, object result)
			{

				this.caption = caption;
				this.control = control;
				this.result = result;
			}
			public string Caption
			{
				get
				{
					return caption;
				}
				set
				{
					caption = value;
				}
			}
			public ZalberoControls Control
			{
				get
				{
					return control;
				}
				set
				{
					control = value;
				}
			}
			public object Result
			{
				get
				{
					return result;
				}
				set
				{
					result = value;
				}
			}
		}// end of nested class ZalberoForm
			
		/// <summary>
		/// Event data for Workspace.OnSendMessage: message text, caption, and the button and icon
		/// choices. The catch blocks of the list helpers build one with OK and Error.
		/// </summary>
		public class MessageArgs : EventArgs
		{
			private string message=null;
			private string caption=null;
			private ZalberoMessageBoxButtons buttons;
			private ZalberoMessageBoxIcon icon;

			public MessageArgs( string message, 
								string caption, 
								ZalberoMessageBoxButtons buttons,
								ZalberoMessageBoxIcon icon)
			{
				this.message = message;
				this.caption = caption;
				this.buttons = buttons;
				this.icon = icon;

			}

			public ZalberoMessageBoxButtons Button
			{
				get{ return buttons; }
				set{ this.buttons = value; }
			}

			public ZalberoMessageBoxIcon Icon
			{
				get{ return icon; }
				set{ icon = value; }
			}

			public string Message
			{
				get{ return message; }
				set{ message = value; }
			}

			public string Caption
			{
				get{ return caption; }
				set{ caption = value; }
			}

		}// end of nested class MessageArgs

		/// <summary>
		/// Event data for Workspace.OnSendDialogBoxMessage: a caption, a list of ZalberoForm rows,
		/// and the button and icon choices. The constructor replaces the field's initial empty list
		/// with the one passed in.
		/// </summary>
		public class DialogBoxArgs : EventArgs
		{
			private string formCaption;
			private ZalberoMessageBoxButtons buttons;
			private ZalberoMessageBoxIcon icon;

			ArrayList formList = new ArrayList();

			public DialogBoxArgs(	string formCaption,
									ArrayList formList, 
									ZalberoMessageBoxButtons button,
									ZalberoMessageBoxIcon icon)
			{
				this.formCaption = formCaption;
				this.formList = formList;
				this.buttons = button;
				this.icon = icon;

			}

			public ZalberoMessageBoxButtons Button
			{
				get{ return buttons; }
				set{ buttons = value; }
			}

			public ZalberoMessageBoxIcon Icon
			{
				get{ return icon; }
				set{ icon = value; }
			}

			public ArrayList FormList
			{
				get{ return formList; }
				set{ formList = value; }
			}

			public string FormCaption
			{
				get{return formCaption; }
				set{ formCaption = value;}
			}           
            
		}// end of nested class DialogBoxArgs

		/// <summary>
		/// A one-element list is returned unchanged. When PGSame finds mixed packing groups, the
		/// list is narrowed with GetFullHM("pg", ...) using the PG from GetPGFromUser, and that
		/// narrowed list is returned only when exactly one record remains. Every other case gives
		/// null, including a list whose PGs all match and an empty list.
		/// </summary>
		public static ArrayList Filter(ArrayList HMListTemp, string shipName)
		{
			ArrayList filteredList = new ArrayList();
			ArrayList list = new ArrayList();
			string rtnPG;

			list = HMListTemp;

			if(HMListTemp.Count == 1)
			{
				return list;
			}

			if(!PGSame(list))	// if mixed, filter by PG
			{
				GetPGList(list);

				rtnPG = GetPGFromUser(shipName, (HM)HMListTemp[0]);

				list = GetFullHM("pg", rtnPG, list);	// only one is left
				if(list.Count == 1)
				{
					return list;
				}
			}
			return null;
		}

		/// <summary>
		/// Present the user with a list of packing groups.
		/// </summary>
		private static string GetPGFromUser(string ShipName, HM hm)
		{
			ArrayList arl = new ArrayList();

			arl.Add(new ZalberoForm("Packing Group I", ZalberoControls.RadioButton, null));

			ZalberoForm form = (ZalberoForm)Workspace.OnSendDialogBoxMessage(
				null, 
				new DialogBoxArgs("Select Packing Group", arl, Utilites.ZalberoMessageBoxButtons.OKCancel, Utilites.ZalberoMessageBoxIcon.Exclamation));

			return null;
		}

	}//end class Utilites

	/// <summary>
	/// Holds one commodity row in public fields (package counts and types, NMFC, class, weight,
	/// hazmat flag and description), with read-only properties that render them as strings.
	/// </summary>
	public struct VicsBolCommodity
	{
		public int NumOfPackage;
	    public string TypeOfPackage;
	    public int PackageNumOfPackage;
	    public string PackageTypeOfPackage;
	    public string NMFC;
	    public string Class;
	    public float WeightOfPackage;
	    public bool Hazmat;
	    public string Description;


		public VicsBolCommodity(
			int numOfPackage, 
			string Type, 
			int packageNumOfPackage, 
			string packageTypeOfPackage, 
			string nmfc, 
			string class_, 
			float Weight, 
			bool HM, 
			string Commodity)
		{
			NumOfPackage = numOfPackage;
			TypeOfPackage = Type;
			PackageNumOfPackage = packageNumOfPackage;
			PackageTypeOfPackage = packageTypeOfPackage;   
			NMFC = nmfc;
			Class = class_;
			WeightOfPackage = Weight;
			Hazmat = HM;
			// The description is trimmed here, so Commodity must not be null.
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

		public string PackageQuantity
		{
			get{return  PackageNumOfPackage.ToString();}
		}

		public string PackageType
		{
			get{return PackageTypeOfPackage;}
		}

		public string NMFC_
		{
			get{return NMFC;}
		}

		public string Class_
		{
			get{return Class;}
		}

		/// <summary>
		/// float.ToString() follows the current culture, so the decimal separator can vary.
		/// </summary>
		public string Weight
		{
			get{return WeightOfPackage.ToString();}
		}

		/// <summary>
		/// "X" marks a hazmat row; otherwise an empty string.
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

	/// <summary>
	/// Holds one customer-order row (order number, package count, weight, extra text and
	/// pallet-slip flag), with properties that return each value as a string.
	/// </summary>
	public struct VicsCustOrderInfo
	{
		public string OrderNumber;
		public int NumOfPackage;
		public float Weight;
		public string Additional;
		public bool PalletSlip;

		public VicsCustOrderInfo(
			string orderNumber,
			int numOfPackage,
			float weight,
			string additional,
			bool palletSlip)
		{
			OrderNumber = orderNumber;
			NumOfPackage = numOfPackage;
			Weight = weight;
			Additional = additional;
			PalletSlip = palletSlip;
		}

		public string OrderNumber_
		{
			get{return OrderNumber;}
		}

		public string NumOfPackage_
		{
			get{return NumOfPackage.ToString();}
		}

		public string Weight_
		{
			get{return Weight.ToString();}
		}

		public string Additional_
		{
			get{return Additional;}
		}

		/// <summary>
		/// Renders the pallet-slip flag as "Y" or "N".
		/// </summary>
		public string PS
		{
			get{
				if(PalletSlip)
				{
					return "Y";
				}
				else
				{
					return "N";
				}
			}
		}
	}
}
