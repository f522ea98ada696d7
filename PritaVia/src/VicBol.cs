using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using System.Drawing.Printing;
using Microsoft.Win32;
using Obmevel;

namespace PritaVia
{
	public partial class VicBol : System.Windows.Forms.Form
	{
		
		private void VicBol_Load(object sender, System.EventArgs e)
		{

			BillOfLading.Checked= false;
			VicsBillOfLading.Checked=true;
			int numI =0;

			#region autocomplete
			try
			{
				// Shipper, consignee and emergency details are kept as one pipe-separated value
				// under "key". A missing key is created here with an empty value, so the save in
				// PreviewPrintBOL_Click, which only writes when the key already exists, has
				// somewhere to write. Writing under LocalMachine can fail without administrator
				// rights; any failure is swallowed and the form opens with blank fields.
				RegistryKey rk = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("Software\\zalbero_bol_shipper_info");
				if(rk==null)
				{
					rk = Microsoft.Win32.Registry.LocalMachine.CreateSubKey("Software\\zalbero_bol_shipper_info");
					rk.SetValue("key","");
				}
				else
				{

					try
					{
				
				
						//for the shipper
						string registryValue =(String)rk.GetValue("key");

						// Only 7 or 9 fields are loaded: 7 is the layout without phone numbers, 9
						// is the layout PreviewPrintBOL_Click writes. Any other count leaves the
						// boxes empty. A '|' typed into any box changes the count, so nothing is
						// restored next time. A missing value makes Split throw, and the inner
						// catch keeps the form blank.
						string[] lineItems = registryValue.Split('|');
				
						if(lineItems.Length == 7)
						{
							//no phone 
							ShipNameTextBox.Text = lineItems[0];
							ShipAddressTextBox.Text = lineItems[1];
							ShipCityStateZipTextBox.Text = lineItems[2];
							ConsNameTextBox.Text = lineItems[3];
							ConsAddressTextBox.Text = lineItems[4];
							ConsCityStateZipTextBox.Text = lineItems[5];
							ERNumberTextBox.Text = lineItems[6];
						}
						else if(lineItems.Length == 9)
						{
							//has phone
							ShipNameTextBox.Text = lineItems[0];
							ShipAddressTextBox.Text = lineItems[1];
							ShipCityStateZipTextBox.Text = lineItems[2];
							ShipperPhoneTextBox.Text = lineItems[3];
							ConsNameTextBox.Text = lineItems[4];
							ConsAddressTextBox.Text = lineItems[5];
							ConsCityStateZipTextBox.Text = lineItems[6];
							ConsPhoneTextBox.Text = lineItems[7];
							ERNumberTextBox.Text = lineItems[8];
						}
					}
					catch	
					{
						//nothing in the file set
					}
				}
		
			}
			
			catch
			{
			}
			
			#endregion

			// HMList must be supplied through SetList before the form loads, because the import
			// prompt and loop read it here.
			if (HMList.Count > 0)
			{
				DialogResult result;

				if (HMList.Count == 1)
				{
					try
					{
						ezMSG msg = new ezMSG();
						msg.YES();
						msg.NO();
						msg.CANCEL();
						msg.QUESTION();
						msg.MSG = "There is " + HMList.Count.ToString() + " hazardous material loaded, click yes to import it into the bill of lading form, click no, and import it within the bol form later, or click cancel to abort";
						result = msg.ShowDialog();
						msg.Dispose();
					}
					catch
					{
						result = MessageBox.Show("There is " + HMList.Count.ToString() + " hazardous material loaded, click yes to import it into the bill of lading form, click no, and import it within the bol form later, or click cancel to abort", "Message", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question , MessageBoxDefaultButton.Button1);

					}
				}
				else
				{
					try
					{
						ezMSG msg = new ezMSG();
						msg.YES();
						msg.NO();
						msg.CANCEL();
						msg.QUESTION();
						msg.MSG = "There are " + HMList.Count.ToString() + " hazardous materials loaded, click yes to import it into the bill of lading form, click no, and import them within the bol form later, or click cancel to abort";
						result = msg.ShowDialog();
						msg.Dispose();
					}
					catch
					{
						result = MessageBox.Show("There are " + HMList.Count.ToString() + " hazardous materials loaded, click yes to import it into the bill of lading form, click no, and import them within the bol form later, or click cancel to abort", "Message", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Exclamation , MessageBoxDefaultButton.Button1);
					}
				}


				if (result == DialogResult.Yes)
				{
      
				// Set once before the loop. Inside the loop it is cleared for each material and
				// assigned for materials carrying a G symbol.
				TechText=0;
					ArrayList ListOfSubs = new ArrayList();
					Boolean HasGVal=false;
					char[] SymbolArray= new char[0];
					
					try
					{	// gets all the hazmats that are loaded already
						if (HMList.Count>0)
						{
							//loop through the hmlist
							for(int j=0; j<HMList.Count;j++)
							{
								// These per-material flags are cleared at the start of each pass
								// so one material's water or radioactive state does not carry over
								// to the next.
								WaterFlammableText=false;
								WaterText= false;
								RadioactiveText=false;
								HasGVal=false;
								TechText=0;
								
								//grab the current hazmat from the list
								SelectedHM SelHM  =(SelectedHM)HMList[j];

								SymbolArray = SelHM.Hm.Symbols.ToCharArray();

								//select the hms that has the symbol g

								if (SymbolArray.Length > 0)
								{
									for(int SymbolIter=0; SymbolIter<SymbolArray.Length;SymbolIter++)
									{
										if(SymbolArray[SymbolIter] == 'G' || SymbolArray[SymbolIter] == 'g')
										{
											HasGVal = true;
										}
									}
								}


								//=========Tech info=============//
								if (HasGVal == true && SelHM.MixtureOrSolution == false)
								{
									TechText = 1;
									TechnicalInfoForm tform = new TechnicalInfoForm();
									
									//set the shipping name 
									tform.setShippingName = 
										GetDesc(SelHM);

									tform.setTechInfo = 1;
									
									//store the techname so we can preview it in the preview pane
									//if we dont get back a tech name and we have clicked ok that means
									//the user hit cancled and we dont want to end up with a open paran()
									//but an empty one (). this would enable us to check for a null 
									//techname 
									tform.ShowDialog();
									// technicalName has to be captured before GetDesc is called
									// for the commodity below, because GetDesc reads this field to
									// place the technical name in the description.
									technicalName = tform.getTechInfo;
								}
								else if(HasGVal == true && SelHM.MixtureOrSolution == true)
								{
									TechText = 2;
									TechnicalInfoForm tform = new TechnicalInfoForm();
                                    
									//set the shipping name 
									tform.setShippingName = 
										GetDesc(SelHM);

									//set the code to add the -,- ending to indicateing
									//a mixture or soultion we will just store a 1 or a 2
									tform.setTechInfo =  2  ;
									tform.ShowDialog();
									technicalName = tform.getTechInfo;
								}

								//==============Water=============//
								if(SelHM.Water == true)
								{
									string Subs = null;

									//fills and array of labels
									ListOfSubs =  GetListOfAllSubs(SelHM.Hm);   
                                    
									// now we need to iterate throuh each label searching
									//for the number 3

									if(ListOfSubs.Count > 0)
									{
										for(int LabelIter=0;LabelIter<ListOfSubs.Count;LabelIter++)
										{
											Subs = (string)ListOfSubs[LabelIter];
											Subs= Subs.Trim();
                                            
											// A subsidiary label "3" turns the water note into the
											// water-flammable variant. The loop stops at the first
											// match, and WaterText is still set true afterwards.
											if(Subs == "3")
											{
												WaterFlammableText=true;

												//break out of this loop
												//so we skip the 
												//water text state if we find a 3
												//we can not have a water and a water
												//flammable we can have only one or the either.
												break;
											}
										}
									}
									WaterText= true;
								}
								//=============Radioactive==============//

								if(SelHM.Hm.ClassID == "7")
								{
									RadioactiveText=true;
								}

								//=========dynamic data==========//
								vicsBolCommodity com = new vicsBolCommodity();
								com.setRadioactive = RadioactiveText;
								com.setTech = TechText;
								com.setWater = WaterText;
								com.setWaterFlammable = WaterFlammableText;
								com.setDescripion =  GetDesc(SelHM);
								com.setWeight = SelHM.Weight.ToString();

								
								// Counting is 1-based for display, so the third of five materials
								// shows "3 of  5".
								numI =  j+1;
								//number of hazmat
								com.setNumberOfHM = numI.ToString() + " of  " + HMList.Count.ToString();
                                
								//show it to me!
								result = com.ShowDialog();

								// Cancelling any commodity dialog closes the form and stops the
								// loop. Commodities accepted before that point stay in
								// ListOfCommodities.
								if(result == DialogResult.Cancel)
								{
									this.bolDataGrid.DataSource = null;
									this.Close();

									break;
								}
								//store then in an arraylist of commodities
								VicsBolCommodity bolcom = com.GetCommodity;
								ListOfCommodities.Add(bolcom);
							}
						}
					}
					catch
					{

					}

					//display on the grid.

					if (ListOfCommodities.Count > 0)
					{
						LoadBolDataGrid();
					}
					else if(ListOfCommodities.Count == 0)
					{
						this.bolDataGrid.DataSource = null;
						return;
					}
				}
				else if(result == DialogResult.Cancel)
				{
					this.Close();
					this.bolDataGrid.DataSource = null;
					return;
				}
			}
		}
        
