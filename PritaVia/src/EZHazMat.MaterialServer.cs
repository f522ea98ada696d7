/*
 * Moves hazardous-material records as pipe-delimited text between the form's selected-material
 * list and outside peers. GetMaterialFromServer splits incoming text into '~'-separated records of
 * 35 '|' fields and turns each into HM and SelectedHM objects. Each one is checked for duplicates
 * and segregation against Workspace.SelectedHMList, then appended to that list and to HMTreeView.
 * SendMaterialToServer and DeleteMaterialFromServer serialize one list entry in the same 35-field
 * layout and pass it to a hazmat web service with credentials read from a local file. The selected
 * image of the entry's tree node is then set to 1 or 0. SendMaterialsToClient packs all entries
 * sharing a reference into a COPYDATASTRUCT, and GetArgumentLoadFileName finds a .ezh path on the
 * command line.
 */
namespace PritaVia
{
public partial class EZHazMat : System.Windows.Forms.Form
{
	/// <summary>
	/// Parses one or more server records and adds each new one to the workspace, the tree view and
	/// the placards. It returns false when the input is null or empty, when
	/// GetMaterialFromServerTryRun fails, or when a record does not have 35 fields. It returns true
	/// otherwise, even if every record was a duplicate and nothing was added.
	/// </summary>
	private bool GetMaterialFromServer(string material)
	{
		// Nothing is parsed unless this preliminary call succeeds.
		if (!GetMaterialFromServerTryRun(material))
		{
			return false;
		}
		// These locals hold one record at a time and are overwritten for each record. Every one of
		// them is reassigned before use because only records with exactly 35 fields reach the code
		// that reads them.
		string id=null;
		string proper_shipping_name=null;
		string hazard_class=null;
		string un_no=null;
		string packaging_group=null;
		string label=null;
		string provisions=null;
		string packaging_exceptions=null;
		string packaging_non_bulk=null;
		string packaging_bulk=null;
		string quantity_limitation_passenger=null;
		string quantity_limitation_cargo_air=null;
		string vessel_storage_location=null;
		string vessel_storage_other=null;
		bool bulk=false;
		bool rightShift=false;
		bool yellowPlacard=false;
		bool @lock=false;
		bool marinepollutant=false;
		double weight=0;
		string pih_MaterialList=null;
		bool IsFivePIH=false;
		bool dangerous_when_wet=false;
		bool meets_table1_default=false;
		bool liquid=false;
		bool toxic=false;
		bool poison=false;
		bool secondaryPoison=false;
		bool mixture=false;
		bool cyan=false;
		bool acid=false;
		bool water=false;
		string reference = "";
		HM hazmatMaterial;
		SelectedHM newMaterialToAdd;
		string[] all;
		string a=null;
		System.Collections.ArrayList Compatibility_list=new System.Collections.ArrayList();
		string[] AllMaterial;
		string b=null;
		SelectedHM selected;
		bool isNewMaterial=true;

		//split with the symbole ~/tilda
		if (material!="" && material!=null)
		{
			// Records are separated by '~'. A single record with no tilde yields a one-element
			// array, and a trailing '~' yields an empty last record.
			AllMaterial=material.Split('~');
			for (int mi=0;mi<AllMaterial.Length;mi++)
			{
				// Reset for every record so that a duplicate found earlier does not suppress later
				// records.
				isNewMaterial=true;
				b=AllMaterial[mi];
				b=b.Trim();

				all=b.Split('|');
				// Field 0 is not read, because the serializers in this file start each server
				// record with "|", which leaves an empty first field. The 34 values that follow
				// make 35 fields. Any other count falls to the error branch and ends the whole
				// call.
				if (all.Length==35)
				{
					id=all[1].Trim();
					proper_shipping_name=all[2].Trim();
					hazard_class=all[3].Trim();
					un_no=all[4].Trim();
					packaging_group=all[5].Trim();
					label=all[6].Trim();
					provisions=all[7].Trim();
					packaging_exceptions=all[8].Trim();
					packaging_non_bulk=all[9].Trim();
					packaging_bulk=all[10].Trim();
					quantity_limitation_passenger=all[11].Trim();
					quantity_limitation_cargo_air=all[12].Trim();
					vessel_storage_location=all[13].Trim();
					vessel_storage_other=all[14].Trim();
					reference=all[15].Trim();
					a=all[16].Trim();
					// A flag is true only for the exact text "true" after trimming. "True", "1" or
					// an empty field all give false.
					if (a=="true")
					{
						bulk=true;
					}
					else
					{
						bulk=false;
					}

					a=all[17].Trim();
					if (a=="true")
					{
						rightShift=true;
					}
					else
					{
						rightShift=false;
					}

					a=all[18].Trim();
					if (a=="true")
					{
						yellowPlacard=true;
					}
					else
					{
						yellowPlacard=false;
					}

					a=all[19].Trim();
					if (a=="true")
					{
						@lock=true;
					}
					else
					{
						@lock=false;
					}

					a=all[20].Trim();
					if (a=="true")
					{
						marinepollutant=true;
					}
					else
					{
						marinepollutant=false;
					}


					// double.Parse uses the current culture and throws on empty or non-numeric
					// text. For example, "12.5" gives 12.5 where '.' is the decimal separator.
					// Nothing in this method catches that exception.
					weight=(double)double.Parse(all[21].Trim());

					pih_MaterialList=all[22].Trim();

					a=all[23].Trim();
					if (a=="true")
					{
						IsFivePIH=true;
					}
					else
					{
						IsFivePIH=false;
					}

					a=all[24].Trim();
					if (a=="true")
					{
						dangerous_when_wet=true;
					}
					else
					{
						dangerous_when_wet=false;
					}

					a=all[25].Trim();
					if (a=="true")
					{
						meets_table1_default=true;
					}
					else
					{
						meets_table1_default=false;
					}

					a=all[26].Trim();
					if (a=="true")
					{
						liquid=true;
					}
					else
					{
						liquid=false;
					}

					a=all[27].Trim();
					if (a=="true")
					{
						toxic=true;
					}
					else
					{
						toxic=false;
					}

					a=all[28].Trim();
					if (a=="true")
					{
						poison=true;
					}
					else
					{
						poison=false;
					}

					a=all[29].Trim();
					if (a=="true")
					{
						secondaryPoison=true;
					}
					else
					{
						secondaryPoison=false;
					}

					a=all[30].Trim();
					if (a=="true")
					{
						mixture=true;
					}
					else
					{
						mixture=false;
					}
		
					a=all[31].Trim();
					if (a=="true")
					{
						cyan=true;
					}
					else
					{
						cyan=false;
					}

					a=all[32].Trim();
					if (a=="true")
					{
						acid=true;
					}
					else
					{
						acid=false;
					}

					a=all[33].Trim();
					if (a=="true")
					{
						water=true;
					}
					else
					{
						water=false;
					}
		
					a=all[34].Trim();
					// An empty PIH field is stored as null, which mirrors the serializers below:
					// they write an empty field when PIH is null.
					if (pih_MaterialList=="")
					{
						pih_MaterialList=null;
					}
					// Both constructors take their values by position, so the order of these
					// arguments has to follow the field indexes read above.
					hazmatMaterial=new HM(id,proper_shipping_name,hazard_class,un_no,packaging_group,label,provisions,packaging_exceptions,packaging_non_bulk,
						packaging_bulk,quantity_limitation_passenger,quantity_limitation_cargo_air,vessel_storage_location,vessel_storage_other);

					//Get the compability list we need
					Compatibility_list=Utilites.GetListOfSubs(hazmatMaterial);
					newMaterialToAdd=new SelectedHM(hazmatMaterial,reference,bulk,rightShift,yellowPlacard,@lock,marinepollutant,weight,pih_MaterialList,
						IsFivePIH,dangerous_when_wet,meets_table1_default,Compatibility_list,liquid,toxic,poison,secondaryPoison,mixture,acid,cyan,water,a);

					// A record counts as a duplicate only if it equals an existing entry on every
					// HM and SelectedHM property compared here. The compatibility list is not
					// compared. Duplicates are skipped silently and produce no message.
					for (int hm=0;hm<Workspace.SelectedHMList.Count;hm++)
					{
						selected=(SelectedHM)Workspace.SelectedHMList[hm];
						if (selected.Hm.ID==newMaterialToAdd.Hm.ID && 
							selected.Hm.Label==newMaterialToAdd.Hm.Label && 
							selected.Hm.Packaging_bulk==newMaterialToAdd.Hm.Packaging_bulk && 
							selected.Hm.Packaging_exceptions==newMaterialToAdd.Hm.Packaging_exceptions && 
							selected.Hm.Packaging_non_bulk==newMaterialToAdd.Hm.Packaging_non_bulk && 
							selected.Hm.PG==newMaterialToAdd.Hm.PG && 
							selected.Hm.Provisions==newMaterialToAdd.Hm.Provisions && 
							selected.Hm.QuantityLimitations_CargoAirOnly==newMaterialToAdd.Hm.QuantityLimitations_CargoAirOnly && 
							selected.Hm.QuantityLimitations_passengerAircraftRail==newMaterialToAdd.Hm.QuantityLimitations_passengerAircraftRail && 
							selected.Hm.ShippingName==newMaterialToAdd.Hm.ShippingName && 
							selected.Hm.Symbols==newMaterialToAdd.Hm.Symbols && 
							selected.Hm.VesselStowage_location==newMaterialToAdd.Hm.VesselStowage_location && 
							selected.Hm.VesselStowage_other==newMaterialToAdd.Hm.VesselStowage_other && 
							selected.Acid==newMaterialToAdd.Acid && selected.Bulk==newMaterialToAdd.Bulk && 
							selected.ClassName==newMaterialToAdd.ClassName && 
							selected.Cyan==newMaterialToAdd.Cyan && 
							selected.DWW==newMaterialToAdd.DWW && 
							selected.IsFivePIH==newMaterialToAdd.IsFivePIH && 
							selected.LastContained==newMaterialToAdd.LastContained && 
							selected.LimitedQuantity==newMaterialToAdd.LimitedQuantity && 
							selected.Liquid==newMaterialToAdd.Liquid && 
							selected.MarinePollutant==newMaterialToAdd.MarinePollutant && 
							selected.MixtureOrSolution==newMaterialToAdd.MixtureOrSolution && 
							selected.PIH==newMaterialToAdd.PIH && 
							selected.Poison==newMaterialToAdd.Poison && 
							selected.Reference==newMaterialToAdd.Reference && 
							selected.RQ==newMaterialToAdd.RQ && 
							selected.SecondaryPoison==newMaterialToAdd.SecondaryPoison && 
							selected.Table1==newMaterialToAdd.Table1 && 
							selected.Toxic==newMaterialToAdd.Toxic && 
							selected.Water==newMaterialToAdd.Water && 
							selected.Weight==newMaterialToAdd.Weight)
						{
							//found
							isNewMaterial=false;
							break;
						}
					}

					//if it is a new material then we can continue
					if (isNewMaterial)
					{
						// Cleared so that Segregate's warnings refer only to this material and not
						// to one handled before it.
						WarningsList.Clear();

						// A false return from Segregate is the branch that adds the material. A
						// true return goes to the else-if below, which only shows the warnings,
						// titled "Error!", and adds nothing.
						if(!Segregate(hazmatMaterial,Workspace.SelectedHMList,newMaterialToAdd.Liquid, true, acid, cyan ))
						{
							if (WarningsList.Count>0)
							{
								for (int i=0;i<WarningsList.Count;i++)
								{
									string msg1=(string)WarningsList[i];
									// Warnings that start with '~' are kept in WarningsList but
									// never shown.
									if (!msg1.StartsWith("~"))
									{
										try
										{
											// Each dialog is tried first with MessageDialog. If
											// building or showing it throws, the same text falls
											// back to a standard MessageBox.
											MessageDialog ez=new MessageDialog();
											ez.EXCLAMATION();
											ez.OK();
											ez.MSG=msg1;
											ez.ShowDialog();
											ez.Dispose();
										}
										catch
										{
											System.Windows.Forms.MessageBox.Show(msg1,"Warning!", System.Windows.Forms.MessageBoxButtons.OK,  System.Windows.Forms.MessageBoxIcon.Warning, System.Windows.Forms.MessageBoxDefaultButton.Button1);
										}
									}
								}
							}

							// ToUpper makes the class comparison case-insensitive, so "Comb Liq"
							// also matches.
							if (hazmatMaterial.ClassID.ToUpper()=="COMB LIQ")
							{
								try
								{
									MessageDialog ez=new MessageDialog();
									ez.OK();
									ez.INFORMATION();
									ez.MSG=_172_202_a_2_ii;
									ez.ShowDialog();
									ez.Dispose();
								}
								catch
								{
									System.Windows.Forms.MessageBox.Show(_172_202_a_2_ii,"Message", System.Windows.Forms.MessageBoxButtons.OK,  System.Windows.Forms.MessageBoxIcon.Information, System.Windows.Forms.MessageBoxDefaultButton.Button1);
								}
								// Only this notice and the _173_150_f_2 notice are recorded in
								// MSGAndWARNINGLIST. The other notices in this branch are shown
								// but not stored.
								MSGAndWARNINGLIST.Add(_172_202_a_2_ii);
								if (newMaterialToAdd.RQ || newMaterialToAdd.MarinePollutant)
								{
									try
									{
										MessageDialog ez2=new MessageDialog();
										ez2.OK();
										ez2.INFORMATION();
										ez2.MSG=_173_150_f_2;
										ez2.ShowDialog();
										ez2.Dispose();
									}
									catch
									{
										System.Windows.Forms.MessageBox.Show(_173_150_f_2,"Message", System.Windows.Forms.MessageBoxButtons.OK,  System.Windows.Forms.MessageBoxIcon.Information, System.Windows.Forms.MessageBoxDefaultButton.Button1);
									}
									MSGAndWARNINGLIST.Add(_173_150_f_2);
								}

								// Runs for RQ alone, so an RQ material sees both this notice and
								// the RQ-or-marine-pollutant notice above.
								if (newMaterialToAdd.RQ)
								{
									try
									{
										MessageDialog ez3=new MessageDialog();
										ez3.OK();
										ez3.INFORMATION();
										ez3.MSG=_173_150_f;
										ez3.ShowDialog();
										ez3.Dispose();
									}
									catch
									{
										System.Windows.Forms.MessageBox.Show(_173_150_f,"Message", System.Windows.Forms.MessageBoxButtons.OK,  System.Windows.Forms.MessageBoxIcon.Information, System.Windows.Forms.MessageBoxDefaultButton.Button1);
									}
								}
							}

							if (newMaterialToAdd.Water)
							{
								string value=null;
								// Looks for a substitute entry equal to "3" after trimming. The
								// break makes sure the notice is shown at most once per material.
								System.Collections.ArrayList list_of_subs=Utilites.GetListOfSubs(hazmatMaterial);
								if (list_of_subs.Count>0)
								{
									for (int i=0;i<list_of_subs.Count;i++)
									{
										value=(string) list_of_subs[i];
										value=value.Trim();
										if (value=="3")
										{
											try
											{
												MessageDialog ez=new MessageDialog();
												ez.OK();
												ez.INFORMATION();
												ez.MSG=_172_203_i;
												ez.ShowDialog();
												ez.Dispose();
											}
											catch
											{
												System.Windows.Forms.MessageBox.Show(_172_203_i,"Message", System.Windows.Forms.MessageBoxButtons.OK,  System.Windows.Forms.MessageBoxIcon.Information, System.Windows.Forms.MessageBoxDefaultButton.Button1);
											}
											break;
										}
									}
								}
							}

							// Shown only when the material is both bulk and a marine pollutant.
							if (newMaterialToAdd.Bulk && newMaterialToAdd.MarinePollutant)
							{
								try
								{
									MessageDialog ez=new MessageDialog();
									ez.OK();
									ez.INFORMATION();
									ez.MSG=_172_322_b_1_2;
									ez.ShowDialog();
									ez.Dispose();
								}
								catch
								{
									System.Windows.Forms.MessageBox.Show(_172_322_b_1_2,"Message", System.Windows.Forms.MessageBoxButtons.OK,  System.Windows.Forms.MessageBoxIcon.Information, System.Windows.Forms.MessageBoxDefaultButton.Button1);
								}
							}

							
							//add to list here
							Workspace.SelectedHMList.Add(newMaterialToAdd);
							
							//Now add to treeview
							AddToHMTreeView(newMaterialToAdd);

							try 
							{
								// This assumes AddToHMTreeView appended the new node last, so its
								// index is Count-1. Image 1 is the same mark SendMaterialToServer
								// sets after a successful send. Any indexing failure is ignored.
								System.Windows.Forms.TreeNode hmNode=HMTreeView.Nodes[Workspace.SelectedHMList.Count-1];
								hmNode.SelectedImageIndex=1;
							}
							catch
							{
							}
							// Placards and messages are recomputed after every added record, not
							// once per call.
							LoadPlacards();

							GetMessages();
						}
						else if (WarningsList.Count>0)
						{
							// This branch runs when Segregate returned true, and the material is
							// not added.
							for (int i=0;i<WarningsList.Count;i++)
							{
								string msg1=(string)WarningsList[i];
								if (!msg1.StartsWith("~"))
								{
									try
									{
										MessageDialog ez=new MessageDialog();
										ez.EXCLAMATION();
										ez.OK();
										ez.MSG=msg1;
										ez.ShowDialog();
										ez.Dispose();
									}
									catch
									{
										System.Windows.Forms.MessageBox.Show(msg1,"Error!", System.Windows.Forms.MessageBoxButtons.OK,  System.Windows.Forms.MessageBoxIcon.Warning, System.Windows.Forms.MessageBoxDefaultButton.Button1);
									}
								}
							}
						}

						// Cleared again so that warnings from this record do not carry over to the
						// next one or to later callers.
						WarningsList.Clear();
					}
				}
				else 
				{
					// Reached for any record whose field count is not 35. Records earlier in the
					// same input have already been added, and later ones are not processed.
					try
					{
						MessageDialog ez=new MessageDialog();
						ez.OK();
						ez.ERROR();
						ez.MSG="Cannot open file!";
						ez.ShowDialog();
						ez.Dispose();
					}
					catch
					{
						System.Windows.Forms.MessageBox.Show("Cannot open file!","ERROR!", System.Windows.Forms.MessageBoxButtons.OK,  System.Windows.Forms.MessageBoxIcon.Error, System.Windows.Forms.MessageBoxDefaultButton.Button1);
					}
					return false;
				}
			}
		}
		else
		{
			return false;
		}

		return true;
	}
	
