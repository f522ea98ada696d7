/*
 * Draws one page of a bill of lading onto the print Graphics, taking the text from the form's
 * controls and the rows from ListOfCommodities. Several form fields carry state between calls:
 * morePage picks the full first-page layout or a supplement layout, index is where the next page
 * resumes in the list, pageIndex numbers the pages, and PcTotal and WeightTotal keep running sums.
 * Each call draws at most MaxCommodities rows. If rows remain it sets e.HasMorePages, so the print
 * system asks for another page; otherwise it prints the totals. Any exception is shown in a
 * message box instead of being thrown.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace PritaVia
{
	/// <summary>
	/// Summary description for VicBol.
	/// </summary>
	public partial class VicBol : System.Windows.Forms.Form
	{
		private void PrintBol(Graphics g, System.Drawing.Printing.PrintPageEventArgs e)
		{
			// Top edge of the commodity table: 320 on the first page and 120 on supplement pages.
			// Every row draws its column lines down from here.
			int y = 0;
			string date = null;

			try
			{
				// Counts the commodity rows drawn on this page and is compared with
				// MaxCommodities.
				int j=0;
				string[] strCommodity=null;
				// A text cursor: msgLeftCom is the x and msgTopCom the y of the next string. On
				// the first page the column titles sit at y 300, inside the band drawn between 295
				// and 320.
				float msgTopCom=300;
				float msgLeftCom=10;

				// pen, brush and font are form fields that are replaced on every call, and font is
				// reassigned each time the text size changes.
				pen = new Pen(System.Drawing.Color.Black, (float)2);
				brush = new SolidBrush(System.Drawing.Color.Black);
				font = new System.Drawing.Font("arial", (float)10, FontStyle.Bold);

				g.SmoothingMode = SmoothingMode.AntiAlias;
				PrintPreviewBOLDialog.UseAntiAlias = true;

				//Render the Bar Code
				try
				{
					// The Code128 barcode of the Pro number has its own try block, so a value the
					// barcode cannot encode only shows a message and the rest of the page still
					// prints.
					Lesnikowski.Barcode.BaseBarcode codabar;
					codabar = Lesnikowski.Barcode.BarcodeFactory.GetBarcode(Lesnikowski.Barcode.Symbology.Code128);
					codabar.Number = ProTextBox.Text;
					codabar.ForeColor = Color.Black;
					Image myimg = codabar.Render();
					g.DrawImage(myimg, 210, 970);
					myimg.Dispose();
				}
				catch
				{
					MessageBox.Show("Cannot render bar code, invalid character");
				}

				System.Drawing.SolidBrush brush3 = new System.Drawing.SolidBrush(System.Drawing.Color.Gray);
				System.Drawing.Pen pen3 = new Pen(brush3,3);
				System.Drawing.Pen pen4 = new Pen(brush3,1);

				// draw the page number and the date.
				g.DrawString("Page "+ pageIndex +" of "+ numOfPage , font, brush, 700, 20);
				// Month, day and year are joined with slashes and no zero padding, so a one-digit
				// month or day prints as one digit.
				date = bolDateTimePicker.Value.Month.ToString()+ "/" +bolDateTimePicker.Value.Day.ToString()+ "/" +bolDateTimePicker.Value.Year.ToString();
				g.DrawString(date, font, brush, 10, 20);

				// First page: outer border, header grid, party blocks and column titles.
				if(morePage != true)
				{
					// draw the side line and the header for the first page.
					y=320;
					// These four lines form the page border from x 4 to 821 and y 5 to 1075.
					// Supplement pages draw the same border.
					g.DrawLine(pen3, 4, 5, 821, 5);
					g.DrawLine(pen3, 5, 5, 5, 1075);
					g.DrawLine(pen3, 4, 1075, 821, 1075);
					g.DrawLine(pen3, 820, 5, 820, 1075);

					// Horizontal rules at 59, 159 and 259 give three header rows. The rule at x
					// 404 splits ship-from from ship-to, and the rules at 320 and 540 split the
					// third row into billing, charges and reference cells.
					g.DrawLine(pen3, 4, 59, 820, 59);
					g.DrawLine(pen3, 4, 159, 820, 159);
					g.DrawLine(pen3, 4, 259, 820, 259);
					g.DrawLine(pen3, 404, 59, 404, 159);
					g.DrawLine(pen3, 540, 159, 540, 259);

					g.DrawLine(pen3, 4, 295, 820, 295);
					g.DrawLine(pen3, 4, 320, 820, 320);
					g.DrawLine(pen3, 320, 159, 320, 259);

					font = new System.Drawing.Font("arial", (float)15, FontStyle.Bold);
					g.DrawString("BILL OF LADING", font, brush, 310, 20);

					font = new System.Drawing.Font("arial", (float)10, FontStyle.Bold);

					// draw the content
					SolidBrush blackBrush = new SolidBrush(Color.Black);
					SolidBrush brushWordWhite = new SolidBrush(Color.White);
					Font font100 = new System.Drawing.Font("arial", (float)10, FontStyle.Bold);

					// Each white label is drawn over a black rectangle whose width is set by hand
					// to fit the label text.
					g.FillRectangle(blackBrush, 10, 60, 85, 15);
					g.DrawString("SHIP FROM:", font100, brushWordWhite, 10, 60);
					g.DrawString("Name: "+ ShipNameTextBox.Text, font, brush, 10, 80);
					g.DrawString("Address: " + ShipAddressTextBox.Text , font, brush, 10, 100);
					g.DrawString("City/State/Zip: "+ ShipCityStateZipTextBox.Text, font, brush, 10, 120);
					g.DrawString("Phone#: " + ShipperPhoneTextBox.Text, font, brush, 10, 140);

					g.FillRectangle(blackBrush, 409, 60, 65, 15);
					g.DrawString("SHIP TO:", font, brushWordWhite, 410, 60);
					g.DrawString("Name: "+ ConsNameTextBox.Text, font, brush, 410, 80);
					g.DrawString("Address: " + ConsAddressTextBox.Text , font, brush, 410, 100);
					g.DrawString("City/State/Zip: "+ ConsCityStateZipTextBox.Text, font, brush, 410, 120);
					g.DrawString("Phone#: " + ConsPhoneTextBox.Text, font, brush, 410, 140);

					g.FillRectangle(blackBrush, 10, 160, 158, 15);
					g.DrawString("THIRD PARTY BILLING:", font100, brushWordWhite, 10, 160);
					g.DrawString("Name: "+ ThirdPartyBillingNameTextBox.Text, font, brush, 10, 180);
					g.DrawString("Address: " + ThirdPartyBillingAddressTextBox.Text , font, brush, 10, 200);
					g.DrawString("City/State/Zip: "+ ThirdPartyBillingCityTextBox.Text, font, brush, 10, 220);
					g.DrawString("Phone#: " + ThirdPartyPhoneTextBox.Text, font, brush, 10, 240);

					g.DrawString("Pro#: " + ProTextBox.Text, font, brush, 546, 160);
					g.DrawString("Carrier: " + CarrierComboBox.Text, font, brush, 546, 180);
					g.DrawString("Bill of Lading#: " + bolNumberTextBox.Text, font, brush, 546, 200);
					g.DrawString("SCAC: " + scacTextBox.Text, font, brush, 546, 220);
					g.DrawString("PO#: " + POTextBox.Text, font, brush, 546, 240);

					font = new System.Drawing.Font("arial", (float)9, FontStyle.Bold);

					// draw the radio button for Freight Charge term.
					if(PrepaidRadioButton.Checked == true)
					{
						// All three freight-charge lines draw at the same point, 326,170, so each
						// is checked on its own.
						g.DrawString("FREIGHT CHARGES: PREPAID", font, brush, 326, 170);;
					}
					if(CollectRadioButton.Checked == true)
					{
						g.DrawString("FREIGHT CHARGES: COLLECT", font, brush, 326, 170);
					}
					if(ThirdPartyRadioButton.Checked == true)
					{
						g.DrawString("FREIGHT CHARGES: 3RD PARTY", font, brush, 326, 170);
					}

					font = new System.Drawing.Font("arial", (float)10, FontStyle.Bold);
					// The COD label, the amount and a box around them are drawn only when the COD
					// field has text.
					if(CodTextBox.Text != null && CodTextBox.Text != "")
					{
						g.DrawString("COD Amount:", font, brush, 326, 190);
						g.DrawString(CodTextBox.Text, font, brush, 426, 190);
						// draw a rectangle around COD amount
						g.DrawRectangle(pen,325, 188,95,20);
					}
			
					g.DrawString("SPECIAL INSTRUCTIONS:", font, brush, 10, 260);
					g.DrawString(SpecialInstructionsTextBox.Text, font, brush, 10, 275);

					// Set the title ready for the commodities
					g.DrawString("TYPE", font , brush, msgLeftCom, msgTopCom);
					// Title x positions run 10, 100, 178, 208, 348. Data rows use steps of 90, 80,
					// 40, 140, giving 10, 100, 180, 220, 360, and the column rules sit at 98, 178,
					// 195, 348.
					msgLeftCom=msgLeftCom+90;
					g.DrawString("QUANTITY", font , brush, msgLeftCom, msgTopCom);
					msgLeftCom=msgLeftCom+78;
					g.DrawString("HM", font , brush, msgLeftCom, msgTopCom);
					msgLeftCom=msgLeftCom+30;
					g.DrawString("WEIGHT", font , brush, msgLeftCom, msgTopCom);
					msgLeftCom=msgLeftCom+140;
					g.DrawString("DESCRIPTION", font , brush, msgLeftCom, msgTopCom);
					// The first data row starts 30 below the titles, at y 330.
					msgTopCom=msgTopCom+30;
					msgLeftCom=10;
				}
					
				else if(morePage==true)
				{
					// draw the side line for rest of the page.
					
					y=120;
					g.DrawLine(pen3, 4, 5, 821, 5);
					g.DrawLine(pen3, 5, 5, 5, 1075);
					g.DrawLine(pen3, 4, 1075, 821, 1075);
					g.DrawLine(pen3, 820, 5, 820, 1075);

					// draw the title
					font = new System.Drawing.Font("arial", (float)15, FontStyle.Bold);
					g.DrawString("SUPPLEMENT TO THE BILL OF LADING", font, brush, 230, 20);

					font = new System.Drawing.Font("arial", (float)10, FontStyle.Bold);

					g.DrawString("Bill of Lading#:", font, brush, 10, 60);
					g.DrawString(bolNumberTextBox.Text, font, brush, 115, 60);

					// Rest the commodities title so it will be displayed on the first line of the page.
					msgLeftCom=10;
					// On supplement pages the titles sit at y 100, between rules at 95 and 120,
					// and rows start at y 130.
					msgTopCom=100;
					g.DrawString("TYPE", font , brush, msgLeftCom, msgTopCom);
					msgLeftCom=msgLeftCom+90;
					g.DrawString("QUANTITY", font , brush, msgLeftCom, msgTopCom);
					msgLeftCom=msgLeftCom+78;
					g.DrawString("HM", font , brush, msgLeftCom, msgTopCom);
					msgLeftCom=msgLeftCom+30;
					g.DrawString("WEIGHT", font , brush, msgLeftCom, msgTopCom);
					msgLeftCom=msgLeftCom+140;
					g.DrawString("DESCRIPTION", font , brush, msgLeftCom, msgTopCom);
					msgTopCom=msgTopCom+30;
					msgLeftCom=10;
					
					// draw the line under the commodities lable
					g.DrawLine(pen4, 4, 95, 820, 95);
					g.DrawLine(pen4, 4, 120, 820, 120);
				}

				// draw the commodity based on the index. 
				for (int i=index; i<ListOfCommodities.Count; i++)
				{
					font = new System.Drawing.Font("tahoma", (float)8, FontStyle.Bold);
					// Resumes at index, so a later page continues from the first row that did not
					// fit on the page before.
					BolCommodity comm = (BolCommodity) ListOfCommodities[i];

					// Quantity and Weight are strings parsed here. Text that does not parse
					// throws, and the outer catch then ends this page with a message. The sums are
					// fields, so they add up across pages.
					PcTotal = PcTotal + int.Parse(comm.Quantity);
					WeightTotal = WeightTotal + float.Parse(comm.Weight);

					g.DrawString(comm.Type, font , brush, msgLeftCom, msgTopCom);
					msgLeftCom=msgLeftCom+90;
					g.DrawString(comm.Quantity, font , brush, msgLeftCom, msgTopCom);
					msgLeftCom=msgLeftCom+80;
					if(comm.Hazmat==true)
					{
						g.DrawString("X", font , brush, msgLeftCom, msgTopCom);
					}
		
					msgLeftCom=msgLeftCom+40;
					g.DrawString(comm.Weight+" lbs", font , brush, msgLeftCom, msgTopCom);
					msgLeftCom=msgLeftCom+140;

					// Split the description into words
					strCommodity = comm.Commodity.Split();
					// Tracks where the end of the next word would fall, so it can be checked
					// against the right border at 820 before the word is drawn.
					float tempWidthCom = msgLeftCom;
				
					// Word wrap of the description, which starts at x 360. With words 100 wide,
					// each advances the cursor by 105: 465, 570, 675, 780. A fifth word would end
					// at 885, which is over 820, so it wraps.
					for(int k=0; k<strCommodity.Length; k++)
					{
						// measure the size of the string
						SizeF strSize = g.MeasureString(strCommodity[k].ToString(),font);
						// increase the width of the current point.
						tempWidthCom = tempWidthCom+(int)strSize.Width+5;

						// if currentpoint is larger than the page limit, or 
						// if the word opens a bracket "(" without closing it, then the line is change to the next and print
						if(tempWidthCom > 820 || strCommodity[k].StartsWith("(") && !strCommodity[k].EndsWith(")"))
						{
							// A wrapped word moves 30 down and back to x 360. A word that opens
							// "(" without closing it also starts a new line, because && binds
							// tighter than ||.
							msgLeftCom = 360;
							msgTopCom = msgTopCom+30;
							g.DrawString(strCommodity[k].ToString(), font , brush, msgLeftCom, msgTopCom);
							msgLeftCom = msgLeftCom+(int)strSize.Width+5;
							tempWidthCom = msgLeftCom;
						}

						else
						{
							// write the content
							g.DrawString(strCommodity[k].ToString(), font , brush, msgLeftCom, msgTopCom);
							msgLeftCom = msgLeftCom+(int)strSize.Width+5;
							tempWidthCom = msgLeftCom;
						}
				
					}

					// Draw the line 
					g.DrawLine(pen4, 98, y, 98, msgTopCom+20);
					// y stays fixed for the whole page, so every row redraws the column rules from
					// the top of the table down to just below its last text line. The horizontal
					// rule then closes the row.
					g.DrawLine(pen4, 178, y, 178, msgTopCom+20);
					g.DrawLine(pen4, 195, y, 195, msgTopCom+20);
					g.DrawLine(pen4, 348, y, 348, msgTopCom+20);
					g.DrawLine(pen4, 4, msgTopCom+20, 820, msgTopCom+20);

					// change the line to print the next commodity.
					msgTopCom=msgTopCom+30;
					// The next row starts 30 below the row's last text line, which may be a
					// wrapped description line.
					msgLeftCom=10;

					j++; // num of commodity page;
				
					// if there are too many commodities to print, i need the check the last value and 
					// set the more page to true, break the loop and print another page.
					if(j==MaxCommodities)
					{
						// When the page is full, index saves where the next call resumes. Example:
						// with 25 rows and MaxCommodities 10, the calls draw rows 0–9, 10–19 and
						// 20–24, leaving 15, 5 and then 0 rows. If the loop draws nothing, the
						// field keeps its earlier value.
						numOfCommoditiesLeftToPrint = ListOfCommodities.Count-(i+1);
						index=i+1;
						break;
					}
					else
					{
						numOfCommoditiesLeftToPrint = ListOfCommodities.Count-(i+1);
					}
				}
// The footer is drawn only on the first page. morePage is still false here on that page because it
// is set true only at the end of the call.
if(morePage==false)
{
							
				// draw the line
				g.DrawLine(pen3, 4, 850, 820, 850);

				font = new System.Drawing.Font("arial", (float)15, FontStyle.Bold);

				// draw the content.
				g.DrawString("EMERGENCY RESPONSE NUMBER:", font, brush, 170, 850);
				// The emergency number is drawn in the same 15-point font as its label.
				g.DrawString(ERNumberTextBox.Text, font, brush, 550, 850);

				font = new System.Drawing.Font("arial", (float)10, FontStyle.Bold);

				g.DrawLine(pen3, 4, 874, 820, 874);
				g.DrawLine(pen4, 4, 897, 820, 897);

				g.DrawString("SHIPPER SIGNATURE/DATE:", font, brush, 10, 970);
				g.DrawString("DRIVER SIGNATURE:", font, brush, 600, 1000);

				font = new System.Drawing.Font("arial", (float)10, FontStyle.Bold);

				// Shares y 880 with the band between the rules at 874 and 897.
				g.DrawString("NOTE  Liability Limitation for loss or damage in this shipment may be applicable.  See 49 U.S.C. 14706(c)(1)(A) and (B).", font, brush, 20, 880);

				font = new System.Drawing.Font("arial", (float)7, FontStyle.Bold);

				// drawing dialog box and a line around it
				g.DrawString("This is to certify that the above-named materials", font, brush, 10, 900);
				g.DrawString("are properly classified, described, packaged,", font, brush, 10, 910);
				g.DrawString("marked and labeled, and are in proper condition", font, brush, 10, 920);
				g.DrawString("for transportation according to the applicable", font, brush, 10, 930);
				g.DrawString("regulations of the Department of Transportation.", font, brush, 10, 940);

				g.DrawString("RECEIVED, subject to individually determined rates", font, brush, 250, 900);
				g.DrawString("or contracts that have been agreed upon in writing between the", font, brush, 250, 910);
				g.DrawString("carrier and shipper, if applicable, otherwise to the rates,", font, brush, 250, 920);
				g.DrawString("classifications and rules that have been established by the", font, brush, 250, 930);
				g.DrawString("carrier and are available to the shipper, on request, and to all", font, brush, 250, 940);
				g.DrawString("applicable state and federal regulations.", font, brush, 250,950);

				g.DrawString("Where the rate is dependent on value, shippers", font, brush, 580, 900);
				g.DrawString("are required to state specifically in writing", font, brush, 580, 910);
				g.DrawString("the agreed or declared value of the property as", font, brush, 580, 920);
				g.DrawString("follows: “The agreed or declared value of the", font, brush, 580, 930);
				g.DrawString("property is specifically stated", font, brush, 580, 940);
				g.DrawString("by the shipper to be not exceeding:", font, brush, 580, 950);
				g.DrawString("__________________ per ___________________.”", font, brush, 580, 980);

			
				font = new System.Drawing.Font("arial", (float)10, FontStyle.Bold);
				// The declared value and its per-unit are drawn at y 975, just above the
				// underscore line at 980, and at x 580 and 710 so they sit over its two blanks.
				g.DrawString(DeclaredValueTextBox.Text, font, brush, 580, 975);
				g.DrawString(PerTextBox.Text, font, brush, 710, 975);

				// These rules divide the certification text into three cells, at x 248 and 575,
				// and box the declared-value cell down to 995.
				g.DrawLine(pen4, 4, 965, 575, 965);
				g.DrawLine(pen4, 575, 897, 575, 995);
				g.DrawLine(pen4, 575, 995, 820, 995);
				g.DrawLine(pen4, 248, 897, 248, 965);
}
				font = new System.Drawing.Font("arial", (float)10, FontStyle.Bold);
				// Drawn on every page, outside the first-page block.
				g.DrawString("www.zalbero.example", font, brush, 670, 1050);

				// When rows remain, morePage makes the next call take the supplement layout and
				// pageIndex moves the "Page X of Y" counter. Only the last page gets the totals at
				// y 800–820.
				if(numOfCommoditiesLeftToPrint>0)
				{
					e.HasMorePages = true;
					morePage = true;
					pageIndex++;
				}
				else
				{
					g.DrawString("TOTAL QUANTITY:", font, brush, 50, 800);
					g.DrawString(PcTotal.ToString(), font, brush, 50, 820);
					g.DrawString("TOTAL WEIGHT:", font, brush, 310, 800);
					g.DrawString(WeightTotal.ToString()+" lbs", font, brush, 310, 820);
				}
			}
			catch (System.Exception ex)
			{
				// Any failure during drawing, such as a parse error, stops the page here with a
				// message. HasMorePages is then left as it was.
				MessageBox.Show("Cannot print the bill of lading: " + ex.Message);
			}
		}
	}
}