		#region Set Get

		public System.Collections.ArrayList SetList
		{
			set
			{
				this.HMList = value;
			}
		}

		#endregion

		/// <summary>
		/// Splits the comma-separated label field into trimmed entries, so "3, 8" gives "3" and
		/// "8". A null label gives an empty list.
		/// </summary>
		public ArrayList GetListOfAllSubs(HM hm)
		{

			ArrayList subList = new ArrayList();
			string[] subsArr = null;
			if (hm.Label != null)
			{
				subsArr=hm.Label.Split(new char[]{','});
				for (int i = 0;i<subsArr.Length;i++){
					subsArr[i] = subsArr[i].Trim();
					subList.Add(subsArr[i]);
				}
			}
			return subList;
		}

		/// <summary>
		/// Splitting on an empty separator array splits on whitespace. Each word has surrounding
		/// periods and commas removed and is compared in upper case, so "Toxic," matches. The first
		/// hit decides the result; null means neither word appears.
		/// </summary>
		private string IsToxicOrPoison(string shipName)
		{
			string p = null;
			string[] arr = null;
			string toxic_detect = null;
			char[] TrimPeriodCommaArr= new char[]{'.' , ','};//to be trimmed off

			arr = shipName.Split(new char[0]);
            
			foreach(string org_toxic_chkr in arr)
			{
				toxic_detect = org_toxic_chkr;
                
				toxic_detect = toxic_detect.Trim();
				toxic_detect = toxic_detect.Trim(TrimPeriodCommaArr);
				toxic_detect = toxic_detect.ToUpper();

				if(toxic_detect == "TOXIC")
				{
					return "toxic";
				}
				else if(toxic_detect == "POISON")
				{
					return "poison";
				}
			}
        
			return p;
		}