	/// <summary>
	/// Sends the entry at index in Workspace.SelectedHMList to the web service and returns true
	/// only when the service accepts it. An out-of-range index throws before any of the checks
	/// below.
	/// </summary>
	private bool SendMaterialToServer(int index)
	{
		HM h;
		string s = null;
		SelectedHM shm = (SelectedHM)Workspace.SelectedHMList[index];
		h = shm.Hm;
		// Entries with a null or empty reference are refused before anything is built or read.
		if (shm.Reference == null || shm.Reference == "")
		{
			try
			{
				MessageDialog ez=new MessageDialog();
				ez.OK();
				ez.EXCLAMATION();
				ez.MSG="Cannot send material! a reference number is required";
				ez.ShowDialog();
				ez.Dispose();
			}
			catch
			{
				System.Windows.Forms.MessageBox.Show("Cannot send material! a reference number is required","EZHazmat", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning, System.Windows.Forms.MessageBoxDefaultButton.Button1);
			}
			return false;
		}
		// shm and h are copies of the stored structs, so the "x = x + '|'" assignments leave the
		// stored material unchanged.
		s += "|";
		// The leading "|" written just above makes field 0 of the record empty, which matches the
		// 35-field layout GetMaterialFromServer expects. Each value after it is followed by its
		// own separator.
		s += (h.Symbols = h.Symbols + "|");
		s += (h.ShippingName = h.ShippingName + "|");
		s += (h.ClassID = h.ClassID + "|");
		s += (h.ID = h.ID + "|");
		s += (h.PG = h.PG + "|");
		s += (h.Label = h.Label + "|");
		s += (h.Provisions = h.Provisions + "|");
		s += (h.Packaging_exceptions = h.Packaging_exceptions + "|");
		s += (h.Packaging_non_bulk = h.Packaging_non_bulk + "|");
		s += (h.Packaging_bulk = h.Packaging_bulk + "|");
		s += (h.QuantityLimitations_passengerAircraftRail = h.QuantityLimitations_passengerAircraftRail + "|");
		s += (h.QuantityLimitations_CargoAirOnly = h.QuantityLimitations_CargoAirOnly + "|");
		s += (h.VesselStowage_location = h.VesselStowage_location + "|");
		s += (h.VesselStowage_other = h.VesselStowage_other + "|");
		s += (shm.ClassName = shm.ClassName + "|");
		// Flags are written as the lowercase words "true" and "false", the only forms the parser
		// treats as true and false.
		if (shm.Bulk)
			s += "true|";
		else
			s += "false|";
		if (shm.RQ)
			s += "true|";
		else
			s += "false|";
		if (shm.LastContained)
			s += "true|";
		else
			s += "false|";
		if (shm.MarinePollutant)
			s += "true|";
		else
			s += "false|";

		if(shm.LimitedQuantity)
			s += "true|";
		else
			s += "false|";
		// Weight uses the current culture's ToString, the same culture double.Parse uses when the
		// record is read back.
		s += shm.Weight.ToString() + "|";
		// A null PIH still takes one field, written as an empty string followed by a separator.
		if (shm.PIH == null)
			s += "|";
		else
			s += (shm.PIH = shm.PIH + "|");
		if (shm.IsFivePIH)
			s += "true|";
		else
			s += "false|";
		if (shm.DWW)
			s += "true|";
		else
			s += "false|";
		if (shm.Table1)
			s += "true|";
		else
			s += "false|";
		if (shm.Liquid)
			s += "true|";
		else
			s += "false|";
		if (shm.Toxic)
			s += "true|";
		else
			s += "false|";
		if (shm.Poison)
			s += "true|";
		else
			s += "false|";
		if (shm.SecondaryPoison)
			s += "true|";
		else
			s += "false|";
		if (shm.MixtureOrSolution)
			s += "true|";
		else
			s += "false|";
		if (shm.Cyan)
			s += "true|";
		else
			s += "false|";
		if (shm.Acid)
			s += "true|";
		else
			s += "false|";
		if (shm.Water)
			s += "true|";
		else
			s += "false|"; 
		// The reference is the last field and has no trailing separator, which gives 35 fields in
		// total.
		s += shm.Reference;
		string username = null;
		string password = null;
		string b=null;
		string[] a;
		try//to retrieve password from file 
		{
			b= null;
			a=null;
			// The credentials come from the second line of a fixed local file; the first line is
			// read and discarded.
			System.IO.StreamReader sr=new System.IO.StreamReader("C://ezhazmat_customer_database_DO_NOT_DELETE.dat");
			sr.ReadLine();
			b=sr.ReadLine();
			
			a=b.Split('|');
			// Anything other than exactly two '|'-separated parts leaves username and password
			// null, and the send still goes ahead with those nulls.
			if (a.Length==2)
			{
				username=a[0];
				password=a[1];
			}

			sr.Close();
		}
		catch
		{
			try
			{
				MessageDialog ez=new MessageDialog();
				ez.OK();
				ez.ERROR();
				ez.MSG="Unable to retrieve user name and password";
				ez.ShowDialog();
				ez.Dispose();
			}
			catch
			{
				System.Windows.Forms.MessageBox.Show("Unable to retrieve user name and password","EZHazmat", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error, System.Windows.Forms.MessageBoxDefaultButton.Button1);
			}
			return false;
		}
		//send material to the server
		try
		{
            PritaVia.hazmat.hazmat h1 = new hazmat.hazmat();
            // A false result returns before the tree node is touched, so the entry keeps its
            // unsent image.
            if (!h1.SetMaterial(username, password, s))//not send succesful
			{
                return false;// needs to return false so the calling program doesn't mark is as a sent material
			}
			//Now mark that this material as sent
			System.Windows.Forms.TreeNode HMNode=HMTreeView.Nodes[index];
			HMNode.SelectedImageIndex=1;
		}
		catch(System.Exception expc)
		{
			try
			{
				MessageDialog ez=new MessageDialog();
				ez.OK();
				ez.ERROR();
				ez.MSG=expc.Message;
				ez.ShowDialog();
				ez.Dispose();
			}
			catch
			{
				System.Windows.Forms.MessageBox.Show(expc.Message,"EZHazmat", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error, System.Windows.Forms.MessageBoxDefaultButton.Button1);
			}
			return false;
		}

		return true;

	}

