/*
 * Menu and button handlers for the bill-of-lading form. They copy contact details between
 * Outlook's contacts folder and the consignee and third-party billing text boxes, fill
 * ListOfCommodities from the loaded hazardous materials or from entry dialogs, and start print
 * previews and PDF output. The handlers share the form's fields. After each change to
 * ListOfCommodities the grid is unbound and then reloaded through LoadBolDataGrid. Print counters
 * are reset before a preview. Per-material flags such as TechText and WaterText are set before
 * each commodity dialog opens. Two handlers switch between the plain and VICS layouts by enabling
 * or disabling the VICS-only controls.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Drawing.Printing;
using Microsoft.Office.Interop.Outlook;

namespace PritaVia
{
	public partial class VicBol : System.Windows.Forms.Form
	{
		/// <summary>
		/// The body is the same as MenuOpenTemplate_Click_1; both only call OpenConsTemplateFile.
		/// </summary>
		private void MenuOpenTemplate_Click(object sender, System.EventArgs e)
		{
			OpenConsTemplateFile();
		}

		/// <summary>
		/// Fills the third-party billing boxes from a contact picked in the OutlookContact dialog;
		/// nothing changes unless GetSelected reports a selection after the dialog closes.
		/// </summary>
		private void Import3rdParty_Click(object sender, System.EventArgs e)
		{
			OutlookContact contact = new OutlookContact();
			bool OutlookSelectionOK = false;
			contact.ShowDialog();
			OutlookSelectionOK = contact.GetSelected;
			if(OutlookSelectionOK)
			{
				// The name is first and last joined by a space and then trimmed, so a contact with
				// only a last name gives "Smith", not " Smith". Each trim has its own empty catch,
				// so a failure on one field leaves that text untrimmed and the other fields are
				// still filled.
				ThirdPartyBillingNameTextBox.Text = contact.GetFirst + " " + contact.GetLast;
				try
				{
					ThirdPartyBillingNameTextBox.Text = ThirdPartyBillingNameTextBox.Text.Trim();
				}
				catch{}

				ThirdPartyBillingAddressTextBox.Text = contact.GetStreetAddress;
				try
				{
					ThirdPartyBillingAddressTextBox.Text = ThirdPartyBillingAddressTextBox.Text.Trim();
				}
				catch{}

				// City, state and zip are joined with ", " so the save handler can split this text
				// on commas into exactly three parts. For example "Austin, TX, 78701" gives three
				// parts, and a missing state gives "Austin, , 78701", which is still three.
				ThirdPartyBillingCityTextBox.Text = contact.GetCity + ", " + contact.GetState + ", " + contact.GetZip;
				try
				{
					ThirdPartyBillingCityTextBox.Text = ThirdPartyBillingCityTextBox.Text.Trim();
				}
				catch{}

				ThirdPartyPhoneTextBox.Text = contact.GetPhone;
				try
				{
					ThirdPartyPhoneTextBox.Text = ThirdPartyPhoneTextBox.Text.Trim();
				}
				catch{}
			}
		}

		/// <summary>
		/// Checks the third-party boxes, splits the city line, and adds a new contact to Outlook's
		/// default contacts folder.
		/// </summary>
		private void Save3rdParty_Click(object sender, System.EventArgs e)
		{
			string City = null;
			string State = null;
			string Zip = null;
			bool cont = true;


			// Only the city line, name and address must be non-empty; the phone box is not checked
			// and is saved as it is.
			if(ThirdPartyBillingCityTextBox.Text != null && 
				ThirdPartyBillingCityTextBox.Text != "" &&
				ThirdPartyBillingNameTextBox.Text != null &&
				ThirdPartyBillingNameTextBox.Text != "" &&
				ThirdPartyBillingAddressTextBox.Text != null &&
				ThirdPartyBillingAddressTextBox.Text != "")
			{
				string[] arr = null;
				// The split must give exactly three parts. "Austin, TX 78701" gives two and
				// "Austin, TX, 78701, US" gives four, so both are rejected. Each part is trimmed,
				// so "Austin, TX, 78701" gives "Austin", "TX" and "78701".
				arr = ThirdPartyBillingCityTextBox.Text.Split(',');
				if(arr.Length == 3)
				{
					City = arr[0];
					City = City.Trim();
					State = arr[1];
					State = State.Trim();
					Zip = arr[2];
					Zip = Zip.Trim();
				}
				else
				{
					MessageBox.Show("Address must be colon separated", "EZHazmat");
					cont = false;
				}
			}
			else
			{
				MessageBox.Show("Some of the fields are empty", "EZHazmat");
				cont = false;
			}

			// cont is false after either message above, so Outlook is never touched for invalid
			// input.
			if(cont == true)
			{
				try
				{
					Microsoft.Office.Interop.Outlook._Application myApp;
					Microsoft.Office.Interop.Outlook.MAPIFolder oFolder;
					Microsoft.Office.Interop.Outlook.ContactItem myCont;
					
					// Starts or reaches Outlook through COM, opens the default contacts folder and
					// adds a new ContactItem. Any exception from here until Save is caught by the
					// outer catch, which shows the error-opening-Outlook message.
					myApp = new Microsoft.Office.Interop.Outlook.ApplicationClass();
					oFolder = (Microsoft.Office.Interop.Outlook.MAPIFolder)myApp.Session.GetDefaultFolder(Microsoft.Office.Interop.Outlook.OlDefaultFolders.olFolderContacts);
					myCont = (Microsoft.Office.Interop.Outlook.ContactItem)oFolder.Items.Add(Microsoft.Office.Interop.Outlook.OlItemType.olContactItem);
					// The whole name text goes into LastName without being split, and the phone is
					// stored as the business telephone number.
					myCont.LastName = ThirdPartyBillingNameTextBox.Text;
					myCont.MailingAddressStreet = ThirdPartyBillingAddressTextBox.Text;
					myCont.MailingAddressCity = City;
					myCont.MailingAddressState = State;
					myCont.MailingAddressPostalCode = Zip;
					myCont.BusinessTelephoneNumber = ThirdPartyPhoneTextBox.Text;
					
					// This inner try separates a failed Save from a failure to reach Outlook, so
					// the user sees "Cannot save to Outlook!" instead of the opening error.
					try
					{
						myCont.Save();
						try
						{
							// Each message first tries the ezMSG dialog; if creating or showing it
							// throws, the same text is shown in a plain MessageBox. The same
							// pattern repeats for every message in both save handlers.
							ezMSG msg = new ezMSG();
							msg.EXCLAMATION();
							msg.OK();
							msg.MSG = "Customer information has been saved!";
							msg.ShowDialog();
							msg.Dispose();
						}
						catch
						{
							MessageBox.Show("Customer information has been saved!", "EZHazmat");
						}
					}
					catch
					{
						try
						{
							ezMSG msg = new ezMSG();
							msg.EXCLAMATION();
							msg.OK();
							msg.MSG = "Cannot save to Outlook!";
							msg.ShowDialog();
							msg.Dispose();
						}
						catch
						{
							MessageBox.Show("Cannot save to Outlook!", "EZHazmat");
						}
					}

				}
				catch
				{
					try
					{
						ezMSG msg = new ezMSG();
						msg.EXCLAMATION();
						msg.OK();
						msg.MSG = "Error opening Outlook, or Outlook might not be installed on your machine";
						msg.ShowDialog();
						msg.Dispose();
					}
					catch
					{
						MessageBox.Show("Error opening Outlook, or Outlook might not be installed on your machine");
					}
				}
				
			}
		}

		/// <summary>
		/// Same flow as Import3rdParty_Click, but it fills the consignee boxes.
		/// </summary>
		private void ImportConsignee_Click(object sender, System.EventArgs e)
		{
			OutlookContact contact = new OutlookContact();
			bool OutlookSelectionOK = false;
			contact.ShowDialog();
			OutlookSelectionOK = contact.GetSelected;
			if(OutlookSelectionOK)
			{
				ConsNameTextBox.Text = contact.GetFirst + " " + contact.GetLast;
				try
				{
					ConsNameTextBox.Text = ConsNameTextBox.Text.Trim();
				}
				catch{}

				ConsAddressTextBox.Text = contact.GetStreetAddress;
				try
				{
					ConsAddressTextBox.Text = ConsAddressTextBox.Text.Trim();
				}
				catch{}

				// Writes the same comma-joined city, state and zip format that SaveConsignee_Click
				// splits back into three parts.
				ConsCityStateZipTextBox.Text = contact.GetCity + ", " + contact.GetState + ", " + contact.GetZip;
				try
				{
					ConsCityStateZipTextBox.Text = ConsCityStateZipTextBox.Text.Trim();
				}
				catch{}

				ConsPhoneTextBox.Text = contact.GetPhone;
				try
				{
					ConsPhoneTextBox.Text = ConsPhoneTextBox.Text.Trim();
				}
				catch{}
			}	
		}

		/// <summary>
		/// Same validation, split and Outlook write as Save3rdParty_Click, using the consignee
		/// boxes.
		/// </summary>
		private void SaveConsignee_Click(object sender, System.EventArgs e)
		{
			string City = null;
			string State = null;
			string Zip = null;
			bool cont = true;


			if(ConsCityStateZipTextBox.Text != null && 
				ConsCityStateZipTextBox.Text != "" &&
				ConsNameTextBox.Text != null &&
				ConsNameTextBox.Text != "" &&
				ConsAddressTextBox.Text != null &&
				ConsAddressTextBox.Text != "")
			{
				string[] arr = null;
				arr = ConsCityStateZipTextBox.Text.Split(',');
				if(arr.Length == 3)
				{
					City = arr[0];
					City = City.Trim();
					State = arr[1];
					State = State.Trim();
					Zip = arr[2];
					Zip = Zip.Trim();
				}
				else
				{
					MessageBox.Show("City/State/Zip must be colon separated", "EZHazmat");
					cont = false;
				}
			}
			else
			{
				MessageBox.Show("Some of the fields are empty", "EZHazmat");
				cont = false;
			}

			if(cont == true)
			{
				try
				{
					Microsoft.Office.Interop.Outlook._Application myApp;
					Microsoft.Office.Interop.Outlook.MAPIFolder oFolder;
					Microsoft.Office.Interop.Outlook.ContactItem myCont;
					
					myApp = new Microsoft.Office.Interop.Outlook.ApplicationClass();
					oFolder = (Microsoft.Office.Interop.Outlook.MAPIFolder)myApp.Session.GetDefaultFolder(Microsoft.Office.Interop.Outlook.OlDefaultFolders.olFolderContacts);
					myCont = (Microsoft.Office.Interop.Outlook.ContactItem)oFolder.Items.Add(Microsoft.Office.Interop.Outlook.OlItemType.olContactItem);
					myCont.LastName = ConsNameTextBox.Text;
					myCont.MailingAddressStreet = ConsAddressTextBox.Text;
					myCont.MailingAddressCity = City;
					myCont.MailingAddressState = State;
					myCont.MailingAddressPostalCode = Zip;
					myCont.BusinessTelephoneNumber = ConsPhoneTextBox.Text;
					
					try
					{
						myCont.Save();
						try
						{
							ezMSG msg = new ezMSG();
							msg.EXCLAMATION();
							msg.OK();
							msg.MSG = "Customer information has been saved!";
							msg.ShowDialog();
							msg.Dispose();
						}
						catch
						{
							MessageBox.Show("Customer information has been saved!", "EZHazmat");
						}
					}
					catch
					{
						try
						{
							ezMSG msg = new ezMSG();
							msg.EXCLAMATION();
							msg.OK();
							msg.MSG = "Cannot save to Outlook!";
							msg.ShowDialog();
							msg.Dispose();
						}
						catch
						{
							MessageBox.Show("Cannot save to Outlook!", "EZHazmat");
						}
					}

				}
				catch
				{
					try
					{
						ezMSG msg = new ezMSG();
						msg.EXCLAMATION();
						msg.OK();
						msg.MSG = "Error opening Outlook, or Outlook might not be installed on your machine";
						msg.ShowDialog();
						msg.Dispose();
					}
					catch
					{
						MessageBox.Show("Error opening Outlook, or Outlook might not be installed on your machine");
					}
				}
				
			}
		}

		/// <summary>
		/// Turns each entry in HMList into a BolCommodity. It asks once for confirmation, with
		/// singular or plural wording, then opens one bolCommodityForm per material and appends
		/// each result to ListOfCommodities. The list is not cleared first, so existing commodities
		/// stay.
		/// </summary>
		private void MenuImportHazmats_Click(object sender, System.EventArgs e)
		{
			DialogResult dr;
			int numOfHM = 0;
			if(HMList.Count > 0)
			{
				if(HMList.Count == 1)
				{
					dr = MessageBox.Show("There is " + HMList.Count + " hazardous material loaded, click OK to import it into the bill of lading form. If you click OK, you will not be able to add more materials once the form is open, if you want to add more materials click cancel, and load more hazmats before proceeding",
						"Message", MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
						
				}
				else
				{
					dr = MessageBox.Show("There are " + HMList.Count + " hazardous materials loaded, click OK to import them into the bill of lading form. If you click OK, you will not be able to add more materials once the form is open, if you want to add more materials click cancel, and load more hazmats before proceeding",
						"Message", MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
				}
				
				// Cancel on the confirmation leaves the list and the grid unchanged.
				if(dr == DialogResult.OK)
				{
					// TechText is cleared here and again for each material, so a value set for an
					// earlier G material does not carry over to later materials.
					TechText = 0;
					ArrayList ListOfSub1 = new ArrayList();
					char[] arr = {};
					bool isGChemical = false;
			
					ArrayList SubList = new ArrayList();

					try
					{
						if(HMList.Count > 0)
						{
							for(int hmCount = 0; hmCount < HMList.Count; hmCount++)
							{
								// The flags are reset for every material so a value set for an
								// earlier material does not reach this material's form.
								WaterFlammableText = false;			
								WaterText = false;
								RadioactiveText = false;
								isGChemical = false;
								TechText = 0;

								SelectedHM s = (SelectedHM)HMList[hmCount];
										
								// A material counts as G when its Symbols string contains 'G' or
								// 'g' anywhere, so "G" and "AG" both match. An empty string leaves
								// isGChemical false.
								arr = s.Hm.Symbols.ToCharArray();	
								if(arr.Length > 0)
								{
									for(int j = 0; j < arr.Length; j++)
									{
										if(arr[j] == 'G' || arr[j] == 'g')
										{
											isGChemical = true;
										}
									}
								}
										
								// For G materials, TechnicalInfoForm asks for a technical name:
								// mode 1 for a plain material and mode 2 when MixtureOrSolution is
								// set. The answer goes into the technicalName field and is not
								// passed to bolCommodityForm here; only the mode reaches it
								// through setTech.
								if(isGChemical && s.MixtureOrSolution == false)
								{
									TechText = 1;
									TechnicalInfoForm tif = new TechnicalInfoForm();
									tif.setShippingName = GetDesc(s);
									tif.setTechInfo = 1;
									tif.ShowDialog();
									technicalName = tif.getTechInfo;
								}	
								else if(isGChemical && s.MixtureOrSolution == true)
								{
									TechText = 2;
									TechnicalInfoForm tif = new TechnicalInfoForm();
									tif.setShippingName = GetDesc(s);
									tif.setTechInfo = 2;
									tif.ShowDialog();
									technicalName = tif.getTechInfo;		
								}
										
								// For materials flagged Water, WaterFlammableText is set when any
								// subsidiary from GetListOfAllSubs equals "3" after trimming, and
								// the loop stops at the first match. WaterText is set whether or
								// not a match is found.
								if(s.Water)
								{
									string sub = null;
									ListOfSub1 = GetListOfAllSubs(s.Hm);
									if(ListOfSub1.Count > 0)
									{
										for(int i = 0; i < ListOfSub1.Count; i++)
										{
											sub = (string)ListOfSub1[i];
											sub = sub.Trim();	
											if(sub == "3")
											{
												WaterFlammableText = true;
												break;
											}
										}
									}
											
									WaterText = true;
								}
										
								// ClassID is matched as the exact string "7".
								if(s.Hm.ClassID == "7")
								{
									RadioactiveText = true;
								}
										
								bolCommodityForm f = new bolCommodityForm();							
								f.setRadioactive = RadioactiveText;
								f.setTech = TechText;
								f.setWater = WaterText;
								f.setWaterFlammable = WaterFlammableText;
								
										
								f.setDescripion = GetDesc(s);
								f.setWeight = s.Weight.ToString();
								numOfHM = hmCount + 1;
								// Progress text; for example, the third of five materials shows "3
								// of  5", with the two spaces as written.
								f.setNumberOfHM = numOfHM.ToString() + " of  " + HMList.Count.ToString();
								dr = f.ShowDialog();
								// Cancel on any material's form stops the loop. Commodities from
								// earlier materials are already in the list and stay; this one and
								// all later ones are not added.
								if(dr == DialogResult.Cancel)
								{
									break;
								}
											
								BolCommodity c = f.GetCommodity;
								ListOfCommodities.Add(c);
							}
						}
					}
					catch{}
					

					// Any list that is not empty, including items already there before this
					// import, is rebound through LoadBolDataGrid after the grid's DataSource is
					// cleared.
					if(ListOfCommodities.Count > 0)
					{
						bolDataGrid.DataSource = null;
						LoadBolDataGrid();
					}
					else if(ListOfCommodities.Count == 0)
					{
						bolDataGrid.DataSource = null;
						return;	
					}
				}
			}
			else
			{
				MessageBox.Show("There are no loaded hazardous materials","Message", MessageBoxButtons.OK, MessageBoxIcon.Warning,MessageBoxDefaultButton.Button1);
			}
		}

		/// <summary>
		/// Saving a template needs a consignee name; with an empty box it warns and returns without
		/// calling SaveConsTemplateFile.
		/// </summary>
		private void MenuSaveTemplate_Click(object sender, System.EventArgs e)
		{
			if(ConsNameTextBox.Text == null || ConsNameTextBox.Text == "")
			{
				MessageBox.Show("Consignee box empty!", "ERROR!", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
				return;
			}
			else
			{
				SaveConsTemplateFile();
			}
		}

		/// <summary>
		/// Adds one manually entered BolCommodity; closing the dialog with anything other than OK
		/// adds nothing.
		/// </summary>
		private void MenuAddCommodity_Click(object sender, System.EventArgs e)
		{

			DialogResult dr;
			bolCommodityForm f  = new bolCommodityForm();
			dr = f.ShowDialog();
					
			if(dr == DialogResult.OK)
			{							
				bolDataGrid.DataSource = null;
				BolCommodity c = f.GetCommodity;
				ListOfCommodities.Add(c);
				LoadBolDataGrid();
				return;			
			}			
		}

		/// <summary>
		/// Deletes the commodity at the grid's current row after the user confirms.
		/// </summary>
		private void MenuDeleteCommodity_Click(object sender, System.EventArgs e)
		{
			//if grid is not empty
			if(ListOfCommodities.Count > 0)
			{
				DialogResult dr = MessageBox.Show("Are you sure you want to delete that commodity?", "Message", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning,MessageBoxDefaultButton.Button1);
				if(dr == DialogResult.OK)
				{
					int rowNumber = 0;
					rowNumber = bolDataGrid.CurrentCell.RowNumber;
					// When the current row is the last row and there is more than one item,
					// nothing is deleted. The user may instead reverse the list, which moves that
					// item to the first row, and then delete again. For example, with three items
					// and row 2 selected, Yes puts that item at row 0. A single item at row 0
					// skips this branch and is removed.
					if((rowNumber + 1 == ListOfCommodities.Count) && ListOfCommodities.Count > 1)
					{
						dr = MessageBox.Show("Sorry! cannot delete this item. Do you want to reverse the order of the grid, and try to delete the item again", "Error!", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
						if(dr == DialogResult.Yes)
						{
							try
							{
								ListOfCommodities.Reverse();
								bolDataGrid.DataSource = null;
								LoadBolDataGrid();
							}
							catch
							{
								MessageBox.Show("Sorry! cannot delete this item", "Error!", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
							}
						}
					}
					else
					{
						// The grid row number is used directly as the list index, so this relies
						// on the grid showing ListOfCommodities in list order.
						ListOfCommodities.RemoveAt(rowNumber);
						bolDataGrid.DataSource = null;
						bolDataGrid.Refresh();
						LoadBolDataGrid();
						return;
					}
					
				}		
			}
			else
			{
				MessageBox.Show("There are no commodities to delete!", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information,MessageBoxDefaultButton.Button1);
			}
		}

		/// <summary>
		/// Shows a maximized print preview of the printLabels document.
		/// </summary>
		private void Address_Click(object sender, System.EventArgs e)
		{
			PrintPreviewDialog ppd = new PrintPreviewDialog();
			ppd.Document = printLabels;
			ppd.WindowState = FormWindowState.Maximized; //default size for this form
			
			ppd.ShowDialog();
		}

		/// <summary>
		/// Totals, index and page flags are zeroed and numOfPage is recomputed from GetNumOfPages.
		/// Just before the preview, index, morePage and numOfCommoditiesLeftToPrint are zeroed
		/// again and pageIndex is set to 1.
		/// </summary>
		private void MenuBillofLading_Click(object sender, System.EventArgs e)
		{
			WeightTotal = 0;
			PcTotal = 0;
			index = 0;
			morePage = false;
			numOfCommoditiesLeftToPrint = 0;
			numOfPage = GetNumOfPages();
			
			try
			{
				// A snapshot of the shipper and consignee boxes is written under LocalMachine only
				// when the key already exists; otherwise OpenSubKey returns null and nothing is
				// written. The nine values are joined with '|' in a fixed order: four shipper
				// fields, four consignee fields, then the ER number. OpenSubKey opens the key
				// read-only, so CreateSubKey reopens it for writing. Any exception is swallowed
				// and the preview still opens.
				Microsoft.Win32.RegistryKey RK = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("Software\\ezhazmat_bol_shipper_info");
					
				if(RK != null)
				{
					string str = null;
					str += ShipNameTextBox.Text;
					str += "|";
					str += ShipAddressTextBox.Text;
					str += "|";
					str += ShipCityStateZipTextBox.Text;
					str += "|";
					str += ShipperPhoneTextBox.Text;
					str += "|";
					str += ConsNameTextBox.Text;
					str += "|";
					str += ConsAddressTextBox.Text;
					str += "|";
					str += ConsCityStateZipTextBox.Text;
					str += "|";
					str += ConsPhoneTextBox.Text;
					str += "|";
					str += ERNumberTextBox.Text;

					RK = Microsoft.Win32.Registry.LocalMachine.CreateSubKey("Software\\ezhazmat_bol_shipper_info");
					RK.SetValue("key", str);
				} 
			}
			catch
			{
				e.ToString();
			}
			
			
			try
			{
				
			index = 0;
			morePage = false;
			numOfCommoditiesLeftToPrint = 0;
			pageIndex = 1;
			
			PrintPreviewDialog ppd = new PrintPreviewDialog();
			ppd.Document = printBOL;
			ppd.WindowState = FormWindowState.Maximized; //default size for this form
			
			ppd.ShowDialog();
			}
			catch
			{
				e.ToString();
			}
		}

		/// <summary>
		/// Only calls PrintBolPDF.
		/// </summary>
		private void MenuBillOfLadingPDF_Click(object sender, System.EventArgs e)
		{
			PrintBolPDF();
		}

		/// <summary>
		/// Only calls DrawPDFVicsBol.
		/// </summary>
		private void MenuVicsBillOfLading_Click(object sender, System.EventArgs e)
		{
			DrawPDFVicsBol();
		}

		/// <summary>
		/// Any exception from OpenConsFile is swallowed and nothing is shown to the user.
		/// </summary>
		private void MenuOpenConsignee_Click(object sender, System.EventArgs e)
		{
			try
			{
				OpenConsFile();
			}
			catch
			{
				e.ToString();
			}
		}

		private void MenuSaveConsignee_Click(object sender, System.EventArgs e)
		{
			SaveConsFile();
		}

		/// <summary>
		/// Writes the lookup result in the "city, state, zip" format that SaveConsignee_Click
		/// expects. The write happens however the dialog was closed; an exception while reading the
		/// result is swallowed.
		/// </summary>
		private void MenuLookUpCityState_Click(object sender, System.EventArgs e)
		{
			CityStateAddresses csa = new CityStateAddresses();
			csa.ShowDialog();
			try
			{
				ConsCityStateZipTextBox.Text = csa.GetCity + ", " + csa.GetState + ", " + csa.GetZip;
			}
			catch{}
		}

		/// <summary>
		/// Switches to the plain layout by unchecking VICS, disabling every VICS-only label and
		/// control, and setting the title. VicsBillOfLading_Click reverses each of these settings.
		/// </summary>
		private void BillOfLading_Click(object sender, System.EventArgs e)
		{
			BillOfLading.Checked = true;
			VicsBillOfLading.Checked = false;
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
			this.Text = "Create Bill of Lading";
		}

		private void VicsBillOfLading_Click(object sender, System.EventArgs e)
		{
			BillOfLading.Checked = false;
			VicsBillOfLading.Checked = true;
			LocationLabel.Enabled = true;
			LocationTextBox.Enabled = true;
			TrailerNumberLabel.Enabled = true;
			TrailerNumberTextBox.Enabled = true;
			SealNumbersLabel.Enabled = true;
			SealNumbersTextBox.Enabled = true;
			ShipFOB.Enabled = true;
			ConsFOB.Enabled = true;
			SIDLabel.Enabled = true;
			SIDTextBox.Enabled = true;
			CIDLabel.Enabled = true;
			CIDTextBox.Enabled = true;
			MasterBOLCheckBox.Enabled = true;
			CODFeeTermsLabel.Enabled = true;
			CODFeeTermsCollectRadioButton.Enabled = true;
			CODFeeTermsPrepaidRadioButton.Enabled = true;
			CustomerCheckOKCheckBox.Enabled = true;
			this.Text = "Create Vics Bill of Lading";
			
		}

		/// <summary>
		/// Writes the same registry snapshot as MenuBillofLading_Click and then draws the VICS PDF;
		/// a registry failure does not stop the PDF.
		/// </summary>
		private void MenuVicsBillOfLading_Click_1(object sender, System.EventArgs e)
		{
			try
			{
				Microsoft.Win32.RegistryKey RK = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("Software\\ezhazmat_bol_shipper_info");
					
				if(RK != null)
				{
					string str = null;
					str += ShipNameTextBox.Text;
					str += "|";
					str += ShipAddressTextBox.Text;
					str += "|";
					str += ShipCityStateZipTextBox.Text;
					str += "|";
					str += ShipperPhoneTextBox.Text;
					str += "|";
					str += ConsNameTextBox.Text;
					str += "|";
					str += ConsAddressTextBox.Text;
					str += "|";
					str += ConsCityStateZipTextBox.Text;
					str += "|";
					str += ConsPhoneTextBox.Text;
					str += "|";
					str += ERNumberTextBox.Text;

					RK = Microsoft.Win32.Registry.LocalMachine.CreateSubKey("Software\\ezhazmat_bol_shipper_info");
					RK.SetValue("key", str);
				} 
			}
			catch
			{
				e.ToString();
			}

			DrawPDFVicsBol();
		}

		/// <summary>
		/// The first chosen instruction becomes the text, and later ones are appended after a
		/// comma. For example, "A" then "B" gives "A, B". Trim removes only leading and trailing
		/// whitespace.
		/// </summary>
		private void SpecialInstructionsComboBox_SelectedIndexChanged_1(object sender, System.EventArgs e)
		{
			if(SpecialInstructionsTextBox.Text == "" || SpecialInstructionsTextBox.Text == null)
			{
				SpecialInstructionsTextBox.Text = SpecialInstructionsComboBox.Text;
			}
			else
			{
				SpecialInstructionsTextBox.Text += ", " + SpecialInstructionsComboBox.Text;
				SpecialInstructionsTextBox.Text = SpecialInstructionsTextBox.Text.Trim();
			}
		}

		/// <summary>
		/// Adds one customer order row from the dialog and rebinds CustomerOrderDataGrid only on
		/// OK.
		/// </summary>
		private void AddCustomerInfoMenu_Click(object sender, System.EventArgs e)
		{
			VicsCustomerOrderInformation f = new VicsCustomerOrderInformation();
			DialogResult dr = f.ShowDialog();
					
			if(dr == DialogResult.OK)
			{							
				CustomerOrderDataGrid.DataSource = null;
				VicsCustOrderInfo c = f.GetCommodity;
				ListOfCustomerOrderInfo.Add(c);
				LoadCustomerOrderDataGrid();
					
			}			
		}

		/// <summary>
		/// Same body as MenuSaveTemplate_Click: it refuses to save without a consignee name.
		/// </summary>
		private void MenuSaveTemplate_Click_1(object sender, System.EventArgs e)
		{
			if(ConsNameTextBox.Text == null || ConsNameTextBox.Text == "")
			{
				MessageBox.Show("Consignee box empty!", "ERROR!", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
				return;
			}
			else
			{
				SaveConsTemplateFile();
			}
		}

		private void MenuOpenTemplate_Click_1(object sender, System.EventArgs e)
		{
			OpenConsTemplateFile();
		}

		/// <summary>
		/// The VICS version adds a VicsBolCommodity to the same ListOfCommodities, so the list may
		/// hold both commodity types depending on which dialog was used.
		/// </summary>
		private void MenuAddCommodity_Click_1(object sender, System.EventArgs e)
		{
			DialogResult dr;
			vicsBolCommodity f  = new vicsBolCommodity();
			dr = f.ShowDialog();
					
			if(dr == DialogResult.OK)
			{							
				bolDataGrid.DataSource = null;
				VicsBolCommodity c = f.GetCommodity;
				ListOfCommodities.Add(c);
				LoadBolDataGrid();
				return;			
			}			
		}
	}
}