		/// <summary>
		/// Only the first comma-separated provision code counts, so "2,B9" gives "2". Codes outside
		/// 1–6 and 13 give null, as does an empty string.
		/// </summary>
		private string IsPIH(string SP)
		{
			if (SP.Length==0)
				return null;
			string[] s = null;
			s = SP.Split(new char[]{','});
			switch(s[0])
			{
				case "1":
					return "1";
				case "2":
					return "2";
				case "3":
					return "3";
				case "4":
					return "4";
				case "5":
					return "5";
				case "6":
					return "6";
				case "13":
					return "13";
				default: 
					return null;
			}
		}

		/// <summary>
		/// Returns the first label of 2.3 or 6.1 that is not also the primary class, meaning the
		/// poison hazard is subsidiary. Returns null when there is none.
		/// </summary>
		private string IsSecondaryPoison(HM hm)
		{
			string[] label_lister =null;
			label_lister = hm.Label.Split(new char[]{','});


			for(int label_lister_iter=0; label_lister_iter < label_lister.Length;label_lister_iter++)
			{
				label_lister[label_lister_iter] =label_lister[label_lister_iter].Trim();

				if(label_lister[label_lister_iter] =="2.3" && hm.ClassID != "2.3")
				{
					return "2.3";
				}
				else if(label_lister[label_lister_iter]=="6.1" &&hm.ClassID != "6.1")
				{
					return "6.1";
				}
			}

			return null; 
		}

