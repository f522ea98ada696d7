/*
 * Groups selected hazardous-material entries (SelectedHM) into placards in g_PlacardList, then
 * draws those placards and lists what each one covers. Helper predicates test IDContainer and
 * SubContainer entries for their bulk, PIH and DWW flags. The zone routines drop ZoneA2Over and
 * ZoneB2Over groups whose total weight is under 2205 and move the heaviest remaining group to
 * index 0. The Delete routines read index 0 of the zone list they are given and strip matching
 * entries from the subsidiary or table containers. GetPlacardingExceptions merges gas placards,
 * DrawAllPlacards lays placards out in rows from g_PNextPlacardPos, and the mouse handler
 * hit-tests the stored positions to fill PlacardTreeView.
 */
namespace PritaVia
{
	using System;
	using System.Collections;
	using System.ComponentModel;
	using System.Drawing;
	using System.Drawing.Imaging;
	using System.Web;
	using System.Windows.Forms;
	using System.Xml.Serialization;
	public partial class EZHazMat : Form
	{
		#region "Universal Functions"

		/// <summary>
		/// Collects the SelectedHM entries of every container that has no bulk entry, keeping only
		/// entries whose PIH is not "1", "2", "3", "4" or "6" and that have neither DWW nor
		/// IsFivePIH set. A null PIH passes the PIH test, so entries without one are kept; an empty
		/// Container gives an empty list.
		/// </summary>
		private ArrayList GetNonBulkHM(ArrayList Container)
		{
			ArrayList LocalArray = new ArrayList();
			SelectedHM Hm;
			IDContainer idContainer;
			for (int i = 0; i < Container.Count; i++)
			{
				if (Container.Count > 0)
				{
					idContainer = (IDContainer) Container[i];
					// IsIDContainerMarked tests the entries' Bulk flags, not the container's
					// Marked field, so a whole container is skipped as soon as any one of its
					// entries is bulk.
					if (IsIDContainerMarked(idContainer) == false)
					{
						for (int j = 0; j < idContainer.a_HM.Count; j++)
						{
							Hm = (SelectedHM) idContainer.a_HM[j];
							if (Hm.PIH != "1" && Hm.PIH != "2" && Hm.PIH !=
								"3" && Hm.PIH != "4" && Hm.PIH != "6" && Hm.DWW == 
								false && Hm.IsFivePIH ==  false)
							{
								LocalArray.Add(Hm);
							}
						}
					}
				}
			}
			return LocalArray;
		}
		/// <summary>
		/// Adds at most one placard, covering only the first container that has no bulk entry, with
		/// that container's marked flag, PIH, ID and class.
		/// </summary>
		private void CheckForTableI(ArrayList Container)
		{		
			if(Container.Count > 0)
			{
				ArrayList arrTemp = new ArrayList();
				IDContainer idContainer;
				for(int i = 0; i < Container.Count; i++)
				{
					idContainer = (IDContainer)Container[i];
					if(!FoundBulk(idContainer))
					{
						arrTemp.Add(idContainer);
                    }
				}
				if(arrTemp.Count > 0)
				{
					idContainer = (IDContainer)arrTemp[0];
					// The placard receives the container's own a_HM list and the current
					// g_PNextPlacardPos; GetClassName gets the container's ClassID, PIH and
					// IsFivePih.
					g_PlacardList.Add(new Placard(idContainer.a_HM,idContainer.Marked,false, idContainer.PIH, idContainer.ID,idContainer.ClassID,GetClassName(idContainer.ClassID,idContainer.PIH,idContainer.IsFivePih),0,g_PNextPlacardPos,null));
				}
			}
		}

		/// <summary>
		/// Returns true at the first entry whose Bulk flag is set and false for an empty a_HM,
		/// giving the same answer as IsIDContainerMarked.
		/// </summary>
		private bool FoundBulk(IDContainer idContainer)
		{
			bool LocalBool = false;
			if(idContainer.a_HM.Count > 0)
			{
				for(int i = 0; i < idContainer.a_HM.Count; i++)
				{
					if(((SelectedHM)idContainer.a_HM[i]).Bulk)
					{
						LocalBool = true;
						break;
					}
				}
			}
			return LocalBool;
		}

		/// <summary>
		/// True as soon as any entry has a non-null PIH; false when a_HM is empty.
		/// </summary>
		private bool FoundPIH(IDContainer idContainer)
		{
			bool LocalBool = false;
			if(idContainer.a_HM.Count > 0)
			{
				for(int i = 0; i < idContainer.a_HM.Count; i++)
				{
					if(((SelectedHM)idContainer.a_HM[i]).PIH != null)
					{
						LocalBool = true;
						break;
					}
				}
			}
			return LocalBool;
		}