	/// <summary>
	/// Builds the same 35-field record as SendMaterialToServer and asks the service to delete it.
	/// Unlike the send, it does not require a reference: an empty reference is simply written as an
	/// empty last field.
	/// </summary>
	private bool DeleteMaterialFromServer(int index)
	{
		HM h;
		string s = null;
		SelectedHM shm = (SelectedHM)Workspace.SelectedHMList[index];
		h = shm.Hm;
		s += "|";
		s += (h.Symbols = h.Symbols + "|");
		s += (h.ShippingName = h.ShippingName + "|");
		s += (h.ClassID = h.ClassID + "|");
		s += (h.ID = h.ID + "|");
		s += (h.PG = h.PG + "|");
		s += (h.Label = h.Label + "|");
		s += (h.Provisions = h.Provisions + "|");
		s += (h.Packaging_exceptions = h.Packaging_exceptions + "|");
		s += (h.Packaging_non_bulk = h.Packaging_non_bulk + "|");
		s += (h.Packaging_bulk = h.Packaging_bulk + "|");
		s += (h.QuantityLimitations_passengerAircraftRail = h.QuantityLimitations_passengerAircraftRail + "|");
		s += (h.QuantityLimitations_CargoAirOnly = h.QuantityLimitations_CargoAirOnly + "|");
		s += (h.VesselStowage_location = h.VesselStowage_location + "|");
		s += (h.VesselStowage_other = h.VesselStowage_other + "|");
		s += (shm.ClassName = shm.ClassName + "|");
		if (shm.Bulk)
			s += "true|";
		else
			s += "false|";
		if (shm.RQ)
			s += "true|";
		else
			s += "false|";
		if (shm.LastContained)
			s += "true|";
		else
			s += "false|";
		if (shm.MarinePollutant)
			s += "true|";
		else
			s += "false|";

		if(shm.LimitedQuantity)
			s += "true|";
		else
			s += "false|";
		s += shm.Weight.ToString() + "|";
		if (shm.PIH == null)
			s += "|";
		else
			s += (shm.PIH = shm.PIH + "|");
		if (shm.IsFivePIH)
			s += "true|";
		else
			s += "false|";
		if (shm.DWW)
			s += "true|";
		else
			s += "false|";
		if (shm.Table1)
			s += "true|";
		else
			s += "false|";
		if (shm.Liquid)
			s += "true|";
		else
			s += "false|";
		if (shm.Toxic)
			s += "true|";
		else
			s += "false|";
		if (shm.Poison)
			s += "true|";
		else
			s += "false|";
		if (shm.SecondaryPoison)
			s += "true|";
		else
			s += "false|";
		if (shm.MixtureOrSolution)
			s += "true|";
		else
			s += "false|";
		if (shm.Cyan)
			s += "true|";
		else
			s += "false|";
		if (shm.Acid)
			s += "true|";
		else
			s += "false|";
		if (shm.Water)
			s += "true|";
		else
			s += "false|"; 
		s += shm.Reference;
		string username = null;
		string password = null;
		string b=null;
		string[] a;
		try//to retrieve password from file 
		{
			b= null;
			a=null;
			System.IO.StreamReader sr=new System.IO.StreamReader("C://ezhazmat_customer_database_DO_NOT_DELETE.dat");
			sr.ReadLine();
			b=sr.ReadLine();
			
			a=b.Split('|');
			if (a.Length==2)
			{
				username=a[0];
				password=a[1];
			}

			sr.Close();
		}
		catch
		{
			try
			{
				MessageDialog ez=new MessageDialog();
				ez.OK();
				ez.ERROR();
				ez.MSG="Unable to retrieve user name and password";
				ez.ShowDialog();
				ez.Dispose();
			}
			catch
			{
				System.Windows.Forms.MessageBox.Show("Unable to retrieve user name and password","EZHazmat", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error, System.Windows.Forms.MessageBoxDefaultButton.Button1);
			}
			return false;
		}
		//delete material from the server
		try
		{
			PritaVia.hazmat.hazmat h1 = new hazmat.hazmat();
			// When the service reports failure, the method returns without changing the tree node.
			if (!h1.DeleteMaterial(username,password,s))//not deleted succesfully
			{
				return false;
			}
			//Now mark that this material as not sent
			System.Windows.Forms.TreeNode HMNode=HMTreeView.Nodes[index];
			HMNode.SelectedImageIndex=0;
			return true;
		}
		catch(System.Exception expc)
		{
			try
			{
				MessageDialog ez=new MessageDialog();
				ez.OK();
				ez.ERROR();
				ez.MSG=expc.Message;
				ez.ShowDialog();
				ez.Dispose();
			}
			catch
			{
				System.Windows.Forms.MessageBox.Show(expc.Message,"EZHazmat", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error, System.Windows.Forms.MessageBoxDefaultButton.Button1);
			}
			return false;
		}

	}

