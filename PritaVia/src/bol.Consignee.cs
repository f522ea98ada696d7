namespace PritaVia
{
	using System;
	using System.IO;
	using System.Collections;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;
	using System.Drawing.Drawing2D;
	using Neodynamic.WinControls.BarcodeProfessional;

	public partial class bol : System.Windows.Forms.Form
	{
#if false // these fields stand in BillOfLadingForm.cs, with their initial values
		private System.Windows.Forms.DateTimePicker bolDateTimePicker;
		private System.Collections.ArrayList ListOfCommodities;
		private System.Windows.Forms.TextBox ShipNameTextBox;
		private System.Windows.Forms.TextBox ConsNameTextBox;
		private System.Windows.Forms.TextBox ShipAddressTextBox;
		private System.Windows.Forms.TextBox ConsAddressTextBox;
		private System.Windows.Forms.TextBox ShipCityStateZipTextBox;
		private System.Windows.Forms.TextBox ConsCityStateZipTextBox;
		private System.Windows.Forms.TextBox ThirdPartyBillingCityTextBox;
		private System.Windows.Forms.TextBox ThirdPartyBillingAddressTextBox;
		private System.Windows.Forms.TextBox ThirdPartyBillingNameTextBox;
		private System.Windows.Forms.RadioButton PrepaidRadioButton;
		private System.Windows.Forms.RadioButton CollectRadioButton;
		private System.Windows.Forms.RadioButton ThirdPartyRadioButton;
		private System.Windows.Forms.TextBox ERNumberTextBox;
		private System.Windows.Forms.PrintPreviewDialog PrintPreviewBOLDialog;
		private System.Drawing.Pen pen;
		private System.Drawing.Font font;
		private System.Drawing.SolidBrush brush;
		private System.Windows.Forms.TextBox SpecialInstructionsTextBox;
		private System.Windows.Forms.TextBox CodTextBox;
		private System.Windows.Forms.SaveFileDialog SaveConsngAddrssDialog;
		private bool morePage = false;
		private int numOfCommoditiesLeftToPrint;
		private int index;
		private int MaxCommodities;
		private VirtualKey keyb;
		private Image imgBarcode;
		private String FileFullPath;
		private System.Windows.Forms.ComboBox CarrierComboBox;
		private System.Windows.Forms.TextBox ProTextBox;
		private System.Windows.Forms.TextBox DeclaredValueTextBox;
		private System.Windows.Forms.TextBox PerTextBox;
		private System.Windows.Forms.TextBox ShipperPhoneTextBox;
		private System.Windows.Forms.TextBox ThirdPartyPhoneTextBox;
		private System.Windows.Forms.TextBox bolNumberTextBox;
		private System.Windows.Forms.TextBox scacTextBox;
		private System.Windows.Forms.TextBox POTextBox;
		private System.Windows.Forms.MenuItem Address;
		private System.Windows.Forms.TextBox TrailerNumberTextBox;
		private System.Windows.Forms.TextBox LocationTextBox;
		private System.Windows.Forms.TextBox SealNumbersTextBox;
		private System.Windows.Forms.TextBox ConsPhoneTextBox;
#endif

		/// <summary>
		/// Counts pages by laying out the whole bill on the form's own Graphics with a transparent
		/// brush, so nothing shows, and re-running the layout until every commodity has been
		/// placed. It shares index, morePage and numOfCommoditiesLeftToPrint with the print pass,
		/// so those must be reset before printing starts or printing resumes mid-list.
		/// </summary>
		private int GetNumOfPages()
		{
			System.Drawing.Graphics g = this.CreateGraphics();
			bool ContinueLoop = true;
			int Page = 1;

			// Each pass lays out one page. Page starts at 1 and grows by one for every pass that
			// leaves commodities unplaced, so an empty commodity list still counts as one page.
			while(ContinueLoop)
			{
				// Any exception here disposes the Graphics and ends the count, returning the pages
				// counted so far.
				try
				{
					int num_of_commodities_per_section = 0;
					string[] commodity;
					float Y = 300;
					float X = 10;
					// Pen, brush and font are rebuilt on every pass and replaced again below
					// without disposing the earlier ones.
					pen = new System.Drawing.Pen(System.Drawing.Color.Transparent, 2);
					brush = new System.Drawing.SolidBrush(System.Drawing.Color.Transparent);
					font = new System.Drawing.Font("arial", 10,FontStyle.Bold); 
			
					g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
					PrintPreviewBOLDialog.UseAntiAlias = true;
					// Header, addresses, payment terms and special instructions go only on the
					// first page; once morePage is set, later pages hold only the commodity table.
					if(!morePage)
					{
						g.DrawString(bolDateTimePicker.Value.Date.ToString(),font, brush, 10, 20);;

						font = new System.Drawing.Font("arial", 15,FontStyle.Bold);
						g.DrawString("BILL OF LADING",font, brush, 310, 20);

						font = new System.Drawing.Font("arial", 10,FontStyle.Bold);
						g.DrawString("Page___ of___",font, brush, 700, 20);

						//Ship From Address
						g.DrawString("SHIP FROM:",font, brush, 10, 60);
						g.DrawString("Name:"  ,font, brush, 10, 80);
						g.DrawString(ShipNameTextBox.Text ,font, brush, 60,80);

						g.DrawString("Address:", font, brush, 10, 100);
						g.DrawString(ShipAddressTextBox.Text ,font, brush, 70,100);

						g.DrawString("City/State/Zip:", font, brush, 10, 120);
						g.DrawString(ShipCityStateZipTextBox.Text.ToUpper() ,font, brush, 110,120);

						g.DrawString("Phone#:", font, brush, 10, 140);
						g.DrawString(ShipperPhoneTextBox.Text, font, brush, 70, 140);

						//Consginee Address 
						g.DrawString("SHIP TO:",font, brush, 500, 60);
						g.DrawString("Name:"  ,font, brush, 500, 80);
						g.DrawString(ConsNameTextBox.Text ,font, brush, 550,80);

						g.DrawString("Address:", font, brush, 500, 100);
						g.DrawString(ConsAddressTextBox.Text ,font, brush, 560,100);

						g.DrawString("City/State/Zip:", font, brush, 500, 120);
						g.DrawString(ConsCityStateZipTextBox.Text.ToUpper() ,font, brush, 600,120);
								
						g.DrawString("Phone#:", font, brush, 500, 140);
						g.DrawString(ShipperPhoneTextBox.Text, font, brush, 560, 140);

						//Third Party Address
						g.DrawString("THIRD PARTY BILLING:",font, brush, 10, 160);
						g.DrawString("Name:"  ,font, brush, 10, 180);
						g.DrawString(ThirdPartyBillingNameTextBox.Text ,font, brush, 60,180);

						g.DrawString("Address:", font, brush, 10, 200);
						g.DrawString(ThirdPartyBillingAddressTextBox.Text ,font, brush, 70,200);

						g.DrawString("City/State/Zip:", font, brush, 10, 220);
						g.DrawString(ThirdPartyBillingCityTextBox.Text,font, brush, 110,220);

						g.DrawString("Phone#:", font, brush, 10, 240);
						g.DrawString(ThirdPartyPhoneTextBox.Text.ToUpper() ,font, brush, 70,240);
						
						//Pro#  
						g.DrawString("Pro#:", font, brush, 500, 180);
						g.DrawString(ProTextBox.Text, font, brush, 570, 180);
			
						//Carrier
						g.DrawString("Carrier:", font, brush, 500,190);
						g.DrawString(CarrierComboBox.Text, font, brush, 570,190);

						//Payment Info
						if(this.PrepaidRadioButton.Checked)
						{
							g.DrawString("FREIGHT CHARGES: PREPAID", font, brush, 500, 210);
						}
						if(this.CollectRadioButton.Checked)
						{
							g.DrawString("FREIGHT CHARGES: COLLECT", font, brush, 500, 210);
						}
						if(this.ThirdPartyRadioButton.Checked)
						{
							g.DrawString("FREIGHT CHARGES: THIRD PARTY", font, brush, 500, 210);
						}
						if((this.CodTextBox.Text != null) &&
							this.CodTextBox.Text != "")
						{
							g.DrawString("COD Amount:", font, brush, 500, 230);
							g.DrawString(CodTextBox.Text, font, brush, 600, 230);
						}

						g.DrawString("SPECIAL INSTRUCTIONS:", font, brush, 10, 260);
						g.DrawString(SpecialInstructionsTextBox.Text, font, brush, 10, 275);

					}

					// Column headers start at Y = 300 on every page, below the first page's header
					// block, and sit 90, 78, 30 and 140 units apart. The rows below step 90, 80,
					// 40 and 140, so data columns drift to the right of their headers.
					g.DrawString("TYPE", font, brush, X, Y);
					X += 90;
					g.DrawString("QUANTITY", font, brush, X, Y);
					X += 78;
					g.DrawString("HM", font, brush, X, Y);
					X += 30;
					g.DrawString("WEIGHT", font, brush, X, Y);
					X += 140;
					g.DrawString("DESCRIPTION", font, brush, X, Y);
					Y += 30;

					X = 10;

					// Starts at index rather than zero, so each pass resumes after the last
					// commodity placed on the previous page.
					for(int i=index; i < ListOfCommodities.Count; i++)
					{
						font = new System.Drawing.Font("tahoma", 8,FontStyle.Bold); 
						BolCommodity block = (BolCommodity)ListOfCommodities[i];
						g.DrawString(block.Type ,font, brush, X, Y);
						X += 90;
						g.DrawString(block.Quantity ,font, brush, X, Y);
						X += 80;
						if(block.Hazmat == true)
						{
							g.DrawString("X",font, brush, X, Y);
						}
						X += 40;
						g.DrawString(block.Weight + " lbs",font, brush, X, Y);
						X += 140;
						// Split() with no arguments breaks the description on any whitespace, so
						// each word is measured and placed separately for wrapping.
						commodity = block.Commodity.Split();
						float CheckPoint = X;
						SizeF measure;
						for(int j=0; j < commodity.Length; j++)
						{
							measure = g.MeasureString(commodity[j].ToString(),font);
							// CheckPoint is where the current word would end: the running X plus
							// its truncated width plus a 5-unit gap. For example, X = 470 and a
							// 42.7-wide word give 470 + 42 + 5 = 517.
							CheckPoint += ((int)measure.Width+5);
							// Wraps to a new line at X = 360 when the word would pass 820, or when
							// it opens a parenthesis it does not close, so a parenthesised phrase
							// starts on a fresh line.
							if((CheckPoint > 820) || ((commodity[j].StartsWith("(")) && (!commodity[j].EndsWith(")"))))
							{
								X = 360;
								Y += 30;
								g.DrawString(commodity[j].ToString(),font, brush, X, Y);
								X += ((int)measure.Width+5);
								CheckPoint = X;

							}
							else
							{
								g.DrawString(commodity[j].ToString(), font, brush, X, Y);
								X += ((int)measure.Width+5);
								CheckPoint = X;
							}
						}
						// Every commodity takes at least one 30-unit row, plus 30 more for each
						// wrapped line of its description.
						Y += 30;
						X = 10;
						num_of_commodities_per_section++;
						// Once a page holds MaxCommodities rows, index moves to the next commodity
						// and the page ends. If MaxCommodities is zero or below, this never
						// matches and every commodity goes on one page.
						if(num_of_commodities_per_section == this.MaxCommodities)
						{
							numOfCommoditiesLeftToPrint = ListOfCommodities.Count - (i+1);
							index = i+1;
							break;
						}
						else
						{
							// Updated after each row so that, when the list runs out before the
							// limit, the count reaches zero and the loop stops.
							numOfCommoditiesLeftToPrint = ListOfCommodities.Count - (i+1);

						}
					}

					// Footer, legal text and signature lines are laid out only on the first page,
					// at fixed positions from Y = 880 down.
					if(!morePage)
					{
						font = new System.Drawing.Font("arial", 15,FontStyle.Bold); 
						g.DrawString("EMERGENCY RESPONSE NUMBER:",font, brush, 170, 900);
						g.DrawString(ERNumberTextBox.Text,font, brush, 550, 900);

						font = new System.Drawing.Font("arial", 10,FontStyle.Bold); 
						g.DrawString("SHIPPER SIGNATURE/DATE:",font, brush, 10, 1000);
						g.DrawString("DRIVER SIGNATURE:",font, brush, 600, 1000);

						font = new System.Drawing.Font("arial", 10,FontStyle.Bold); 
						g.DrawString("NOTE  Liability Limitation for loss or damage in this shipment may be applicable.  See 49 U.S.C. 14706(c)(1)(A) and (B).",font, brush, 20, 880);

						font = new System.Drawing.Font("arial", 7,FontStyle.Bold); 
						g.DrawString("This is to certify that the above-named materials" , font,brush,10,900);
						g.DrawString("are properly classified, described, packaged," , font,brush,10,910);
						g.DrawString("marked and labeled, and are in proper condition" , font,brush,10,920);
						g.DrawString("for transportation according to the applicable" , font,brush,10,930);
						g.DrawString("regulations of the Department of Transportation." , font,brush,10,940);

						g.DrawString("RECEIVED, subject to individually determined rates" , font,brush,250,900);
						g.DrawString("or contracts that have been agreed upon in writing between the" , font,brush,250,910);
						g.DrawString("carrier and shipper, if applicable, otherwise to the rates," , font,brush,250,920);
						g.DrawString("classifications and rules that have been established by the" , font,brush,250,930);
						g.DrawString("carrier and are available to the shipper, on request," , font,brush,250,940);
						g.DrawString("and to all applicable state and federal regulations." , font,brush,250,950);
						

						g.DrawString("Where the rate is dependent on value," , font,brush,580,900);
						g.DrawString("shippers are required to state" , font,brush,580,910);
						g.DrawString("specifically in writing the agreed or" , font,brush,580,920);
						g.DrawString("declared value of the property as follows: " , font,brush,580,930);
						g.DrawString("“The agreed or declared value of the" , font,brush,580,940);
						g.DrawString("property is specifically stated" , font,brush,580,950);
						g.DrawString("by the shipper to be not exceeding:" , font,brush,580,960);
						g.DrawString("__________________ per ___________________.”" , font,brush,580,980);

						font = new System.Drawing.Font("arial", 10,FontStyle.Bold); 
						g.DrawString(DeclaredValueTextBox.Text, font, brush, 580,975);
						g.DrawString(PerTextBox.Text, font, brush, 710,975);

						font = new System.Drawing.Font("arial", 10,FontStyle.Bold); 
						g.DrawString("forms-vendor.example",font, brush, 700, 1050);
					}
					// Another pass is needed only while commodities remain. Setting morePage here
					// is what makes the later passes skip the first-page header and footer.
					if(numOfCommoditiesLeftToPrint > 0)
					{
						Page++;
						this.morePage = true;
						ContinueLoop = true;
					}
					else
					{
						ContinueLoop = false;
						return Page;
					}
				}
				catch
				{
					g.Dispose();
					return Page;
				}
			}
			g.Dispose();
			return Page;
			
		}

		/// <summary>
		/// Asks for confirmation through ezMSG and falls back to a standard MessageBox if ezMSG
		/// throws. Only Yes closes the form.
		/// </summary>
		private void button1_Click(object sender, System.EventArgs e)
		{
			System.Windows.Forms.DialogResult result;
			try
			{
				MessageDialog p = new MessageDialog();
				p.YES();
				p.NO();
				p.MSG = "Any Information about your current bill of lading will not be saved. Are you sure you want to quit? You can save this bill as a template";
				p.EXCLAMATION();
				result = p.ShowDialog();
				p.Dispose();
			}
			catch
			{
				result = MessageBox.Show("Any Information about your current bill of lading will not be saved. Are you sure you want to quit? You can save this bill as a template", "Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
			}
			if(result == DialogResult.No)
			{
				return;
				
			}
			if(result == DialogResult.Yes)
			{
				// Close also raises bol_Closing, which asks the same question again.
				this.Close();
			}
		}

		/// <summary>
		/// Runs for every close, including after button1_Click has already confirmed. The barcode
		/// image is disposed and the keyboard minimised before the user is asked, so both are
		/// already gone if the close is then cancelled.
		/// </summary>
		private void bol_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			try
			{
				this.imgBarcode.Dispose();
			}
			catch{}

			try
			{
				this.keyb.WindowState = FormWindowState.Minimized;
			}
			catch{}

			System.Windows.Forms.DialogResult result;
			try
			{
				MessageDialog p = new MessageDialog();
				p.YES();
				p.NO();
				p.MSG = "Any Information about your current bill of lading will not be saved. Are you sure you want to quit? You can save this bill as a template";
				p.EXCLAMATION();
				result = p.ShowDialog();
				p.Dispose();
			}
			catch
			{
				result = MessageBox.Show("Any Information about your current bill of lading will not be saved. Are you sure you want to quit? You can save this bill as a template", "Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
			}
			if(result == DialogResult.No)
			{
				// Cancelling keeps the form open; the keyboard window is closed only when the user
				// confirms.
				e.Cancel = true;
				return;
			}
			else
			{
				try
				{
					this.keyb.End=true;
					this.keyb.Close();
				}
				catch{}
			}
		}


		/// <summary>
		/// Writes the consignee alone to an .ezc file. It needs a consignee name, which also
		/// becomes the suggested file name, and returns false on cancel or an empty path.
		/// </summary>
		private bool SaveConsFile()
		{
			if((ConsNameTextBox.Text != "") && (ConsNameTextBox.Text != null))
			{

				String filePath = null;
				System.Windows.Forms.DialogResult resultOfSave; 

				SaveFileDialog sFd = new SaveFileDialog();
				sFd.SetTypeOfFile = "*.ezc";
				sFd.SetFile = ConsNameTextBox.Text;
				// FileFullPath is first set from SaveConsngAddrssDialog, not sFd; after a
				// successful write it is overwritten with the chosen path.
				this.FileFullPath = SaveConsngAddrssDialog.FileName;
				resultOfSave =  sFd.ShowDialog();
				filePath = sFd.Path;
				if(resultOfSave == DialogResult.Cancel)
				{
					return false;
				}

				if(filePath != "")
				{
					// false truncates any existing file. The writer is not closed if the
					// constructor or ParseConsSaveFile throws.
					StreamWriter str = new StreamWriter(filePath, false);
					this.ParseConsSaveFile(ref str);
					str.Close();
					this.FileFullPath = filePath;
					return true;
				
				}
				else
				{
					return false;
				}
			}
			else
			{
				return false;
			}
		}

		/// <summary>
		/// Writes one line of four fields, name|address|city-state-zip|phone, with no trailing bar.
		/// An empty phone still leaves three bars, so OpenConsFile always sees four fields. A '|'
		/// inside any field shifts the split and the file is rejected when read back.
		/// </summary>
		private void ParseConsSaveFile(ref StreamWriter str)
		{
			try
			{
				String strBuffer = null;
				//Consignee's Information
				if((ConsNameTextBox.Text == null) || (ConsNameTextBox.Text == ""))
				{
					strBuffer = strBuffer + "" + "|";
				}
				else
				{
					strBuffer = this.ConsNameTextBox.Text + "|";
				}


				if((ConsAddressTextBox.Text == null) || (ConsAddressTextBox.Text == ""))
				{
					strBuffer = strBuffer + "" + "|";
				}
				else
				{
					strBuffer = strBuffer + this.ConsAddressTextBox.Text + "|";
				}

				if((ConsCityStateZipTextBox.Text == null) || (ConsCityStateZipTextBox.Text == ""))
				{
					strBuffer = strBuffer + "" + "|";
				}
				else
				{
					strBuffer = strBuffer + this.ConsCityStateZipTextBox.Text + "|";
				}

				if((ConsPhoneTextBox.Text == null) || (ConsPhoneTextBox.Text == ""))
				{
					strBuffer = strBuffer + "";
				}
				else
				{
					strBuffer = strBuffer + this.ConsPhoneTextBox.Text;
				}
				str.WriteLine(strBuffer);
			}
			catch{}	
		}

		/// <summary>
		/// Template layout, one record per line: shipper, consignee and third party as four
		/// bar-separated fields each, then special instructions, then ten BOL fields (ER number,
		/// carrier, pro, PO, BOL number, SCAC, trailer, location, seals, declared value, per). The
		/// last line holds commodities when there are any. Each section has its own try, so a
		/// failing section is skipped and the rest are still written, which can leave one line
		/// fewer than expected.
		/// </summary>
		private void ParseTempSaveFile(ref StreamWriter str)
		{
			String strBuffer = null;
			String strCommodity = null;
			//Shipper's Information
			try
			{
				strBuffer = null;
				if((ShipNameTextBox.Text == null) || (ShipNameTextBox.Text == ""))
				{
					strBuffer = strBuffer + "" + "|";
				}
				else
				{
					strBuffer = this.ShipNameTextBox.Text + "|";
				}


				if((ShipAddressTextBox.Text == null) || (ShipAddressTextBox.Text == ""))
				{
					strBuffer = strBuffer + "" + "|";
				}
				else
				{
					strBuffer = strBuffer + this.ShipAddressTextBox.Text + "|";
				}

				if((ShipCityStateZipTextBox.Text == null) || (ShipCityStateZipTextBox.Text == ""))
				{
					strBuffer = strBuffer + "" + "|";
				}
				else
				{
					strBuffer = strBuffer + this.ShipCityStateZipTextBox.Text + "|";
				}

				if((ShipperPhoneTextBox.Text == null) || (ShipperPhoneTextBox.Text == ""))
				{
					strBuffer = strBuffer + "";
				}
				else
				{
					strBuffer = strBuffer + this.ShipperPhoneTextBox.Text;
				}
				str.WriteLine(strBuffer);
			}

			catch{}


			//Consignee's Information
			try
			{
				strBuffer = null;
				if((ConsNameTextBox.Text == null) || (ConsNameTextBox.Text == ""))
				{
					strBuffer = strBuffer + "" + "|";
				}
				else
				{
					strBuffer = this.ConsNameTextBox.Text + "|";
				}


				if((ConsAddressTextBox.Text == null) || (ConsAddressTextBox.Text == ""))
				{
					strBuffer = strBuffer + "" + "|";
				}
				else
				{
					strBuffer = strBuffer + this.ConsAddressTextBox.Text + "|";
				}

				if((ConsCityStateZipTextBox.Text == null) || (ConsCityStateZipTextBox.Text == ""))
				{
					strBuffer = strBuffer + "" + "|";
				}
				else
				{
					strBuffer = strBuffer + this.ConsCityStateZipTextBox.Text + "|";
				}

				if((ConsPhoneTextBox.Text == null) || (ConsPhoneTextBox.Text == ""))
				{
					strBuffer = strBuffer + "";
				}
				else
				{
					strBuffer = strBuffer + this.ConsPhoneTextBox.Text;
				}
				str.WriteLine(strBuffer);
			}
			catch{}

			//Third Party Information
			try
			{
				strBuffer = null;
				if((ThirdPartyBillingNameTextBox.Text == null) || (ThirdPartyBillingNameTextBox.Text == ""))
				{
					strBuffer = strBuffer + "" + "|";
				}
				else
				{
					strBuffer = this.ThirdPartyBillingNameTextBox.Text + "|";
				}


				if((ThirdPartyBillingAddressTextBox.Text == null) || (ThirdPartyBillingAddressTextBox.Text == ""))
				{
					strBuffer = strBuffer + "" + "|";
				}
				else
				{
					strBuffer = strBuffer + this.ThirdPartyBillingAddressTextBox.Text + "|";
				}

				if((ThirdPartyBillingCityTextBox.Text == null) || (ThirdPartyBillingCityTextBox.Text == ""))
				{
					strBuffer = strBuffer + "" + "|";
				}
				else
				{
					strBuffer = strBuffer + this.ThirdPartyBillingCityTextBox.Text + "|";
				}

				if((ThirdPartyPhoneTextBox.Text == null) || (ThirdPartyPhoneTextBox.Text == ""))
				{
					strBuffer = strBuffer + "";
				}
				else
				{
					strBuffer = strBuffer + this.ThirdPartyPhoneTextBox.Text;
				}
				str.WriteLine(strBuffer);
			}
			catch{}
			//Special Instructions
			try
			{
				strBuffer = null;
				if((SpecialInstructionsTextBox.Text == null) || (SpecialInstructionsTextBox.Text == ""))
				{
					strBuffer = strBuffer + "";
				}
				else
				{
					strBuffer = strBuffer + this.SpecialInstructionsTextBox.Text;
				}
				// A multi-line special-instructions text is written with its line breaks, which
				// spreads it over several file lines and shifts every later record.
				str.WriteLine(strBuffer);
			}
			catch{}
			//BOL's Information
			try
			{
				strBuffer = null;

				if((ERNumberTextBox.Text == null) || (ERNumberTextBox.Text == ""))
				{
					strBuffer = strBuffer + "" + "|";
				}
				else
				{
					strBuffer = strBuffer + this.ERNumberTextBox.Text + "|";
				}

				if((CarrierComboBox.Text == null) || (CarrierComboBox.Text == ""))
				{
					strBuffer = strBuffer + "" + "|";
				}
				else
				{
					strBuffer = strBuffer + this.CarrierComboBox.Text + "|";
				}


				if((ProTextBox.Text == null) || (ProTextBox.Text == ""))
				{
					strBuffer = strBuffer + "" + "|";
				}
				else
				{
					strBuffer = strBuffer + this.ProTextBox.Text + "|";
				}

				if((POTextBox.Text == null) || (POTextBox.Text == ""))
				{
					strBuffer = strBuffer + "" + "|";
				}
				else
				{
					strBuffer = strBuffer + this.POTextBox.Text + "|";
				}

				if((bolNumberTextBox.Text == null) || (bolNumberTextBox.Text == ""))
				{
					strBuffer = strBuffer + "" + "|";
				}
				else
				{
					strBuffer = strBuffer + this.bolNumberTextBox.Text + "|";
				}


				if((scacTextBox.Text == null) || (scacTextBox.Text == ""))
				{
					strBuffer = strBuffer + "" + "|";
				}
				else
				{
					strBuffer = strBuffer + this.scacTextBox.Text + "|";
				}
				if((TrailerNumberTextBox.Text == null) || (TrailerNumberTextBox.Text == ""))
				{
					strBuffer = strBuffer + "" + "|";
				}
				else
				{
					strBuffer = strBuffer + this.TrailerNumberTextBox.Text + "|";
				}


				if((LocationTextBox.Text == null) || (LocationTextBox.Text == ""))
				{
					strBuffer = strBuffer + "" + "|";
				}
				else
				{
					strBuffer = strBuffer + this.LocationTextBox.Text + "|";
				}


				if((SealNumbersTextBox.Text == null) || (SealNumbersTextBox.Text == ""))
				{
					strBuffer = strBuffer + "" + "|";
				}
				else
				{
					strBuffer = strBuffer + this.SealNumbersTextBox.Text + "|";
				}

				if((DeclaredValueTextBox.Text == null) || (DeclaredValueTextBox.Text == ""))
				{
					strBuffer = strBuffer + "" + "|";
				}
				else
				{
					strBuffer = strBuffer + this.DeclaredValueTextBox.Text + "|";
				}
				if((PerTextBox.Text == null) || (PerTextBox.Text == ""))
				{
					strBuffer = strBuffer + "";
				}
				else
				{
					strBuffer = strBuffer + this.PerTextBox.Text;
				}
				str.WriteLine(strBuffer);
			}
			catch{}

			//Commodity Information
			if(this.ListOfCommodities.Count > 0)
			{
				strCommodity = null;

				for(int i=0; i < this.ListOfCommodities.Count; i++)
				{
					BolCommodity block = (BolCommodity)this.ListOfCommodities[i];

					if((block.TypeOfPackage == null) || (block.TypeOfPackage == ""))
					{
						strCommodity = strCommodity + "" + "^";
					}
					else
					{
						strCommodity = strCommodity + block.TypeOfPackage + "^";
					}
					if((block.NumOfPackage <= 0))
					{
						strCommodity = strCommodity + "" + "^";
					}
					else
					{
						strCommodity = strCommodity + block.NumOfPackage.ToString() + "^";
					}
					if((block.Hazmat == true))
					{
						strCommodity = strCommodity + "true" + "^";
					}
					else
					{
						strCommodity = strCommodity + "false" + "^";
					}

					if((block.WeightOfPackage <= 0.0f))
					{
						strCommodity = strCommodity + "" + "^";
					}
					else
					{
						// float.ToString() follows the current culture, so the decimal separator
						// can differ between machines.
						strCommodity = strCommodity + block.WeightOfPackage.ToString() + "^";
					}

					if((block.Commodity == null) || (block.Commodity == ""))
					{
						strCommodity = strCommodity + "";
					}
					else
					{
						strCommodity = strCommodity + block.Commodity;
					}
					strCommodity = strCommodity + "|";

				}
				// Trim removes the final '|', but also any leading bar or one that ends the last
				// description.
				strCommodity = strCommodity.Trim(new char[]{'|'});
				str.WriteLine(strCommodity);
			}
			
		}

		/// <summary>
		/// Saves the whole bill as an .ezt template. The consignee name is required and is also the
		/// suggested file name; the rules match SaveConsFile.
		/// </summary>
		private bool SaveConsTemplateFile()
		{
			if((ConsNameTextBox.Text != "") && (ConsNameTextBox.Text != null))
			{

				String filePath = null;
				System.Windows.Forms.DialogResult resultOfSave; 
				SaveFileDialog sFd = new SaveFileDialog();
				sFd.SetTypeOfFile = "*.ezt";
				sFd.SetFile = this.ConsNameTextBox.Text;
				resultOfSave =  sFd.ShowDialog();

				filePath = sFd.Path;

				if(resultOfSave == DialogResult.Cancel)
				{
					return false;
				}

				if(filePath != "")
				{
					StreamWriter str = new StreamWriter(filePath, false);
					this.ParseTempSaveFile(ref str);
					str.Close();
					this.FileFullPath = filePath;
					return true;
				
				}
				else
				{
					return false;
				}
			}
			else
			{
				return false;
			}
		}

		private void SaveConsButton_Click(object sender, System.EventArgs e)
		{
			this.SaveConsFile();
		}



		/// <summary>
		/// Loads the first line of an .ezc file into the consignee fields. A line with three fields
		/// clears the phone, one with four sets it, and any other count is refused with a message.
		/// </summary>
		private bool OpenConsFile()
		{
			String FileName = null;

			FileDialog oFd = new FileDialog();
			oFd.SetTypeOfFile = "*.ezc";
			DialogResult DR1 = oFd.ShowDialog();
			FileName  = oFd.GetPath;

			if(DR1 == DialogResult.Cancel)
			{
				return false;
			}

			if(FileName != "")
			{
				String strCommodity = null;
				StreamReader str = new StreamReader(FileName);
				// ReadLine returns null for an empty file, which is treated as an empty line and
				// refused below.
				strCommodity = str.ReadLine();

				String[] list = (strCommodity == null ? "" : strCommodity).Split(new char[]{'|'});
				if((list.Length == 3) || (list.Length == 4))
				{
					try
					{
						this.ConsNameTextBox.Text = list[0];
						this.ConsAddressTextBox.Text = list[1];
						this.ConsCityStateZipTextBox.Text = list[2];
						if(list.Length == 4)
						{
							this.ConsPhoneTextBox.Text = list[3];
						}
						else
						{
							this.ConsPhoneTextBox.Text = null;
						}

						str.Close();

						return true;
					}
					catch
					{
						str.Close();
						return false;
					}
				}
				else
				{
					try
					{
						MessageDialog p = new MessageDialog();
						p.OK();
						p.MSG = "Cannot open file!";
						p.EXCLAMATION();
						p.ShowDialog();
						p.Dispose();
					}
					catch
					{
						MessageBox.Show("Cannot open file!", "ERROR!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					}
					str.Close();
		
					return false;
				}
			}
			// Also reached when the dialog returns an empty path without cancelling.
			return false;
		}
	}
}