		private string[] GetLabelList(SelectedHM hm)
		{
			string[] returnMe=null;
			returnMe = hm.Hm.Label.Split(new char[]{','});

			for(int i=0; i < returnMe.Length;i++)
			{
				returnMe[i] =returnMe[i].Trim();
			}
			return returnMe;
		}

		/// <summary>
		/// Returns the text in front of each '[' in the name. "Foo [bar]" gives "Foo"; the
		/// character just before the bracket is dropped on the assumption that it is a space. A
		/// name with no bracket is returned whole. A name starting with '[' returns a single empty
		/// entry. GetDesc uses only the first entry.
		/// </summary>
		private ArrayList GetProper(string FullShipName)
		{
			//holder for an index
			int nextIndexOpen = 0; 
			int index = 0;

			//holder for multiple[]
			ArrayList HolderOfBracketIndex = new ArrayList();

			//hold names without brackets
			ArrayList HolderOfNames = new ArrayList();


			//has no brackets returns the fullshipname as the only value
			if (FullShipName.IndexOf('[') == -1)
			{
				HolderOfNames.Add(FullShipName);
				return HolderOfNames;
			}


			
			//the file has brackets

			//find all the [
			// loop stops if nextIndexOpen = -1
			//loop store the index in the holder
			//and sets the index to the last found
			while((nextIndexOpen = FullShipName.IndexOf('[' , index)) != -1)
			{
				HolderOfBracketIndex.Add(nextIndexOpen);
				index=nextIndexOpen+1;
			}

			//we have an array of [
			for(int active_index_iter=0;active_index_iter<HolderOfBracketIndex.Count;active_index_iter++)
			{
			
				//grab the index
				nextIndexOpen = (int) HolderOfBracketIndex[active_index_iter];
			
			
				//its at the beginning
				if(nextIndexOpen == 0)
				{
					//there is no ship name
					HolderOfNames.Add("");
					return HolderOfNames;
				}

				//we need to get the text starting at the beginning
				//bracket -1 to catch the last space 
				HolderOfNames.Add(FullShipName.Substring(0,nextIndexOpen - 1));
				
			
			}
			return HolderOfNames;
		}