		/// <summary>
		/// True at the first entry with DWW set; false when a_HM is empty.
		/// </summary>
		private bool FoundDWW(IDContainer idContainer)
		{
			bool LocalBool = false;
			if(idContainer.a_HM.Count > 0)
			{
				for(int i = 0; i < idContainer.a_HM.Count; i++)
				{
					if(((SelectedHM)idContainer.a_HM[i]).DWW)
					{
						LocalBool = true;
						break;
					}
				}
			}
			return LocalBool;
		}

		/// <summary>
		/// Checks that every entry in Workspace.SelectedHMList has the same shipping name, ID and
		/// class ID as hm, returning false at the first difference. An empty list returns true, and
		/// hm itself need not be in the list.
		/// </summary>
		private bool NoOtherHM(SelectedHM hm)
		{
			SelectedHM shm;
			bool LocalBool = true;
			if(Workspace.SelectedHMList.Count > 0)
			{
				for(int i = 0; i < Workspace.SelectedHMList.Count; i++)
				{
					shm = (SelectedHM)Workspace.SelectedHMList[i];
					if(shm.Hm.ShippingName != hm.Hm.ShippingName || shm.Hm.ID != hm.Hm.ID || shm.Hm.ClassID != hm.Hm.ClassID)
					{
						return false;
					}
				}
			}
			return LocalBool;
		}

		/// <summary>
		/// Prepares ZoneB2Over in two passes: it drops each group whose entries' weights sum to
		/// less than 2205, then moves the heaviest remaining group to index 0. Only the front
		/// position is settled; the other groups are left in no sorted order.
		/// </summary>
		private void CheckForZoneB2Over()
		{
			double LocalDouble = 0.0;
			double LocalDouble1 = 0.0;
			double LocalDouble2 = 0.0;
			SelectedHM Hm;
			SubContainer SubCont;
			SubContainer SubCont2;
			if(ZoneB2Over.Count > 0)
			{
				int i = 0;
				// After a removal the scan restarts at index 0 instead of stepping on. Example:
				// totals [1000, 3000] lose the first group, i resets to 0, and the 3000 group
				// stays.
				while(i < ZoneB2Over.Count)
				{
					LocalDouble = 0.0;
					SubCont = (SubContainer)ZoneB2Over[i];
					for(int j = 0; j < SubCont.a_HM.Count; j++)
					{
						Hm = (SelectedHM)SubCont.a_HM[j];
						LocalDouble = LocalDouble + Hm.Weight;
					}
					if(LocalDouble < 2205)
					{
						ZoneB2Over.RemoveAt(i);
						i = 0;
					}
					else
					{
						i++;
					}
				}
			}
			// Every comparison uses the total of the group currently at the front.
			// LocalDouble1 takes the new front total after a swap.
			if(ZoneB2Over.Count > 1)
			{
				LocalDouble = 0.0;
				SubCont = (SubContainer)ZoneB2Over[0];
				for(int k = 0; k < SubCont.a_HM.Count; k++)
				{
					Hm = (SelectedHM)SubCont.a_HM[k];
					LocalDouble1 = LocalDouble1 + Hm.Weight;
				}
				// Example: totals [3000, 5000, 4000]; at l = 1 the first two swap, giving [5000,
				// 3000, 4000]; at l = 2, 5000 is not less than 4000, so nothing moves and 5000
				// stays at the front.
				for(int l = 1; l < ZoneB2Over.Count; l++)
				{
					LocalDouble2 = 0.0;
					SubCont = (SubContainer)ZoneB2Over[l];
					for(int m = 0; m < SubCont.a_HM.Count; m++)
					{
						Hm = (SelectedHM)SubCont.a_HM[m];
						LocalDouble2 = LocalDouble2 + Hm.Weight;
					}
					if(LocalDouble1 < LocalDouble2)
					{
						SubCont2 = (SubContainer)ZoneB2Over[0];
						ZoneB2Over[0] = ZoneB2Over[l];
						ZoneB2Over[l] = SubCont2;
						LocalDouble1 = LocalDouble2;
					}
				}
			}
		}