	/// <summary>
	/// Collects every workspace entry whose reference matches the given one and packs them into a
	/// COPYDATASTRUCT. It does nothing when the list is empty or nothing matches.
	/// </summary>
	private void SendMaterialsToClient(string reference,int handle)
	{
		if (Workspace.SelectedHMList.Count>0)
		{
			string materialList=null;
			SelectedHM shm;
			HM h;
			string myRef;

			int i;
			//get all the materials with the specified reference
			for (i=0;i<Workspace.SelectedHMList.Count;i++)
			{
				shm=(SelectedHM)Workspace.SelectedHMList[i];
				h=shm.Hm;
				myRef=null;

				// An entry with a null or empty reference keeps myRef null, and so it never
				// matches a non-null reference.
				if (shm.Reference!=null && shm.Reference!="")
				{
					myRef=shm.Reference.Trim().ToUpper();
				}
				// Both sides are trimmed and upper-cased before comparing, so " ab12 " matches a
				// stored "AB12". A null reference argument would throw here.
				reference=reference.Trim().ToUpper();

				if (reference==myRef)
				{
					shm=(SelectedHM)Workspace.SelectedHMList[i];
					h=shm.Hm;
					// Client records have no leading "|", so each one has 34 fields rather than
					// the 35 of the server layout.
					materialList+=(h.Symbols = h.Symbols + "|");
					materialList += (h.ShippingName = h.ShippingName + "|");
					materialList += (h.ClassID = h.ClassID + "|");
					materialList += (h.ID = h.ID + "|");
					materialList += (h.PG = h.PG + "|");
					materialList += (h.Label = h.Label + "|");
					materialList += (h.Provisions = h.Provisions + "|");
					materialList += (h.Packaging_exceptions = h.Packaging_exceptions + "|");
					materialList += (h.Packaging_non_bulk = h.Packaging_non_bulk + "|");
					materialList += (h.Packaging_bulk = h.Packaging_bulk + "|");
					materialList += (h.QuantityLimitations_passengerAircraftRail = h.QuantityLimitations_passengerAircraftRail + "|");
					materialList += (h.QuantityLimitations_CargoAirOnly = h.QuantityLimitations_CargoAirOnly + "|");
					materialList += (h.VesselStowage_location = h.VesselStowage_location + "|");
					materialList += (h.VesselStowage_other = h.VesselStowage_other + "|");
					materialList += (shm.ClassName = shm.ClassName + "|");
					if (shm.Bulk)
						materialList += "true|";
					else
						materialList += "false|";
					if (shm.RQ)
						materialList += "true|";
					else
						materialList += "false|";
					if (shm.LastContained)
						materialList += "true|";
					else
						materialList += "false|";
					if (shm.MarinePollutant)
						materialList += "true|";
					else
						materialList += "false|";
	
					if(shm.LimitedQuantity)
						materialList += "true|";
					else
						materialList += "false|";
					materialList += shm.Weight.ToString() + "|";
					if (shm.PIH == null)
						materialList += "|";
					else
						materialList += (shm.PIH = shm.PIH + "|");
					if (shm.IsFivePIH)
						materialList += "true|";
					else
						materialList += "false|";
					if (shm.DWW)
						materialList += "true|";
					else
						materialList += "false|";
					if (shm.Table1)
						materialList += "true|";
					else
						materialList += "false|";
					if (shm.Liquid)
						materialList += "true|";
					else
						materialList += "false|";
					if (shm.Toxic)
						materialList += "true|";
					else
						materialList += "false|";
					if (shm.Poison)
						materialList += "true|";
					else
						materialList += "false|";
					if (shm.SecondaryPoison)
						materialList += "true|";
					else
						materialList += "false|";
					if (shm.MixtureOrSolution)
						materialList += "true|";
					else
						materialList += "false|";
					if (shm.Cyan)
						materialList += "true|";
					else
						materialList += "false|";
					if (shm.Acid)
						materialList += "true|";
					else
						materialList += "false|";
					if (shm.Water)
						materialList += "true|";
					else
						materialList += "false|"; 
					materialList += shm.Reference;
					// Records are joined with '^'. Two matches give "rec1^rec2^" before the trim
					// below.
					materialList+="^";
				}
			}

			if (materialList==null)
			{
				return;
			}

			// Trim('^') removes the trailing separator, turning "rec1^rec2^" into "rec1^rec2".
			materialList=materialList.Trim('^');
			
			string strMsg=materialList;
			string strString = strMsg;
			// The byte count comes from the system default encoding, and cbData is set to that
			// count plus one.
			byte[] msg = System.Text.Encoding.Default.GetBytes(strString);
			int buffSize = msg.Length;
			EZHazMat.COPYDATASTRUCT cds;
			cds.dwData = (System.IntPtr)100;
			cds.lpData=strString;
			cds.cbData = buffSize + 1;
		}

	}