		/// <summary>
		/// Builds the shipping description in a fixed order: residue note, ID, proper name,
		/// technical name, class, subsidiary labels, PG, inhalation text, poison, zone, RQ, marine
		/// pollutant, limited quantity. Reordering the blocks changes the printed text.
		/// </summary>
		private string GetDesc(SelectedHM hm)
		{
			bool HasGVal=false;
			char[] SymbolArray= new char[0];
			string H6 = null;
			H6= IsPIH(hm.Hm.Provisions);


			//string holder
			string PS = "";

			if(hm.LastContained)
			{
				PS += "residue last contained ";
			}

			//ID
			if (hm.Hm.ID != "")
			{
				PS += hm.Hm.ID.ToUpper();
				PS += " ";
			}


			//Shipping Name
			if (hm.Hm.ShippingName != "")
			{
				PS += GetProper(hm.Hm.ShippingName)[0].ToString();
				PS += " ";
			}


			SymbolArray = hm.Hm.Symbols.ToCharArray();

			if (SymbolArray.Length > 0)
			{
				for(int SymbolIter=0; SymbolIter<SymbolArray.Length;SymbolIter++)
				{
					if(SymbolArray[SymbolIter] == 'G' || SymbolArray[SymbolIter] == 'g')
					{
						HasGVal = true;
					}
				}
			}
        
			// A G symbol without a captured technical name inserts a placeholder. Mixtures and
			// solutions get a two-name placeholder.
			if (HasGVal == true)
			{
				if(hm.MixtureOrSolution)
				{
					if (this.technicalName == "" || this.technicalName == null)
					{
						PS += "(\"Technical Name, Technical Name\") ";
					}
					else
					{
						PS += this.technicalName + " ";
					}
				}
				else
				{
					if (this.technicalName == "" || this.technicalName == null)
					{
						PS += "(\"Technical Name\") ";
					}
					else
					{
						PS += this.technicalName + " ";
					}
				}

			}

			//classID
			if (hm.Hm.ClassID != "" && hm.Hm.ClassID != "Comb liq")
			{
				PS += hm.Hm.ClassID;
				PS += " ";
			}

			if (hm.Hm.Label != "" && hm.Hm.Label != null)
			{
				string [] LabelListArr = null;
				string LabelString = null;

				//cut it out for us so we can alter it easier
				LabelListArr = GetLabelList(hm);


				//this fixes the (,) issue when theres no sub
				if(LabelListArr.Length >1)
				{
					LabelString = "(";
					for (int sublable_iter =0; sublable_iter<LabelListArr.Length; sublable_iter++)
					{
						
						if(LabelListArr[sublable_iter] != hm.Hm.ClassID)
						{
							LabelString += LabelListArr[sublable_iter];

							if (LabelListArr.Length > sublable_iter + 1)
							{
								LabelString += ", ";
							}
						}
					}
					LabelString = LabelString.Trim();
					LabelString += ")";
					PS += LabelString;
					PS += " ";
	
					LabelString = null; 
				}
			}



			//PGcode
			if (hm.Hm.PG != "")
			{
				PS += "PG ";
				PS += hm.Hm.PG;
				PS += " ";
			}

			if (hm.Hm.Provisions != "")
			{
				// Provision codes 1–4 and 6 print "Poison Inhalation Hazard", shortened to
				// "Inhalation Hazard" when the name already says toxic or poison. Code 13 always
				// prints the short form. Code 5 counts only when IsFivePIH is set.
				if(H6 == "1" || H6 == "2" || H6 == "3" || H6 == "4" || H6 == "6")
				{
					//only print inhalation hazard when the poison poison toxic detector fails
					if(IsToxicOrPoison(hm.Hm.ShippingName) != null)
					{
						PS += " Inhalation Hazard "; 
					}
					else
					{
						PS += " Poison Inhalation Hazard "; 
					}
				}
				else if(H6 == "13")
				{
					//inhalation hazard only doesnt print poison inhalation
					PS += " Inhalation Hazard "; 
				}
				else if(H6 == "5"&& hm.IsFivePIH)
				{
					//only print inhalation hazard when the poison poison toxic detector fails
					if(IsToxicOrPoison(hm.Hm.ShippingName) != null)
					{
						PS += " Inhalation Hazard "; 
					}
					else
					{
						PS += "Poison Inhalation Hazard "; 
					}
								
				}									
			}

			//secondary poison
			if(hm.PIH == null || hm.PIH == "")
			{
				if (IsSecondaryPoison(hm.Hm) != null && IsToxicOrPoison(hm.Hm.ShippingName) == null)
				{
					//it doesnt have the toxic or poison in the name
					PS += " Poison ";
				}
				//not a pih but the hm is class 6.1
				else if(hm.Hm.ClassID == "6.1" && IsToxicOrPoison(hm.Hm.ShippingName) == null)
				{
					PS += " Poison ";
				}
			}
			// Hazard zones A–D are printed only for provision codes 1–4, matched against the zone
			// stored in PIH.
			if (H6 == "1" || H6 == "2" || H6 == "3" || H6 == "4")

			{
				switch(hm.PIH)
				{
					case "1":
						PS += "Zone A ";
						break;
					case "2":
						PS += "Zone B ";
						break;
					case "3":
						PS += "Zone C ";
						break;
					case "4":
						PS += "Zone D ";
						break;

				}
			}
        
			if (hm.RQ == true)
			{
				PS += "RQ ";
			}

			if (hm.MarinePollutant == true)
			{
				PS += " Marine Pollutant ";
			}

			if (hm.LimitedQuantity == true)
			{
				PS += " Ltd Qty ";
			}

			string t = PS;

			char[] ArrayTrim= new char[]{','};

			// remove any trailing ,

			PS =t.TrimEnd(ArrayTrim);
			PS =PS.Trim();
        
			return PS;
		}


