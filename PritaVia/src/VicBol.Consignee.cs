/*
 * Lays out the bill of lading on the form's own graphics to count how many pages the commodity
 * list needs, confirms before the form closes, and saves or loads bill data as delimited text
 * files. GetNumOfPages shares the fields index, morePage and numOfCommoditiesLeftToPrint with the
 * rest of the class. It advances index and sets morePage as it counts, so their values on entry
 * decide where counting starts. SaveConsFile writes one consignee line to an .ezc file and
 * OpenConsFile reads that line back. SaveConsTemplateFile writes the whole bill to an .ezt file,
 * and both save methods use the same save dialog and record the chosen path in FileFullPath.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.IO;
using Neodynamic.WinControls.BarcodeProfessional; 
using System.Drawing.Drawing2D;

namespace PritaVia
{
	/// <summary>
	/// Summary description for VicBol.
	/// </summary>
	public partial class VicBol : System.Windows.Forms.Form
	{
				#region GetNumOfPages
		
		//-------------------
		// Function: GetPage
		// 
		// Purpose: To Determine Number of Pages that need to Printed
		//
		//-------------------		
		private int GetNumOfPages()
		{						
			// numOfPages starts at 1 because the first pass always lays out one page. Each later
			// pass of the while loop adds one more.
			bool Success = true;
			int numOfPages = 1;			
					
			// Word widths come from MeasureString on this screen surface, so line wrapping is
			// measured against the form's graphics and not the printer's.
			Graphics g1  = this.CreateGraphics();
			while(Success) 				
			{					
				try
				{
					// j counts the commodities placed on the current pass. It is reset on every
					// pass so that the MaxCommodities check applies to each page separately.
					int j = 0;
					string[] words = null;
					// The commodity table starts at y = 300, below the special instructions text,
					// which ends at y = 275.
					float y = 300;
					float x = 10;
					// The transparent pen and brush leave no visible marks. These are class
					// fields, so whatever they held before is replaced. The page count depends
					// only on how many commodities fit per page; the coordinates computed below do
					// not change it.
					pen = new Pen(Color.Transparent,2);
					brush = new SolidBrush(Color.Transparent);
					font = new System.Drawing.Font("arial",10,System.Drawing.FontStyle.Bold);
				
					//---------
					// Graphic Settings.
					//---------
					g1.SmoothingMode = SmoothingMode.AntiAlias;
					PrintPreviewBOLDialog.UseAntiAlias = true;

					// The header block is laid out only on the first pass. After a pass that
					// leaves commodities over, morePage is true, so later passes lay out only the
					// table.
					if(!morePage)
					{	
						//---------
						// Header
						//---------
				
						// Date
						g1.DrawString(bolDateTimePicker.Value.Date.ToString(),font,brush,10,20);
				
						// BOL
						font = new System.Drawing.Font("arial",15,System.Drawing.FontStyle.Bold);
						g1.DrawString("BILL OF LADING",font,brush,310f,20);
				
						// Page #of#
						font = new System.Drawing.Font("arial",10,System.Drawing.FontStyle.Bold);
						g1.DrawString("Page___ of___",font,brush,700,20);

						// Ship From
						g1.DrawString("SHIP FROM:",font,brush,10,60);
						g1.DrawString("Name:",font,brush,10,80);
						g1.DrawString(this.ShipNameTextBox.Text,font,brush,60,80);
						g1.DrawString("Address:",font,brush,10,100);
						g1.DrawString(this.ShipAddressTextBox.Text,font,brush,70,100);
						g1.DrawString("City/State/Zip:",font,brush,10,120);
						g1.DrawString(this.ShipCityStateZipTextBox.Text.ToUpper(),font,brush,110f,120);
						g1.DrawString("Phone#:",font,brush,10,140);
						g1.DrawString(this.ShipperPhoneTextBox.Text,font,brush,70,140);

						// Consignee
						g1.DrawString("SHIP TO:",font,brush,500,60);
						g1.DrawString("Name:",font,brush,500,80);
						g1.DrawString(this.ConsNameTextBox.Text,font,brush,550,80);
						g1.DrawString("Address:",font,brush,500,100);
						g1.DrawString(this.ConsAddressTextBox.Text,font,brush,560,100);
						g1.DrawString("City/State/Zip:",font,brush,500,120);
						g1.DrawString(this.ConsCityStateZipTextBox.Text.ToUpper(),font,brush,600f,120);
						g1.DrawString("Phone#:",font,brush,500,140);
						g1.DrawString(this.ShipperPhoneTextBox.Text,font,brush,560,140);
				
						// Third Party
						g1.DrawString("THIRD PARTY BILLING:",font,brush,10,160);
						g1.DrawString("Name:",font,brush,10,180);
						g1.DrawString(this.ThirdPartyBillingNameTextBox.Text,font,brush,60,180);
						g1.DrawString("Address:",font,brush,10,200);
						g1.DrawString(this.ThirdPartyBillingAddressTextBox.Text,font,brush,70,200);
						g1.DrawString("City/State/Zip:",font,brush,10,220);
						g1.DrawString(this.ThirdPartyBillingCityTextBox.Text,font,brush,110,220);
						g1.DrawString("Phone#:",font,brush,10,240);
						g1.DrawString(this.ThirdPartyPhoneTextBox.Text.ToUpper(),font,brush,70,240);
				
						// Pro #
						g1.DrawString("Pro#:",font,brush,500,180);
						g1.DrawString(this.ProTextBox.Text,font,brush,570,180);

						// Carrier
						g1.DrawString("Carrier:",font,brush,500,190);
						g1.DrawString(this.CarrierComboBox.Text,font,brush,570,190);
				
						// Freight Charges
						if(PrepaidRadioButton.Checked)
						{
							g1.DrawString("FREIGHT CHARGES: PREPAID",font,brush,500,210);
						}
				
						if(CollectRadioButton.Checked)
						{
							g1.DrawString("FREIGHT CHARGES: COLLECT",font,brush,500,210);				
						}
				
						if(ThirdPartyRadioButton.Checked)
						{
							g1.DrawString("FREIGHT CHARGES: THIRD PARTY",font,brush,500,210);
						}
				
						// COD Amount
						if(this.CodTextBox.Text != null && this.CodTextBox.Text != "")
						{
							g1.DrawString("COD Amount:",font,brush,500,230);
							g1.DrawString(this.CodTextBox.Text,font,brush,600,230);							
						}
				
						// Special Instructions
						g1.DrawString("SPECIAL INSTRUCTIONS:",font,brush,10,260);
						g1.DrawString(this.SpecialInstructionsTextBox.Text,font,brush,10,275);
					}	

					//---------
					// Header
					//---------
					
					// Type
					g1.DrawString("TYPE",font,brush,x,y);
					// Header columns sit at x = 10, 100, 178, 208 and 348. The body rows below use
					// slightly different steps: 10, 100, 180, 220 and 360.
					x = 10 + 90;
			
					// Quantity
					g1.DrawString("QUANTITY",font,brush,x,y);
					x += 78;
			
					// HM
					g1.DrawString("HM",font,brush,x,y);
					x += 30;
			
					// Weight
					g1.DrawString("WEIGHT",font,brush,x,y);
					x += 140;
			
					// Description
					g1.DrawString("DESCRIPTION",font,brush,x,y);
			
					// The first body row starts 30 units below the column headings, back at the
					// left margin.
					y += 30;
					x = 10;
			
					//----------
					// Body
					//----------
			
					// Begin Traversing List of Commodities
					for	(int h = index; h < ListOfCommodities.Count; h++)
					{
				
						// Each pass resumes at index, the first commodity not yet counted. The
						// break below moves index forward before the next pass.
						font = new System.Drawing.Font("tahoma",8,System.Drawing.FontStyle.Bold);
				
						// Type
						BolCommodity tempCommodity = (BolCommodity)ListOfCommodities[h];
						// The x steps of +90, +80, +40 and +140 carry x from 10 to 360, so the
						// description column starts at x = 360. Wrapped description lines return
						// to that same x.
						g1.DrawString(tempCommodity.Type,font,brush,x,y);
						x += 90;
				
						// Quantity
						g1.DrawString(tempCommodity.Quantity, font,brush,x,y);
						x += 80;
				
						// HM
						if(tempCommodity.Hazmat == true)
						{
							g1.DrawString("X",font,brush,x,y);
						}
						x += 40;
				
						// Weight
						g1.DrawString(tempCommodity.Weight + " lbs",font,brush,x,y);					
						x += 140;
				
						// Description
						words = tempCommodity.Commodity.Split();
						float checkPos;
				
						//Loop through all words
						for(int i=0; i < words.Length; i++)
						{
							SizeF stringSize = g1.MeasureString(words[i].ToString(),font);							
					
							// checkPos is where the word's right edge plus a 5-unit gap would land
							// if the word were placed on the current line.
							checkPos = x + (int)stringSize.Width + 5;
							
							// Determine when to stop
							if(checkPos > 820 || (words[i].StartsWith("(") && !words[i].EndsWith(")")))
							{
								// A word wraps when it would pass x = 820, or when it opens a
								// parenthesis that does not close in the same word. For example,
								// at x = 790 a 40-wide word gives checkPos 835, so it moves to x =
								// 360 one row down and x becomes 405.
								x = 360;
								y = y + 30;
								g1.DrawString(words[i].ToString(),font,brush,x,y);
								x = x + (int)stringSize.Width + 5;
								checkPos = x;
							}
							else
							{
								g1.DrawString(words[i].ToString(),font,brush,x,y);
								x = x + (int)stringSize.Width + 5;
								checkPos = x;
							}						
						}				
													
						// The next commodity starts 30 units below the last line of this
						// description, however many lines the description wrapped to.
						y += 30;
						x = 10;
						
						// Every commodity counts as one toward the page limit, no matter how many
						// lines its description took.
						j++;

						// Check to see if maximum commodities per page
						if(j == MaxCommodities)
						{
							// Page break example: with 25 commodities and MaxCommodities 10, the
							// first pass stops at h = 9, leaving 15 and setting index to 10. The
							// second pass stops at h = 19, leaving 5. The third pass runs to the
							// end, leaving 0.
							numOfCommoditiesLeftToPrint = ListOfCommodities.Count - (h + 1);					
							index = h + 1;
							break;
						}
				
						// This is updated after each commodity, so it reaches 0 when the loop runs
						// to the end of the list. If the loop runs no iteration at all, the field
						// keeps the value it had on entry.
						numOfCommoditiesLeftToPrint = ListOfCommodities.Count - (h + 1);
		
					}// End For
			
					// Emergency Response Number
					if(!morePage)
					{
						// The emergency number, signatures and terms are laid out only on the
						// first page, like the header block.
						font = new System.Drawing.Font("arial",15,System.Drawing.FontStyle.Bold);
						g1.DrawString("EMERGENCY RESPONSE NUMBER:",font,brush,170,900);
						g1.DrawString(this.ERNumberTextBox.Text,font,brush,550,900);

						// Footer
						font = new System.Drawing.Font("arial",10,System.Drawing.FontStyle.Bold);
						g1.DrawString("SHIPPER SIGNATURE/DATE:",font,brush,10,1000);

						g1.DrawString("DRIVER SIGNATURE:",font,brush,600,1000);
				
						// Terms and Conditions
						font = new System.Drawing.Font("arial",10,System.Drawing.FontStyle.Bold);
						g1.DrawString("NOTE  Liability Limitation for loss or damage in this shipment may be applicable.  See 49 U.S.C. 14706(c)(1)(A) and (B).",font,brush,20,880);

						font = new System.Drawing.Font("arial",7,System.Drawing.FontStyle.Bold);
						// This is to certify that...
						g1.DrawString("This is to certify that the above-named materials",font,brush,10,900);
						g1.DrawString("are properly classified, described, packaged,",font,brush,10,910);
						g1.DrawString("marked and labeled, and are in proper condition",font,brush,10,920);
						g1.DrawString("for transportation according to the applicable",font,brush,10,930);
						g1.DrawString("regulations of the Department of Transportation.",font,brush,10,940);
				
						// NMFC
						g1.DrawString("RECEIVED, subject to individually determined rates",font,brush,250,900);
						g1.DrawString("or contracts that have been agreed upon in writing between the",font,brush,250,910);
						g1.DrawString("carrier and shipper, if applicable, otherwise to the rates,",font,brush,250,920);
						g1.DrawString("classifications and rules that have been established by the",font,brush,250,930);
						g1.DrawString("carrier and are available to the shipper, on request,",font,brush,250,940);
						g1.DrawString("and to all applicable state and federal regulations.",font,brush,250,950);
				
						// Declared Value
						g1.DrawString("Where the rate is dependent on value,",font,brush,580,900);
						g1.DrawString("shippers are required to state",font,brush,580,910);
						g1.DrawString("specifically in writing the agreed or",font,brush,580,920);
						g1.DrawString("declared value of the property as follows: ",font,brush,580,930);
						g1.DrawString("“The agreed or declared value of the",font,brush,580,940);
						g1.DrawString("property is specifically stated",font,brush,580,950);
						g1.DrawString("by the shipper to be not exceeding:",font,brush,580,960);
						g1.DrawString("__________________ per ___________________.”",font,brush,580,980);

						font = new System.Drawing.Font("arial",10,System.Drawing.FontStyle.Bold);
						g1.DrawString(DeclaredValueTextBox.Text,font,brush,580,975);
						g1.DrawString(PerTextBox.Text,font,brush,710,975);
				
						// Advertisement
						font = new System.Drawing.Font("arial",10,System.Drawing.FontStyle.Bold);
						g1.DrawString("zalbero.com",font,brush,700,1050);					
					}

					//------
					// Check to see if anything more... to print else quit
					//------
					if(numOfCommoditiesLeftToPrint > 0)
					{
						// One more page is needed. morePage is set so that the next pass skips the
						// header and footer, and that pass continues from the index set at the
						// break. For 25 commodities at 10 per page, the count goes 1 → 2 → 3.
						numOfPages++;
						morePage = true;
						Success = true;
					}
					else
					{	
						// Nothing is left, so the pages counted so far are the total.
						Success = false;
						return numOfPages;
					}
				}
				catch
				{
					// Any exception disposes g1 and ends the count with the pages counted so far.
					g1.Dispose();
					return numOfPages;
				}
			}

			g1.Dispose();
			return numOfPages;
		}
		#endregion

		#region Button Nav Controls
		//-------------------
		//Function: button1_Click
		// Purpose: Control Quick Bills
		//--------------------
		private void button1_Click(object sender, System.EventArgs e)
		{			
			// Asks before discarding the current bill. The message box offers only Yes or No.
			DialogResult res = MessageBox.Show("Any Information about your current bill of lading will not be saved, are you sure you want to quit? You can save the bill as a template"
				, "Warning",MessageBoxButtons.YesNo,MessageBoxIcon.Warning,
				MessageBoxDefaultButton.Button1);			
			if(res == DialogResult.No)
				return;
			
			// Close starts the form's normal closing sequence, so any closing handlers still run.
			if(res == DialogResult.Yes)
				this.Close();			
		}
		#endregion

		#region Event Handlers
		//-------------------
		//Function: bol_Closing
		// Purpose: To Prompt for a user to save before quitting
		//--------------------
		private void bol_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Answering No cancels the close and the form stays open with its data. Yes lets the
			// close go ahead.
			DialogResult res = MessageBox.Show("Any Information about your current bill of lading will not be saved (you can save this bill as a template), are you sure you want to quit?"
				, "Warning",MessageBoxButtons.YesNo,MessageBoxIcon.Warning,
				MessageBoxDefaultButton.Button1);			
			if(res == DialogResult.No)
				e.Cancel = true;			
		}
		#endregion

		#region Save Consigness File Functions
		//-------------------
		//Function: SaveConsFile
		// Purpose: Save a Consignee File
		//--------------------
		private bool SaveConsFile()
		{
			// A consignee file is offered only when there is a consignee name. Without one,
			// nothing is saved and the method returns false.
			if(ConsNameTextBox.Text != "" && ConsNameTextBox.Text != null)
			{
				// This dialog is shared with SaveConsTemplateFile, so the filter is set again on
				// every call. Without that, a save here could keep the .ezt filter.
				SaveConsngAddrssDialog.Filter = "ezc files|*.ezc";
				SaveConsngAddrssDialog.InitialDirectory = "mydocuments\\";
				SaveConsngAddrssDialog.RestoreDirectory = true;
				// The consignee name is suggested as the file name.
				SaveConsngAddrssDialog.FileName = ConsNameTextBox.Text;

				// FileFullPath is set to the suggested name before the dialog opens. If the user
				// cancels, it keeps that suggested name.
				FileFullPath = SaveConsngAddrssDialog.FileName;
				DialogResult d = SaveConsngAddrssDialog.ShowDialog();
				if(d == DialogResult.Cancel)
					return false;

				// An empty file name is treated as not saved.
				if(SaveConsngAddrssDialog.FileName != "")
				{				
					// Passing false for append overwrites any existing file at the chosen path.
					StreamWriter sW = new StreamWriter(SaveConsngAddrssDialog.FileName,false);
					// The line is written before the writer is closed, and closing flushes it to
					// disk.
					ParseConsSaveFile(ref sW);
					sW.Close();
					// After a save, FileFullPath holds the path the user actually chose.
					FileFullPath = SaveConsngAddrssDialog.FileName;
					return true;
				}
				return false;
				
			}// END IF
			return false;

		}// END SaveConsFile
		//-------------------
		//Function: ParseConsSaveFile
		// Purpose: Parses Data for a Consignee File
		//--------------------
		private void ParseConsSaveFile(ref StreamWriter str)
		{
			try
			{        			
				// TempLine starts as null. In C#, null + "" gives "", so an empty name still
				// produces an empty first field.
				string TempLine = null;
				
				if(ConsNameTextBox.Text == null || ConsNameTextBox.Text == "")
				{
					TempLine = TempLine + "";				
				}
				else
				{			
					TempLine = ConsNameTextBox.Text;
				}

				// The result is one line of four '|'-separated fields:
				// name|address|city/state/zip|phone. With every field empty it is "|||".
				// OpenConsFile reads the fields back by position.
				TempLine = TempLine + "|";

				if(ConsAddressTextBox.Text == null || ConsAddressTextBox.Text == "")
				{
					TempLine = TempLine + "";
				}
				else
				{
					TempLine =  TempLine + ConsAddressTextBox.Text;
				}
				TempLine = TempLine + "|";

				if(ConsCityStateZipTextBox.Text == null || ConsCityStateZipTextBox.Text == "")
				{
					TempLine = TempLine + "";
				}
				else
				{
					TempLine =  TempLine + ConsCityStateZipTextBox.Text;
				}
								
				TempLine = TempLine + "|";

				if(ConsPhoneTextBox.Text == null || ConsPhoneTextBox.Text == "")
				{
					TempLine = TempLine + "";
				}
				else
				{
					TempLine =  TempLine + ConsPhoneTextBox.Text;
				}
				
				// Only one line is written. OpenConsFile reads only the first line of the file.
				str.WriteLine(TempLine);
				
        			
			} //End Try			
			catch
			{									
			} //end catch			

		}// END ParseConsSaveFile
		//-------------------
		//Function: ParseTempSaveFile
		// Purpose: Parses Data for a Entire Bill
		//--------------------
		private void ParseTempSaveFile(ref StreamWriter str)
		{
			// The template file is written line by line in a fixed order: shipper, consignee,
			// third party, special instructions, other fields, then commodities and customer
			// orders when those lists are not empty.
			string TempLine = null;
			string TempLine2 = null;

			//-----------------------
			//Shipper
			//-----------------------
			try
			{        			
				TempLine = null;
								
				if(ShipNameTextBox.Text == null || ShipNameTextBox.Text == "")
				{
					TempLine = TempLine + "";				
				}
				else
				{			
					TempLine = ShipNameTextBox.Text;
				}

				TempLine = TempLine + "|";

				
				if(ShipAddressTextBox.Text == null || ShipAddressTextBox.Text == "")
				{
					TempLine = TempLine + "";
				}
				else
				{
					TempLine =  TempLine + ShipAddressTextBox.Text;
				}
				
				TempLine = TempLine + "|";

				if(ShipCityStateZipTextBox.Text == null || ShipCityStateZipTextBox.Text == "")
				{
					TempLine = TempLine + "";
				}
				else
				{
					TempLine =  TempLine + ShipCityStateZipTextBox.Text;
				}
								
				TempLine = TempLine + "|";

				if(ShipperPhoneTextBox.Text == null || ShipperPhoneTextBox.Text == "")
				{
					TempLine = TempLine + "";
				}
				else
				{
					TempLine =  TempLine + ShipperPhoneTextBox.Text;
				}
				
				str.WriteLine(TempLine);
        			
			} //End Try			
			catch
			{									
			} //end catch			

			//-----------------------
			//Constigness
			//-----------------------
			try
			{        			
				TempLine = null;
								
				if(ConsNameTextBox.Text == null || ConsNameTextBox.Text == "")
				{
					TempLine = TempLine + "";				
				}
				else
				{			
					TempLine = ConsNameTextBox.Text;
				}

				TempLine = TempLine + "|";

				
				if(ConsAddressTextBox.Text == null || ConsAddressTextBox.Text == "")
				{
					TempLine = TempLine + "";
				}
				else
				{
					TempLine =  TempLine + ConsAddressTextBox.Text;
				}
				
				TempLine = TempLine + "|";

				if(ConsCityStateZipTextBox.Text == null || ConsCityStateZipTextBox.Text == "")
				{
					TempLine = TempLine + "";
				}
				else
				{
					TempLine =  TempLine + ConsCityStateZipTextBox.Text;
				}
								
				TempLine = TempLine + "|";

				if(ConsPhoneTextBox.Text == null || ConsPhoneTextBox.Text == "")
				{
					TempLine = TempLine + "";
				}
				else
				{
					TempLine =  TempLine + ConsPhoneTextBox.Text;
				}
				
				str.WriteLine(TempLine);
        			
			} //End Try			
			catch
			{									
			} //end catch			
			
			//-----------------------
			// Third Party
			//-----------------------
			try
			{        			
				TempLine = null;
								
				if(ThirdPartyBillingNameTextBox.Text == null || ThirdPartyBillingNameTextBox.Text == "")
				{
					TempLine = TempLine + "";				
				}
				else
				{			
					TempLine = ThirdPartyBillingNameTextBox.Text;
				}

				TempLine = TempLine + "|";
				
				if(ThirdPartyBillingAddressTextBox.Text == null || ThirdPartyBillingAddressTextBox.Text == "")
				{
					TempLine = TempLine + "";
				}
				else
				{
					TempLine =  TempLine + ThirdPartyBillingAddressTextBox.Text;
				}
				
				TempLine = TempLine + "|";

				if(ThirdPartyBillingCityTextBox.Text == null || ThirdPartyBillingCityTextBox.Text == "")
				{
					TempLine = TempLine + "";
				}
				else
				{
					TempLine =  TempLine + ThirdPartyBillingCityTextBox.Text;
				}
								
				TempLine = TempLine + "|";

				if(ThirdPartyPhoneTextBox.Text == null || ThirdPartyPhoneTextBox.Text == "")
				{
					TempLine = TempLine + "";
				}
				else
				{
					TempLine =  TempLine + ThirdPartyPhoneTextBox.Text;
				}
				
				str.WriteLine(TempLine);
				
        			
			} //End Try			
			catch
			{									
			} //end catch			

			//-----------------------
			//Special Instructions
			//-----------------------
			try
			{        			
				TempLine = null;
				
				if(SpecialInstructionsTextBox.Text == null || SpecialInstructionsTextBox.Text == "")
				{
					TempLine = TempLine + "";
				}
				else
				{
					TempLine =  TempLine + SpecialInstructionsTextBox.Text;
				}
								
				str.WriteLine(TempLine);
				
        			
			} //End Try			
			catch
			{									
			} //end catch			

			//-----------------------
			//Other Stuff	
			//-----------------------
			try
			{        			
				TempLine = null;
				
				if(ERNumberTextBox.Text == null || ERNumberTextBox.Text == "")
				{
					TempLine = TempLine + "";
				}
				else
				{
					TempLine =  TempLine + ERNumberTextBox.Text;
				}
								
				TempLine = TempLine + "|";

				if(CarrierComboBox.Text == null || CarrierComboBox.Text == "")
				{
					TempLine = TempLine + "";
				}
				else
				{
					TempLine =  TempLine + CarrierComboBox.Text;
				}
								
				TempLine = TempLine + "|";

				if(ProTextBox.Text == null || ProTextBox.Text == "")
				{
					TempLine = TempLine + "";
				}
				else
				{
					TempLine =  TempLine + ProTextBox.Text;
				}
								
				TempLine = TempLine + "|";

				if(POTextBox.Text == null || POTextBox.Text == "")
				{
					TempLine = TempLine + "";
				}
				else
				{
					TempLine =  TempLine + POTextBox.Text;
				}
								
				TempLine = TempLine + "|";

				if(bolNumberTextBox.Text == null || bolNumberTextBox.Text == "")
				{
					TempLine = TempLine + "";
				}
				else
				{
					TempLine =  TempLine + bolNumberTextBox.Text;
				}
								
				TempLine = TempLine + "|";

				if(scacTextBox.Text == null || scacTextBox.Text == "")
				{
					TempLine = TempLine + "";
				}
				else
				{
					TempLine =  TempLine + scacTextBox.Text;
				}
								
				TempLine = TempLine + "|";

				if(TrailerNumberTextBox.Text == null || TrailerNumberTextBox.Text == "")
				{
					TempLine = TempLine + "";
				}
				else
				{
					TempLine =  TempLine + TrailerNumberTextBox.Text;
				}
								
				TempLine = TempLine + "|";

				if(LocationTextBox.Text == null || LocationTextBox.Text == "")
				{
					TempLine = TempLine + "";
				}
				else
				{
					TempLine =  TempLine + LocationTextBox.Text;
				}
								
				TempLine = TempLine + "|";

				if(SealNumbersTextBox.Text == null || SealNumbersTextBox.Text == "")
				{
					TempLine = TempLine + "";
				}
				else
				{
					TempLine =  TempLine + SealNumbersTextBox.Text;
				}
								
				TempLine = TempLine + "|";

				if(DeclaredValueTextBox.Text == null || DeclaredValueTextBox.Text == "")
				{
					TempLine = TempLine + "";
				}
				else
				{
					TempLine =  TempLine + DeclaredValueTextBox.Text;
				}
								
				TempLine = TempLine + "|";

				if(PerTextBox.Text == null || PerTextBox.Text == "")
				{
					TempLine = TempLine + "";
				}
				else
				{
					TempLine =  TempLine + PerTextBox.Text;
				}				

				str.WriteLine(TempLine);
				
        			
			} //End Try			
			catch
			{									
			} //end catch			

			//-----------------------
			//Commodities
			//-----------------------
			if(ListOfCommodities.Count > 0)
			{
				// The commodity line is written only when the list has items. With an empty list,
				// the customer order line, if any, moves up to this position.
				TempLine2 = null;

				for(int i=0;i<ListOfCommodities.Count;i++)
				{
					// Each record has nine '^'-separated fields: package type, package count,
					// inner package type, inner package count, hazmat, weight, commodity, NMFC and
					// class.
					VicsBolCommodity tempC = (VicsBolCommodity)ListOfCommodities[i];

					if(tempC.TypeOfPackage == null || tempC.TypeOfPackage == "")
					{
						TempLine2 = TempLine2 + "";
					}
					else
					{
						TempLine2 = TempLine2 + tempC.TypeOfPackage;
					}					

					TempLine2 = TempLine2 + "^";

					// A count of zero or less is written as an empty field rather than as 0.
					if(tempC.NumOfPackage <= 0)
					{
						TempLine2 = TempLine2 + "";
					}
					else
					{
						TempLine2 = TempLine2 + tempC.NumOfPackage.ToString();
					}

					// package
					TempLine2 = TempLine2 + "^";
					
					if(tempC.PackageTypeOfPackage == null || tempC.PackageTypeOfPackage == "")
					{
						TempLine2 = TempLine2 + "";
					}
					else
					{
						TempLine2 = TempLine2 + tempC.PackageTypeOfPackage;
					}					

					// package
					TempLine2 = TempLine2 + "^";

					if(tempC.PackageNumOfPackage <= 0)
					{
						TempLine2 = TempLine2 + "";
					}
					else
					{
						TempLine2 = TempLine2 + tempC.PackageNumOfPackage.ToString();
					}

					TempLine2 = TempLine2 + "^";

					// Hazmat is always written as the literal "true" or "false", followed by its
					// separator.
					if(tempC.Hazmat == true)
					{
						TempLine2 = TempLine2 + "true";									
						TempLine2 = TempLine2 + "^";
					}				
					else
					{
						TempLine2 = TempLine2 + "false";
						TempLine2 = TempLine2 + "^";
					}
					
					if(tempC.WeightOfPackage <= 0)
					{
						TempLine2 = TempLine2 + "";
					}
					else
					{
						TempLine2 = TempLine2 + tempC.WeightOfPackage.ToString();
					}					
					
					TempLine2 = TempLine2 + "^";					

					if(tempC.Commodity == null || tempC.Commodity == "")
					{
						TempLine2 = TempLine2 + "";
					}
					else
					{
						TempLine2 = TempLine2 + tempC.Commodity;
					}					

					TempLine2 = TempLine2 + "^";
				
					if(tempC.NMFC == null || tempC.NMFC == "")
					{
						TempLine2 = TempLine2 + "";
					}
					else
					{
						TempLine2 = TempLine2 + tempC.NMFC;
					}					

					TempLine2 = TempLine2 + "^";
				
					if(tempC.Class == null || tempC.Class == "")
					{
						TempLine2 = TempLine2 + "";
					}
					else
					{
						TempLine2 = TempLine2 + tempC.Class;
					}					

					// Records are joined with '|'. For example, type PLT, count 2, no inner
					// package, hazmat, weight 500, commodity Parts, no NMFC and class 70 gives
					// "PLT^2^^^true^500^Parts^^70|".
					TempLine2 = TempLine2 + "|";
				}// ENd Foor

				// Trim('|') strips the '|' left after the last record. It also strips any '|' at
				// the very start of the line.
				TempLine2 = TempLine2.Trim('|');
				str.WriteLine(TempLine2);

			}// End If
					
			
			//-----------------------
			//Customer Order Information	
			//-----------------------
			if(ListOfCustomerOrderInfo.Count > 0)
			{
				// Each customer order record has five '^'-separated fields: order number, package
				// count, weight, additional and pallet slip. Records are joined with '|'.
				TempLine2 = null;

				for(int i=0;i<ListOfCustomerOrderInfo.Count;i++)
				{
					VicsCustOrderInfo tempC = (VicsCustOrderInfo)ListOfCustomerOrderInfo[i];

					// These values are appended with no empty check. A null value is concatenated
					// as an empty string.
					TempLine2 = TempLine2 + tempC.OrderNumber;

					// package
					TempLine2 = TempLine2 + "^";
					
					TempLine2 = TempLine2 + tempC.NumOfPackage;

					// package
					TempLine2 = TempLine2 + "^";
					
					TempLine2 = TempLine2 + tempC.Weight;

					// package
					TempLine2 = TempLine2 + "^";

					TempLine2 = TempLine2 + tempC.Additional;

					TempLine2 = TempLine2 + "^";

					if(tempC.PalletSlip == true)
					{
						TempLine2 = TempLine2 + "true";									
						TempLine2 = TempLine2 + "|";
					}				
					else
					{
						TempLine2 = TempLine2 + "false";
						TempLine2 = TempLine2 + "|";
					}

				}// ENd Foor

				// As with the commodity line, this removes the '|' that follows the last record.
				TempLine2 = TempLine2.Trim('|');
				str.WriteLine(TempLine2);

			}// End If
		}

		//-------------------
		//Function: SaveConsTemplateFile
		// Purpose: To Save a Temp Cons File
		//--------------------
		private bool SaveConsTemplateFile()
		{
			// Saving the whole bill also requires a consignee name, which becomes the suggested
			// file name.
			if(ConsNameTextBox.Text != "" && ConsNameTextBox.Text != null)
			{
				// The shared dialog is switched to the .ezt filter for templates.
				SaveConsngAddrssDialog.Filter = "ezt files|*.ezt";
				SaveConsngAddrssDialog.InitialDirectory = "mydocuments\\";
				SaveConsngAddrssDialog.RestoreDirectory = true;
				SaveConsngAddrssDialog.FileName = ConsNameTextBox.Text;

				FileFullPath = SaveConsngAddrssDialog.FileName;
				DialogResult d = SaveConsngAddrssDialog.ShowDialog();
				if(d == DialogResult.Cancel)
					return false;

				if(SaveConsngAddrssDialog.FileName != "")
				{				
					// The file is overwritten and then filled with every line from
					// ParseTempSaveFile before it is closed.
					StreamWriter sW = new StreamWriter(SaveConsngAddrssDialog.FileName,false);
					ParseTempSaveFile(ref sW);
					sW.Close();
					FileFullPath = SaveConsngAddrssDialog.FileName;
					return true;
				}
				return false;
				
			}// END IF
			return false;

		}// END SaveConsTemplateFile
        //-------------------
		// Function: File drop down handlers

        //--------------------
		
		private void SaveConsButton_Click(object sender, System.EventArgs e)
		{
			SaveConsFile();			
		}

		//-------------------
		//Function: OpenConsFile
		// Purpose: Open a Consignee File
		//--------------------
		private bool OpenConsFile()
		{							
			// Only the filter is set here; the open dialog is separate from the save dialog.
			OpenConsngAddrssDialog.Filter = "ezc files|*.ezc";
			OpenConsngAddrssDialog.RestoreDirectory = true;

			// Cancel returns false without opening any file.
			if(OpenConsngAddrssDialog.ShowDialog() != DialogResult.Cancel)
			{
				if(OpenConsngAddrssDialog.FileName != "")
				{
					
					string TempLine = null;							
					
					StreamReader sr = new StreamReader(OpenConsngAddrssDialog.FileName);			
			
					// Only the first line is read. An empty file gives null, which is replaced
					// with "" so that Split can run.
					TempLine = sr.ReadLine();
					if(TempLine == null)
						TempLine = "";
					// Splitting "" gives a single empty element, so an empty file fails the length
					// check below and shows the error.
					string[] words = TempLine.Split('|');

					// Only a line with three or four fields is accepted. The fourth field is the
					// phone number.
					if(words.Length == 3 || words.Length == 4)
					{	
						try
						{
							ConsNameTextBox.Text = words[0];
							ConsAddressTextBox.Text = words[1];
							ConsCityStateZipTextBox.Text = words[2];
							if(words.Length == 4)
							{
								ConsPhoneTextBox.Text = words[3];
							}
							else
							{
								// A three-field line clears any phone number left in the box from
								// before.
								ConsPhoneTextBox.Text = null;
							}						

							sr.Close();										
							return true;
						}
						catch
						{									
							sr.Close();
							return false;
						}


					}
					else
					{
						// A line with any other field count is rejected with a message, and the
						// reader is closed before returning.
						MessageBox.Show("CANNOT OPEN FILE","ERROR!",MessageBoxButtons.OK,MessageBoxIcon.Warning,MessageBoxDefaultButton.Button1);
						sr.Close();
						return false;
					}					
				}
			}
			return false;
		}
		#endregion
	}
}
