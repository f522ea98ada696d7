/*
 * Loads tab-separated reference text from embedded resources into the form's lists. It narrows the
 * hazmat table rows that share a chosen identification number down to one, asking the user
 * questions where needed. It then checks a candidate against the already selected materials using
 * two segregation tables and collects deduplicated warning text. GetERGFile and GetHMFile must run
 * before OnSelectedIDNumber and Filter, which only read HMTableList. Segregate reports through
 * AddToWarningsList into the shared WarningsList. ClearContainers empties the per-category
 * collections, and the Paint handler sizes the warnings box and shows the no-placard message.
 */
namespace PritaVia
{
	#region namespace(s) used

	using System;
	using System.IO;
	using System.Drawing;
	using System.Web;
	using System.Web.Services;
	using System.Windows.Forms;
	using System.Collections;
	using Microsoft.VisualBasic;
	using System.Reflection;

	#endregion

	public partial class EZHazMat : System.Windows.Forms.Form
	{
		#region Get data from file(s)
		/// Reads the ERG resource files
		public bool GetERGFile()
		{
			int i=0;
			string []ret = null;
			System.IO.StreamReader sr = null;
			#region reading file stuff
			System.Reflection.Assembly r;
			System.IO.Stream io;
			string temp = null;

			try
			{
				// Refresh repaints the form synchronously, so it is drawn before the blocking
				// resource reads start.
				this.Refresh();
				i= 0;
				r =this.GetType().Assembly;
				// GetManifestResourceStream returns null for an unknown resource name. The
				// StreamReader constructor then throws ArgumentNullException, which the catch
				// below shows to the user.
				io = r.GetManifestResourceStream("PritaVia.Alphabetical_ERG2016.txt");
				sr = new System.IO.StreamReader(io);

				while((temp = sr.ReadLine()) != null)
				{
					i++;
					// Each line needs at least five tab fields, or indexing throws and the whole
					// load stops. Rows added before that line stay in ergList. Field 0 loses its
					// surrounding double quotes, and fields go to the constructor in the order 0,
					// 2, 1, 3, 4 with two nulls.
					ret = temp.Split('\t');
					ergList.Add(new erg(ret[0].Trim('"'),ret[2],null,null,ret[1],ret[3],ret[4]));
				}
				i = 0;
				sr.Close();
				io.Close();
			}
			catch(System.Exception e)
			{
				// The error is shown with MessageDialog, falling back to a standard MessageBox if
				// that dialog itself throws. Returning false skips the guide and ISO sections
				// entirely.
				try
				{
					MessageDialog msg = new MessageDialog();
					msg.OK();
					msg.ERROR();
					msg.MSG = e.Message;
					msg.ShowDialog();
					msg.Dispose();
				}
				catch
				{
					MessageBox.Show(e.Message,"EZHazmat",MessageBoxButtons.OK,MessageBoxIcon.Error,MessageBoxDefaultButton.Button1);
				}
				return false;
			}
			#endregion 

			string id = null;
			string greenPage = null;
			string yellowPage = null;
			string guide = null;
			string[] sep = null;
			bool check = true;
			// Set by a GUIDE header line, so that only the first phrase line after each header is
			// marked.
			bool doInitialSetup = false;
			#region load ERG Guide centric phrases
			r =this.GetType().Assembly;
			// This stream is opened outside the try block, so an exception from opening it
			// propagates to the caller instead of being shown.
			io = r.GetManifestResourceStream("PritaVia.English_Guide_Phrases_ERG2016.txt");
			sr = new System.IO.StreamReader(io);

			this.Refresh();
			i = 0;
			try
			{
				while ((temp = sr.ReadLine()) != null)
			{
				check = true;
				// Split() with no arguments splits on whitespace. A line whose first word is GUIDE
				// must also have a second word, or sep[1] throws. An empty line is not a header,
				// so it is added as a phrase with empty text.
				sep = temp.Split();
				if (sep[0] == "GUIDE")
				{
					guide = sep[1].Trim();
					check = false;
					doInitialSetup = true;
				}
				if (check == true)
				{
					i++;
					id = guide;
					// Example: the lines GUIDE 111, "Phrase A", "Phrase B" yield
					// ("111","1","Phrase A") and ("111","","Phrase B"). Phrase lines that come
					// before any header get a null id.
					if (doInitialSetup==true)
					{
						greenPage = "1";
						doInitialSetup = false;
					}
					else
					{
						greenPage = "";
					}
					// Removes the trailing quotes first, then the leading ones, leaving the inner
					// text as the phrase.
					temp = temp.TrimEnd('\"');
					yellowPage = temp.TrimStart('\"');
					guideList.Add(new ergGuide(id, greenPage, yellowPage));
				}
			}
			}catch(System.Exception e)
			{
				try
				{
					MessageDialog msg = new MessageDialog();
					msg.OK();
					msg.ERROR();
					msg.MSG = e.Message;
					msg.ShowDialog();
					msg.Dispose();
				}
				catch
				{
					MessageBox.Show(e.Message,"EZHazmat",MessageBoxButtons.OK,MessageBoxIcon.Error,MessageBoxDefaultButton.Button1);
				}
				return false;
			}
			i = 0;
			sr.Close();
			io.Close();
			#endregion
			
			#region load ERG ISO-centric phrases
			this.Refresh();
			sep = null;
			r =this.GetType().Assembly;
			io = r.GetManifestResourceStream("PritaVia.English_ISO_Table_ERG2016.txt");
			sr = new System.IO.StreamReader(io);

			try
			{
				while ((temp = sr.ReadLine()) != null)
				{
					i++;
					// Each line needs at least fifteen tab fields. Field 1 is unused. The odd
					// fields 3 to 13 and the even fields 4 to 14 are passed as two groups of six,
					// followed by four nulls.
					sep = temp.Split(new char[]{'\t'});
					isoList.Add(
						new ergISO(
						sep[0],
						sep[2].Trim('"'),
						sep[3],sep[5],sep[7],sep[9],sep[11],sep[13],
						sep[4],sep[6],sep[8],sep[10],sep[12],sep[14],
						null,null,null,null));
				}
			}catch(System.Exception e)
			{
				try
				{
					MessageDialog msg = new MessageDialog();
					msg.ERROR();
					msg.OK();
					msg.MSG = e.Message;
					msg.ShowDialog();
					msg.Dispose();
				}
				catch
				{
					MessageBox.Show(e.Message,"EZHazmat",MessageBoxButtons.OK,MessageBoxIcon.Exclamation,MessageBoxDefaultButton.Button1);
				}
				return false;
			}
			sr.Close();
			io.Close();
			#endregion

			return true;
		}
		