		private void ComListView_SelectedIndexChanged(object sender, System.EventArgs e)
		{

		}

		private void AddCommodityButton_Click(object sender, System.EventArgs e)
		{
			DialogResult result;

			bolCommodityForm com = new bolCommodityForm();

			result = com.ShowDialog();
			if(result == DialogResult.OK)
			{
				bolDataGrid.DataSource = null;
				BolCommodity newCom = com.GetCommodity;
				ListOfCommodities.Add(newCom);
				LoadBolDataGrid();
			}		
		}    
        
        
		private void PreviewPrintBOL_Click(object sender, System.EventArgs e)
		{  
			// Totals and paging state are reset so each preview starts from the first commodity
			// instead of continuing the last run.
			this.WeightTotal=0;
			this.PcTotal=0;
			index=0;
			morePage=false;
			numOfCommoditiesLeftToPrint=0;

			numOfPage= GetNumOfPages();


			#region Auto complete
			try
			{
				RegistryKey rk = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("Software\\zalbero_bol_shipper_info");
				if(rk!=null)
				{

					string storeShipper = null;
					storeShipper += this.ShipNameTextBox.Text;
					storeShipper += "|";
					storeShipper += this.ShipAddressTextBox.Text;
					storeShipper += "|";
					storeShipper += this.ShipCityStateZipTextBox.Text;
					storeShipper += "|";
					storeShipper += this.ShipperPhoneTextBox.Text;
					storeShipper += "|";
					storeShipper += this.ConsNameTextBox.Text;
					storeShipper += "|";
					storeShipper += this.ConsAddressTextBox.Text;
					storeShipper += "|";
					storeShipper += this.ConsCityStateZipTextBox.Text;
					storeShipper += "|";
					storeShipper += this.ConsPhoneTextBox.Text;
					storeShipper += "|";
					storeShipper += this.ERNumberTextBox.Text;

					// OpenSubKey with only a name opens the key read-only, so the key is reopened
					// with CreateSubKey to allow SetValue. The field order has to match the
					// 9-field layout read in VicBol_Load.
					rk=Microsoft.Win32.Registry.LocalMachine.CreateSubKey("Software\\zalbero_bol_shipper_info");
					rk.SetValue("key",storeShipper);
				}
		
			}
			
			catch( Exception ex)
			{
				ex.ToString();
			}
			#endregion
			#region print preview

			try
			{
				index=0;
				morePage=false;
				numOfCommoditiesLeftToPrint=0;
				// Paging is reset again right before the preview because the print handler
				// advances these fields while pages are rendered.
				pageIndex=1;

				PrintPreviewDialog pre =  new PrintPreviewDialog();
				pre.Document = printBOL;
				pre.WindowState = System.Windows.Forms.FormWindowState.Maximized;
				pre.ShowDialog();
			}

			catch(Exception ex)
			{
				ex.ToString();
			}
			#endregion
		}

		#region Print
        
        
		private void printBOL_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
		{
			PrintBol(e.Graphics, e);
		}

		#endregion

	}
}