		/// <summary>
		/// Same two passes as CheckForZoneB2Over, applied to ZoneA2Over: groups under 2205 total
		/// weight are removed and the heaviest remaining group is swapped to index 0.
		/// </summary>
		private void CheckForZoneA2Over()
		{
			double LocalDouble = 0.0;
			double LocalDouble1 = 0.0;
			double LocalDouble2 = 0.0;
			SelectedHM Hm;
			SubContainer SubCont;
			SubContainer SubCont2;
			if(ZoneA2Over.Count > 0)
			{
				int i = 0;
				while(i < ZoneA2Over.Count)
				{
					LocalDouble = 0.0;
					SubCont = (SubContainer)ZoneA2Over[i];
					for(int j = 0; j < SubCont.a_HM.Count; j++)
					{
						Hm = (SelectedHM)SubCont.a_HM[j];
						LocalDouble = LocalDouble + Hm.Weight;
					}
					if(LocalDouble < 2205)
					{
						ZoneA2Over.RemoveAt(i);
						i = 0;
					}
					else
					{
						i++;
					}
				}
			}
			if(ZoneA2Over.Count > 1)
			{
				LocalDouble = 0.0;
				SubCont = (SubContainer)ZoneA2Over[0];
				for(int k = 0; k < SubCont.a_HM.Count; k++)
				{
					Hm = (SelectedHM)SubCont.a_HM[k];
					LocalDouble1 = LocalDouble1 + Hm.Weight;
				}
				for(int l = 1; l < ZoneA2Over.Count; l++)
				{
					LocalDouble2 = 0.0;
					SubCont = (SubContainer)ZoneA2Over[l];
					for(int m = 0; m < SubCont.a_HM.Count; m++)
					{
						Hm = (SelectedHM)SubCont.a_HM[m];
						LocalDouble2 = LocalDouble2 + Hm.Weight;
					}
					if(LocalDouble1 < LocalDouble2)
					{
						SubCont2 = (SubContainer)ZoneA2Over[0];
						ZoneA2Over[0] = ZoneA2Over[l];
						ZoneA2Over[l] = SubCont2;
						LocalDouble1 = LocalDouble2;
					}
				}
			}
		}