		public bool GetHMFile()
		{
			//initial variable declaration area
			string[] sep = null;
			// Collects each distinct value of column 3 across all rows for the sorted dump written
			// below.
			ArrayList idList = new ArrayList();
			bool check = true;
			string id = null;
			string str = null;
			string temp = null;
			System.Reflection.Assembly r;
			System.IO.Stream io;
			
			try
			{
				r =this.GetType().Assembly;
				io = r.GetManifestResourceStream("PritaVia.HazmatTable.dat");
				System.IO.StreamReader sr = new System.IO.StreamReader(io);

				while ((temp = sr.ReadLine()) != null)
				{
					sep = temp.Split('\t');
					// A per-line try: a line with fewer than fourteen fields throws before
					// anything is added. Its message is written to the console, and reading
					// continues with the next line.
					try
					{
						HMTableList.Add(new HM(sep[0],sep[1],sep[2],sep[3],sep[4],sep[5],sep[6],sep[7],sep[8],sep[9],sep[10],sep[11],sep[12],sep[13]));
						id = null;
						id = sep[3];
						if (idList.Count == 0)
						{
							idList.Add(id);
						}
						else if (idList.Count > 0)
						{
							// A linear search for each row, so deduplication grows with the square
							// of the number of rows. The loop keeps scanning after a match but
							// cannot clear check again.
							check = true;
							//normal identification number checker
							for (int i = 0; i < idList.Count; i++)
							{
								str = (string)idList[i];
								if (str == id)
								{
									check = false;
								}
								str = null;
							}
							//end normal identification number checker
							if (check == true)
							{
								idList.Add(id);
							}
						}
					}catch(Exception e)
					{
						System.Console.Write(e.Message);
					}
				}
				sr.Close();
				io.Close();
				if (idList.Count > 0)
				{
					// ArrayList.Sort uses the default string comparer. The relative path resolves
					// against the current working directory, and StreamWriter overwrites any
					// existing file there.
					idList.Sort();
					//made a .dat file just to see what is in it.
					StreamWriter aSw = new StreamWriter("id.dat");
					for (int aI = 0; aI < idList.Count; aI++)
					{
						str = (string)idList[aI];
						aSw.WriteLine(str);
						str = null;
					}
					aSw.Close();
				}
			}
			catch(System.Exception e)
			{
				// Reached if the resource cannot be opened or the dump cannot be written. The
				// error goes both to Workspace.OnSendMessage and to a dialog.
				Workspace.OnSendMessage(null, new Utilites.MessageArgs("Error opening file", "ezhazmat", Utilites.ZalberoMessageBoxButtons.OK, Utilites.ZalberoMessageBoxIcon.Error));
				try
				{
					MessageDialog msg = new MessageDialog();
					msg.ERROR();
					msg.OK();
					msg.MSG = e.Message;
					msg.ShowDialog();
					msg.Dispose();
				}
				catch
				{
					MessageBox.Show(e.Message,"error",MessageBoxButtons.OK,MessageBoxIcon.Exclamation,MessageBoxDefaultButton.Button1);
				}
			}
			// Returned on every path, including after the outer catch.
			return true;
		}
			#endregion