	/// <summary>
	/// Returns the first command-line argument that contains a backslash-separated segment ending
	/// in ".ezh", or null if there is none or anything throws. args and eachArg are fields of the
	/// form, so this call overwrites them.
	/// </summary>
	public string GetArgumentLoadFileName()
	{
		string a=null;
		string b=null;
		int i;
		int j;
		int k;
		try
		{
			// The scan includes the program's own path, so an executable path with a segment
			// ending in ".ezh" would be returned.
			args = System.Environment.GetCommandLineArgs();
			//arg[0] always has the main exe as a fist one
			for (i = 0; i < args.Length; i++)
			{
				// Only '\\' is treated as a separator. A path written with '/' stays one segment
				// and is matched as a whole.
				eachArg = args[i].Split('\\');			
				for (j = 0; j < eachArg.Length; j++)
				{
					b = eachArg[j];
					// The match is case-sensitive and can hit any segment, including a folder name
					// such as "x.ezh".
					if (b.EndsWith(".ezh")==true)
					{
						// Once a match is found, the whole argument is rebuilt from all its
						// segments, not only up to the matching one.
						for (k = 0; k < eachArg.Length; k++)
						{
							a = a + eachArg[k] + '\\';
						}
						// For "docs\\load.ezh" the loop builds "docs\\load.ezh\\", and trimming
						// backslashes from both ends gives "docs\\load.ezh".
						a = a.Trim('\\');
						return a;
					}
				}
			}
		}
		catch
		{
			// Any failure while reading or splitting the arguments gives null, the same result as
			// finding no match.
			return null;
		}
		return null;
	}



}
}
