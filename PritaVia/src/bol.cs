/*
 * Runs the bill-of-lading form: it restores shipper and consignee details from a registry value,
 * lets the user import each loaded hazardous material as a commodity line, and prints the finished
 * form through a print preview. HMList must be set through SetList before the form loads, because
 * the load handler reads its count. For each imported material the load handler first asks for a
 * technical name when one is needed, and stores it in technicalName. GetDesc then folds that name
 * into the shipping description passed to bolCommodityForm. Printing writes the current address
 * fields back to the same registry value in the nine-field layout that loading reads.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using Microsoft.Win32;


namespace PritaVia
{
	public partial class bol : System.Windows.Forms.Form
	{
		/// <summary>
		/// Write-only entry point for the selected hazardous materials; it must be assigned before
		/// the form is shown, or the load handler has no list to count.
		/// </summary>
		public ArrayList SetList
		{
			set
			{
				HMList = value;
			}
		}

		/// <summary>
		/// Splits the material's comma-separated label text into trimmed entries, so "3, 8" gives
		/// ["3", "8"]; a null label gives an empty list.
		/// </summary>
		public ArrayList GetListOfAllSubs(HM hm)
		{
			ArrayList listOfSubs = new ArrayList();
			string[] label = null;

			if (hm.Label != null)
			{
				label = hm.Label.Split(new char[]{','});
				for(int i=0;i<label.Length;i++)
				{
					label[i] = label[i].Trim();
					listOfSubs.Add(label[i]);
				}
			}

			return listOfSubs;
		}

		/// <summary>
		/// Sets up the barcodes and the default form mode, fills the address fields from the
		/// registry, and then offers to import each hazardous material in HMList.
		/// </summary>
		private void bol_Load(object sender, System.EventArgs e)
		{
			Neodynamic.WinControls.BarcodeProfessional.BarcodeProfessional.LicenseOwner = "ExampleCo-Developer License";
			Neodynamic.WinControls.BarcodeProfessional.BarcodeProfessional.LicenseKey = "YOUR_LICENSE_KEY";

			// Any exception from barcode setup is ignored and loading continues.
			try
			{
				SeTBarCode(this.POPref, this.bcpPO);
				SeTBarCode(this.PROPref, this.bcpPRO);
				SeTBarCode(this.SCACPref, this.bcpSCAC);
				SeTBarCode(this.BOLPref, this.bcpBOL);
			}
		
			catch
			{

			}
		

			BillOfLading.Checked = true;
			VicsBillOfLading.Checked = false;
		
			// The form opens with plain bill of lading checked, and the location, trailer, seal,
			// FOB, SID/CID, master BOL and COD controls start disabled.
			LocationLabel.Enabled = false;
			LocationTextBox.Enabled = false;
			TrailerNumberLabel.Enabled = false;
			TrailerNumberTextBox.Enabled = false;
			
			SealNumbersLabel.Enabled = false;
			SealNumbersTextBox.Enabled = false;
			ShipFOB.Enabled = false;
			ConsFOB.Enabled = false;
			SIDLabel.Enabled = false;
			SIDTextBox.Enabled = false;
			CIDLabel.Enabled = false;
			CIDTextBox.Enabled = false;
			MasterBOLCheckBox.Enabled = false;
			CODFeeTermsLabel.Enabled = false;
			CODFeeTermsCollectRadioButton.Enabled = false;
			CODFeeTermsPrepaidRadioButton.Enabled = false;
			CustomerCheckOKCheckBox.Enabled = false;

			int numOfHM = 0;

			try
			{
				RegistryKey rkey36 = Registry.LocalMachine.OpenSubKey(@"Software\zalbero_bol_shipper_info");
				if(rkey36 == null)
				{
					// On first run the key is created with an empty value, so the fields stay
					// blank.
					rkey36 = Registry.LocalMachine.CreateSubKey(@"Software\zalbero_bol_shipper_info");
					rkey36.SetValue("key", "");
				}

				else
				{
					try
					{
						string savedInfo = (string)rkey36.GetValue("key");
						// A seven-part value fills the fields without the phone numbers, and a
						// nine-part value, as PrintWindowsBol writes it, includes both phones; any
						// other count leaves the fields untouched.
						string[] info = savedInfo.Split(new char[]{'|'});

						if(info.Length == 7)
						{
							ShipNameTextBox.Text = info[0];
							ShipAddressTextBox.Text = info[1];
							ShipCityStateZipTextBox.Text = info[2];
							ConsNameTextBox.Text = info[3];
							ConsAddressTextBox.Text = info[4];
							ConsCityStateZipTextBox.Text = info[5];
							ERNumberTextBox.Text = info[6];
						}

						else if(info.Length == 9)
						{
							ShipNameTextBox.Text = info[0];
							ShipAddressTextBox.Text = info[1];
							ShipCityStateZipTextBox.Text = info[2];
							ShipperPhoneTextBox.Text = info[3];
							ConsNameTextBox.Text = info[4];
							ConsAddressTextBox.Text = info[5];
							ConsCityStateZipTextBox.Text = info[6];
							ConsPhoneTextBox.Text = info[7];
							ERNumberTextBox.Text = info[8];
						}
					}

					catch
					{

					}
				}
			}

			catch
			{

			}

			if(HMList.Count > 0)
			{
				DialogResult answer;

				if(HMList.Count == 1)
				{
					// The custom MessageDialog is tried first; if it throws, a standard
					// Yes/No/Cancel message box asks the same question. Yes imports now, No
					// imports nothing so items can be added later, and Cancel closes the form.
					try
					{
						MessageDialog msg = new MessageDialog();
						msg.YES();
						msg.NO();
						msg.CANCEL();
						msg.QUESTION();
						msg.MSG = "There is " + HMList.Count + " hazardous material loaded, click yes to import it into the bill of lading form, click no, and import it within the bol form later, or click cancel to abort";
						answer = msg.ShowDialog();
						msg.Dispose();
					}

					catch
					{
						answer = MessageBox.Show("There is " + HMList.Count + " hazardous material loaded, click yes to import it into the bill of lading form, click no, and import it within the bol form later, or click cancel to abort", "Message", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
					}
				}

				else
				{
					try
					{
						MessageDialog msg = new MessageDialog();
						msg.YES();
						msg.NO();
						msg.CANCEL();
						msg.QUESTION();
						msg.MSG = "There are " + HMList.Count + " hazardous materials loaded, click yes to import it into the bill of lading form, click no, and import them within the bol form later, or click cancel to abort";
						answer = msg.ShowDialog();
						msg.Dispose();
					}

					catch
					{
						answer = MessageBox.Show("There are " + HMList.Count + " hazardous materials loaded, click yes to import it into the bill of lading form, click no, and import them within the bol form later, or click cancel to abort", "Message", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
					}
				}

				if(answer == DialogResult.Yes)
				{
					//load bol from HMList
					TechText = 0;
					ArrayList label1;

					int i;

					label1 = new ArrayList();
					bool tech=false;
					char[] charArray={};

					try
					{

						if(HMList.Count > 0)
						{

							// All per-item flags and technicalName are reset at the top of each
							// pass, so values from the previous material never carry into the next
							// description.
							for(i=0;i<HMList.Count;i++)
							{
								WaterFlammableText = false;
								WaterText = false;
								RadioactiveText = false;
								TechText = 0;

								// Tech check
								technicalName = null;
								tech = false;
								SelectedHM hm = (SelectedHM)HMList[i];

								// A 'G' in the symbols, upper or lower case, means a technical
								// name is required; mode 1 asks for one name and mode 2 asks for
								// mixture or solution names.
								charArray = hm.Hm.Symbols.ToCharArray();
                    
								if(charArray.Length > 0)
								{
									for(int j=0;j < charArray.Length;j++)
										if(charArray[j] == 'G' || charArray[j] == 'g')
										{
											tech = true;
										}
								}

								if(tech && !(hm.MixtureOrSolution))
								{
									TechText = 1;
									TechnicalInfoForm tf = new TechnicalInfoForm();
									tf.setShippingName = this.GetDesc(hm);
									tf.setTechInfo = 1;
									DialogResult r = tf.ShowDialog();
									this.technicalName = tf.getTechInfo;

									// Cancelling any prompt clears the grid, closes the form and
									// stops the import; items accepted before that stay in
									// ListOfCommodities.
									if (r == DialogResult.Cancel)
									{
										this.bolDataGrid.DataSource = null;
										this.Close();
										break;
									}
							
								}

								if(tech && (hm.MixtureOrSolution))
								{
									TechText = 2;
									TechnicalInfoForm tf2 = new TechnicalInfoForm();
									tf2.setShippingName = this.GetDesc(hm);
									tf2.setTechInfo = 2;
									DialogResult re = tf2.ShowDialog();
									technicalName = tf2.getTechInfo;

									if(re == DialogResult.Cancel)
									{
										this.bolDataGrid.DataSource = null;
										this.Close();
										break;
									}
								}
								// End Tech Check

								if(hm.Water)
								{
									string test = null;
									// Water marks the item as water-related, and a "3" among its
									// labels marks it as also flammable.
									label1 = GetListOfAllSubs(hm.Hm);
								
									if(label1.Count > 0)
									{
										for(int j = 0; j < label1.Count ; j++)
										{
											test = (string)label1[j];
											test = test.Trim();
											if(test == "3")
											{
												WaterFlammableText = true;
												break;
											}

										}
									}
                       
									WaterText = true;
								}

								if(hm.Hm.ClassID == "7")
								{
									RadioactiveText = true;
								}
							
								bolCommodityForm commodityForm = new bolCommodityForm();

								commodityForm.setRadioactive = RadioactiveText;
								commodityForm.setTech = TechText;
								commodityForm.setWater = WaterText;
								commodityForm.setWaterFlammable = WaterFlammableText;
								commodityForm.setDescripion = this.GetDesc(hm);
								commodityForm.setWeight = hm.Weight.ToString();
								// The progress text is one-based; the third of five items shows "3
								// of  5".
								numOfHM = i+1;
								commodityForm.setNumberOfHM = numOfHM.ToString() + " of  " + HMList.Count.ToString();
								DialogResult result = commodityForm.ShowDialog();
							
								if(result == DialogResult.Cancel)
								{
									this.bolDataGrid.DataSource = null;
									this.Close();
									break;
								}
                    
								BolCommodity c = commodityForm.GetCommodity;
							
								this.ListOfCommodities.Add(c);
							}
						}
					}

					catch
					{
					

					}

					// The grid is only bound when at least one commodity was accepted.
					if(ListOfCommodities.Count > 0)
					{
						LoadBolDataGrid();
					}

					else if (ListOfCommodities.Count ==0)
					{
						bolDataGrid.DataSource = null;
					}
				}

				else if(answer == DialogResult.Cancel)
				{
					this.Close();
					bolDataGrid.DataSource = null;
				}

			}
			
		}
		#region help methods
		
		/// <summary>
		/// Splits the name on whitespace, strips surrounding periods and commas, and compares
		/// case-insensitively; "Toxic, liquid" returns "toxic". It returns the first match found,
		/// or null if no word matches.
		/// </summary>
		private string IsToxicOrPoison(string shipName)
		{
			string returnValue = null;
			string[] s1 = null;
			string s2=null;
			char[] charArray = new char[2]{'.',','};

			foreach(string s in shipName.Split(new char[0]))
			{
				s2 = s;
				s2 = s2.Trim();
				s2 = s2.Trim(charArray);
				s2 = s2.ToUpper();
				if(s2 == "TOXIC")
				{
					return "toxic";
				}
                    
				else if(s2 == "POISON")
				{
					return "poison";
				}
			}
							
			return returnValue;
		}
		
		/// <summary>
		/// Reads only the first comma-separated provision and returns it if it is 1 to 6 or 13, so
		/// "3,B9" gives "3"; an empty string or any other first entry gives null.
		/// </summary>
		private string IsPIH(string SP)
		{
			if(SP.Length == 0)
			{
				return null;
			}

			string[] s1=null;
			s1 = SP.Split(',');

			//first string word in specail provisions
			string s2;
			s2 = s1[0];

			switch(s2)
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

			}

			return null;
		}

		/// <summary>
		/// Returns "2.3" or "6.1" for the first label entry that names one of those divisions while
		/// the primary class is different, otherwise null; Label must not be null.
		/// </summary>
		private string IsSecondaryPoison(HM hm)
		{
			string[] s1=null;
			s1 = hm.Label.Split(',');
			int i;

			for(i=0;i<s1.Length;i++)
			{
				s1[i] = s1[i].Trim();
				if(s1[i] == "2.3" && hm.ClassID !="2.3")
				{
					return "2.3";
				}

				if(s1[i] == "6.1" && hm.ClassID != "6.1")
				{
					return "6.1";
				}

			}

			return null;

		}

		private string[] GetLabelList(SelectedHM hm)
		{
			string[] s1=null;
			s1 = hm.Hm.Label.Split(',');
			int i;

			for(i=0;i<s1.Length;i++)
			{
				s1[i] = s1[i].Trim();
				
			}

			return s1;
		}
		
		/// <summary>
		/// Returns the text before each '[' in the name, so "Acetone [x]" gives "Acetone". It takes
		/// Substring(0, i-1), which drops the character just before the bracket. A name with no
		/// bracket comes back whole, and a bracket at index 0 gives a single empty string.
		/// </summary>
		private ArrayList GetProper(string FullShipName)
		{
			int i1 = 0;
			int i =0;
			ArrayList index = new ArrayList();
			ArrayList result = new ArrayList();
			

			if(FullShipName.IndexOf('[') == -1)
			{
				result.Add(FullShipName);
				return result;
			}

			while((i1=FullShipName.IndexOf('[',i)) != -1)
			{
				index.Add(i1);
				i = i1+1;
			}

			for(int j=0;j < index.Count ; j++)
			{
				i1=(int)index[j];
				if(i1 == 0)
				{
					result.Add("");
					return result;
				}
				result.Add(FullShipName.Substring(0,i1-1));
			}

			return result;

		}
		
		/// <summary>
		/// Builds the shipping description in a fixed order: residue prefix, ID, proper name,
		/// technical name, class, subsidiary labels, packing group, inhalation and poison wording,
		/// hazard zone, RQ, marine pollutant and limited quantity. It depends on technicalName
		/// having been set by the load handler for the current item.
		/// </summary>
		private string GetDesc(SelectedHM hm)
		{

			bool tech = false;
			char[] charArray={};
			string pihZone;
			pihZone=IsPIH(hm.Hm.Provisions);
			string s;
			s = "";
			if(hm.LastContained)
			{
				s += "residue last contained ";
			}
			
			if(hm.Hm.ID != "")
			{
				s += hm.Hm.ID.ToUpper();
				s += " ";
			}

			if(hm.Hm.ShippingName != "")
			{
				// Only the first bracket prefix from GetProper is used.
				s += this.GetProper(hm.Hm.ShippingName)[0].ToString();
				s += " ";
			}
     
			
			charArray = hm.Hm.Symbols.ToCharArray();
			if(charArray.Length > 0)
			{
				for(int j=0;j < charArray.Length;j++)
					if(charArray[j] == 'G' || charArray[j] == 'g')
					{
						tech = true;
					}
			}


			if(tech)
			{
				if(hm.MixtureOrSolution)
				{
					// When no technical name was entered, a quoted placeholder is printed instead;
					// it has two parts for mixtures and one part otherwise.
					if(technicalName == "" || technicalName == null)
					{
						s += "(\"Technical Name, Technical Name\") ";
					}

					else
					{
						s = s + technicalName + " ";
					}
				}

				else
				{
					if(technicalName == "" || technicalName == null)
					{
						s += "(\"Technical Name\") ";
					}

					else
					{
						s = s + technicalName + " ";
					}
				}
			}		
	

			// "Comb liq" is left out of the class position.
			if(hm.Hm.ClassID != "" && hm.Hm.ClassID != "Comb liq") 
			{
				s += hm.Hm.ClassID;
				s += " ";
			}

			if(hm.Hm.Label  != "" && hm.Hm.Label != null)
			{
				string[] label=null;
				string secondLabelPart=null;
				label = GetLabelList(hm);
				// Subsidiary labels are shown only when there is more than one label, with the
				// primary class skipped; class "3" with labels "3, 8" adds "(8)".
				if(label.Length > 1)
				{
					secondLabelPart="(";
					for(int i=0;i<label.Length ; i++)
					{
						if(label[i] != hm.Hm.ClassID)
						{
							secondLabelPart += label[i];
							if(label.Length > i+1)
							{
								secondLabelPart += ", ";
							}
						}

					}
					
					secondLabelPart=secondLabelPart.Trim(); 
					secondLabelPart += ")";	

					s += secondLabelPart;
					s += " ";

					secondLabelPart = null;
				}
			}
		

			if(hm.Hm.PG != "")
			{
				s += "PG ";
				s += hm.Hm.PG;
				s += " ";
			}

		
			if( hm.Hm.Provisions != "")
			{
				// PIH zones 1 to 4 and 6 add the inhalation wording, zone 13 always adds it, and
				// zone 5 adds it only when IsFivePIH is set. If the name already contains TOXIC or
				// POISON, "Poison" is left out of the phrase.
				if(pihZone == "1" || pihZone=="2" || pihZone=="3" || pihZone=="4" || pihZone=="6")
				{
					if(IsToxicOrPoison(hm.Hm.ShippingName) != null)
					{
						s += " Inhalation Hazard ";
					}
					else
					{
						s += " Poison Inhalation Hazard ";
					}
				}

				else if(pihZone=="13")
				{
					s += " Inhalation Hazard "; 
				}

				else if(pihZone=="5")
				{
					if(hm.IsFivePIH)
					{
						if(IsToxicOrPoison(hm.Hm.ShippingName) != null)
						{
							s += " Inhalation Hazard ";
						}
						else
						{
							s += "Poison Inhalation Hazard ";
						}
					}
				}
			}

			// "Poison" is added only when no PIH zone was chosen, the material is class 6.1 or has
			// a 2.3 or 6.1 subsidiary label, and the name lacks TOXIC or POISON.
			if(hm.PIH == null || hm.PIH =="")
			{
				if(IsSecondaryPoison(hm.Hm) != null && IsToxicOrPoison(hm.Hm.ShippingName) == null)
				{
					s += " Poison ";
				}

				else if(hm.Hm.ClassID == "6.1" && IsToxicOrPoison(hm.Hm.ShippingName) == null)
				{
					s += " Poison ";
				}
			}

			// The chosen PIH value 1 to 4 maps to zones A to D, and only when the provision zone
			// is 1 to 4.
			if(pihZone =="1" || pihZone == "2" || pihZone=="3" || pihZone=="4")
			{
				switch(hm.PIH)
				{
					case "1":
						s += "Zone A ";
						break;
					case "2":
						s += "Zone B ";
						break;
					case "3":
						s += "Zone C ";
						break;
					case "4":
						s += "Zone D ";
						break;

				}


			}

			if(hm.RQ)
			{
				s += "RQ ";
			}

			if(hm.MarinePollutant)
			{
				s += " Marine Pollutant ";
			}
			
			if(hm.LimitedQuantity)
			{
				s += " Ltd Qty ";
			}

			// Removes trailing commas and then surrounding whitespace, which includes the trailing
			// space left by each appended part.
			string temps = s.TrimEnd(new char[1]{','});
			temps = temps.Trim();
			s = temps;
			return s;
		}
		#endregion

		private void ComListView_SelectedIndexChanged(object sender, System.EventArgs e)
		{
		
		}

		/// <summary>
		/// A commodity is added only when the dialog returns OK. The grid is detached before the
		/// list changes and reloaded afterwards.
		/// </summary>
		private void AddCommodityButton_Click(object sender, System.EventArgs e)
		{
			DialogResult result;
			bolCommodityForm commodityForm = new bolCommodityForm();
			result = commodityForm.ShowDialog();

			if(result == DialogResult.OK)
			{
				bolDataGrid.DataSource = null;
				BolCommodity c = commodityForm.GetCommodity;
				ListOfCommodities.Add(c);
				LoadBolDataGrid();
			}
		}
		
		private void PreviewPrintBOL_Click(object sender, System.EventArgs e)
		{
			PrintWindowsBol();
		}

		/// <summary>
		/// Resets the paging counters, computes the page count, saves the address fields, and opens
		/// the preview of printBOL, whose page handler draws each page.
		/// </summary>
		private void PrintWindowsBol() 
		{
			WeightTotal=0;			
			PcTotal=0;
			index =0;
			morePage = false;
			numOfCommoditiesLeftToPrint =0;

			
			numOfPage = GetNumOfPages();
		
			try
			{
				// The value is saved only when the key already exists; CreateSubKey reopens it for
				// writing. The nine fields are joined with '|' in the order the load handler
				// expects.
				RegistryKey rkey36 = Registry.LocalMachine.OpenSubKey(@"Software\zalbero_bol_shipper_info");
				if(rkey36 != null)
				{
					string s=null;
					s+= ShipNameTextBox.Text.Trim()+"|";
					s+= ShipAddressTextBox.Text.Trim()+"|";
					s+= ShipCityStateZipTextBox.Text.Trim()+"|";
					s+= ShipperPhoneTextBox.Text.Trim()+"|";
					s+= ConsNameTextBox.Text.Trim()+"|";
					s+= ConsAddressTextBox.Text.Trim()+"|";
					s+= ConsCityStateZipTextBox.Text.Trim()+"|";
					s+= ConsPhoneTextBox.Text.Trim()+"|";
					s+= ERNumberTextBox.Text.Trim();
					
					rkey36 = Registry.LocalMachine.CreateSubKey(@"Software\zalbero_bol_shipper_info");
					rkey36.SetValue("key", s);
				}


			}

			catch(System.Exception exc)
			{
				exc.ToString();
			} 

		
			// The counters are set again right before the preview so that printing starts from the
			// first commodity on page one.
			try
			{
				index =0;
				morePage = false;
				numOfCommoditiesLeftToPrint =0;
				pageIndex =1;
				PrintPreviewDialog dlg = new PrintPreviewDialog();
				dlg.Document = printBOL;
				dlg.WindowState = FormWindowState.Maximized;
				dlg.ShowDialog();
			}

			catch (System.Exception ec)
			{
 
				ec.ToString();
			}


		}

		/// <summary>
		/// Called once per page by the print document; all drawing and pagination is done by
		/// PrintBol.
		/// </summary>
		private void printBOL_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
		{
			PrintBol(e.Graphics,e);
		}

	}
	
}