			#region Identification number methods
		/// <summary>
		/// Searches HMTableList for rows matching SelectedIdentificationNumber. An empty selection
		/// and an ID with no rows each show a message. A single row is added at once. Several rows
		/// go through Filter and are added only if Filter leaves exactly one.
		/// </summary>
		private void OnSelectedIDNumber()
		{
			string hmShipName = null;
			ArrayList HMList = new ArrayList();
			ArrayList hmTempList = new ArrayList();

			if (SelectedIdentificationNumber == "")
			{
				try
				{
					MessageDialog msg = new MessageDialog();
					msg.EXCLAMATION();
					msg.OK();
					msg.MSG = "You did not select an identification number!";
					msg.ShowDialog();
					msg.Dispose();
				}
				catch
				{
					MessageBox.Show("You did not select an identification number!","Error",MessageBoxButtons.OK,MessageBoxIcon.Exclamation,MessageBoxDefaultButton.Button1);
				}
			}
			else
			{
				for (int i = 0; HMTableList.Count > i; i++)
				{
					HM x = (HM)HMTableList[i];
					if (x.ID == this.SelectedIdentificationNumber)
					{
						HMList.Add(x);
					}
				}
				if (HMList.Count > 0)
				{
					HM x = (HM)HMList[0];
					try
					{
						// Builds a label from the ID and the first proper name, which is passed to
						// Filter as shipName. Any exception, such as an empty name list, is
						// swallowed, leaving the label partial.
						hmShipName = x.ID + " ";
						hmShipName += (string)Utilites.GetProper(x.ShippingName)[0];
					}
					catch
					{
							
					}
					if (HMList.Count > 1)
					{
						
						hmTempList = this.Filter(HMList, hmShipName);
						// If Filter returns an empty list, neither branch runs and nothing is
						// added or shown.
						if (hmTempList.Count > 1)
						{
							try
							{
								MessageDialog msg = new MessageDialog();
								msg.OK();
								msg.EXCLAMATION();
								msg.MSG = "Please go to the hazmat table to select your identification number";
								msg.ShowDialog();
								msg.Dispose();
							}
							catch
							{
								MessageBox.Show("Please go to the hazmat table to select your identification number","EZHazmat",MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
							}
						}
						else if (hmTempList.Count == 1)
						{
							AddToSelectedHMList((HM)hmTempList[0]);
							return;
						}
					}
					else if (HMList.Count == 1)
					{
						AddToSelectedHMList((HM)HMList[0]);
						return;
					}
				}
				else if ((HMList.Count == 0))
				{
					try
					{
						MessageDialog msg = new MessageDialog();
						msg.OK();
						msg.ERROR();
						msg.MSG = "Invalid identification number";
						msg.ShowDialog();
						msg.Dispose();
					}
					catch
					{
						MessageBox.Show("Invalid identification number","Error",MessageBoxButtons.OK,MessageBoxIcon.Error,MessageBoxDefaultButton.Button1);
					}
				}
			}
		}
		#endregion

		#region filter outs
		//Filter
		//Purpose: To get a single hm record
		public System.Collections.ArrayList Filter(System.Collections.ArrayList HMListTemp, string shipName)
		{
			System.Collections.ArrayList HMList = new System.Collections.ArrayList();
			//uses HMListTemp to copy all possible returned identification numbers to hmList
			HMList = HMListTemp;
			//if hmList .Count is 1, apperently there is only one returned identification number, so just return hmList to user
			if (HMListTemp.Count == 1)
			{
				// Order of narrowing: packing group, then poison zone when every row is PIH, then
				// class, then a PIH yes/no question, then proper name, then solid or liquid. Each
				// step returns as soon as one row is left.
				return HMList;
			}
			else
				//if pg (packing group) isn't the same for all selected hazmat, use message box to help narrow choices
				if (!Utilites.PGSame(HMList))
				{
				this.PGList = Utilites.GetPGList(HMList);
				HMList = Utilites.GetFullHM("pg", this.GetPGFromUser(shipName, (HM)HMListTemp[0]), HMList);
				if (HMList.Count == 1)
				{
					return HMList;
				}
			}
			// HMList is the caller's own list, not a copy, until GetFullHM replaces it, so later
			// RemoveAt calls can change the caller's list. This test reads the list as passed in,
			// not the narrowed HMList.
			if (this.AllHmPIH(HMListTemp))
			{
				//get the user choice for which poison zone to limit the hazmat list
				this.PoisonZoneList = Utilites.GetPoisonZoneList(HMList);
				HMList = Utilites.GetFullHM("zone", this.GetPoisonZoneFromUser(shipName), HMList);
				if (HMList.Count == 1)
				{
					return HMList;
				}
			}
			//if hazmat class's are not the same, ask user for his selection
			if (!SameClass(HMList))
			{
				this.ClassList = Utilites.GetClassList(HMList);
				HMList = Utilites.GetFullHM("classID", this.GetClassIDFromUser(shipName), HMList);
				if (HMList.Count == 1)
				{
					return HMList;
				}
			}
			// Runs only when the remaining rows mix PIH and non-PIH entries.
			if (!AllHmPIH(HMList) && Utilites.AtLeastOnePIH(HMList))
			{
				System.Windows.Forms.DialogResult test2 = new DialogResult();
				try
				{
					MessageDialog msg2 = new MessageDialog();
					msg2.YES();
					msg2.NO();
					msg2.MSG = "Is It a PIH? (Poison Inhalation Hazard)";
					msg2.QUESTION();
					test2 = msg2.ShowDialog();
					msg2.Dispose();
				}
				catch
				{
					test2 = MessageBox.Show("Is It a PIH? (Poison Inhalation Hazard)","PIH",MessageBoxButtons.YesNo,MessageBoxIcon.Question,MessageBoxDefaultButton.Button1);
				}
				if (test2 == DialogResult.Yes)
				{
					PoisonZoneList.Clear();
					PoisonZoneList = Utilites.GetPoisonZoneList(HMList);
					// With one zone it is chosen without asking. With several the user picks. With
					// none, HMList is left unchanged.
					if (PoisonZoneList.Count == 1)
					{
						HMList = Utilites.GetFullHM("zone", (string)PoisonZoneList[0], HMList);
					}
					else if (PoisonZoneList.Count > 1)
					{
						HMList = Utilites.GetFullHM("zone", this.GetPoisonZoneFromUser(shipName), HMList);
					}
					if (HMList.Count == 1)
					{
						return HMList;
					}
				}
				else if (test2 == DialogResult.No)
				{
					// After each removal i returns to 0, so the scan restarts. Example: [A,
					// B(PIH), C] keeps A, removes B, rescans, and ends with [A, C]. A row counts
					// as PIH when IsPIH returns non-null.
					int i = 0;
					while (i < HMList.Count)
					{
						if (Utilites.IsPIH(((HM)HMList[i]).Provisions) != null)
						{
							HMList.RemoveAt(i);
							i = 0;
						}
						else
						{
							i++;
						}
					}
					if (HMList.Count == 1)
					{
						return HMList;
					}
				}
			}
			if (!ProperNameSame(HMList))
			{
				this.ProperNameList = GetProperNameList(HMList);
				HMList = Utilites.GetFullHM("properName", this.GetProperNameFromUser(shipName), HMList);
				if (HMList.Count == 1)
				{
					return HMList;
				}
			}
			// Applies only when exactly two rows remain. It keeps the row whose shipping name
			// contains the user's state word, testing row 0 first. If neither matches, both rows
			// are returned.
			if (HMList.Count == 2 && this.IsSolidOrLiquid(HMList))
			{
				string state = null;
				state = GetStateFromUser(shipName);
				//This HM list may contain two items with similar names except one is a solid and the other is a liquid

				HM hm = (HM)HMList[0];
				if (Found(hm.ShippingName, state))
				{
					HMList.RemoveAt(1);
					return HMList;
				}
				hm = (HM)HMList[1];
				if (Found(hm.ShippingName, state))
				{
					HMList.RemoveAt(0);
					return HMList;
				}
			}
			// The result can still hold zero rows or several. OnSelectedIDNumber treats more than
			// one as unresolved.
			return HMList;
		}
		#endregion
		#region Segregate
		//	Purpose: Determine segregation. Return true if the given hazmat cannot be loaded with the selected hazmat.
		//	Also adds appropriate warning (if any) to WarningsList.
		private bool Segregate(HM hm, ArrayList hmList, bool liquid, bool calledWhenLoadingHazmat, bool acid, bool cyan)
		{
			// Pairs every class of hm, meaning its subsidiaries plus its primary class, with every
			// class of each selected item whose primary class differs. The first scan can block
			// the load, while the second scan only adds separation warnings. An empty hmList
			// returns false with no warnings.
			string class1 = null;
			string class2 = null;
			ArrayList propNameList = new ArrayList();
			string hm1ShipName = null;
			string hm2ShipName = null;
			string msg = null;
			SelectedHM shm;
			string res = null;
			int i = 0;
			int j = 0;
			bool success = false;

			ArrayList hmSubs = new ArrayList();
			ArrayList hmSubs2 = new ArrayList();
			hmSubs = Utilites.GetListOfSubs(hm);
			if (hmList.Count > 0)
			{
				//So add the class back if the hm class is not a sub.
				if (!Utilites.HasClass(hm, hmSubs))
				{
					// The primary class is appended only when HasClass reports it missing, so it
					// is not checked twice.
					hmSubs.Add(hm.ClassID);
				}
				for (int ii = 0; ii < hmSubs.Count; ii++)
				{
					class1 = (string)hmSubs[ii];
					for (int jj = 0; jj < hmList.Count; jj++)
					{
						shm = (SelectedHM)hmList[jj];
						// Pairs with the same primary ClassID are skipped completely, even if
						// their subsidiary classes differ.
						if (shm.Hm.ClassID != hm.ClassID)
						{
							hmSubs2 = Utilites.GetListOfSubs(shm.Hm);
							if (!Utilites.HasClass(shm.Hm, hmSubs2))
							{
								hmSubs2.Add(shm.Hm.ClassID);
							}
							for (int jjj = 0; jjj < hmSubs2.Count; jjj++)
							{
								class2 = (string)hmSubs2[jjj];
								//Acid and cyanide must not be loaded together
								if (shm.Cyan == true && acid == true || shm.Acid == true && cyan == true)
								{
									ArrayList testPropNameList = new ArrayList();
									testPropNameList = Utilites.GetProper(hm.ShippingName);
									hm1ShipName = (string)testPropNameList[0];
									testPropNameList.Clear();
									testPropNameList = Utilites.GetProper(shm.Hm.ShippingName);
									hm2ShipName = (string)testPropNameList[0];
									testPropNameList.Clear();
									msg = string.Concat(
										"INCOMPATIBILITY. CANNOT LOAD ",
										hm1ShipName," ",hm.Label," ",GetClassName(hm, false)," ",hm.ID,
										" with ",hm2ShipName," ",shm.Hm.ClassID," ",GetClassName(shm.Hm, shm.IsFivePIH)," ",shm.Hm.ID,
										". ",_177_848_c);
									AddToWarningsList(msg);
									return true;
								}

								// The empty branches exempt a pair from the table lookup. Class 8
								// and 6.1 are exempt on either side when that side is not liquid.
								// Class 2.3 is exempt unless that side's PIH value is "1" or "2".
								if (class1 == "8" && !liquid)
								{
								}
								else if (class2 == "8" && !shm.Liquid)
								{
								}
								else if (class1 == "2.3" && Utilites.IsPIH(hm.Provisions) != "2" && Utilites.IsPIH(hm.Provisions) != "1")
								{
								}
								else if (class2 == "2.3" && shm.PIH != "2" && shm.PIH != "1")
								{
								}
								else if (class1 == "6.1" && !liquid)
								{
								}
								else if (class2 == "6.1" && !shm.Liquid)
								{
								}
								else
								{
									// j is the row taken from hm and i is the column taken from
									// the selected item. Both are also shown by the table forms
									// below.
									j = Utilites.ClassToIndex(hm, class1);
									i = Utilites.ClassToIndex(shm.Hm, class2);

									res = SegregationTable[j, i];
									// The ammonium nitrate exception is checked before the "X"
									// result is tested. It skips that pair, so a pair with Division
									// 1.1 or 1.5 gets the 177.848(e)(5) note instead of an
									// incompatibility.
									if (hm.ID == "UN1942" || Found(hm.ShippingName, "ammonium") && Found(hm.ShippingName, "nitrate") && Found(hm.ShippingName, "fertilizer"))
									{
										if (class2.StartsWith("1.1") || class2.StartsWith("1.5"))
										{
											string msg2 = "177.848(e)(5)...notwithstanding the requirements of the letter “X”, ammonium nitrate (UN 1942) and ammonium nitrate fertilizer may be loaded or stored with Division 1.1 (explosive) or Division 1.5 materials.";
											AddToWarningsList(msg2);
											continue;
										}
									}
									// The same exception, checked from the other side of the pair.
									if (shm.Hm.ID == "UN1942" || Found(shm.Hm.ShippingName, "ammonium") && Found(shm.Hm.ShippingName, "nitrate") && Found(shm.Hm.ShippingName, "fertilizer"))
									{
										if (class1.StartsWith("1.1") || class1.StartsWith("1.5"))
										{
											string msg2 = "177.848(e)(5)...notwithstanding the requirements of the letter “X”, ammonium nitrate (UN 1942) and ammonium nitrate fertilizer may be loaded or stored with Division 1.1 (explosive) or Division 1.5 materials.";
											AddToWarningsList(msg2);
											continue;
										}
									}
									if (res == "X")
									{

										propNameList = Utilites.GetProper(hm.ShippingName);
										hm1ShipName = (string)propNameList[0];
										propNameList.Clear();
										propNameList = Utilites.GetProper(shm.Hm.ShippingName);
										hm2ShipName = (string)propNameList[0];
										propNameList.Clear();
										msg = string.Concat(
											"~ INCOMPATIBILITY. CANNOT LOAD ",
											hm1ShipName," ",hm.Label," ",GetClassName(hm, false)," ",hm.ID," with ",hm2ShipName," ",
											shm.Hm.Label," ",GetClassName(shm.Hm, shm.IsFivePIH)," ",shm.Hm.ID);
										AddToWarningsList(msg);
										// The modal table form appears only during loading, while
										// the warning is recorded either way. Returning true stops
										// all further pairs.
										if (calledWhenLoadingHazmat == true)
										{
											Segregation_Table frm = new Segregation_Table();
											frm.SetMsg = msg;
											frm.SetX = j;
											frm.SetY = i;

											frm.ShowDialog();
										}
										return true;
									}
									if (res == "*")
									{
										// A "*" cell defers to ExplosiveSegTable. j and i are
										// overwritten, so a form opened later points at
										// explosive-table coordinates.
										j = Utilites.ClassToIndexX(Utilites.GetExplosiveIndex(hm, class1));
										i = Utilites.ClassToIndexX(Utilites.GetExplosiveIndex(shm.Hm, class2));
										res = ExplosiveSegTable[j, i];
										// Only four-character classes such as "1.4S" enter here.
										// The class2 fireworks test is therefore reached only when
										// class1 also has four characters.
										if (class1.Length == 4)
										{
											//Division 1.4S fireworks may not be loaded with Division 1.1 or 1.2
											if (class1.StartsWith("1.4S") && Found(hm.ShippingName, "fireworks"))
											{
												if (class2.StartsWith("1.1") || class2.StartsWith("1.2"))
												{
													msg = "177.848(g)(3)(v)...Division 1.4S fireworks may not be loaded on the same transport vehicle with Division 1.1 or 1.2 (explosive) materials.";
													AddToWarningsList(msg);
													return true;
												}
											}
											if (class2.StartsWith("1.4S") && Found(shm.Hm.ShippingName, "fireworks"))
											{
												if (class1.StartsWith("1.1") || class1.StartsWith("1.2"))
												{
													msg = "177.848(g)(3)(v)...Division 1.4S fireworks may not be loaded on the same transport vehicle with Division 1.1 or 1.2 (explosive) materials.";
													AddToWarningsList(msg);
													return true;
												}
											}
										}
										// The codes "1" to "6" and "4/5" only add notes and the
										// loop continues. Only "X" blocks.
										if (res == "1")
										{
											msg = "177.848(g)(3)(i)...an explosive from compatibility group L shall only be carried on the same transport vehicle with an identical explosive.";
											AddToWarningsList(msg);
										}
										else if (res == "2")
										{
											msg = "177.848(g)(3)(ii)...any combination of explosives from compatibility groups C, D, or E is assigned to compatibility group E.";
											AddToWarningsList(msg);
										}
										else if (res == "3")
										{
											msg = "177.848(g)(3)(iii)...any combination of explosives from compatibility groups C, D, or E with those in compatibility group N is assigned to compatibility group D.";
											AddToWarningsList(msg);
										}
										else if (res == "4")
										{
											msg = "177.848(g)(3)(iv)...see §177.835(g) when transporting detonators.";
											AddToWarningsList(msg);
										}
										else if (res == "4/5")
										{
											msg = "177.848(g)(3)(v)...see §177.835(g) when transporting detonators. Division 1.4S fireworks may not be loaded on the same transport vehicle with Division 1.1 or 1.2 (explosive) materials.";
											AddToWarningsList(msg);
										}
										else if (res == "6")
										{
											msg = "177.848(g)(3)(vi)...(i) When Division 1.5 materials, compatibility group D, are transported in the same freight container as Division 1.2 (explosive) materials, compatibility group D, the shipment must be transported as Division 1.1 (explosive) materials, compatibility group D.";
											msg += "(h) Except as provided in paragraph (i) of this section, explosives of the same compatibility group but of different divisions may be transported together provided that the whole shipment is transported as though its entire contents were of the lower numerical division (i.e., Division 1.1 being lower than Division 1.2). For example, a mixed shipment of Division 1.2 (explosive) materials and Division 1.4 (explosive) materials, both of compatibility group D, must be transported as Division 1.2 (explosive) materials.";
											msg += " (i) When Division 1.5 materials, compatibility group D, are transported in the same freight container as Division 1.2 (explosive) materials, compatibility group D, the shipment must be transported as Division 1.1 (explosive) materials, compatibility group D.";
											AddToWarningsList(msg);
										}
										else if (res == "X")
										{
											propNameList = Utilites.GetProper(hm.ShippingName);
											hm1ShipName = (string)propNameList[0];
											propNameList.Clear();
											propNameList = Utilites.GetProper(shm.Hm.ShippingName);
											hm2ShipName = (string)propNameList[0];
											propNameList.Clear();
											msg = string.Concat(
												"~ INCOMPATIBILITY. CANNOT LOAD ",
												hm1ShipName," ",hm.Label," ",GetClassName(hm, false)," ",hm.ID," with ",hm2ShipName," ",
												shm.Hm.Label," ",GetClassName(shm.Hm, shm.IsFivePIH)," ",shm.Hm.ID);
											AddToWarningsList(msg);
											if (calledWhenLoadingHazmat == true)
											{
												ExplosiveSeg frm = new ExplosiveSeg();
												frm.SetMsg = msg;
												frm.SetX = j;
												frm.SetY = i;
												frm.ShowDialog();
											}
											return true;
										}
									}
								}
							}
						}
					}
				}
				//Second scan: check for the required separation
				for (int ii = 0; ii < hmSubs.Count; ii++)
				{
					// The second scan runs only if the first found nothing blocking. Its class 2.3
					// rule on the hm side skips the pair unless IsPIH gives "2".
					class1 = (string)hmSubs[ii];
					for (int jj = 0; jj < hmList.Count; jj++)
					{
						shm = (SelectedHM)hmList[jj];
						if (shm.Hm.ClassID != hm.ClassID)
						{
							hmSubs2 = Utilites.GetListOfSubs(shm.Hm);
							if (!Utilites.HasClass(shm.Hm, hmSubs2))
							{
								hmSubs2.Add(shm.Hm.ClassID);
							}
							for (int jjj = 0; jjj < hmSubs2.Count; jjj++)
							{
								class2 = (string)hmSubs2[jjj];
								if (class1 == "8" && !liquid)
								{
								}
								else if (class2 == "8" && !shm.Liquid)
								{
								}
								else if (class1 == "2.3" && Utilites.IsPIH(hm.Provisions) != "2")
								{
								}
								else if (class1 == "2.3" && Utilites.IsPIH(hm.Provisions) != "2" && Utilites.IsPIH(hm.Provisions) != "1")
								{
								}
								else if (class2 == "2.3" && shm.PIH != "2" && shm.PIH != "1")
								{
								}
								else
								{
									// Class 6.1 is checked here only if liquid, packing group I,
									// or PIH "1"; otherwise the pair is skipped.
									if (class1 == "6.1" && !liquid && hm.PG != "I" && Utilites.IsPIH(hm.Provisions) != "1")
									{
									}
									else if (class2 == "6.1" && !shm.Liquid && shm.Hm.PG != "I" && shm.PIH != "1")
									{
									}
									else
									{
										j = Utilites.ClassToIndex(hm, class1);
										i = Utilites.ClassToIndex(shm.Hm, class2);
										res = SegregationTable[j, i];
										// An "O" cell adds a four-foot separation warning and,
										// during loading, shows the table form first. It never
										// changes the return value.
										if (res == "O")
										{
											propNameList = Utilites.GetProper(hm.ShippingName);
											hm1ShipName = (string)propNameList[0];
											propNameList.Clear();
											propNameList = Utilites.GetProper(shm.Hm.ShippingName);
											hm2ShipName = (string)propNameList[0];
											propNameList.Clear();
											msg = string.Concat("~ ",
												hm1ShipName," ",hm.Label," ",GetClassName(hm, false)," ",hm.ID," must be separated at least 4 feet from ",hm2ShipName," ",
												shm.Hm.Label," ",GetClassName(shm.Hm, shm.IsFivePIH)," ",shm.Hm.ID);
											if (calledWhenLoadingHazmat == true)
											{
												Segregation_Table frm = new Segregation_Table();
												frm.SetMsg = msg;
												frm.SetX = j;
												frm.SetY = i;
												frm.ShowDialog();
											}
											AddToWarningsList(msg);
										}
									}
								}
							}
						}
					}
				}
			}
			// success is never set in this method, so false is returned here. true comes only from
			// the early returns in the first scan.
			return success;
		}
		#endregion
		#region Extra method
		/// <summary>
		/// Adds msg only if no existing entry equals it ignoring case, compared through ToUpper.
		/// This keeps each warning once even when several class pairs produce it.
		/// </summary>
		private void AddToWarningsList(string msg)
		{
			string seg;
			bool check = false;
			if (this.WarningsList.Count == 0)
			{
				WarningsList.Add(msg);
			}
			else if (this.WarningsList.Count > 0)
			{
				for (int i = 0; i < WarningsList.Count; i++)
				{
					seg = (string)WarningsList[i];
					if (seg.ToUpper() == msg.ToUpper())
					{
						check = true;
						break;
					}
				}
				if (check == false)
				{
					this.WarningsList.Add(msg);
				}
			}
		}

		private void ClearContainers()
		{
			// Clear empties each collection in place, so other references to these same objects
			// also see them empty.
			this.ExplosiveOneContainer.Clear();
			this.ExplosiveTwoContainer.Clear();
			this.ExplosiveThreeContainer.Clear();
			this.ExplosiveFourContainer.Clear();
			this.ExplosiveFiveContainer.Clear();
			this.ExplosiveSixContainer.Clear();
			this.FlammableContainer.Clear();
			this.FlammableSolidContainer.Clear();
			this.CombustibleContainer.Clear();
			this.SpontaneouslyCombustibleContainer.Clear();
			this.DangerousWhenWetContainer.Clear();
			this.FlammableGasContainer.Clear();
			this.NonFlammableGasContainer.Clear();
			this.OxygenContainer.Clear();
			this.PoisonGasContainer.Clear();
			this.OxidizerContainer.Clear();
			this.OrganicPeroxideContainer.Clear();
			this.OrganicPeroxideTableIContainer.Clear();
			this.PIHContainer.Clear();
			this.PoisonContainer.Clear();
			this.PoisonPGIIIContainer.Clear();
			this.RadioActiveContainer.Clear();
			this.CorrosiveContainer.Clear();
			this.Class_9_Container.Clear();
			this.SubsidiaryContainer.Clear();
			this.SubAndTableIWithSubContainer.Clear();
			this.SubAndTableIContainer.Clear();
			this.DangerousContainer.Clear();
			this.TableIIOver.Clear();
			this.ZoneB2Over.Clear();
			this.ZoneA2Over.Clear();
			this.Zone2Array.Clear();
		}
		#endregion

		private void EZHazMat_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			try
			{
				if (this.Height > 760)
				{
					// Runs on every paint. The height simplifies to Height - Location.Y - 70; for
					// example, a height of 900 with Y at 500 gives 330. The width is Width - 28
					// minus the tree view width.
					this.WarningsTextBox.Size = new Size(this.Width - 15 - this.AlternatePlacardTreeView.Width - 13, this.Height - (this.WarningsTextBox.Location.Y + this.WarningsTextBox.Height) + this.WarningsTextBox.Height - 70);
				}
				else
				{
					// Fixed height of 158 for shorter forms. Any exception from either sizing path
					// is swallowed, so painting continues.
					this.WarningsTextBox.Size = new Size(this.Width - 27 - this.AlternatePlacardTreeView.Width - 13, 158);
				}
			}
			catch
			{
			}
			// The message is shown when there are no placards, but this handler never hides it
			// again.
			if (this.g_PlacardList.Count == 0)
			{
				this.NoPlcrdngRqrdMsg.Visible = true;
				this.AlternatePlacardLabel.Text = "";
			}
		}
	}
}
