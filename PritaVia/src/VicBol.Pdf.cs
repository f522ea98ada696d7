/*
 * Builds a bill of lading PDF from the values in this form's controls, draws the commodity rows
 * from ListOfCommodities, saves the file to the user's application data folder and starts a
 * process on it. The morePage field picks the layout. When it is false, the method draws the full
 * form with the shipper, consignee, billing and footer blocks. When it is true, it draws a shorter
 * supplement header. The fields index, numOfCommoditiesLeftToPrint, PcTotal and WeightTotal
 * persist between calls, so a later call resumes the commodity list where the previous one stopped
 * and keeps adding to the running totals.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
namespace PritaVia{
	/// <summary>
	/// Partial form class; this part holds the PDF rendering, which reads every value straight from
	/// the controls declared below.
	/// </summary>
	public class VicBol : System.Windows.Forms.Form{
		private System.Windows.Forms.TextBox CodTextBox;
		private System.Windows.Forms.TextBox POTextBox;
		private System.Windows.Forms.TextBox scacTextBox;
		private System.Windows.Forms.TextBox bolNumberTextBox;
		private System.Windows.Forms.TextBox ThirdPartyPhoneTextBox;
		private System.Windows.Forms.TextBox ConsPhoneTextBox;
		private System.Windows.Forms.TextBox ShipperPhoneTextBox;
		private System.Windows.Forms.TextBox PerTextBox;
		private System.Windows.Forms.TextBox DeclaredValueTextBox;
		private System.Windows.Forms.TextBox ProTextBox;
		private System.Windows.Forms.TextBox ERNumberTextBox;
		private System.Windows.Forms.TextBox SpecialInstructionsTextBox;
		private System.Windows.Forms.TextBox ThirdPartyBillingCityTextBox;
		private System.Windows.Forms.TextBox ThirdPartyBillingAddressTextBox;
		private System.Windows.Forms.TextBox ThirdPartyBillingNameTextBox;
		private System.Windows.Forms.TextBox ConsCityStateZipTextBox;
		private System.Windows.Forms.TextBox ShipCityStateZipTextBox;
		private System.Windows.Forms.TextBox ConsAddressTextBox;
		private System.Windows.Forms.TextBox ShipAddressTextBox;
		private System.Windows.Forms.TextBox ConsNameTextBox;
		private System.Windows.Forms.TextBox ShipNameTextBox;
		private System.Windows.Forms.ComboBox CarrierComboBox;
		private System.Windows.Forms.DateTimePicker bolDateTimePicker;
		private System.Windows.Forms.RadioButton PrepaidRadioButton;
		private System.Windows.Forms.RadioButton CollectRadioButton;
		private System.Windows.Forms.RadioButton ThirdPartyRadioButton;
		private System.Windows.Forms.MenuItem Address;
		/// <summary>
		/// Holds the commodity rows. Each item is cast to BolCommodity when drawn, so any other
		/// type throws and aborts the PDF.
		/// </summary>
		private ArrayList ListOfCommodities;

		/// <summary>
		/// False draws the full first-page form; true draws the supplement header instead.
		/// </summary>
		private bool morePage;
		/// <summary>
		/// Set after each drawn row to the number of list items after it; the totals are printed
		/// only when this is zero or less.
		/// </summary>
		private int numOfCommoditiesLeftToPrint;
		/// <summary>
		/// Position in ListOfCommodities where the next call starts. It only moves forward when a
		/// call stops early at MaxCommodities.
		/// </summary>
		int index;
		int PcTotal;
		float WeightTotal;
		/// <summary>
		/// Per-call cap on rows; compared by equality, so zero or a negative value never stops the
		/// loop early.
		/// </summary>
		int MaxCommodities;

		/// <summary>
		/// Any exception outside the barcode and save blocks reaches the outer catch, which shows a
		/// message and writes no file.
		/// </summary>
		private void PrintBolPDF()
		{
			//PRINT THREE LINE
			int maxLinesPerColumb = 3;
			int NumOfPages = 1;
			string StrDate = null;

			try
			{
				// Layout in page units, with vertical values growing down the page: left edge 5,
				// right edge 605, bottom border 785. The center column is at (605 - 5) / 2 = 300.
				float page_PosX = 5;
				float page_X = 605;
				float page_Y = 785;
				float bottom_line_Y = 100;
				float X = page_PosX + 5;
				// Top of the footer band. The description wrap test below also compares against
				// this 580 as its right limit.
				float Y = 580;
				float row_Y = 30;
				float col1_X = 400;
				float eff_Y = 170;
				int commCount = 0;
				string[] Comm;
				// In this method y is passed as the horizontal argument of DrawString and x as the
				// vertical one. Both branches overwrite these starting values.
				float x =300, y=10;

				Obmevel.PDF.Document Doc = new Obmevel.PDF.Document();
				Doc.Options.Compress = true;
				Doc.Options.Encode = true;

				// pg1 is reassigned whenever a page is added, so every later draw goes to the
				// newest page.
				Obmevel.PDF.Page pg1 = Doc.Pages.AddPage();
				((Obmevel.PDF.Arena)(pg1)).Graphics.Brush = new System.Drawing.SolidBrush(System.Drawing.Color.Black);
				((Obmevel.PDF.Arena)(pg1)).Graphics.Pen = new System.Drawing.Pen(System.Drawing.Color.Black, 1);
				((Obmevel.PDF.Arena)(pg1)).Graphics.Font = new System.Drawing.Font("arial", 10, System.Drawing.FontStyle.Bold);

				// Barcode failures are caught here, so the rest of the document is still drawn.
				try
				{
					// The barcode is drawn only when a Pro number was entered.
					if(ProTextBox.Text != null && ProTextBox.Text != ""){

						Lesnikowski.Barcode.BaseBarcode barCode1 = Lesnikowski.Barcode.BarcodeFactory.GetBarcode (Lesnikowski.Barcode.Symbology.Code128Auto);
						barCode1.Number = ProTextBox.Text;
						// The digits are hidden in the image because the number is drawn
						// separately as centered text just below.
						barCode1.IsNumberVisible = false;
						barCode1.ForeColor = Color.Black;
						// Centered with (605 - 5 - width) / 2; for example, a 200-unit-wide image
						// starts at 200. It is drawn 40 units shorter than its rendered height.
						Image imBarCode1 = barCode1.Render();
						((Obmevel.PDF.Arena)(pg1)).Graphics.DrawImage(imBarCode1, (page_X - page_PosX - imBarCode1.Width)/2, 720, imBarCode1.Width, imBarCode1.Height - 40);
						((Obmevel.PDF.Arena)(pg1)).Graphics.DrawString((page_X - page_PosX - ((Obmevel.PDF.Arena)(pg1)).Graphics.StringWidth(ProTextBox.Text))/2, 710, ProTextBox.Text, false);
					}
				}
				catch
				{
					MessageBox.Show("Cannot render bar code, invalid character");

				}

				// Month/day/year from the picker, with no zero padding, drawn in the top-left
				// corner.
				StrDate = this.bolDateTimePicker.Value.Month.ToString() + "/" + this.bolDateTimePicker.Value.Day.ToString() + "/" + this.bolDateTimePicker.Value.Year.ToString();
				((Obmevel.PDF.Arena)(pg1)).Graphics.DrawString(page_PosX + 5, 10, StrDate);

				// Full-form layout: borders, section headers with white text on filled black
				// boxes, address blocks, freight terms, the column header and the footer text.
				if(morePage == false)
				{
					((Obmevel.PDF.Arena)(pg1)).Graphics.Pen = new Pen(Color.Gray, 1);

					//upper horizontal line
					((Obmevel.PDF.Arena)(pg1)).Graphics.DrawLine(page_PosX, 5, page_X, 5);
					
					//left vertical line down
					((Obmevel.PDF.Arena)(pg1)).Graphics.DrawLine(page_PosX, 5, page_PosX, page_Y);
					
					//lower horizontal
					((Obmevel.PDF.Arena)(pg1)).Graphics.DrawLine(page_PosX, page_Y, page_X, page_Y);
					
					//Right vertical line
					((Obmevel.PDF.Arena)(pg1)).Graphics.DrawLine(page_X, 5, page_X, page_Y);
					
					//Horizontal line at row_Y
					((Obmevel.PDF.Arena)(pg1)).Graphics.DrawLine(page_PosX, row_Y, page_X, row_Y);
			
					//Horizontal line at bottom_line_Y
					((Obmevel.PDF.Arena)(pg1)).Graphics.DrawLine(page_PosX, bottom_line_Y, page_X, bottom_line_Y);
					
					//Horizontal line at eff_Y + 60
					((Obmevel.PDF.Arena)(pg1)).Graphics.DrawLine(page_PosX, eff_Y + 60, page_X, eff_Y + 60);
					

					//Vertical line in the middle
					((Obmevel.PDF.Arena)(pg1)).Graphics.DrawLine((page_X - page_PosX) / 2, row_Y, (page_X - page_PosX) / 2, bottom_line_Y);

					//Vertical line next to "special Instructions"
					((Obmevel.PDF.Arena)(pg1)).Graphics.DrawLine(col1_X, bottom_line_Y, col1_X, eff_Y);
						
					//Horizontal line at eff_Y
					((Obmevel.PDF.Arena)(pg1)).Graphics.DrawLine(page_PosX, eff_Y, page_X, eff_Y);
					//Horizontal line right after eff_Y
					((Obmevel.PDF.Arena)(pg1)).Graphics.DrawLine(page_PosX, eff_Y + 40, page_X, eff_Y + 40);

					//Vertical line in the middle down
					((Obmevel.PDF.Arena)(pg1)).Graphics.DrawLine((page_X - page_PosX) / 2 - 40, bottom_line_Y, (page_X - page_PosX) / 2 - 40, eff_Y);

					((Obmevel.PDF.Arena)(pg1)).Graphics.Font = new System.Drawing.Font("arial", 10, System.Drawing.FontStyle.Bold);
					((Obmevel.PDF.Arena)(pg1)).Graphics.DrawString((page_X - page_PosX - ((Obmevel.PDF.Arena)(pg1)).Graphics.StringWidth("BILL OF LADING")) / 2, page_PosX + 10, "BILL OF LADING");
					((Obmevel.PDF.Arena)(pg1)).Graphics.FillRectangle(page_PosX + 5, row_Y, 85, 15);
					((Obmevel.PDF.Arena)(pg1)).Graphics.Brush = new System.Drawing.SolidBrush(System.Drawing.Color.White);
					((Obmevel.PDF.Arena)(pg1)).Graphics.Pen = new System.Drawing.Pen(System.Drawing.Color.White, 10);
					((Obmevel.PDF.Arena)(pg1)).Graphics.DrawString(page_PosX + 5, row_Y, "SHIP FROM:");
					((Obmevel.PDF.Arena)(pg1)).Graphics.Brush = new System.Drawing.SolidBrush(System.Drawing.Color.Black);
					((Obmevel.PDF.Arena)(pg1)).Graphics.Pen = new System.Drawing.Pen(System.Drawing.Color.Black, 10);

					float strDescr_Y; //start coordinate for SHIP FROM
					{
						// The Ship From and Ship To blocks share these rows, 52, 64, 76 and 88, at
						// horizontal 10 and 305 respectively.
						strDescr_Y = (float)(row_Y + 10);
						((Obmevel.PDF.Arena)(pg1)).Graphics.DrawString(page_PosX + 5, strDescr_Y + 12, "Name: " + ShipNameTextBox.Text);
						((Obmevel.PDF.Arena)(pg1)).Graphics.DrawString(page_PosX + 5, strDescr_Y + 24, "Address: " + ShipAddressTextBox.Text);
						((Obmevel.PDF.Arena)(pg1)).Graphics.DrawString(page_PosX + 5, strDescr_Y + 36, "City/State/Zip: " + ShipCityStateZipTextBox.Text);
						((Obmevel.PDF.Arena)(pg1)).Graphics.DrawString(page_PosX + 5, strDescr_Y + 48, "Phone#: " + ShipperPhoneTextBox.Text);
					}


					((Obmevel.PDF.Arena)(pg1)).Graphics.FillRectangle((page_X - page_PosX)/2 + 5, row_Y, 65, 15);
					((Obmevel.PDF.Arena)(pg1)).Graphics.Brush = new System.Drawing.SolidBrush(System.Drawing.Color.White);
					((Obmevel.PDF.Arena)(pg1)).Graphics.Pen = new System.Drawing.Pen(System.Drawing.Color.White, 10);
					((Obmevel.PDF.Arena)(pg1)).Graphics.DrawString((page_X - page_PosX)/2 + 5, row_Y, "SHIP TO:");
					((Obmevel.PDF.Arena)(pg1)).Graphics.Brush = new System.Drawing.SolidBrush(System.Drawing.Color.Black);
					((Obmevel.PDF.Arena)(pg1)).Graphics.Pen = new System.Drawing.Pen(System.Drawing.Color.Black, 10);

					{
						((Obmevel.PDF.Arena)(pg1)).Graphics.DrawString((page_X - page_PosX)/2 + 5, strDescr_Y + 12, "Name: " + ConsNameTextBox.Text);
						((Obmevel.PDF.Arena)(pg1)).Graphics.DrawString((page_X - page_PosX)/2 + 5, strDescr_Y + 24, "Address: " + ConsAddressTextBox.Text);
						((Obmevel.PDF.Arena)(pg1)).Graphics.DrawString((page_X - page_PosX)/2 + 5, strDescr_Y + 36, "City/State/Zip: " + ConsCityStateZipTextBox.Text);
						((Obmevel.PDF.Arena)(pg1)).Graphics.DrawString((page_X - page_PosX)/2 + 5, strDescr_Y + 48, "Phone#: " + ConsPhoneTextBox.Text);
					}

					((Obmevel.PDF.Arena)(pg1)).Graphics.FillRectangle(page_PosX + 5, 100, 158, 15);
					((Obmevel.PDF.Arena)(pg1)).Graphics.Brush = new System.Drawing.SolidBrush(System.Drawing.Color.White);
					((Obmevel.PDF.Arena)(pg1)).Graphics.Pen = new System.Drawing.Pen(System.Drawing.Color.White, 10);
					((Obmevel.PDF.Arena)(pg1)).Graphics.DrawString(page_PosX + 5, 100, "THIRD PARTY BILLING:");
					((Obmevel.PDF.Arena)(pg1)).Graphics.Brush = new System.Drawing.SolidBrush(System.Drawing.Color.Black);
					((Obmevel.PDF.Arena)(pg1)).Graphics.Pen = new System.Drawing.Pen(System.Drawing.Color.Black, 10);

					{
						float stThirdPart_Y;
						// Third-party lines land at 122, 134, 146 and 158, below the divider at
						// 100.
						stThirdPart_Y = (float)(bottom_line_Y + 10);
						((Obmevel.PDF.Arena)(pg1)).Graphics.DrawString(page_PosX + 5, stThirdPart_Y + 12, "Name: " + ThirdPartyBillingNameTextBox.Text);
						((Obmevel.PDF.Arena)(pg1)).Graphics.DrawString(page_PosX + 5, stThirdPart_Y + 24, "Address: " + ThirdPartyBillingAddressTextBox.Text);
						((Obmevel.PDF.Arena)(pg1)).Graphics.DrawString(page_PosX + 5, stThirdPart_Y + 36, "City/State/Zip: " + ThirdPartyBillingCityTextBox.Text);
						((Obmevel.PDF.Arena)(pg1)).Graphics.DrawString(page_PosX + 5, stThirdPart_Y + 48, "Phone#: " + ThirdPartyPhoneTextBox.Text);

					}

					float txt_Height_Y;
					// The carrier column at 405 lists five fields 15 apart, from 101 to 160.
					txt_Height_Y = 15;

					((Obmevel.PDF.Arena)(pg1)).Graphics.DrawString(col1_X+5, bottom_line_Y + 1, "Pro#: " + ProTextBox.Text);
					((Obmevel.PDF.Arena)(pg1)).Graphics.DrawString(col1_X+5, bottom_line_Y + txt_Height_Y, "Carrier: " + CarrierComboBox.Text);
					((Obmevel.PDF.Arena)(pg1)).Graphics.DrawString(col1_X+5, bottom_line_Y + txt_Height_Y*2, "Bill of Lading#: " + bolNumberTextBox.Text);
					((Obmevel.PDF.Arena)(pg1)).Graphics.DrawString(col1_X+5, bottom_line_Y + txt_Height_Y*3, "SCAC: " + scacTextBox.Text);
					((Obmevel.PDF.Arena)(pg1)).Graphics.DrawString(col1_X+5, bottom_line_Y + txt_Height_Y*4, "PO#: " + POTextBox.Text);
					((Obmevel.PDF.Arena)(pg1)).Graphics.Font = new System.Drawing.Font("arial", 8, System.Drawing.FontStyle.Bold);
																				
					// Each checked button draws its text at the same spot (265, 100), in the
					// smaller 8-point font set just above.
					if(PrepaidRadioButton.Checked)
						((Obmevel.PDF.Arena)(pg1)).Graphics.DrawString((page_X - page_PosX)/2 - 35, bottom_line_Y, "FREIGHT CHARGES: PREPAID");
					if(CollectRadioButton.Checked)
						((Obmevel.PDF.Arena)(pg1)).Graphics.DrawString((page_X - page_PosX)/2 - 35, bottom_line_Y, "FREIGHT CHARGES: COLLECT");
					if(ThirdPartyRadioButton.Checked)
						((Obmevel.PDF.Arena)(pg1)).Graphics.DrawString((page_X - page_PosX)/2 - 35, bottom_line_Y, "FREIGHT CHARGES: 3RD PARTY");

					((Obmevel.PDF.Arena)(pg1)).Graphics.Font = new System.Drawing.Font("arial", 10, System.Drawing.FontStyle.Bold);

					// The COD amount gets a red box 2 units wide. Its width is the measured label
					// and amount plus 8, and it starts 3 units left of the text.
					if(CodTextBox.Text != null && CodTextBox.Text != "")
					{
						((Obmevel.PDF.Arena)(pg1)).Graphics.DrawString((page_X - page_PosX)/2 - 35, bottom_line_Y + 20, "COD Amount: $ " + CodTextBox.Text);
						((Obmevel.PDF.Arena)(pg1)).Graphics.Pen = new Pen(Color.Red, 2);
						((Obmevel.PDF.Arena)(pg1)).Graphics.DrawRectangle((page_X - page_PosX)/2 -38, bottom_line_Y + 15, ((Obmevel.PDF.Arena)(pg1)).Graphics.StringWidth("COD Amount: $" + CodTextBox.Text) + 8, 20);
					}
										
					((Obmevel.PDF.Arena)(pg1)).Graphics.DrawString(page_PosX + 5, eff_Y + 5, "SPECIAL INSTRUCTIONS:");
					((Obmevel.PDF.Arena)(pg1)).Graphics.DrawString(page_PosX + 5, eff_Y + 15, SpecialInstructionsTextBox.Text);
					
					// Column header row at vertical 215. The columns start at horizontal 10, 100,
					// 178, 198 and 253.
					y = page_PosX + 5;
					x = eff_Y + 45;

					((Obmevel.PDF.Arena)(pg1)).Graphics.DrawString(y, x, "TYPE");
					y += 90;
					((Obmevel.PDF.Arena)(pg1)).Graphics.DrawString(y, x, "QUANTITY");
					y += 78;
					((Obmevel.PDF.Arena)(pg1)).Graphics.DrawString(y, x, "HM");
					y += 20;
					((Obmevel.PDF.Arena)(pg1)).Graphics.DrawString(y, x, "WEIGHT");
					y += 55;
					((Obmevel.PDF.Arena)(pg1)).Graphics.DrawString(y, x, "DESCRIPTION");

					// The first commodity row starts at vertical 235, 20 below the header, back at
					// horizontal 10.
					x +=  20;
					y = 10;
								
					//Bottom half of the lines

					//Upper horizontal line
					((Obmevel.PDF.Arena)(pg1)).Graphics.Pen = new Pen(Color.Gray, 1);
					((Obmevel.PDF.Arena)(pg1)).Graphics.DrawLine(page_PosX, Y, page_X, Y);
					((Obmevel.PDF.Arena)(pg1)).Graphics.Font = new System.Drawing.Font("arial", 15, System.Drawing.FontStyle.Bold);
					((Obmevel.PDF.Arena)(pg1)).Graphics.DrawString((page_X - page_PosX - ((Obmevel.PDF.Arena)(pg1)).Graphics.StringWidth("EMERGENCY RESPONSE NUMBER: " + ERNumberTextBox.Text)) / 2, Y + 5, "EMERGENCY RESPONSE NUMBER: " + ERNumberTextBox.Text);
					((Obmevel.PDF.Arena)(pg1)).Graphics.Font = new System.Drawing.Font("arial", 10, System.Drawing.FontStyle.Bold);

					//next horizontal line
					((Obmevel.PDF.Arena)(pg1)).Graphics.DrawLine(page_PosX, Y+25, page_X, Y -585+610);

					//next horizontal line
					((Obmevel.PDF.Arena)(pg1)).Graphics.DrawLine(page_PosX, Y+40, page_X, Y -585+610+15);

					((Obmevel.PDF.Arena)(pg1)).Graphics.DrawString(10, Y + 115, "SHIPPER SIGNATURE/DATE:");
					((Obmevel.PDF.Arena)(pg1)).Graphics.DrawString(450, Y+135, "DRIVER SIGNATURE:");

					((Obmevel.PDF.Arena)(pg1)).Graphics.Font = new System.Drawing.Font("arial", 10, System.Drawing.FontStyle.Bold);

					// Centered by its measured width, at the fixed vertical 607 rather than an
					// offset from Y.
					string strNote;
					strNote = "NOTE  Liability Limitation for loss or damage in this shipment may be applicable.  See 49 U.S.C. 14706(c)(1)(A) and (B).";
					((Obmevel.PDF.Arena)(pg1)).Graphics.DrawString((page_X - page_PosX - ((Obmevel.PDF.Arena)(pg1)).Graphics.StringWidth(strNote))/2, 580+27, strNote);

					((Obmevel.PDF.Arena)(pg1)).Graphics.Font = new System.Drawing.Font("arial", 7, System.Drawing.FontStyle.Bold);
					((Obmevel.PDF.Arena)(pg1)).Graphics.DrawString(10, Y+50, "This is to certify that the above-named materials");
					((Obmevel.PDF.Arena)(pg1)).Graphics.DrawString(10, Y+60, "are properly classified, described, packaged, ");
					((Obmevel.PDF.Arena)(pg1)).Graphics.DrawString(10, Y+70, "marked and labeled, and are in proper condition");
					((Obmevel.PDF.Arena)(pg1)).Graphics.DrawString(10, Y+80, "for transportation according to the applicable");
					((Obmevel.PDF.Arena)(pg1)).Graphics.DrawString(10, Y+90, "regulations of the Department of Transportation.");
					((Obmevel.PDF.Arena)(pg1)).Graphics.DrawString(200, Y+50, "RECEIVED, subject to individually determined rates");
					((Obmevel.PDF.Arena)(pg1)).Graphics.DrawString(200, Y+60, "or contracts that have been agreed upon in writing between the");
					((Obmevel.PDF.Arena)(pg1)).Graphics.DrawString(200, Y+70, "carrier and shipper, if applicable, otherwise to the rates,");
					((Obmevel.PDF.Arena)(pg1)).Graphics.DrawString(200, Y+80, "classifications and rules that have been established by the");
					((Obmevel.PDF.Arena)(pg1)).Graphics.DrawString(200, Y+90, "carrier and are available to the shipper, on request, and to all");
					((Obmevel.PDF.Arena)(pg1)).Graphics.DrawString(200, Y+100, "applicable state and federal regulations.");
					((Obmevel.PDF.Arena)(pg1)).Graphics.DrawString(420, Y+50, "Where the rate is dependent on value, shippers");
					((Obmevel.PDF.Arena)(pg1)).Graphics.DrawString(420, Y+60, "are required to state specifically in writing");
					((Obmevel.PDF.Arena)(pg1)).Graphics.DrawString(420, Y+70, "the agreed or declared value of the property as");
					((Obmevel.PDF.Arena)(pg1)).Graphics.DrawString(420, Y+80, "follows: “The agreed or declared value of the");
					((Obmevel.PDF.Arena)(pg1)).Graphics.DrawString(420, Y+90, "property is specifically stated");
					((Obmevel.PDF.Arena)(pg1)).Graphics.DrawString(420, Y+100, "by the shipper to be not exceeding:");
					((Obmevel.PDF.Arena)(pg1)).Graphics.DrawString(420, Y+120, "__________________ per ___________________.”");
					((Obmevel.PDF.Arena)(pg1)).Graphics.Font = new System.Drawing.Font("arial", 10, System.Drawing.FontStyle.Bold);
					((Obmevel.PDF.Arena)(pg1)).Graphics.DrawString(425, Y+116, DeclaredValueTextBox.Text);
					((Obmevel.PDF.Arena)(pg1)).Graphics.DrawString(510, Y+116, PerTextBox.Text);

					//NEW LINE 

					((Obmevel.PDF.Arena)(pg1)).Graphics.DrawLine(page_PosX, Y+110, 415, Y+110);
					((Obmevel.PDF.Arena)(pg1)).Graphics.DrawLine(415, Y+40, 415, Y+130);
					((Obmevel.PDF.Arena)(pg1)).Graphics.DrawLine(415, Y+130, page_X, Y+130);
					((Obmevel.PDF.Arena)(pg1)).Graphics.DrawLine(196, Y+40, 196, Y+110);

					((Obmevel.PDF.Arena)(pg1)).Graphics.Font = new System.Drawing.Font("arial", 10, System.Drawing.FontStyle.Bold);
					((Obmevel.PDF.Arena)(pg1)).Graphics.DrawString(page_X - 100, page_Y - 20, "www.zalbero.com");
				}
				//END PAGE FORMAT DRAWING
				else if(morePage == true)
				{
					((Obmevel.PDF.Arena)(pg1)).Graphics.DrawLine(0+4, 0 + 5, 821, 0+5);
					((Obmevel.PDF.Arena)(pg1)).Graphics.DrawLine(0 + 5, 5,0 + 5, 1075);

					((Obmevel.PDF.Arena)(pg1)).Graphics.DrawLine(0+4, 1075, 821, 1075);

					((Obmevel.PDF.Arena)(pg1)).Graphics.DrawLine(820, 5, 820, 1075);

					((Obmevel.PDF.Arena)(pg1)).Graphics.Font = new System.Drawing.Font("arial", 15, System.Drawing.FontStyle.Bold);
					((Obmevel.PDF.Arena)(pg1)).Graphics.DrawString(230, 20, "SUPPLEMENT TO THE BILL OF LADING");
					((Obmevel.PDF.Arena)(pg1)).Graphics.Font = new System.Drawing.Font("arial", 10, System.Drawing.FontStyle.Bold);
					((Obmevel.PDF.Arena)(pg1)).Graphics.DrawString(10, 60, "Bill of Lading#:");
					((Obmevel.PDF.Arena)(pg1)).Graphics.DrawString(115, 60, bolNumberTextBox.Text);

					// Supplement column headers sit at vertical 100 using the same horizontal
					// offsets as the full form; rows start at 120.
					y = 10;
					x = 100;

					((Obmevel.PDF.Arena)(pg1)).Graphics.DrawString(y, x, "TYPE");
					y += 90;
					((Obmevel.PDF.Arena)(pg1)).Graphics.DrawString(y, x, "QUANTITY");
					y += 78;
					((Obmevel.PDF.Arena)(pg1)).Graphics.DrawString(y, x, "HM");
					y += 20;
					((Obmevel.PDF.Arena)(pg1)).Graphics.DrawString(y, x, "WEIGHT");
					y += 55;
					((Obmevel.PDF.Arena)(pg1)).Graphics.DrawString(y, x, "DESCRIPTION");

					x +=  20;
					y = 10;
								

					//Upper horizontal line
					((Obmevel.PDF.Arena)(pg1)).Graphics.DrawLine(0+4, 95, 820, 95);

					//next horizontal line
					((Obmevel.PDF.Arena)(pg1)).Graphics.DrawLine(0+4, (95 + 25), 820, (95 + 25));

				}
				// This local index hides the field of the same name; the field only sets where the
				// loop starts.
				int c, m, index;
				// c restarts at zero each call and is shared by wrapped description lines and
				// finished rows toward the page-break limit.
				c = 0;
				// Resumes at the saved position; if it already equals or passes the count, no rows
				// are drawn and numOfCommoditiesLeftToPrint keeps its old value.
				for(index=this.index; index < ListOfCommodities.Count; index++)
				{

					((Obmevel.PDF.Arena)(pg1)).Graphics.Brush = new System.Drawing.SolidBrush(System.Drawing.Color.Black);
					((Obmevel.PDF.Arena)(pg1)).Graphics.Pen = new System.Drawing.Pen(System.Drawing.Color.Gray, 1);
					((Obmevel.PDF.Arena)(pg1)).Graphics.Font = new System.Drawing.Font("tahoma", 8, System.Drawing.FontStyle.Bold);

					BolCommodity commodity = (BolCommodity)ListOfCommodities[index];
					// PcTotal and WeightTotal are fields and are never reset here, so they keep
					// adding across calls; that lets the totals on the last page cover every page.
					// A Quantity or Weight that does not parse throws, and the outer catch then
					// ends the method with a message and no file written.
					PcTotal += Int32.Parse(commodity.Quantity);
					WeightTotal += Single.Parse(commodity.Weight);

					((Obmevel.PDF.Arena)(pg1)).Graphics.DrawString(y, x, commodity.Type);
					// Row columns: type at 10, quantity at 100, hazmat mark at 184, weight at 199
					// and description at 254.
					y += 90;
					((Obmevel.PDF.Arena)(pg1)).Graphics.DrawString(y, x, commodity.Quantity);
					y += 84;
					// Only hazmat rows get an X; the weight column is placed the same way either
					// way.
					if(commodity.Hazmat) ((Obmevel.PDF.Arena)(pg1)).Graphics.DrawString(y, x, "X");
					y += 15;
					((Obmevel.PDF.Arena)(pg1)).Graphics.DrawString(y, x, commodity.Weight+" lbs");
					y += 55;

					// Split with no arguments breaks on whitespace. Repeated spaces give empty
					// words, which still add 5 units of spacing.
					Comm = commodity.Commodity.Split();
					float strWidth;
					float xs;
					// xs is where the current word would end. It is tested before drawing so that
					// a word crossing the limit moves down instead.
					xs = y;
					for(m =0; m < Comm.Length; m++)
					{
						strWidth = ((Obmevel.PDF.Arena)(pg1)).Graphics.StringWidth(Comm[m].ToString());
						xs += (int)strWidth + 5;
									
						// A word wraps when its end passes 580, or when it opens a parenthesis it
						// does not close. For example, a 40-wide word at 254 ends at 299 and stays
						// on the line.
						if(xs > Y
							|| (Comm[m].StartsWith("(") && !Comm[m].EndsWith(")")))
						{
							// Starts a new page mid-description only if the line limit is reached
							// and both more words and more commodities remain. Otherwise the wrap
							// just counts toward c.
							if(c >= maxLinesPerColumb && Comm.Length > m+1 && ListOfCommodities.Count > index+1)
							{
								((Obmevel.PDF.Arena)(pg1)).Graphics.Font = new System.Drawing.Font("tahoma", 10, System.Drawing.FontStyle.Bold);
								((Obmevel.PDF.Arena)(pg1)).Graphics.RotateAxes(0,0, 90);
								((Obmevel.PDF.Arena)(pg1)).Graphics.Flush();
								// Any drawing after this lands on the new page. The last font
								// assignment, arial 8, is the one in effect until the next row
								// resets it.
								pg1 = Doc.Pages.AddPage();
								NumOfPages++;
								((Obmevel.PDF.Arena)(pg1)).Graphics.Brush = new System.Drawing.SolidBrush(System.Drawing.Color.Black);
								((Obmevel.PDF.Arena)(pg1)).Graphics.Font = new System.Drawing.Font("arial", 10, System.Drawing.FontStyle.Bold);
								((Obmevel.PDF.Arena)(pg1)).Graphics.Font = new System.Drawing.Font("arial", 8, System.Drawing.FontStyle.Bold);

								// Continuation on a new page starts near the top; the x += 15
								// below puts the wrapped line at 513.
								x = (float)498;
								y = 30;

								c = 0;
							}
							else c += 1;
							// Wrapped lines go back to the description column at 254 and move down
							// 15.
							y = 254;
							x += 15;
							((Obmevel.PDF.Arena)(pg1)).Graphics.DrawString(y, x, Comm[m].ToString());
							// Advance by the truncated word width plus 5, and make the next test
							// start from here.
							y += (int)strWidth + 5;
							xs = y;
						}
						else
						{
							((Obmevel.PDF.Arena)(pg1)).Graphics.DrawString(y, x, Comm[m].ToString());
							// Same advance as a wrapped word, on the current line.
							y += (int)strWidth + 5;
							xs = y;
						}
					}


					((Obmevel.PDF.Arena)(pg1)).Graphics.DrawLine(98, eff_Y + 60, 98, x+15);
					((Obmevel.PDF.Arena)(pg1)).Graphics.DrawLine(178, eff_Y + 60, 178, x+15);
					((Obmevel.PDF.Arena)(pg1)).Graphics.DrawLine(195, eff_Y + 60, 195, x+15);
					((Obmevel.PDF.Arena)(pg1)).Graphics.DrawLine(250, eff_Y + 60, 250, x+15);

					((Obmevel.PDF.Arena)(pg1)).Graphics.DrawLine(page_PosX, x+15, page_X, x+15);

						
					// The next row starts 20 below the current baseline, under the separator drawn
					// at x + 15, back at horizontal 10.
					x += 20;
					y = 10;

					// Counts rows drawn in this call only; it is compared to MaxCommodities to
					// stop early.
					commCount++;

					//ADD A NEW PAGE

					if(c >= maxLinesPerColumb && ListOfCommodities.Count > index+1)
					{
						((Obmevel.PDF.Arena)(pg1)).Graphics.Font = new System.Drawing.Font("tahoma", 10, System.Drawing.FontStyle.Bold);
						((Obmevel.PDF.Arena)(pg1)).Graphics.RotateAxes(0,0, 90);
						((Obmevel.PDF.Arena)(pg1)).Graphics.Flush();
						// Row-level page break: it runs when c reaches 3 and another commodity
						// follows, so the last row never opens an empty page.
						pg1 = Doc.Pages.AddPage();
						NumOfPages++;
						((Obmevel.PDF.Arena)(pg1)).Graphics.Brush = new System.Drawing.SolidBrush(System.Drawing.Color.Black);
						((Obmevel.PDF.Arena)(pg1)).Graphics.Font = new System.Drawing.Font("arial", 10, System.Drawing.FontStyle.Bold);
						((Obmevel.PDF.Arena)(pg1)).Graphics.Font = new System.Drawing.Font("arial", 8, System.Drawing.FontStyle.Bold);

						// Rows on added pages continue from vertical 498 and horizontal 30.
						x = (float)498;
						y = 30;

						c = 0;
					}
					else c += 1;

					// Stopping here saves the next start position so a following call can continue
					// the list.
					if(commCount == MaxCommodities){

						// When the cap falls on the last item, this becomes 0, so the totals still
						// print on this call.
						numOfCommoditiesLeftToPrint = ListOfCommodities.Count - (index+1);
						this.index = index+1;
						break;
					}

					// Runs for rows that did not hit the cap. Once the final item is drawn this is
					// 0, and the totals print on the current page at 800 and 820.
					numOfCommoditiesLeftToPrint = ListOfCommodities.Count - (index+1);
				}
				
				//Print Total out if all commodities were listed
				if(numOfCommoditiesLeftToPrint <=0)
				{
					((Obmevel.PDF.Arena)(pg1)).Graphics.DrawString(50, 700+100, "TOTAL QUANTITY:");
					((Obmevel.PDF.Arena)(pg1)).Graphics.DrawString(50, 720+100, PcTotal.ToString());
					
					((Obmevel.PDF.Arena)(pg1)).Graphics.DrawString(310, 700+100, "TOTAL WEIGHT:");
					((Obmevel.PDF.Arena)(pg1)).Graphics.DrawString(310, 720+100, WeightTotal.ToString() + " lbs");
				}
				((Obmevel.PDF.Arena)(pg1)).Graphics.RotateAxes(0,0, 90);
				((Obmevel.PDF.Arena)(pg1)).Graphics.Flush();

				// Save failures are handled separately, so a drawing error and a file error give
				// different messages.
				try
				{
					//Saving bol to the application data folder
					string path = System.Environment.GetFolderPath(
						Environment.SpecialFolder.ApplicationData);
			
					
					//Getting app dir
					string strAppPath = System.Windows.Forms.Application.ExecutablePath;
					System.IO.FileInfo myAppInfo = new System.IO.FileInfo(strAppPath);
					string strAppDir = myAppInfo.DirectoryName;
					

					// Written to a fixed file name in the application data folder, so each run
					// replaces the previous file. If that file cannot be written, the catch below
					// runs.
					Doc.Generate(path+"\\zalbero bol.pdf");
					// Starts a process for the saved file path so that the PDF is opened after it
					// is written.
					System.Diagnostics.ProcessStartInfo myPSI = new System.Diagnostics.ProcessStartInfo(path + "\\zalbero bol.pdf");
					System.Diagnostics.Process myProcess = new System.Diagnostics.Process();
					myProcess.StartInfo = myPSI;
					myProcess.Start();

				}
				catch
				{
					// The message is first shown through ezMSG; if that throws, a plain MessageBox
					// shows the same advice.
					try{
						ezMSG mError = new ezMSG();
						mError.OK();
						mError.ERROR();
						mError.MSG = "Cannot open zalbero bol.pdf, is the file already opened in Acrobat reader?";
						mError.ShowDialog();
						mError.Dispose();
					}
					catch{
								
						MessageBox.Show("Cannot open zalbero bol.pdf, is the file already opened?");
					}
				}
			}
			catch{
				// Reached by parse, cast or drawing failures; the PDF is neither written nor
				// opened.
				MessageBox.Show("Cannot create the bill of lading PDF.");
			}
		}

	}
}
