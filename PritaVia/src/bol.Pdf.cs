/*
 * Builds a bill-of-lading PDF from the form's fields and commodity list, saves it to the user's
 * Personal folder and opens it with the system's associated viewer. It first writes a pipe-joined
 * line of shipper, consignee and emergency-number fields to a machine registry value. It then
 * draws one page: the full form when morePage is false, or a supplement header when it is true.
 * Commodity rows are drawn below that, with descriptions wrapped word by word and new supplement
 * pages started after seven rows. Along the way it resets and updates class fields (numOfPage,
 * index, PcTotal, WeightTotal, numOfCommoditiesLeftToPrint) that the rest of the class shares.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using Microsoft.Win32;
using KeyB;
using EZ_BUTTON;
using Neodynamic.WinControls.BarcodeProfessional;

namespace PritaVia
{
	public partial class bol : System.Windows.Forms.Form
	{
		/// <summary>
		/// Takes no arguments. It reads the form controls and the fields morePage, pageIndex,
		/// ListOfCommodities and MaxCommodities. Any exception in the drawing path ends in a single
		/// message box, and no PDF is written.
		/// </summary>
		private void PrintBolPDF()
		{
			// Reused by every label/value pair. offset holds the width of the label just drawn,
			// and parWidth holds the label font's height, which is used to centre a smaller value
			// font vertically.
			float offset = 0;
			float parWidth = 0;

			// menuQty counts rows on the current page and is compared with this limit to decide
			// when a supplement page begins.
			int maxCommoditiesPerPage = 7;
			int pageNumber = 1;

			// The total from GetNumberOfPDFPages is the "of Y" part of every page header drawn
			// below.
			numOfPage = GetNumberOfPDFPages();
			// index is zeroed here, so the row loop always starts at the first commodity. The
			// totals are cleared so that repeated calls do not add up.
			index = 0;
			WeightTotal = 0;
			PcTotal = 0;
			// Declared outside the try blocks so the catch and the final cleanup can dispose it.
			Image bar_code_image = null;
			string Date = null;

			try
			{
				// The key is opened read-only, and the value is written only when this subkey
				// already exists, through a second writable handle from CreateSubKey. Any
				// exception, such as missing rights on LocalMachine, is swallowed so that PDF
				// creation still goes ahead.
				RegistryKey key = Registry.LocalMachine.OpenSubKey(@"Software\zalbero_bol_shipper_info");
				if (key != null)
				{
					// Nine fields are joined in a fixed order with eight "|" separators: four
					// shipper fields, four consignee fields, then the emergency number. A "|"
					// typed into any field shifts every later field for a reader that splits on
					// it. Appending to null works because string concatenation treats null as
					// empty.
					string shipperKey = null;		
					shipperKey += this.ShipNameTextBox.Text;
					shipperKey += "|";
					shipperKey += this.ShipAddressTextBox.Text; 
					shipperKey += "|";
					shipperKey += this.ShipCityStateZipTextBox.Text;
					shipperKey += "|";
					shipperKey += this.ShipperPhoneTextBox.Text;
					shipperKey += "|";
					shipperKey += this.ConsNameTextBox.Text;
					shipperKey += "|";
					shipperKey += this.ConsAddressTextBox.Text; 
					shipperKey += "|";
					shipperKey += this.ConsCityStateZipTextBox.Text;
					shipperKey += "|";
					shipperKey += this.ConsPhoneTextBox.Text;
					shipperKey += "|";
					shipperKey += this.ERNumberTextBox.Text;
					key = Registry.LocalMachine.CreateSubKey(@"Software\zalbero_bol_shipper_info");
					key.SetValue("key", shipperKey);
				}
			}
			catch(Exception er)
			{
				// The exception text is discarded, so a registry failure leaves no trace.
				er.ToString();
			} 

			try
			{
				// Page coordinates: the frame spans x 5 to 605 and y 5 to 785, and every fixed
				// position below is laid out against these values.
				float LeftMargin = 5; float RightMargin = 605;
				float BottomMargin = 785;

				// The first-page horizontal rules fall at y 30, 100, 170, 210, 230 and 580. These
				// values set where the title, the party blocks, the reference area, the special
				// instructions and the commodity table sit.
				float ShipperInfoHeight = 100;	
				float BillInfoColX = LeftMargin+5;
				
				float ShipToBillToStartY = 580;
				float ShipToStartY = 30;

				float ShipToBillToDivideX = 400;
				float ShipToRefInfoDivideY = 170;
			
				// menuQty holds the number of rows finished on the current page.
				float menuQty = 0;
				string[] words = null;

				// type is the Y coordinate of the current row and px is the X cursor. Neither
				// holds a commodity's type.
				float type = 300;
				float px = 10;

				Obmevel.PDF.Document doc = new Obmevel.PDF.Document();
				doc.Options.Compress = true;
				doc.Options.Encode = true;
				Obmevel.PDF.Page pg = doc.Pages.AddPage();
				pg.Graphics.Brush = new SolidBrush(Color.Black); 
				pg.Graphics.Pen = new System.Drawing.Pen(Color.Black, 1f);
				pg.Graphics.Font = new System.Drawing.Font("arial", 10, FontStyle.Bold);

				//generate barcode
				try
				{
					// The barcode is drawn only when a PRO number was entered. It is scaled into a
					// 250x80 box at (155,700), in the signature area.
					if (ProTextBox.Text != "" &&  ProTextBox.Text != null)
					{
					
						// Trimmed so that surrounding spaces are not encoded into the barcode.
						bcpPRO.Code = ProTextBox.Text.Trim();
						bcpPRO.BarHeight = 1;
						bcpPRO.BarWidth = 0.01f;
						bcpPRO.QuietZoneWidth = 0;
						bcpPRO.DisplayCode = true;

						float height = 300;
						SizeF codeSize = new SizeF(3.5f, 0.8f);
						bar_code_image = bcpPRO.GetBarcodeImage(height, codeSize);
						pg.Graphics.DrawImage(bar_code_image, 155, 700, 250, 80);
					}
				}
				catch
				{
					// A barcode failure only warns the user, and the page is built without a
					// barcode. If the custom dialog itself throws, a plain MessageBox is shown
					// instead.
					try
					{
						MessageDialog frmMSG = new MessageDialog();
						frmMSG.OK();
						frmMSG.MSG = "Cannot render bar code, invalid character";
						frmMSG.EXCLAMATION();
						frmMSG.ShowDialog();
						frmMSG.Dispose();
					}
					catch
					{
						MessageBox.Show("Cannot render bar code, invalid character");
					}
					
				}
				
				
				// The first page's number comes from pageIndex, while later pages created in this
				// call use the local pageNumber.
				pg.Graphics.DrawString(520, 10, "Page " + pageIndex.ToString() + " of " + numOfPage.ToString());
				// Built as month/day/year with no zero padding, so month 3, day 7 prints as "3/7/"
				// followed by the year.
				Date = bolDateTimePicker.Value.Month.ToString() + "/" + bolDateTimePicker.Value.Day.ToString() +"/" + bolDateTimePicker.Value.Year.ToString(); 
				pg.Graphics.DrawString(LeftMargin+5, 10, Date); //Ship date:
				

				// The full form is drawn only when morePage is false. Otherwise only the
				// supplement heading and the table header are drawn.
				if (morePage==false)
				{
					//Draw bol HEADER
					pg.Graphics.Pen = new Pen(Color.Gray, 1);
					// The first four lines form the outer frame, and the rest divide the form into
					// blocks.
					pg.Graphics.DrawLine(LeftMargin, LeftMargin, RightMargin, LeftMargin);
					pg.Graphics.DrawLine(LeftMargin, LeftMargin, LeftMargin, BottomMargin);
					pg.Graphics.DrawLine(LeftMargin, BottomMargin, RightMargin, BottomMargin);
					pg.Graphics.DrawLine(RightMargin, LeftMargin, RightMargin, BottomMargin);
					pg.Graphics.DrawLine(LeftMargin, ShipToStartY, RightMargin, ShipToStartY);
					pg.Graphics.DrawLine(LeftMargin, ShipperInfoHeight, RightMargin, ShipperInfoHeight);
					pg.Graphics.DrawLine(LeftMargin, ShipToRefInfoDivideY+60, RightMargin, ShipToRefInfoDivideY+60);
					// The vertical at x = (605-5)/2 = 300 separates SHIP FROM and SHIP TO between
					// y 30 and 100.
					pg.Graphics.DrawLine((RightMargin-LeftMargin)/2, ShipToStartY, (RightMargin-LeftMargin)/2, ShipperInfoHeight);
					// x=400 splits the third-party block from the reference fields between y 100
					// and 170.
					pg.Graphics.DrawLine(ShipToBillToDivideX , ShipperInfoHeight, ShipToBillToDivideX , ShipToRefInfoDivideY);
					pg.Graphics.DrawLine(LeftMargin, ShipToRefInfoDivideY, RightMargin, ShipToRefInfoDivideY);
					pg.Graphics.DrawLine(LeftMargin, ShipToRefInfoDivideY+40, RightMargin, ShipToRefInfoDivideY+40);
					// x = 300-40 = 260 separates the third-party block from the freight-charges
					// column.
					pg.Graphics.DrawLine((RightMargin-LeftMargin)/2-40, ShipperInfoHeight, (RightMargin-LeftMargin)/2-40, ShipToRefInfoDivideY);
					pg.Graphics.Font = new System.Drawing.Font("arial", 10, FontStyle.Bold);
				
					//Draw Bill of Lading info header
					pg.Graphics.DrawString(((RightMargin-LeftMargin)-pg.Graphics.StringWidth("BILL OF LADING"))/2, 15, "BILL OF LADING");

					//Draw SHIP FROM header
					pg.Graphics.FillRectangle(BillInfoColX, ShipToStartY, 85, 15); 
					pg.Graphics.Brush = new SolidBrush(Color.White);
					pg.Graphics.Pen = new System.Drawing.Pen(Color.White, 10);
					pg.Graphics.DrawString(BillInfoColX, ShipToStartY, "SHIP FROM:");
				
					//SHIP FROM string info
					pg.Graphics.Brush = new SolidBrush(Color.Black);
					pg.Graphics.Pen = new System.Drawing.Pen(Color.Black, 10);
				
					// Rows in the ship blocks fall at y 52, 64, 76 and 88, 12 units apart,
					// starting from ShipToDivideY = 40.
					float ShipToDivideY = ShipToStartY+10;

					//ship name info
					pg.Graphics.DrawString(BillInfoColX, ShipToDivideY+12, "Name: ");
					// Each value uses the same pattern. Draw the label at 10 pt and measure it,
					// then pick a font size with GetPDFFontSize so the text fits the given width
					// (300 here). The value is then lowered by half the height difference: a
					// 16-unit label and a 12-unit value font move it down 2.
					offset = pg.Graphics.StringWidth("Name: ");
					parWidth = pg.Graphics.Font.Height;
					pg.Graphics.Font = new System.Drawing.Font("arial", GetPDFFontSize(ShipNameTextBox.Text, 300, 10), FontStyle.Bold);
					pg.Graphics.DrawString(BillInfoColX+offset, ShipToDivideY+12+((parWidth - pg.Graphics.Font.Height) / 2), ShipNameTextBox.Text);

					//ship address
					pg.Graphics.Font = new System.Drawing.Font("arial", 10, FontStyle.Bold);
					pg.Graphics.DrawString(BillInfoColX, ShipToDivideY+24, "Address: ");
					offset = pg.Graphics.StringWidth("Address: ");
					parWidth = pg.Graphics.Font.Height;
					pg.Graphics.Font = new System.Drawing.Font("arial", GetPDFFontSize(ShipAddressTextBox.Text, 290, 10), FontStyle.Bold);
					pg.Graphics.DrawString(BillInfoColX+offset, ShipToDivideY+24+((parWidth - pg.Graphics.Font.Height) / 2), ShipAddressTextBox.Text);				
				
					//ship city state zip
					pg.Graphics.Font = new System.Drawing.Font("arial", 10, FontStyle.Bold);
					pg.Graphics.DrawString(BillInfoColX, ShipToDivideY+36, "City/State/Zip: ");
					offset = pg.Graphics.StringWidth("City/State/Zip: ");
					parWidth = pg.Graphics.Font.Height;
					pg.Graphics.Font = new System.Drawing.Font("arial", GetPDFFontSize(ShipCityStateZipTextBox.Text, 230, 10), FontStyle.Bold);
					pg.Graphics.DrawString(BillInfoColX+offset, ShipToDivideY+36+((parWidth - pg.Graphics.Font.Height) / 2), ShipCityStateZipTextBox.Text);			
				
					//ship phone #
					pg.Graphics.Font = new System.Drawing.Font("arial", 10, FontStyle.Bold);
					// Phone numbers are drawn inline with the label at 10 pt and are not shrunk to
					// fit.
					pg.Graphics.DrawString(BillInfoColX, ShipToDivideY+48, "Phone#: " + ShipperPhoneTextBox.Text);
				
					//Draw SHIP TO header
					pg.Graphics.FillRectangle((RightMargin-LeftMargin)/2+5, ShipToStartY, 65, 15); 
					pg.Graphics.Brush = new SolidBrush(Color.White);
					pg.Graphics.Pen = new System.Drawing.Pen(Color.White, 10);
					pg.Graphics.DrawString((RightMargin-LeftMargin)/2+5, ShipToStartY, "SHIP TO:");
				
					//SHIP TO string info
					pg.Graphics.Brush = new SolidBrush(Color.Black); 
					pg.Graphics.Pen = new System.Drawing.Pen(Color.Black, 10);

					//CONSIGNEE name
					pg.Graphics.DrawString((RightMargin-LeftMargin)/2+5, ShipToDivideY+12, "Name: ");
					offset = pg.Graphics.StringWidth("Name: ");
					parWidth = pg.Graphics.Font.Height;
					pg.Graphics.Font = new System.Drawing.Font("arial", GetPDFFontSize(ConsNameTextBox.Text, 300, 10), FontStyle.Bold);
					pg.Graphics.DrawString((RightMargin-LeftMargin)/2+5+offset, ShipToDivideY+12+((parWidth - pg.Graphics.Font.Height) / 2), ConsNameTextBox.Text);

					//CONSIGNEE address
					pg.Graphics.Font = new System.Drawing.Font("arial", 10, FontStyle.Bold);
					pg.Graphics.DrawString((RightMargin-LeftMargin)/2+5, ShipToDivideY+24, "Address: ");
					offset = pg.Graphics.StringWidth("Address: ");
					parWidth = pg.Graphics.Font.Height;
					pg.Graphics.Font = new System.Drawing.Font("arial", GetPDFFontSize(ConsAddressTextBox.Text, 300, 10), FontStyle.Bold);
					pg.Graphics.DrawString((RightMargin-LeftMargin)/2+5+offset, ShipToDivideY+24+((parWidth - pg.Graphics.Font.Height) / 2), ConsAddressTextBox.Text);							
				
					//CONSIGNEE city state zip
					pg.Graphics.Font = new System.Drawing.Font("arial", 10, FontStyle.Bold);
					pg.Graphics.DrawString((RightMargin-LeftMargin)/2+5, ShipToDivideY+36, "City/State/Zip: ");
					offset = pg.Graphics.StringWidth("City/State/Zip: ");
					parWidth = pg.Graphics.Font.Height;
					pg.Graphics.Font = new System.Drawing.Font("arial", GetPDFFontSize(ConsCityStateZipTextBox.Text, 300, 10), FontStyle.Bold);
					pg.Graphics.DrawString((RightMargin-LeftMargin)/2+5+offset, ShipToDivideY+36+((parWidth - pg.Graphics.Font.Height) / 2), ConsCityStateZipTextBox.Text);			
				
					//CONSIGNEE phone #
					pg.Graphics.Font = new System.Drawing.Font("arial", 10, FontStyle.Bold);
					pg.Graphics.DrawString((RightMargin-LeftMargin)/2+5, ShipToDivideY+48, "Phone#: " + ConsPhoneTextBox.Text);
				
					//Draw BILL TO header
					pg.Graphics.FillRectangle(BillInfoColX, ShipperInfoHeight, 158, 15); 
					pg.Graphics.Brush = new SolidBrush(Color.White);
					pg.Graphics.Pen = new System.Drawing.Pen(Color.White, 10);
					// The literal 100 matches ShipperInfoHeight, so the label sits inside the
					// filled box drawn just above.
					pg.Graphics.DrawString(BillInfoColX, 100, "THIRD PARTY BILLING:");
				
					//TP string info
					pg.Graphics.Brush = new SolidBrush(Color.Black);
					pg.Graphics.Pen = new System.Drawing.Pen(Color.Black, 10);

					//TP name
					ShipToDivideY = ShipperInfoHeight + 10;

					pg.Graphics.DrawString(BillInfoColX, ShipToDivideY+12, "Name: ");
					offset = pg.Graphics.StringWidth("Name: ");
					parWidth = pg.Graphics.Font.Height;
					pg.Graphics.Font = new System.Drawing.Font("arial", GetPDFFontSize(ThirdPartyBillingNameTextBox.Text, 300, 10), FontStyle.Bold);
					pg.Graphics.DrawString(BillInfoColX+offset, ShipToDivideY+12+((parWidth - pg.Graphics.Font.Height) / 2), ThirdPartyBillingNameTextBox.Text);

					//TP address
					pg.Graphics.Font = new System.Drawing.Font("arial", 10, FontStyle.Bold);
					pg.Graphics.DrawString(BillInfoColX, ShipToDivideY+24, "Address: ");
					offset = pg.Graphics.StringWidth("Address: ");
					parWidth = pg.Graphics.Font.Height;
					pg.Graphics.Font = new System.Drawing.Font("arial", GetPDFFontSize(ThirdPartyBillingAddressTextBox.Text, 300, 10), FontStyle.Bold);
					pg.Graphics.DrawString(BillInfoColX+offset, ShipToDivideY+24+((parWidth - pg.Graphics.Font.Height) / 2), ThirdPartyBillingAddressTextBox.Text);							
				
					//TP city state zip
					pg.Graphics.Font = new System.Drawing.Font("arial", 10, FontStyle.Bold);
					pg.Graphics.DrawString(BillInfoColX, ShipToDivideY+36, "City/State/Zip: ");
					offset = pg.Graphics.StringWidth("City/State/Zip: ");
					parWidth = pg.Graphics.Font.Height;
					pg.Graphics.Font = new System.Drawing.Font("arial", GetPDFFontSize(ThirdPartyBillingCityTextBox.Text, 280, 10), FontStyle.Bold);
					pg.Graphics.DrawString(BillInfoColX+offset, ShipToDivideY+36+((parWidth - pg.Graphics.Font.Height) / 2), ThirdPartyBillingCityTextBox.Text);			

					//TP phone #
					pg.Graphics.Font = new System.Drawing.Font("arial", 10, FontStyle.Bold);
					pg.Graphics.DrawString(BillInfoColX, ShipToDivideY+48, "Phone#: " + ThirdPartyPhoneTextBox.Text);
				
					//BILL INFO
				
					int addOffset = 15;

					// With addOffset 15, the reference lines sit at y 101, 115, 130, 145 and 160
					// from x 405.
					pg.Graphics.DrawString(ShipToBillToDivideX+5, ShipperInfoHeight+1, "Pro#: " + ProTextBox.Text);
					pg.Graphics.DrawString(ShipToBillToDivideX+5, ShipperInfoHeight+addOffset, "Carrier: " + CarrierComboBox.Text);
					pg.Graphics.DrawString(ShipToBillToDivideX+5, ShipperInfoHeight+addOffset*2, "Bill of Lading#: " + bolNumberTextBox.Text);
					pg.Graphics.DrawString(ShipToBillToDivideX+5, ShipperInfoHeight+addOffset*3, "SCAC: " + scacTextBox.Text);
					pg.Graphics.DrawString(ShipToBillToDivideX+5, ShipperInfoHeight+addOffset*4, "PO#: " + POTextBox.Text);

					// Switched to 8 pt so the freight-charge text fits the narrow column from x
					// 265 (300-35). Each checked radio button draws its text at the same spot.
					pg.Graphics.Font = new System.Drawing.Font("arial", 8, FontStyle.Bold);

					if (this.PrepaidRadioButton.Checked==true)
						pg.Graphics.DrawString((RightMargin-LeftMargin)/2 - 35, ShipperInfoHeight, "FREIGHT CHARGES: PREPAID");
					if (this.CollectRadioButton.Checked==true)
						pg.Graphics.DrawString((RightMargin-LeftMargin)/2 - 35, ShipperInfoHeight, "FREIGHT CHARGES: COLLECT");
					if (this.ThirdPartyRadioButton.Checked==true)
						pg.Graphics.DrawString((RightMargin-LeftMargin)/2 - 35, ShipperInfoHeight, "FREIGHT CHARGES: 3RD PARTY");
				
					pg.Graphics.Font = new System.Drawing.Font("arial", 10, FontStyle.Bold);
				
				
					// The COD line is drawn only when an amount was entered. It gets a red 2-unit
					// box from x 262, y 115, 20 high and 8 units wider than the measured text.
					if ((CodTextBox.Text != null) && (CodTextBox.Text != ""))
					{
						pg.Graphics.DrawString((RightMargin-LeftMargin)/2 - 35, ShipperInfoHeight+20, "COD Amount: $ " + CodTextBox.Text );
						pg.Graphics.Pen = new System.Drawing.Pen(Color.Red, 2);
						pg.Graphics.DrawRectangle((RightMargin-LeftMargin)/2 - 38, ShipperInfoHeight+15, pg.Graphics.StringWidth("COD Amount: $" + CodTextBox.Text + "")+8, 20);
					}

					// The instructions are drawn with one DrawString at y 185, so long text is not
					// wrapped.
					pg.Graphics.DrawString(BillInfoColX, ShipToRefInfoDivideY+5, "SPECIAL INSTRUCTIONS:");
					pg.Graphics.DrawString(BillInfoColX, ShipToRefInfoDivideY+15, SpecialInstructionsTextBox.Text);
				

					// The table headings sit at y 215, and the X cursor steps 10 → 100 → 178 → 198
					// → 253. The first row then lands at y 235.
					px = BillInfoColX;

					type = ShipToRefInfoDivideY+45;

					pg.Graphics.DrawString(px, type, "TYPE");
					px = px+90;
					pg.Graphics.DrawString(px, type, "QUANTITY");
					px = px+70+8;
					pg.Graphics.DrawString(px, type, "HM");
					px = px+20;
					pg.Graphics.DrawString(px, type, "WEIGHT");
					px = px+55;
					pg.Graphics.DrawString(px, type, "DESCRIPTION");

					type = type + 20;
					px = BillInfoColX;
					// The pen goes back to 1-unit gray here, which also undoes the red COD pen
					// before the remaining rules are drawn.
					pg.Graphics.Pen = new System.Drawing.Pen(Color.Gray, 1);
					pg.Graphics.DrawLine(LeftMargin, 580, RightMargin, 580);

					//draw EZ header
					pg.Graphics.Font = new System.Drawing.Font("arial", 15, FontStyle.Bold);
					// 15 pt and centred like the title, between the rules at 580 and 605.
					pg.Graphics.DrawString((RightMargin-LeftMargin-pg.Graphics.StringWidth("EMERGENCY RESPONSE NUMBER: " + ERNumberTextBox.Text))/2, 585, "EMERGENCY RESPONSE NUMBER: " + ERNumberTextBox.Text);
				
					pg.Graphics.Font = new System.Drawing.Font("arial", 10, FontStyle.Bold);
					pg.Graphics.DrawLine(LeftMargin, 605, RightMargin, 605);
					pg.Graphics.DrawLine(LeftMargin, 620, RightMargin, 620);

					pg.Graphics.DrawString(10, 695, "SHIPPER SIGNATURE/DATE:");
					pg.Graphics.DrawString(450, 715, "DRIVER SIGNATURE:");
					pg.Graphics.Font = new System.Drawing.Font("arial", 10, FontStyle.Bold);
					// Centred between the rules at 605 and 620.
					string note = "NOTE  Liability Limitation for loss or damage in this shipment may be applicable.  See 49 U.S.C. 14706(c)(1)(A) and (B).";
					pg.Graphics.DrawString((RightMargin-LeftMargin-pg.Graphics.StringWidth(note))/2, 607, note);

					pg.Graphics.Font = new System.Drawing.Font("arial", 7, FontStyle.Bold);
					pg.Graphics.DrawString(10, 630, "This is to certify that the above-named materials");
					pg.Graphics.DrawString(10, 640, "are properly classified, described, packaged, ");
					pg.Graphics.DrawString(10, 650, "marked and labeled, and are in proper condition");
					pg.Graphics.DrawString(10, 660, "for transportation according to the applicable");
					pg.Graphics.DrawString(10, 670, "regulations of the Department of Transportation.");

					pg.Graphics.DrawString(200, 630, "RECEIVED, subject to individually determined rates");
					pg.Graphics.DrawString(200, 640, "or contracts that have been agreed upon in writing between the");
					pg.Graphics.DrawString(200, 650, "carrier and shipper, if applicable, otherwise to the rates,");
					pg.Graphics.DrawString(200, 660, "classifications and rules that have been established by the");
					pg.Graphics.DrawString(200, 670, "carrier and are available to the shipper, on request, and to all");
					pg.Graphics.DrawString(200, 680, "applicable state and federal regulations.");

					pg.Graphics.DrawString(420, 630, "Where the rate is dependent on value, shippers");
					pg.Graphics.DrawString(420, 640, "are required to state specifically in writing");
					pg.Graphics.DrawString(420, 650, "the agreed or declared value of the property as");
					pg.Graphics.DrawString(420, 660, "follows: “The agreed or declared value of the");
					pg.Graphics.DrawString(420, 670, "property is specifically stated");
					pg.Graphics.DrawString(420, 680, "by the shipper to be not exceeding:");

					pg.Graphics.DrawString(420, 700, "__________________ per ___________________.”");
					pg.Graphics.Font = new System.Drawing.Font("arial", 10, FontStyle.Bold);
					// Drawn at y 696 so the values sit on the underscore line at 700. The declared
					// value goes at x 425 and the per value at x 510.
					pg.Graphics.DrawString(425, 696, DeclaredValueTextBox.Text);
					pg.Graphics.DrawString(510, 696, PerTextBox.Text);
				
					// These rules close the legal block: y 690 under the left two columns, x 415
					// and x 196 as dividers, and y 710 under the declared-value column.
					pg.Graphics.DrawLine(LeftMargin, 690, 415, 690); //bottom of upper table
					pg.Graphics.DrawLine(415, 620, 415, 710);
					pg.Graphics.DrawLine(415, 710, RightMargin, 710);
					pg.Graphics.DrawLine(196, 620, 196, 690);
				
					pg.Graphics.Font = new System.Drawing.Font("arial", 10, FontStyle.Bold);
					// Footer text is placed 100 units in from the right edge and 20 up from the
					// bottom.
					pg.Graphics.DrawString(RightMargin-100, BottomMargin-20, "www.bol-forms.example");

				} //end of first page**************** 
				else if (morePage == true) 
				{
					// This frame uses x 820 and y 1075 as its edges instead of 605 and 785.
					pg.Graphics.DrawLine(LeftMargin-1, LeftMargin, 821, LeftMargin);
					pg.Graphics.DrawLine(LeftMargin, LeftMargin, LeftMargin, 1075);
					pg.Graphics.DrawLine(LeftMargin-1, 1075, 821, 1075);
					pg.Graphics.DrawLine(820, LeftMargin, 820, 1075);
					pg.Graphics.Font = new System.Drawing.Font("arial", 15, FontStyle.Bold);
					pg.Graphics.DrawString(230, 20, "SUPPLEMENT TO THE BILL OF LADING");
							
					pg.Graphics.Font = new System.Drawing.Font("arial", 10, FontStyle.Bold);

					pg.Graphics.DrawString(10, 60, "Bill of Lading#:");
					pg.Graphics.DrawString(115, 60, bolNumberTextBox.Text);

				
					px = BillInfoColX;

					// On this path the headings sit at y 100 between rules at 95 and 120, and rows
					// start at y 120.
					type = 100;

					pg.Graphics.DrawString(px, type, "TYPE");
					px = px+90;
					pg.Graphics.DrawString(px, type, "QUANTITY");
					px = px+70+8;
					pg.Graphics.DrawString(px, type, "HM");
					px = px+20;
					pg.Graphics.DrawString(px, type, "WEIGHT");
					px = px+55;
					pg.Graphics.DrawString(px, type, "DESCRIPTION");

					type = type + 20;
					px = BillInfoColX;

					pg.Graphics.DrawLine(LeftMargin-1, 95, 820, 95);
					pg.Graphics.DrawLine(LeftMargin-1, 120, 820, 120);
				}//end of additional page

				// Counts wrap events and rows. It is reset whenever a new page begins.
				int cMyself = 0;
				
				// Each row parses Quantity as int and Weight as float. A value that does not parse
				// throws to the outer catch, which is why that message mentions quantities and
				// weights.
				for (int i = index; i < ListOfCommodities.Count; i++)
				{
					pg.Graphics.Brush = new SolidBrush(Color.Black); 
					pg.Graphics.Pen = new System.Drawing.Pen(Color.Gray, 1f);
					pg.Graphics.Font = new System.Drawing.Font("tahoma", 8, FontStyle.Bold);
					
					BolCommodity myCommodity = (BolCommodity) ListOfCommodities[i];

					PcTotal = PcTotal + int.Parse(myCommodity.Quantity);
					WeightTotal = WeightTotal + float.Parse(myCommodity.Weight);

					// Row cells use X positions 10 → 100 → 184 (HM mark) → 199 → 254. These are a
					// few units off the headings so the text sits inside the dividers.
					pg.Graphics.DrawString(px, type, myCommodity.Type);

					px = px + 90;

					pg.Graphics.DrawString(px, type, myCommodity.Quantity);

					px = px + 70 + 14;
					if (myCommodity.Hazmat)
					{
						pg.Graphics.DrawString(px, type, "X");
					}
					
					px = px + 15;

					pg.Graphics.DrawString(px, type, myCommodity.Weight + " lbs");

					px = px + 55;

					// Split() with no arguments splits on whitespace. Repeated spaces give empty
					// words that still move the cursor 5 units.
					words = myCommodity.Commodity.Split();
					float textW;
					// textEndW is the right edge that drawing the current word would reach,
					// measured with int-truncated width plus a 5-unit gap.
					float textEndW = px;

					for (int j=0; j < words.Length; j++)
					{		
						textW = pg.Graphics.StringWidth(words[j].ToString());
						textEndW += (int)textW +5;
						// A word moves to a new line when its edge would pass x 580, or when it
						// opens "(" without closing it, so a parenthesised phrase starts a line.
						// Example: cursor 540 and a 45-wide word give 590 > 580, so the word
						// wraps.
						if ((textEndW > 580) || ((words[j].StartsWith("(")) &&(!words[j].EndsWith(")"))))
						{

							// A page break inside a description requires three things: the page
							// already holds maxCommoditiesPerPage rows, words remain after this
							// one, and more commodities follow.
							if (menuQty == maxCommoditiesPerPage && words.Length > j + 1)
							{
								if ((ListOfCommodities.Count > i+1))  //this bumps it to the next page
								{
									pg.Graphics.Font = new System.Drawing.Font("tahoma", 10, FontStyle.Bold);
									// Every page is finished with this RotateAxes and Flush pair
									// before the next page is added or the document is generated.
									pg.Graphics.RotateAxes(0, 0, 90);
									pg.Graphics.Flush();

									pg = doc.Pages.AddPage();
									pageNumber++;
								
									//***********************************************************************SECOND PAGE DESIGN***************************\

									pg.Graphics.Pen = new System.Drawing.Pen(Color.Gray, 1);
									pg.Graphics.Brush = new SolidBrush(Color.Black); 
									pg.Graphics.Font = new System.Drawing.Font("arial", 10, FontStyle.Bold);
									pg.Graphics.DrawString(520, 10, "Page " + pageNumber.ToString() + " of " + numOfPage.ToString());
									Date = bolDateTimePicker.Value.Month.ToString() + "/" + bolDateTimePicker.Value.Day.ToString() +"/" + bolDateTimePicker.Value.Year.ToString(); 
									pg.Graphics.DrawString(LeftMargin+5, 10, Date); //Ship date:
									pg.Graphics.DrawString(LeftMargin+5, 25, "Bill of lading #: " + bolNumberTextBox.Text); //bol#
									pg.Graphics.Font = new System.Drawing.Font("arial", 10, FontStyle.Bold);
									pg.Graphics.DrawString((RightMargin-LeftMargin-pg.Graphics.StringWidth("SUPPLEMENT TO THE BILL OF LADING"))/2, 15, "SUPPLEMENT TO THE BILL OF LADING");
									pg.Graphics.Font = new System.Drawing.Font("arial", 10, FontStyle.Bold);
									pg.Graphics.DrawString(RightMargin-100, BottomMargin-20, "www.bol-forms.example");

									pg.Graphics.DrawLine(LeftMargin, LeftMargin, RightMargin, LeftMargin);
									pg.Graphics.DrawLine(LeftMargin, LeftMargin, LeftMargin, BottomMargin);
									pg.Graphics.DrawLine(LeftMargin, BottomMargin, RightMargin, BottomMargin);
									pg.Graphics.DrawLine(RightMargin, LeftMargin, RightMargin, BottomMargin);

									pg.Graphics.Brush = new SolidBrush(Color.Black); 
									pg.Graphics.Font = new System.Drawing.Font("arial", 10, FontStyle.Bold);
									pg.Graphics.Font = new System.Drawing.Font("arial", 8, FontStyle.Bold);

									px = BillInfoColX;
									type = 50;
									pg.Graphics.Font = new System.Drawing.Font("arial", 10, FontStyle.Bold);
									pg.Graphics.DrawLine(LeftMargin, type-5, RightMargin, type-5);
									pg.Graphics.DrawString(px, type, "TYPE");
									px = px+90;
									pg.Graphics.DrawString(px, type, "QUANTITY");
									px = px+70+8;
									pg.Graphics.DrawString(px, type, "HM");
									px = px+20;
									pg.Graphics.DrawString(px, type, "WEIGHT");
									px = px+55;
									pg.Graphics.DrawString(px, type, "DESCRIPTION");

									type = type + 20;
									px = BillInfoColX;
									cMyself = 0;
									menuQty = 0;
									// Setting this to 5 makes the column dividers of later rows
									// start at y 65 instead of 230.
									ShipToRefInfoDivideY = 5;

									pg.Graphics.DrawLine(LeftMargin, ShipToRefInfoDivideY + 60, RightMargin, ShipToRefInfoDivideY + 60);
									// The same barcode is redrawn at the same position on every
									// supplement page.
									try
									{
										if (ProTextBox.Text != "" &&  ProTextBox.Text != null)
										{
					
											bcpPRO.Code = ProTextBox.Text.Trim();
											bcpPRO.BarHeight = 1;
											bcpPRO.BarWidth = 0.01f;
											bcpPRO.QuietZoneWidth = 0;
											bcpPRO.DisplayCode = true;

											float height = 300;
											SizeF codeSize = new SizeF(3.5f, 0.8f);
											bar_code_image = null;
											bar_code_image = bcpPRO.GetBarcodeImage(height, codeSize);
											pg.Graphics.DrawImage(bar_code_image, 155, 700, 250, 80);
										}
									}
									catch
									{
										try
										{
											MessageDialog frmMSG = new MessageDialog();
											frmMSG.OK();
											frmMSG.MSG = "Cannot render bar code, invalid character";
											frmMSG.EXCLAMATION();
											frmMSG.ShowDialog();
											frmMSG.Dispose();
										}
										catch
										{
											MessageBox.Show("Cannot render bar code, invalid character");
										}
									}
								
								}
								
								cMyself++;
							}
							else
							{
								cMyself++;
							}

							// A wrapped word restarts at x 254, the description column, one
							// 15-unit line lower. The edge tracker then resets to the cursor after
							// that word.
							px = 254;
							type = type + 15;
							pg.Graphics.DrawString(px, type, words[j].ToString());
							px = px + (int)textW +5;
							textEndW = px;
						}//end of if statement
						else
						{
							pg.Graphics.DrawString(px, type, words[j].ToString());
							px = px + (int)textW + 5;
							textEndW = px;
						}
					}
				
					// The dividers at x 98, 178, 195 and 250 run from the table top down to this
					// row's bottom. Because they are redrawn for every row, they grow with the
					// table.
					pg.Graphics.DrawLine(98, ShipToRefInfoDivideY + 60, 98, type+15);
					pg.Graphics.DrawLine(178, ShipToRefInfoDivideY + 60, 178, type+15);
					pg.Graphics.DrawLine(195, ShipToRefInfoDivideY + 60, 195, type+15);
					pg.Graphics.DrawLine(250, ShipToRefInfoDivideY + 60, 250, type+15);

					// The rule sits 15 below the row's last line, and the next row starts 20 below
					// that line. For a one-line row at 235, the rule is at 250 and the next row at
					// 255.
					pg.Graphics.DrawLine(LeftMargin, type + 15, RightMargin, type + 15);

					//hazmat item(s) table columns

					type = type+20;
					px = BillInfoColX;
					menuQty++;

					// After the seventh row, a new supplement page is started only if another
					// commodity follows. The next row begins at y 70.
					if (menuQty == maxCommoditiesPerPage) 
					{
						if (ListOfCommodities.Count > i+1)  //this bumps it to the next page
						{
							cMyself = 0;

							pg.Graphics.Font = new System.Drawing.Font("tahoma", 10, FontStyle.Bold);

							pg.Graphics.RotateAxes(0, 0, 90);
							pg.Graphics.Flush();

							pg = doc.Pages.AddPage();
							pageNumber++;
							//***********************8SECOND PAGE DESIGN************************
							pg.Graphics.Pen = new System.Drawing.Pen(Color.Gray, 1);
							pg.Graphics.Brush = new SolidBrush(Color.Black); 
							pg.Graphics.Font = new System.Drawing.Font("arial", 10, FontStyle.Bold);
							pg.Graphics.DrawString(520, 10, "Page " + pageNumber.ToString() + " of " + numOfPage.ToString());
							Date = bolDateTimePicker.Value.Month.ToString() + "/" + bolDateTimePicker.Value.Day.ToString() +"/" + bolDateTimePicker.Value.Year.ToString(); 
							pg.Graphics.DrawString(LeftMargin+5, 10, Date); //Ship date:
							pg.Graphics.DrawString(LeftMargin+5, 25, "Bill of lading #: " + bolNumberTextBox.Text); //bol#
							pg.Graphics.Font = new System.Drawing.Font("arial", 10, FontStyle.Bold);
							pg.Graphics.DrawString((RightMargin-LeftMargin-pg.Graphics.StringWidth("SUPPLEMENT TO THE BILL OF LADING"))/2, 15, "SUPPLEMENT TO THE BILL OF LADING");
							pg.Graphics.Font = new System.Drawing.Font("arial", 10, FontStyle.Bold);
							pg.Graphics.DrawString(RightMargin-100, BottomMargin-20, "www.bol-forms.example");

							pg.Graphics.DrawLine(LeftMargin, LeftMargin, RightMargin, LeftMargin);
							pg.Graphics.DrawLine(LeftMargin, LeftMargin, LeftMargin, BottomMargin);
							pg.Graphics.DrawLine(LeftMargin, BottomMargin, RightMargin, BottomMargin);
							pg.Graphics.DrawLine(RightMargin, LeftMargin, RightMargin, BottomMargin);

							pg.Graphics.Brush = new SolidBrush(Color.Black); 
							pg.Graphics.Font = new System.Drawing.Font("arial", 10, FontStyle.Bold);
							pg.Graphics.Font = new System.Drawing.Font("arial", 8, FontStyle.Bold);
							type = 50;
							px = BillInfoColX;

							pg.Graphics.Font = new System.Drawing.Font("arial", 10, FontStyle.Bold);
							pg.Graphics.DrawLine(LeftMargin, type-5, RightMargin, type-5);
							pg.Graphics.DrawString(px, type, "TYPE");
							px = px+90;
							pg.Graphics.DrawString(px, type, "QUANTITY");
							px = px+70+8;
							pg.Graphics.DrawString(px, type, "HM");
							px = px+20;
							pg.Graphics.DrawString(px, type, "WEIGHT");
							px = px+55;
							pg.Graphics.DrawString(px, type, "DESCRIPTION");
							
							type = type + 20;
							px = BillInfoColX;
							cMyself = 0;
							menuQty = 0;
							ShipToRefInfoDivideY = 5;
							
							pg.Graphics.DrawLine(LeftMargin, ShipToRefInfoDivideY + 60, RightMargin, ShipToRefInfoDivideY + 60);

							try
							{
								if (ProTextBox.Text != "" &&  ProTextBox.Text != null)
								{
					
									bcpPRO.Code = ProTextBox.Text.Trim();
									bcpPRO.BarHeight = 1;
									bcpPRO.BarWidth = 0.01f;
									bcpPRO.QuietZoneWidth = 0;
									bcpPRO.DisplayCode = true;

									float height = 300;
									SizeF codeSize = new SizeF(3.5f, 0.8f);
									bar_code_image = null;
									bar_code_image = bcpPRO.GetBarcodeImage(height, codeSize);
									pg.Graphics.DrawImage(bar_code_image, 155, 700, 250, 80);
								}
							}
							catch
							{
								try
								{
									MessageDialog frmMSG = new MessageDialog();
									frmMSG.OK();
									frmMSG.MSG = "Cannot render bar code, invalid character";
									frmMSG.EXCLAMATION();
									frmMSG.ShowDialog();
									frmMSG.Dispose();
								}
								catch
								{
									MessageBox.Show("Cannot render bar code, invalid character");
								}
							}
							
						}
						cMyself++;
					}
					else
					{
						cMyself++;
					}

					// MaxCommodities is a separate class limit. When reached, the loop stops and
					// stores in index the position of the next unprinted commodity.
					if (menuQty == MaxCommodities)
					{
						numOfCommoditiesLeftToPrint = ListOfCommodities.Count - (i+1);
						index = i+1;
						break;
					}
					else
					{
						// Remaining count after this row: with 10 commodities, finishing row i=9
						// leaves 0.
						numOfCommoditiesLeftToPrint = ListOfCommodities.Count - (i+1);
					}

				}//end of for loop
				
				
				// Totals are printed only when no rows remain, at fixed positions y 545 and 565 on
				// the current page. With an empty list the loop never runs, so this test uses
				// whatever value the field already holds.
				if (numOfCommoditiesLeftToPrint <= 0) //means printed 
				{
					pg.Graphics.DrawString(50, 545, "TOTAL QUANTITY:");
					pg.Graphics.DrawString(50, 565, PcTotal.ToString());
					pg.Graphics.DrawString(310, 545, "TOTAL WEIGHT:");
					pg.Graphics.DrawString(310, 565, WeightTotal.ToString() + " lbs");
				}
			//****************************************************************************************

				pg.Graphics.RotateAxes(0, 0, 90);

				pg.Graphics.Flush();

				try
				{
					// The output goes to the user's Personal folder under a fixed name, so each
					// run replaces the previous file.
					string myDoc = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
					string exePath = Application.ExecutablePath;
					FileInfo MyFileInfo = new FileInfo(exePath);
					String MyFilePath = MyFileInfo.DirectoryName;

					// Generate throws if the file is locked, for example when it is still open in
					// a viewer, which is what the message below suggests. Process.Start on a
					// document path opens it with its associated application.
					doc.Generate(myDoc + "/zalbero bol.pdf");
					System.Diagnostics.ProcessStartInfo info = new System.Diagnostics.ProcessStartInfo(myDoc + "/zalbero bol.pdf");
					System.Diagnostics.Process proc = new System.Diagnostics.Process();
					proc.StartInfo = info;
					proc.Start();
				}
				catch
				{
					try
					{
						MessageDialog frmMSG = new MessageDialog();
						frmMSG.OK();
						frmMSG.ERROR();
						frmMSG.MSG = "Cannot open zalbero bol.pdf, is the file already opened in Acrobat reader?";
						frmMSG.ShowDialog();
						frmMSG.Dispose();
					}
					catch
					{
						MessageBox.Show("Cannot open zalbero bol.pdf, is the file already opened?");
					}
				}
			}
			catch 
			{
				if (bar_code_image != null)
					bar_code_image.Dispose();
				MessageBox.Show("Cannot create zalbero bol.pdf, check the commodity quantities and weights.");
			}

			try
			{
				// bar_code_image is null when no PRO number was entered or the barcode failed. The
				// resulting exception is absorbed by the empty catch.
				bar_code_image.Dispose();
			}
			catch{}
		}
	}
}
