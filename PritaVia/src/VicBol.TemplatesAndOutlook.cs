/*
 * Builds the bill-of-lading form's shipper, consignee and third-party boxes and its commodity
 * grid. The data comes from a pipe-delimited template file, from the loaded hazardous-materials
 * list, from Outlook contacts or from a city lookup. Commodities are collected in the form's
 * ListOfCommodities list and shown through LoadBolDataGrid, which rebuilds the grid's style and
 * binding on each call, so every path that adds, removes or reorders commodities ends by calling
 * it. Consignee city, state and zip share one text box in the form "city, state, zip", which is
 * the layout the Outlook save handler splits apart again.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Data.SqlClient;
using Neodynamic.WinControls.BarcodeProfessional;
using Microsoft.Office.Interop.Outlook;
using Obmevel.PDF;
using Obmevel.PDF.Fonts;
using Obmevel.PDF.Content;
using System.IO;

namespace PritaVia
{
	public partial class VicBol : System.Windows.Forms.Form
	{
		#region CONSIGNEE ADDRESS LOAD
		private bool OpenConsTemplateFile()
		{
			string[] ListOfWords = null; 
			System.Collections.ArrayList ListOfCommodities = new System.Collections.ArrayList();
			System.Collections.ArrayList ListOfCustomerOrderInfo = new System.Collections.ArrayList();
			this.OpenConsngAddrssDialog.Filter = "ezt files|*.ezt";
			this.OpenConsngAddrssDialog.RestoreDirectory=true;	
			DialogResult result = this.OpenConsngAddrssDialog.ShowDialog();
			// Cancelling the picker returns at once without touching any text box.
			if(result == DialogResult.Cancel) 
			{
				return false; 
			} 
			else if (this.OpenConsngAddrssDialog.FileName != "")
			{
				string[] values = null;
				int lineCount = 1;
				string strRead = null;
				System.IO.StreamReader sr = new System.IO.StreamReader(this.OpenConsngAddrssDialog.FileName);
				while ((strRead = sr.ReadLine()) != null)
				{
					// Each line is split on '|' before its position is checked, so a '|' inside
					// free text, such as special instructions, changes the field count and causes
					// the line to be skipped.
					values = strRead.Split('|');
					if (lineCount.Equals(1))
					{
						// Three fields leave the phone box cleared, while four fields also set the
						// phone, so loading a template never keeps a stale phone number.
						if(values.Length == 3 || values.Length == 4)
						{
							try
							{
								this.ShipNameTextBox.Text = values[0];
								this.ShipAddressTextBox.Text = values[1];
								this.ShipCityStateZipTextBox.Text = values[2];
								if(values.Length == 4)
								{
									this.ShipperPhoneTextBox.Text = values[3];

								}
								else
									this.ShipperPhoneTextBox.Text = "";
							}
							catch
							{
								MessageBox.Show("Could not read shipper information!","ERROR!",MessageBoxButtons.OK,MessageBoxIcon.Warning,MessageBoxDefaultButton.Button1);
							}
						}
					}
					else if (lineCount.Equals(2))
					{
						if(values.Length == 3 || values.Length == 4)
						{
							try
							{
								this.ConsNameTextBox.Text = values[0];
								this.ConsAddressTextBox.Text = values[1];
								this.ConsCityStateZipTextBox.Text = values[2];
								if(values.Length == 4)
								{
									this.ConsPhoneTextBox.Text = values[3];
								}
								else
									this.ConsPhoneTextBox.Text = "";
							}
							catch
							{
								MessageBox.Show("Could not read shipper information!","ERROR!",MessageBoxButtons.OK,MessageBoxIcon.Warning,MessageBoxDefaultButton.Button1);
							}
						}
					}
					else if (lineCount.Equals(3))
					{
						if(values.Length == 3 || values.Length == 4)
						{
							try
							{
								this.ThirdPartyBillingNameTextBox.Text = values[0];
								this.ThirdPartyBillingAddressTextBox.Text = values[1];
								this.ThirdPartyBillingCityTextBox.Text = values[2];
								if(values.Length == 4)
								{
									this.ThirdPartyPhoneTextBox.Text = values[3];
								}
								else
									this.ThirdPartyPhoneTextBox.Text = "";
							}
							catch
							{
								MessageBox.Show("Could not read shipper information!","ERROR!",MessageBoxButtons.OK,MessageBoxIcon.Warning,MessageBoxDefaultButton.Button1);
							}
						}
					}
					else if (lineCount.Equals(4))
					{
						// Only a single field is accepted, so instructions that were joined with
						// ', ' load intact, while any '|' in them causes the whole line to be
						// ignored.
						if(values.Length == 1)
						{
							try
							{
								this.SpecialInstructionsTextBox.Text = values[0];
								
							}
							catch
							{
								MessageBox.Show("Could not read shipper information!","ERROR!",MessageBoxButtons.OK,MessageBoxIcon.Warning,MessageBoxDefaultButton.Button1);
							}
						}
					}
					else if (lineCount.Equals(5))
					{
						if(values.Length == 1)
						{
							try
							{
								ERNumberTextBox.Text = values[0];
							}
							catch
							{
								MessageBox.Show("Could not read shipper information!","ERROR!",MessageBoxButtons.OK,MessageBoxIcon.Warning,MessageBoxDefaultButton.Button1);
							}
						}
						else if (values.Length == 11)
						{
							try
							{
								ERNumberTextBox.Text = values[0];
								CarrierComboBox.Text = values[1];
								ProTextBox.Text = values[2];
								POTextBox.Text = values[3];
								bolNumberTextBox.Text = values[4];
								scacTextBox.Text = values[5];
								TrailerNumberTextBox.Text = values[6];
								LocationTextBox.Text = values[7];
								SealNumbersTextBox.Text = values[8];
								DeclaredValueTextBox.Text = values[9];
								PerTextBox.Text = values[10];								
							}
							catch
							{
								MessageBox.Show("Could not read shipper information!","ERROR!",MessageBoxButtons.OK,MessageBoxIcon.Warning,MessageBoxDefaultButton.Button1);
							}
						}
					}
					else if (lineCount.Equals(6))
					{
						int j = 0;
						if (values.Length > 0)
						{
							// Each '|'-separated entry becomes one commodity that the user
							// confirms in its own dialog before it is added.
							for(int count = 0; count < values.Length; count ++)
							{
								vicsBolCommodity bc = new vicsBolCommodity();
								try
								{
									string s = values[count];
									ListOfWords = s.Split('^');
								}
								catch{}
								
								// Five parts are type^quantity^HM^weight^description, and nine
								// parts add package type and package quantity after quantity and
								// NMFC and class at the end. Any other count puts the whole raw
								// entry into the description for the user to edit.
								if(ListOfWords.Length == 5)
								{
									bc.setType = ListOfWords[0];
									bc.setQuantity = ListOfWords[1];
									bc.setHM = ListOfWords[2];
									bc.setWeight = ListOfWords[3];
									bc.setDescripion = ListOfWords[4];
									bc.setLoadFromFile = true;
								}
								else if(ListOfWords.Length == 9)
								{
									bc.setType = ListOfWords[0];
									bc.setQuantity = ListOfWords[1];
									bc.setPackageType = ListOfWords[2];
									bc.setPackageQuantity = ListOfWords[3];
									bc.setHM = ListOfWords[4];
									bc.setWeight = ListOfWords[5];
									bc.setDescripion = ListOfWords[6];
									bc.setNMFC = ListOfWords[7];
									bc.setClass = ListOfWords[8];
									bc.setLoadFromFile = true;
								}
								else
								{
									bc.setDescripion = values[count];
								}
								bc.setNumberOfHM = values.Length.ToString();
								j = count + 1;
								// Shows progress in the dialog. For example, the second of three
								// entries reads "2 of  3".
								bc.setNumberOfHM = j.ToString() + " of  " + values.Length;
								result = bc.ShowDialog();
								if(result == DialogResult.Cancel)
								{
									sr.Close();
									return false;
								}
								else
								{
									VicsBolCommodity bCommodity = bc.GetCommodity;
									ListOfCommodities.Add(bCommodity);
								}
							}
							// The field list is emptied and then replaced by the local list, and
							// the grid is unbound before being rebuilt so that it picks up the new
							// list.
							this.ListOfCommodities.Clear();
							this.ListOfCommodities = ListOfCommodities;
							this.bolDataGrid.DataSource = null;
							LoadBolDataGrid();
						}
					}
					else if (lineCount.Equals(7))
					{

						ListOfWords = null;
						bool pallet = false;
						if (values.Length > 0)
						{
							// Each entry is name^count^weight^text^pallet, parsed as int and
							// float, and the pallet flag is true only for the exact text "true"
							// after trimming. An entry that fails to parse or has fewer than five
							// parts is skipped silently.
							for(int count = 0; count < values.Length; count ++)
							{
								try
								{
									string s = values[count];
									ListOfWords = s.Split('^');
									string pal = ListOfWords[4].Trim();
									if(pal == "true")
										pallet = true;
									else
										pallet = false;
									ListOfCustomerOrderInfo.Add(new VicsCustOrderInfo(ListOfWords[0], int.Parse(ListOfWords[1]), float.Parse(ListOfWords[2]), ListOfWords[3], pallet));
								}
								catch{}
							}
							this.ListOfCustomerOrderInfo.Clear();
							this.ListOfCustomerOrderInfo = ListOfCustomerOrderInfo;
							this.CustomerOrderDataGrid.DataSource = null;
							LoadCustomerOrderDataGrid();
						}
					}
					lineCount++;
				}		
				sr.Close();
			}
			return false;
		
		}

		/// <summary>
		/// Any exception from the consignee address lookup is swallowed, so a failure leaves the
		/// form as it was.
		/// </summary>
		private void ConsAddressesButton_Click(object sender, System.EventArgs e)
		{
			try
			{
				OpenConsFile();
			}
			catch{e.ToString();}
		}

		/// <summary>
		/// Saving a template requires a consignee name, and nothing else is checked here.
		/// </summary>
		private void SaveTemplateButton_Click(object sender, System.EventArgs e)
		{		
			if(this.ConsNameTextBox.Text == null || this.ConsNameTextBox.Text == "")
			{
				MessageBox.Show("Consignee box empty!","ERROR!",MessageBoxButtons.OK,MessageBoxIcon.Warning,MessageBoxDefaultButton.Button1);
			}
			else
			{
				SaveConsTemplateFile();
			}
		}

		private void OpenTemplateButton_Click(object sender, System.EventArgs e)
		{
			OpenConsTemplateFile();
		}
		#endregion

		/// <summary>
		/// Turns each loaded hazardous material into a commodity through a dialog per material and
		/// appends the results to the current commodities without clearing them first.
		/// </summary>
		private void button2_Click(object sender, System.EventArgs e)
		{
			DialogResult result;
			int j = 0;
			if (this.HMList.Count > 0)
			{
				if (this.HMList.Count == 1)
					result = MessageBox.Show("There is " + this.HMList.Count + " hazardous material loaded, click OK to import it into the bill of lading form. If you click OK, you will not be able to add more materials once the form is open, if you want to add more materials click cancel, and load more hazmats before proceeding","Message",System.Windows.Forms.MessageBoxButtons.OKCancel,System.Windows.Forms.MessageBoxIcon.Question,System.Windows.Forms.MessageBoxDefaultButton.Button1);
				else
					result = MessageBox.Show("There are " + this.HMList.Count +" hazardous materials loaded, click OK to import them into the bill of lading form. If you click OK, you will not be able to add more materials once the form is open, if you want to add more materials click cancel, and load more hazmats before proceeding","Message",System.Windows.Forms.MessageBoxButtons.OKCancel,System.Windows.Forms.MessageBoxIcon.Question,System.Windows.Forms.MessageBoxDefaultButton.Button1);

				if(result == DialogResult.OK)
				{
					// The four flags are form fields read by bolCommodityForm through its setters
					// and are reset for every material, so one item's water, radioactive or
					// technical-name state never carries into the next.
					TechText = 0;	
					ArrayList commodities = new ArrayList();
					bool b = false;
					char[] charArray = new char[0];
					try
					{
						ArrayList tempList = new ArrayList();
						if (this.HMList.Count > 0)
						{
							for(int i = 0; i < this.HMList.Count; i++)
							{
								WaterFlammableText = false;
								WaterText = false;
								TechText = 0;
								RadioactiveText = false;
								b = false;
								SelectedHM hm = (SelectedHM) this.HMList[i];
								// A 'G' in the material's symbols, in either case, marks it as
								// needing a technical name, and b records whether one was found.
								charArray = hm.Hm.Symbols.ToCharArray();
								if (charArray.Length > 0)
								{
									for(j = 0; j < charArray.Length; j++)
									{
										if(charArray[j] == 'G' || charArray[j] == 'g')
										{
											b = true;
										}
									}
								}
								//determine whether this a technical name
								//and whether this is a mixture/solution
								if(b && !hm.MixtureOrSolution)
								{
									// Mode 1 asks for a single technical name. Mode 2, used for
									// mixtures and solutions, is passed to the form separately.
									// TechText is reset per material, so a later material without
									// a 'G' does not keep an earlier mode.
									TechText = 1;
									TechnicalInfoForm tech = new TechnicalInfoForm();
									tech.setShippingName = this.GetDesc(hm);
									tech.setTechInfo  = 1;
									tech.ShowDialog();
									technicalName = tech.getTechInfo;
								}
								else if (b && hm.MixtureOrSolution)
								{
									TechText = 2;
									TechnicalInfoForm tech = new TechnicalInfoForm();
									tech.setShippingName = this.GetDesc(hm);
									tech.setTechInfo  = 2;
									tech.ShowDialog();
									technicalName = tech.getTechInfo;
								}
								//determine whether this is a water subsidiary
								//if subsidiries contain a '3' then this is also
								//water/flammable
								if(hm.Water)
								{
									string t = null;
									tempList = this.GetListOfAllSubs(hm.Hm);
									if(tempList.Count > 0)
									{
										for(int k = 0; k < tempList.Count; k++)
										{
											t = (string)tempList[k]; 
											t = t.Trim();
											if(t == "3")
											{
												WaterFlammableText = true;
												break;
											}
										}
									}
									WaterText = true;
								}
								//determin whether this is a radioactive item
								if(hm.Hm.ClassID == "7")
								{
									RadioactiveText = true;
								}
								bolCommodityForm bcf = new bolCommodityForm();
								bcf.setRadioactive = this.RadioactiveText;
								bcf.setTech = this.TechText;
								bcf.setWater = this.WaterText;
								bcf.setWaterFlammable = this.WaterFlammableText;
								bcf.setDescripion = this.GetDesc(hm);
								bcf.setWeight = (hm.Weight).ToString(); 
								j = i + 1;
								bcf.setNumberOfHM = j.ToString() + " of  " + this.HMList.Count.ToString();
								result = bcf.ShowDialog();
								// Cancel stops at this material, and commodities confirmed before
								// it stay in the list.
								if(result == DialogResult.Cancel)
								{
									break;
								}
								else
								{
									BolCommodity vicbolCommodity = bcf.GetCommodity;
									this.ListOfCommodities.Add(vicbolCommodity);
								}
							}
						}
					}
					catch{}
					if(this.ListOfCommodities.Count > 0)
					{																											
						this.bolDataGrid.DataSource = null;
						LoadBolDataGrid();
					}
					else if(this.ListOfCommodities.Count == 0)
					{																											
						this.bolDataGrid.DataSource = null;
					}
				}
		}
			else
			{
				MessageBox.Show("There are no loaded hazardous materials","Message",MessageBoxButtons.OK,MessageBoxIcon.Warning,MessageBoxDefaultButton.Button1);
			}
		}
		
		private void DeleteCommodity_Click(object sender, System.EventArgs e)
		{
			if(this.ListOfCommodities.Count > 0)
			{
				DialogResult result = MessageBox.Show("Are you sure you want to delete that commodity?","Message",System.Windows.Forms.MessageBoxButtons.OKCancel,System.Windows.Forms.MessageBoxIcon.Warning,System.Windows.Forms.MessageBoxDefaultButton.Button1);
				if (result == DialogResult.OK)
				{
					int index = 0;
					// The row to delete is taken from the grid's current cell, so it relies on the
					// grid rows matching ListOfCommodities in order.
					index = bolDataGrid.CurrentCell.RowNumber;
					//if the item is the last in the list then we cannot delete it
					//because the datagrid is still highlighting that row
					if(index + 1 == this.ListOfCommodities.Count && ListOfCommodities.Count > 1)
					{
						result = MessageBox.Show("Sorry! cannot delete this item. Do you want to reverse the order of the grid, and try to delete the item again","Error!",MessageBoxButtons.YesNo,MessageBoxIcon.Question,MessageBoxDefaultButton.Button1);
						if(result == DialogResult.Yes)
						{
							try
							{
								// Reversing moves the selected last item to row 0. Nothing is
								// deleted here, and the user has to select the item and delete it
								// again.
								this.ListOfCommodities.Reverse();
								this.bolDataGrid.DataSource = null;
								LoadBolDataGrid();
							}
							catch
							{
								MessageBox.Show("Sorry! cannot delete this item","Error!",MessageBoxButtons.OK,MessageBoxIcon.Warning,MessageBoxDefaultButton.Button1);
							}
						}
					}
					else
					{
						this.ListOfCommodities.RemoveAt(index);
						this.bolDataGrid.DataSource = null;
						bolDataGrid.Refresh();
						LoadBolDataGrid();
					}
				}
			}
			else
			{
				MessageBox.Show("There are no commodities to delete!","Message",MessageBoxButtons.OK,MessageBoxIcon.Information,MessageBoxDefaultButton.Button1);
			}				
		}

		private void bolDataGrid_Click(object sender, System.EventArgs e)
		{
		}

		private void bolDataGrid_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
		}
		
		private void bol_Click(object sender, System.EventArgs e)
		{
			
		}

		/// <summary>
		/// Resets the running totals and paging state once a print job ends, so the next print or
		/// preview starts again at page 1 with zero totals.
		/// </summary>
		private void printBOL_EndPrint(object sender, System.Drawing.Printing.PrintEventArgs e)
		{
			this.WeightTotal = 0;
			this.PcTotal =0;
			index = 0;
			pageIndex=1;
			morePage = false;
		}

		private void PrintPreviewBOLDialog_Load(object sender, System.EventArgs e)
		{
			
		}

		/// <summary>
		/// Appends the chosen instruction to any existing text with ", ". For example, "A" followed
		/// by choosing "B" gives "A, B".
		/// </summary>
		private void SpecialInstructionsComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if(this.SpecialInstructionsTextBox.Text == "" || this.SpecialInstructionsTextBox.Text == null)
			{
				this.SpecialInstructionsTextBox.Text = this.SpecialInstructionsComboBox.Text;
			}
			else
			{
				this.SpecialInstructionsTextBox.Text = this.SpecialInstructionsTextBox.Text + ", " + this.SpecialInstructionsComboBox.Text;
				this.SpecialInstructionsTextBox.Text = this.SpecialInstructionsTextBox.Text.Trim();
			}			
		}

		/// <summary>
		/// Copies the contact picked in the Outlook dialog into the consignee boxes, and only when
		/// the dialog reports a selection.
		/// </summary>
		private void OulookImportButton_Click(object sender, System.EventArgs e)
		{
			OutlookContact outlook = new OutlookContact();
			bool selected = false;
			outlook.ShowDialog();
			selected = outlook.GetSelected;
			if(selected)
			{
				// Trimming removes the joining space when the first or last name is empty.
				this.ConsNameTextBox.Text = outlook.GetFirst + " " + outlook.GetLast;
				try
				{
					this.ConsNameTextBox.Text = this.ConsNameTextBox.Text.Trim();
				}
				catch{}
				this.ConsAddressTextBox.Text = outlook.GetStreetAddress;
				try
				{
					this.ConsAddressTextBox.Text = this.ConsAddressTextBox.Text.Trim();
				}
				catch{}
				// Joins the parts with ", " to give the three comma-separated parts that the
				// Outlook save handler expects.
				this.ConsCityStateZipTextBox.Text = outlook.GetCity + ", " + outlook.GetState + ", " + outlook.GetZip;
				try
				{
					this.ConsCityStateZipTextBox.Text = this.ConsCityStateZipTextBox.Text.Trim();
				}
				catch{}
				this.ConsPhoneTextBox.Text = outlook.GetPhone;
				try
				{
					this.ConsPhoneTextBox.Text = this.ConsPhoneTextBox.Text.Trim();
				}
				catch{}
			}
				
		}

		/// <summary>
		/// Writes the consignee as a new contact in the default Outlook contacts folder after
		/// checking that name, address and city-state-zip are filled.
		/// </summary>
		private void SaveToOutlookButton_Click(object sender, System.EventArgs e)
		{
			string city=null;
			string state=null;
			string zip=null;
			bool isSaveDataCorrect = true;			
			if(ConsCityStateZipTextBox.Text != null && ConsCityStateZipTextBox.Text != "" &&
				ConsNameTextBox.Text != null && ConsNameTextBox.Text != "" && 
				ConsAddressTextBox.Text != null && ConsAddressTextBox.Text != "")
			{
				string[] stringArray = null;
				// The box must split on commas into exactly three parts, which are trimmed into
				// city, state and zip. For example, "A, B, C" is accepted and "A, B" is rejected.
				stringArray = ConsCityStateZipTextBox.Text.Split(',');
				if(stringArray.Length == 3)
				{
					city = stringArray[0];
					city = city.Trim();
					state = stringArray[1];
					state = state.Trim();
					zip = stringArray[2];
					zip = zip.Trim();
				}
				else
				{
					MessageBox.Show("City/State/Zip must be colon separated","EZHazmat");
					isSaveDataCorrect = false;
				}
			}
			else
			{
				MessageBox.Show("Some of the fields are empty","EZHazmat");
				isSaveDataCorrect = false;
			}
			if(isSaveDataCorrect)
			{
				// The outer catch covers starting Outlook and creating the item, while the inner
				// catch covers only Save, so the two failures show different messages.
				try
				{				
					Microsoft.Office.Interop.Outlook.ApplicationClass app = new Microsoft.Office.Interop.Outlook.ApplicationClass();
					Microsoft.Office.Interop.Outlook.MAPIFolder mapi = app.Session.GetDefaultFolder(Microsoft.Office.Interop.Outlook.OlDefaultFolders.olFolderContacts);
					Microsoft.Office.Interop.Outlook.ContactItem contact = (Microsoft.Office.Interop.Outlook.ContactItem)mapi.Items.Add(Microsoft.Office.Interop.Outlook.OlItemType.olContactItem);
					// The whole consignee name is stored as the contact's last name, and the phone
					// is saved as the business number.
					contact.LastName = this.ConsNameTextBox.Text;
					contact.MailingAddressStreet = this.ConsAddressTextBox.Text;
					contact.MailingAddressCity = city;
					contact.MailingAddressState = state;
					contact.MailingAddressPostalCode = zip;
					contact.BusinessTelephoneNumber = this.ConsPhoneTextBox.Text;
					try
					{
						contact.Save();
						try
						{					
							// The custom message box is tried first, with a plain MessageBox as a
							// fallback if it throws.
							ezMSG bmsg = new ezMSG();
							bmsg.EXCLAMATION();
							bmsg.OK();
							bmsg.MSG = "Customer information has been saved!";
							bmsg.ShowDialog();
							bmsg.Dispose();
						}
						catch
						{
							MessageBox.Show("Customer information has been saved!","EZHazmat");
						}
					}
					catch
					{
						try
						{					
							ezMSG bmsg = new ezMSG();
							bmsg.EXCLAMATION();
							bmsg.OK();
							bmsg.MSG = "Cannot save to Outlook!";
							bmsg.ShowDialog();
							bmsg.Dispose();
						}
						catch
						{
							MessageBox.Show("Cannot save to Outlook","EZHazmat");
						}
					}
				}
				catch
				{
					try
					{					
						ezMSG bmsg = new ezMSG();
						bmsg.EXCLAMATION();
						bmsg.OK();
						bmsg.MSG = "Error opening Outlook, or Outlook might not be installed on your machine";
						bmsg.ShowDialog();
						bmsg.Dispose();
					}
					catch
					{
						MessageBox.Show("Error opening, Outlook or Outlook might not be installed on your machine");
					}
				}
				
			}
		}

		/// <summary>
		/// Fills city-state-zip from the lookup dialog in the same "city, state, zip" form, and any
		/// error while reading the dialog's values is ignored.
		/// </summary>
		private void LookUpCityStateButton_Click(object sender, System.EventArgs e)
		{
			CityStateAddresses citystate = new CityStateAddresses();
			citystate.ShowDialog();
			try{this.ConsCityStateZipTextBox.Text = citystate.GetCity + ", " + citystate.GetState + ", " +citystate.GetZip;}
			catch{}
		}
	
		#region GRID ITEMS
		/// <summary>
		/// Rebuilds the column layout and rebinds ListOfCommodities. Callers unbind DataSource
		/// first and call this after every change to the list.
		/// </summary>
		private void LoadBolDataGrid()
		{			
			//Have to clear this datagrid, if not any changes to the tablestyle
			//column widths are ignored (even if bolDataGrid.Refresh() is called
			//unless the grid is cleared
			this.bolDataGrid.TableStyles.Clear();
			this.bolDataGrid.DataSource = null;			
			bolDataGrid.Refresh();
			
			DataGridTableStyle ts1 = new DataGridTableStyle();
			//No table with this name, but just some name
			// to identify a mapping name
			ts1.MappingName = this.ListOfCommodities.GetType().Name; 
	        						
			//QUANTITY
			DataGridColumnStyle colStyle = new DataGridTextBoxColumn();
			// Each column's MappingName must match a public property of the commodity objects in
			// the list, and a name with no matching property produces no data for that column.
			colStyle.MappingName = "Quantity";
			colStyle.HeaderText = "Handling Unit QTY";
			colStyle.Alignment = HorizontalAlignment.Left;
			colStyle.Width = 75;
			ts1.GridColumnStyles.Add(colStyle);

			//TYPE
			colStyle = new DataGridTextBoxColumn();
			colStyle.MappingName = "Type";
			colStyle.HeaderText = "Handling Unit Type";
			colStyle.Alignment = HorizontalAlignment.Left;
			colStyle.Width = 120;
			ts1.GridColumnStyles.Add(colStyle);

			colStyle = new DataGridTextBoxColumn();
			colStyle.MappingName = "PackageQuantity";
			colStyle.HeaderText = "Package QTY";
			colStyle.Alignment = HorizontalAlignment.Left;
			colStyle.Width = 120;
			ts1.GridColumnStyles.Add(colStyle);

			colStyle = new DataGridTextBoxColumn();
			colStyle.MappingName = "PackageType";
			colStyle.HeaderText = "Package Type";
			colStyle.Alignment = HorizontalAlignment.Left;
			colStyle.Width = 120;
			ts1.GridColumnStyles.Add(colStyle);

			colStyle = new DataGridTextBoxColumn();
			colStyle.MappingName = "Weight";
			colStyle.HeaderText = "Weight";
			colStyle.Alignment = HorizontalAlignment.Left;
			colStyle.Width = 70;
			ts1.GridColumnStyles.Add(colStyle);
			
			colStyle = new DataGridTextBoxColumn();
			colStyle.MappingName = "HM";
			colStyle.HeaderText = "HM";
			colStyle.Alignment = HorizontalAlignment.Left;
			colStyle.Width = 35;
			ts1.GridColumnStyles.Add(colStyle);
			
			colStyle = new DataGridTextBoxColumn();
			colStyle.MappingName = "Commodity";
			colStyle.HeaderText = "Commodity";
			colStyle.Alignment = HorizontalAlignment.Left;
			colStyle.Width = 700;
			ts1.GridColumnStyles.Add(colStyle);

			//NMFC
			colStyle = new DataGridTextBoxColumn();
			colStyle.MappingName = "NMFC_";
			colStyle.HeaderText = "NMFC";
			colStyle.Alignment = HorizontalAlignment.Left;
			colStyle.Width = 70;
			ts1.GridColumnStyles.Add(colStyle);

			//Class
			colStyle = new DataGridTextBoxColumn();
			colStyle.MappingName = "Class_";
			colStyle.HeaderText = "Class";
			colStyle.Alignment = HorizontalAlignment.Left;
			colStyle.Width = 70;
			ts1.GridColumnStyles.Add(colStyle);

						
			this.bolDataGrid.TableStyles.Add(ts1);	
			// Binding happens last so that the grid applies the table style just added.
			this.bolDataGrid.DataSource = this.ListOfCommodities;
		}

		#endregion
	}
}