		/// <summary>
		/// Inside subsidiary containers whose PIH is "2", removes each entry with PIH "2" and class
		/// "2.3" when zoneb[0] holds an entry with the same shipping name, ID, PIH and class ID.
		/// Only zoneb[0] is consulted; after CheckForZoneB2Over has run on the same list, that is
		/// its heaviest group. Nothing is removed when zoneb is empty.
		/// </summary>
		private void DeleteZoneB2FromSubsidiaryContainer(ArrayList zoneb)
		{
			SubContainer SubCont;
			SelectedHM Hm;
			SelectedHM Hm1;
			SubContainer SubCont2;
			{
				int a = 0;
				for(; a < SubsidiaryContainer.Count; a++)
				{
					SubCont = (SubContainer)SubsidiaryContainer[a];
					if(SubCont.PIH == "2")
					{
						for(int b = 0; b < SubCont.a_HM.Count; b++)
						{
							Hm = (SelectedHM)SubCont.a_HM[b];
							if(Hm.PIH == "2" && Hm.Hm.ClassID == "2.3")
							{
								if(zoneb.Count > 0)
								{
									SubCont2 = (SubContainer)zoneb[0];
									for(int b1 = 0; b1 < SubCont2.a_HM.Count; b1++)
									{
										Hm1 = (SelectedHM)SubCont2.a_HM[b1];
										if(Hm1.Hm.ShippingName == Hm.Hm.ShippingName && Hm1.Hm.ID == Hm.Hm.ID && Hm1.PIH == Hm.PIH && Hm1.Hm.ClassID == Hm.Hm.ClassID)
										{
											SubCont.a_HM.RemoveAt(b);
											// Removal shifts the later entries down, so the
											// index is stepped back before the loop's own increment.
											b--;
											if(SubCont.a_HM.Count == 0)
											{
												// An emptied container is dropped from
												// SubsidiaryContainer, and a = -1 lets the outer
												// loop's increment restart it at index 0, because
												// the later containers have shifted down.
												SubsidiaryContainer.RemoveAt(a);
												a = -1;
											}
											// This leaves only the zone loop; the b loop continues
											// with the next entry, and for an emptied container
											// its count of 0 ends that loop.
											break;
										}
									}
								}
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Uses the class ID of the first entry in zoneb[0] as the key: in every subsidiary
		/// container whose ClassID equals that key, each entry of that class is removed. When zoneb
		/// is not empty, zoneb[0] must hold at least one entry, because a_HM[0] is read without a
		/// check.
		/// </summary>
		private void DeleteZoneBFromSubsidiaryContainer(ArrayList zoneb)
		{
			bool BooleanDeleted = true;
			{
				SubContainer SubCont;
				SelectedHM Hm;
				SelectedHM Hm2;
				SubContainer SubCont2;
				int a = 0;
				for(; a < SubsidiaryContainer.Count; a++)
				{
					BooleanDeleted = true;
					SubCont = (SubContainer)SubsidiaryContainer[a];
					int b = 0;
					while(b < SubCont.a_HM.Count)
					{
						BooleanDeleted = true;
						Hm = (SelectedHM)SubCont.a_HM[b];
						if(zoneb.Count > 0)
						{
							SubCont2 = (SubContainer)zoneb[0];
							Hm2 = (SelectedHM)SubCont2.a_HM[0];
							if(SubCont.ClassID == Hm2.Hm.ClassID)
							{
								if(Hm2.Hm.ClassID == Hm.Hm.ClassID)
								{
									SubCont.a_HM.RemoveAt(b);
									// Each removal rescans the container from index 0, and setting
									// BooleanDeleted to false skips the increment below so that
									// restart index is not passed over.
									b = 0;
									BooleanDeleted = false;
									if(SubCont.a_HM.Count == 0)
									{
										SubsidiaryContainer.RemoveAt(a);
										a = -1;
										BooleanDeleted = false;
									}
								}
							}
						}
						if(BooleanDeleted)
						{
							b++;
						}
					}
				}
			}
		}

		/// <summary>
		/// Works like DeleteZoneBFromSubsidiaryContainer, but on the ID containers passed in, and
		/// removes matching-class entries only when the first entry of zoneb[0] has Table1 set.
		/// Containers that become empty are removed from the list the caller passed.
		/// </summary>
		private void DeleteZoneBFromTableIContainers(ArrayList container, ArrayList zoneb)
		{
			bool BooleanDeleted = true;
			{
				IDContainer IDCont;
				SelectedHM Hm;
				SelectedHM Hm2;
				SubContainer SubCont;
				int a = 0;
				for(; a < container.Count; a++)
				{
					BooleanDeleted = true;
					IDCont = (IDContainer)container[a];
					int b = 0;
					while(b < IDCont.a_HM.Count)
					{
						BooleanDeleted = true;
						Hm = (SelectedHM)IDCont.a_HM[b];
						if(zoneb.Count > 0)
						{
							SubCont = (SubContainer)zoneb[0];
							Hm2 = (SelectedHM)SubCont.a_HM[0];
							if(IDCont.ClassID == Hm2.Hm.ClassID)
							{
								if(Hm2.Hm.ClassID == Hm.Hm.ClassID)
								{
									if(Hm2.Table1)
									{
										IDCont.a_HM.RemoveAt(b);
										b = 0;
										BooleanDeleted = false;
										if(IDCont.a_HM.Count == 0)
										{
											// a = -1 restarts the outer scan at index 0 once the
											// loop increments it, since removing a container
											// shifts the later ones down.
											container.RemoveAt(a);
											a = -1;
											BooleanDeleted = false;
										}
									}
								}
							}
						}
						if(BooleanDeleted)
						{
							b++;
						}
					}
				}
			}
		}

		/// <summary>
		/// Counterpart of DeleteZoneB2FromSubsidiaryContainer for PIH "1": inside containers with
		/// PIH "1", entries with PIH "1" and class "2.3" are removed when zonea[0] holds an entry
		/// with the same shipping name, ID, PIH and class ID.
		/// </summary>
		private void DeleteZoneA2FromSubsidiaryContainer(ArrayList zonea)
		{
			SubContainer SubCont;
			SelectedHM Hm;
			SelectedHM Hm1;
			SubContainer SubCont2;
			{
				int a = 0;
				for(; a < SubsidiaryContainer.Count; a++)
				{
					SubCont = (SubContainer)SubsidiaryContainer[a];
					if(SubCont.PIH == "1")
					{
						for(int b = 0; b < SubCont.a_HM.Count; b++)
						{
							Hm = (SelectedHM)SubCont.a_HM[b];
							if(Hm.PIH == "1" && Hm.Hm.ClassID == "2.3")
							{
								if(zonea.Count > 0)
								{
									SubCont2 = (SubContainer)zonea[0];
									for(int b1 = 0; b1 < SubCont2.a_HM.Count; b1++)
									{
										Hm1 = (SelectedHM)SubCont2.a_HM[b1];
										if(Hm1.Hm.ShippingName == Hm.Hm.ShippingName && Hm1.Hm.ID == Hm.Hm.ID && Hm1.PIH == Hm.PIH && Hm1.Hm.ClassID == Hm.Hm.ClassID)
										{
											SubCont.a_HM.RemoveAt(b);
											b--;
											if(SubCont.a_HM.Count == 0)
											{
												SubsidiaryContainer.RemoveAt(a);
												a = -1;
											}
											break;
										}
									}
								}
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Removes from every container each entry whose ID and class ID both equal those of the
		/// first entry of zoneb[0], whatever the container's own class. Emptied containers are
		/// taken out of the list and the scan restarts from the first container.
		/// </summary>
		private void DeleteZoneBFromTableIIContainers(ArrayList container, ArrayList zoneb)
		{
			bool BooleanDeleted = true;
			{
				IDContainer IDCont;
				SelectedHM Hm;
				SelectedHM Hm2;
				SubContainer SubCont;
				int a = 0;
				for(; a < container.Count; a++)
				{
					BooleanDeleted = true;
					IDCont = (IDContainer)container[a];
					int b = 0;
					while(b < IDCont.a_HM.Count)
					{
						BooleanDeleted = true;
						Hm = (SelectedHM)IDCont.a_HM[b];
						if(zoneb.Count > 0)
						{
							SubCont = (SubContainer)zoneb[0];
							Hm2 = (SelectedHM)SubCont.a_HM[0];
							if(Hm2.Hm.ID == Hm.Hm.ID)
							{
								if(Hm2.Hm.ClassID == Hm.Hm.ClassID)
								{
									IDCont.a_HM.RemoveAt(b);
									b = 0;
									BooleanDeleted = false;
									if(IDCont.a_HM.Count == 0)
									{
										container.RemoveAt(a);
										a = -1;
										BooleanDeleted = false;
									}
								}
							}
						}
						if(BooleanDeleted)
						{
							b++;
						}
					}
				}
			}
		}

		/// <summary>
		/// Gathers all entries of containers that are not Marked and have DWW set or a non-null
		/// PIH, judged by the container's own fields rather than by its entries. An empty Container
		/// yields an empty list.
		/// </summary>
		private ArrayList GetTableIWithSub(ArrayList Container)
		{
			ArrayList LocalArray = new ArrayList();
			SelectedHM Hm;
			if(Container.Count > 0)
			{
				{
					int a = 0;
					for(; a < Container.Count; a++)
					{
						IDContainer idContainer = (IDContainer)Container[a];
						if(idContainer.DWW || idContainer.PIH != null)
						{
							if (! idContainer.Marked)
							{
								for(int b = 0; b < idContainer.a_HM.Count; b++)
								{
									Hm = (SelectedHM)idContainer.a_HM[b];
									LocalArray.Add(Hm);
								}
							}
						}
					}
				}
			}
			return LocalArray;
		}

		/// <summary>
		/// Applies up to one placard merge to g_PlacardList and tells the user when it happens. An
		/// unmarked non flammable gas placard is folded into the flammable gas placard; failing
		/// that, a Dangerous placard whose entries are all class 2.2 is folded into it. Folding
		/// appends the source placard's entries to the flammable gas placard and removes the
		/// source.
		/// </summary>
		private void GetPlacardingExceptions()
		{
			bool MessageBox = false;
			bool prompt = false;
			Placard Placard1;
			Placard Placard2;
			int FlammableGasPlacard = 0;
			int NonFlammableGasPlacard = 0;
			int DangerousGoods = 0;
			bool IsDangerous = false;
			bool FlammableGas = false;
			bool NonFlammableGas = false;
			for (int i = 0; i < g_PlacardList.Count; i++)
			{
				// When several placards share a class name, the index variables keep the last one
				// seen.
				Placard PlacardTemp = (Placard) g_PlacardList[i];
				if (PlacardTemp.s_ClassName == "Flammable Gas")
				{
					FlammableGas = true;
					FlammableGasPlacard = i;
				}
				if (!PlacardTemp.b_Marked && PlacardTemp.s_ClassName == "Non Flammable Gas")
				{
					NonFlammableGas = true;
					NonFlammableGasPlacard = i;
				}
				if (PlacardTemp.s_ClassName == "Dangerous")
				{
					for (int j = 0; j < PlacardTemp.a_HmList.Count; j++)
					{
						SelectedHM Hm = (SelectedHM) PlacardTemp.a_HmList[j];
						if (Hm.Hm.ClassID != "2.2")
						{
							prompt = true;
							break;
						}
					}
					if (!prompt)
					{
						IsDangerous = true;
					}
					if (IsDangerous)
					{
						DangerousGoods = i;
					}
				}
			}
			// Example: placards [Flammable Gas, Non Flammable Gas] give indices 0 and 1; the
			// entries of placard 1 are appended to placard 0, placard 1 is removed, and one
			// placard remains.
			if (FlammableGas && NonFlammableGas != false)
			{
				Placard1 = (Placard) g_PlacardList[NonFlammableGasPlacard];
				Placard2 = (Placard) g_PlacardList[FlammableGasPlacard];
				for (int k = 0; k < Placard1.a_HmList.Count; k++)
				{
					SelectedHM Hm = (SelectedHM) Placard1.a_HmList[k];
					Placard2.a_HmList.Add(Hm);
				}
				g_PlacardList.RemoveAt(NonFlammableGasPlacard);
				MessageBox = true;
			}
			else if (IsDangerous)
			{
				if (FlammableGas)
				{
					Placard1 = (Placard) g_PlacardList[DangerousGoods];
					Placard2 = (Placard) g_PlacardList[FlammableGasPlacard];
					for (int k = 0; k < Placard1.a_HmList.Count; k++)
					{
						SelectedHM Hm = (SelectedHM) Placard1.a_HmList[k];
						Placard2.a_HmList.Add(Hm);
					}
					g_PlacardList.RemoveAt(DangerousGoods);
					MessageBox = true;
				}
			}
			if (MessageBox)
			{
                // The custom MessageDialog is tried first; if creating or showing it throws, the
                // standard message box shows the same text instead.
                try
                {
                    MessageDialog objMSG = new MessageDialog();
                    objMSG.OK();
                    objMSG.MSG = "A non flammable gas placard is not required when already placarded flammable gas";
                    objMSG.INFORMATION();
                    objMSG.ShowDialog();
                    objMSG.Dispose();
                }
                catch
                {
                    // The local bool named MessageBox hides the Forms class inside this method,
                    // which is why the fallback spells out System.Windows.Forms.MessageBox.
                    System.Windows.Forms.MessageBox.Show("A non flammable gas placard is not required when already placarded flammable gas", "Info", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                }
			}
		}

		/// <summary>
		/// Returns true when any entry has Bulk set; the container's Marked field is not read. An
		/// empty a_HM gives false.
		/// </summary>
		private bool IsIDContainerMarked(IDContainer container)
		{
			bool LocalBool = false;
			{
				SelectedHM hm;
				int a = 0;
				for(; a < container.a_HM.Count; a++)
				{
					hm = (SelectedHM)container.a_HM[a];
					if(hm.Bulk)
					{
						LocalBool = true;
						break;
					}
				}
			}
			return LocalBool;
		}

		/// <summary>
		/// True when any entry has a non-null PIH or has DWW set; false for an empty a_HM.
		/// </summary>
		private bool IsSubContainerTableI(SubContainer sub)
		{
			bool LocalBool = false;
			{
				SelectedHM Hm;
				int a = 0;
				for(; a < sub.a_HM.Count; a++)
				{
					Hm = (SelectedHM)sub.a_HM[a];
					if(Hm.PIH != null || Hm.DWW)
					{
						LocalBool = true;
						break;
					}
				}
			}
			return LocalBool;
		}

		/// <summary>
		/// Rebuilds PlacardTreeView for the placard under the click. It first erases the previous
		/// selection outline by redrawing it in white, then hit-tests each in-range placard; on a
		/// hit it outlines that placard in blue, records it in SelectedRect and lists the placard's
		/// entries.
		/// </summary>
		private void PlacardForm_MouseDown(System.Object sender, System.Windows.Forms.MouseEventArgs e)
		{
            int LocalInt = 0;

            TreeNodeCollection PlacardTreeViewNodes = PlacardTreeView.Nodes;

            //clear previous list
            if (PlacardTreeViewNodes.Count > 0)
            {
                PlacardTreeViewNodes.Clear();
            }

			Graphics g = CreateGraphics();


            if (IsSelectedRectDrawn)
            {
                Pen pen = null;
                pen = new System.Drawing.Pen(System.Drawing.Color.White);
                DrawSelectedPlacardOutline(g, SelectedRect.X, SelectedRect.Y, pen);
                pen.Dispose();
            }

			for (int i = 0; i < g_PlacardList.Count; i++)
			{
				if (WithinRange(i))
				{
					// g_PlacardPosList is indexed by the count of in-range placards rather than by
					// i, so it must hold one position per in-range placard, in list order; each
					// hit area is 100 by 100 from that point.
					PlacardPos p = (PlacardPos)g_PlacardPosList[LocalInt++];
                    Rectangle rect = new Rectangle(p.s_Point.X, p.s_Point.Y, 100, 100);
					if (rect.Contains(new Point(e.X, e.Y)))
					{
                        string s_PlacardCovers = null;
                        string s_M = null;
                        string s_W = null;
                        SelectedHM Hm = new SelectedHM();
                        Placard Placard = (Placard)g_PlacardList[i];

                        Pen pen = null;
                        pen = new System.Drawing.Pen(System.Drawing.Color.Blue);
                        DrawSelectedPlacardOutline(g, p.s_Point.X, p.s_Point.Y, pen);
                        pen.Dispose();

                        SelectedRect.X = rect.X;
                        SelectedRect.Y = rect.Y;
                        IsSelectedRectDrawn = true;

                        // Reading entry 0 requires every clicked placard to cover at least one
                        // entry.
                        Hm = (SelectedHM)Placard.a_HmList[0];

						s_PlacardCovers = Placard.s_ClassName + " placard covers: ";
                        TreeNode PlacardNode = new TreeNode(s_PlacardCovers.ToUpper());
                        PlacardTreeView.Nodes.Add(PlacardNode);

                        for (int j = 0; j < Placard.a_HmList.Count; j++)
                        {
                            Hm = (SelectedHM)Placard.a_HmList[j];
                            s_M = Hm.Hm.ClassID + ", " + Hm.ClassName + " " + Hm.Hm.ID + ", " + Hm.Weight + " Lbs";
                            TreeNode ClassNode = new TreeNode(s_M);
                            
                            PlacardNode.Nodes.Add(ClassNode);
                            TreeNode UNnode = new TreeNode(Hm.Hm.ShippingName);
                            ClassNode.Nodes.Add(UNnode);
                            
                            
                            // Bulk entries show "Bulk" in place of a weight, and an entry with a
                            // weight of zero gets no weight node.
                            if (Hm.Bulk)
                            {
                                TreeNode BulkNode = new TreeNode("Bulk");
                                UNnode.Nodes.Add(BulkNode);
                            }
                            else if (Hm.Weight != 0)
                            {
                                s_W = "Weight: " + Hm.Weight.ToString();
                                TreeNode WeightNode = new TreeNode(s_W);
                                UNnode.Nodes.Add(WeightNode);
                            }

                            PlacardNode.Expand();
                        }
					}
				}
			}
			g.Dispose();
		}

		/// <summary>
		/// Set-only property: assigning a list stores it in g_HMList, and there is no getter to
		/// read it back.
		/// </summary>
		private ArrayList GetSelectedHMList
		{
			set
			{
				g_HMList = value;
			}
		}

		/// <summary>
		/// Draws each in-range placard with an image key chosen from its class ID and Marked flag,
		/// then resets the layout state. g_PlacardPosList is cleared first, and the row counter and
		/// g_PNextPlacardPos are reset at the end so the next call starts at X 0, Y 200.
		/// </summary>
		private void DrawAllPlacards(Graphics g)
		{
			g_PlacardPosList.Clear();
			{
				Placard placard;
				int a = 0;
				for(; a < g_PlacardList.Count; a++)
				{
					if(WithinRange(a))
					{
						// This method never increases g_NumOfPlacardsAccross; once the count is
						// above 1, the next placard starts a new row at X 0, 100 units lower, and
						// the count goes back to 0.
						if(g_NumOfPlacardsAccross > 1)
						{
							g_NumOfPlacardsAccross = 0;
							g_PNextPlacardPos.X = 0;
							g_PNextPlacardPos.Y = g_PNextPlacardPos.Y + 100;
						}
						placard = (Placard)g_PlacardList[a];
						string prefix = null;
						bool tempBool;
						SelectedHM tempHm;
						int b;
						// Explosive IDs are matched on their first three characters, so "1.4G"
						// becomes "1.4". Such IDs need at least three characters for Substring,
						// and prefixes outside 1.1 to 1.6 draw nothing.
						if(placard.s_ClassID.StartsWith("1"))
						{
							prefix = placard.s_ClassID.Substring(0, 3);
							switch(prefix)
							{
								case "1.1":
								case "1.2":
								case "1.3":
									DrawPlacard(g, placard.a_HmList, placard, "EXPLOSIVE");
									break;
								case "1.4":
									DrawPlacard(g, placard.a_HmList, placard, "EXPLOSIVE_1.4");
									break;
								case "1.5":
									DrawPlacard(g, placard.a_HmList, placard, "EXPLOSIVE_1.5");
									break;
								case "1.6":
									DrawPlacard(g, placard.a_HmList, placard, "EXPLOSIVE_1.6");
									break;
							}
						}
						else
						{
							// Other IDs are compared in upper case, so "Dangerous" reaches the
							// DANGEROUS case. A marked placard mostly takes the _WID variant of
							// its image key, and an ID with no matching case draws nothing.
							switch(placard.s_ClassID.ToUpper())
							{
								case "2":
									if(placard.b_Marked)
									{
										DrawPlacard(g, placard.a_HmList, placard, "OXYGEN_WID");
									}
									else
									{
										DrawPlacard(g, placard.a_HmList, placard, "OXYGEN");
									}
									break;
								case "2.1":
									if(placard.b_Marked)
									{
										DrawPlacard(g, placard.a_HmList, placard, "FLAMMABLE_GAS_WID");
									}
									else
									{
										DrawPlacard(g, placard.a_HmList, placard, "FLAMMABLE_GAS");
									}
									break;
								case "2.2":
									if(placard.b_Marked)
									{
										DrawPlacard(g, placard.a_HmList, placard, "NON_FLAMMABLE_GAS_WID");
									}
									else
									{
										DrawPlacard(g, placard.a_HmList, placard, "NON_FLAMMABLE_GAS");
									}
									break;
								case "2.3":
									if(placard.b_Marked)
									{
										DrawPlacard(g, placard.a_HmList, placard, "POISON_GAS_WID");
									}
									else
									{
										DrawPlacard(g, placard.a_HmList, placard, "POISON_GAS");
									}
									break;
								case "3":
									if(placard.b_Marked)
									{
										DrawPlacard(g, placard.a_HmList, placard, "FLAMMABLE_WID");
									}
									else
									{
										DrawPlacard(g, placard.a_HmList, placard, "FLAMMABLE");
									}
									break;
								case "4.1":
									if(placard.b_Marked)
									{
										DrawPlacard(g, placard.a_HmList, placard, "FLAMMABLE_SOLID_WID");
									}
									else
									{
										DrawPlacard(g, placard.a_HmList, placard, "FLAMMABLE_SOLID");
									}
									break;
								case "4.2":
									if(placard.b_Marked)
									{
										DrawPlacard(g, placard.a_HmList, placard, "SPONTANEOUSLY_COMBUSTIBLE_WID");
									}
									else
									{
										DrawPlacard(g, placard.a_HmList, placard, "SPONTANEOUSLY_COMBUSTIBLE");
									}
									break;
								case "4.3":
									if(placard.b_Marked)
									{
										DrawPlacard(g, placard.a_HmList, placard, "DANGEROUS_WHEN_WET_WID");
									}
									else
									{
										DrawPlacard(g, placard.a_HmList, placard, "DANGEROUS_WHEN_WET");
									}
									break;
								case "5.1":
									if(placard.b_Marked)
									{
										DrawPlacard(g, placard.a_HmList, placard, "OXIDIZER_WID");
									}
									else
									{
										DrawPlacard(g, placard.a_HmList, placard, "OXIDIZER");
									}
									break;
								case "5.2":
									if(placard.b_Marked)
									{
										DrawPlacard(g, placard.a_HmList, placard, "ORGANIC_PEROXIDE_WID");
									}
									else
									{
										DrawPlacard(g, placard.a_HmList, placard, "ORGANIC_PEROXIDE");
									}
									break;
								// Class 6.1 picks one of four keys according to whether b_PIH is
								// non-null and whether the placard is marked.
								case "6.1":
									if(placard.b_PIH != null && ! placard.b_Marked)
									{
										DrawPlacard(g, placard.a_HmList, placard, "PIH");
									}
									else if(placard.b_PIH != null && placard.b_Marked)
									{
										DrawPlacard(g, placard.a_HmList, placard, "PIH_WID");
									}
									else if(placard.b_PIH == null && placard.b_Marked)
									{
										DrawPlacard(g, placard.a_HmList, placard, "POISON_WID");
									}
									else if(placard.b_PIH == null && ! placard.b_Marked)
									{
										DrawPlacard(g, placard.a_HmList, placard, "POISON");
									}
									break;
								// Class 7 and DANGEROUS ignore the Marked flag.
								case "7":
									DrawPlacard(g, placard.a_HmList, placard, "RADIOACTIVE");
									break;
								case "8":
									if(placard.b_Marked)
									{
										DrawPlacard(g, placard.a_HmList, placard, "CORROSIVE_WID");
									}
									else
									{
										DrawPlacard(g, placard.a_HmList, placard, "CORROSIVE");
									}
									break;
								// An unmarked COMB LIQ placard is drawn only when one of its
								// entries is a marine pollutant or has RQ set; otherwise it is
								// skipped.
								case "COMB LIQ":
									if(placard.b_Marked)
									{
										DrawPlacard(g, placard.a_HmList, placard, "FLAMMABLE_WID");
									}
									else if(placard.b_Marked == false)
									{
										tempBool = false;
										for(b = 0; b < placard.a_HmList.Count; b++)
										{
											tempHm = (SelectedHM)placard.a_HmList[b];
											if(tempHm.MarinePollutant || tempHm.RQ)
											{
												tempBool = true;
												break;
											}
										}
										if(tempBool)
										{
											DrawPlacard(g, placard.a_HmList, placard, "FLAMMABLE");
										}
									}
									break;
								// Class 9 is drawn only when the placard is marked.
								case "9":
									if(placard.b_Marked)
									{
										DrawPlacard(g, placard.a_HmList, placard, "CLASS_9");
									}
									break;
								case "DANGEROUS":
									DrawPlacard(g, placard.a_HmList, placard, "DANGEROUS");
									break;
							}
						}
					}
				}
			}
			g_NumOfPlacardsAccross = 0;
			g_PNextPlacardPos.X = 0;
			g_PNextPlacardPos.Y = 200;
		}
		#endregion
	}
} // end of root namespace
