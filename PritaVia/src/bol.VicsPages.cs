/*
 * Lays out a full bill of lading on an in-memory PDF to learn how many pages the commodity list
 * needs. The fixed form is drawn once on the first page from the form's controls. Each commodity
 * from ListOfCommodities, starting at index, is then written into eight description rows, with
 * long descriptions wrapped word by word and a bare page added whenever the eighth row is full.
 * Along the way the method adds to the shared PcTotal and WeightTotal and appends row positions to
 * carrierInfoLine, so callers see those fields changed. Only the page count leaves the method,
 * because the document is a local that is never saved here.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;
using System.Data.OleDb;
using System.Data.OleDb;
using Microsoft.Office.Interop;
using Obmevel.PDF;
using Obmevel.Drawing;
using System.Net.Mail;
using System.Net.NetworkInformation;
using System.Net.Sockets;



namespace PritaVia
{
    public partial class bol : System.Windows.Forms.Form 
    {

         /// <summary>
         /// Returns the page count, which starts at 1 for the form page and grows by one for each
         /// page added during row layout. A Quantity or Weight that int.Parse or float.Parse cannot
         /// read throws a FormatException before the count is returned.
         /// </summary>
         private int GetNumberOfPagesFromPDFVicsBol()
         {
             // RecsCounted counts the records laid out. x holds the words of the description
             // currently being placed.
             int PagesCounted = 1; int RecsCounted = 0; string[] x = null;

             // Coordinates are page units measured down from the top. The form spans x 27 to 581
             // (554 wide), and its header starts at y 63. commodityStart (30) is the x each
             // commodity row returns to. The initial 402 in commoditiesKeyTop is overwritten
             // before it is first read.
             float curMidX = 498, commodityStart = 30, marginLeft = 27, topAnchor = 63, commodityHoriz = 30;
             float marginRight = 581; float commoditiesKeyTop = 402;
             Obmevel.PDF.Document document = new Obmevel.PDF.Document();
             document.Options.Compress = true;
             document.Options.Encode = true;
             Obmevel.PDF.Page page = document.Pages.AddPage();
             page.Graphics.Brush = new SolidBrush(Color.Black);
             page.Graphics.Pen = new Pen(Color.Black, 1);
             // Draws the outer frame: top at y 63, sides down to 755, and a separate footer band
             // from 755 to 785 that holds the emergency text drawn near the end.
             page.Graphics.DrawLine(marginLeft, topAnchor, marginRight, topAnchor); 
             page.Graphics.DrawLine(27, 63, 27, 755); //left line
             page.Graphics.DrawLine(27, 755, 581, 755); //bottom line
             page.Graphics.DrawLine(581, 63, 581, 755); //right line
             page.Graphics.DrawLine(27, 755, 27, 785);  //bottom left corner (1)
             page.Graphics.DrawLine(581, 755, 581, 785); //bottom right corner (2)
             page.Graphics.DrawLine(27, 785, 581, 785); //bottom
             // The line at y 81 (topAnchor + 18) is also the top of the SHIP FROM heading band
             // drawn just below.
             page.Graphics.DrawLine(27, 81, 581, 81); //second line down
             System.DateTime currentTime = System.DateTime.Now; //get time
             page.Graphics.Font = new Font("arial", 8, FontStyle.Bold);
             // The date is built from the picker's parts as month/day/year with no zero padding,
             // so single-digit months and days take one character.
             page.Graphics.DrawString(marginLeft + 4, topAnchor + 2, "Date: " + bolDateTimePicker.Value.Month.ToString() + "/" + bolDateTimePicker.Value.Day.ToString() + "/" + bolDateTimePicker.Value.Year.ToString(), false); 

             // Only the site text drawn between StartHyperlink and EndHyperlink becomes clickable.
             page.Graphics.StartHyperlink("http://www.shipdocs.example");
             page.Graphics.DrawString(marginLeft + 450, 30, "www.shipdocs.example", false);
             page.Graphics.EndHyperlink();  
             page.Graphics.Font = new Font("arial", 15, FontStyle.Bold);
             page.Graphics.DrawString(marginLeft + 221, topAnchor+1, "BILL OF LADING", false); 
             page.Graphics.Font = new Font("arial", 10, FontStyle.Bold);
             // The page number is left as a blank underline to be filled in by hand; the computed
             // count is not printed on the form.
             page.Graphics.DrawString(marginLeft + 450, topAnchor + 1, "Page   " + "_________", false);
             // Each section heading uses the same pattern: a 9-high rectangle drawn with the black
             // brush, the heading text drawn with a white brush, then the brush set back to black
             // for the next rectangle.
             page.Graphics.DrawRectangle(marginLeft,topAnchor+18,297,9, default(PaintMode));
             page.Graphics.Brush = new SolidBrush(Color.White);
             page.Graphics.Font = new Font("arial", 8, FontStyle.Bold);
             page.Graphics.DrawString(marginLeft + 126, topAnchor + 18.5f, "SHIP FROM", false);
             page.Graphics.Brush = new SolidBrush(Color.Black);
             page.Graphics.DrawRectangle(marginLeft, topAnchor + 83, 297, 9, default(PaintMode));
             page.Graphics.Brush = new SolidBrush(Color.White);
             page.Graphics.Font = new Font("arial", 8, FontStyle.Bold);
             page.Graphics.DrawString(marginLeft + 135, topAnchor + 82.5f, "SHIP TO", false);
             page.Graphics.Brush = new SolidBrush(Color.Black);
             page.Graphics.DrawRectangle(marginLeft, topAnchor + 148, 297, 9, default(PaintMode));
             page.Graphics.Brush = new SolidBrush(Color.White);
             page.Graphics.Font = new Font("arial", 8, FontStyle.Bold);
             page.Graphics.DrawString(marginLeft + 70, topAnchor + 149, "THIRD PARTY FREIGHT CHARGES BILL TO:", false);
             page.Graphics.Brush = new SolidBrush(Color.Black);
             page.Graphics.DrawRectangle(marginLeft, topAnchor + 247, 553.5f, 9, default(PaintMode));
             page.Graphics.Brush = new SolidBrush(Color.White);
             page.Graphics.Font = new Font("arial", 8, FontStyle.Bold);
             page.Graphics.DrawString(marginLeft + 210, topAnchor + 247.5f, "CUSTOMER ORDER INFORMATION", false);
             page.Graphics.Brush = new SolidBrush(Color.Black);
             page.Graphics.DrawRectangle(marginLeft, topAnchor + 391.5f, 553.5f, 9, default(PaintMode));
             page.Graphics.Brush = new SolidBrush(Color.White);
             page.Graphics.Font = new Font("arial", 8, FontStyle.Bold);
             page.Graphics.DrawString(marginLeft + 229.5f, topAnchor + 391, "CARRIER INFORMATION", false);
             // Vertical divider at x 324 (27 + 297), from y 81 to 310, splitting the left address
             // blocks from the right carrier block.
             page.Graphics.DrawLine(marginLeft + 297, topAnchor + 18, marginLeft + 297, topAnchor + 247); 
             page.Graphics.Brush = new SolidBrush(Color.Black);
             page.Graphics.DrawLine(marginLeft, topAnchor + 216, marginLeft + 297, topAnchor + 216);
             page.Graphics.Font = new Font("arial", 9, FontStyle.Regular);
             page.Graphics.DrawString(marginLeft + 4, topAnchor + 217.5f, "SPECIAL INSTRUCTIONS:", false);
             page.Graphics.Font = new Font("arial", 8, FontStyle.Bold);
             // The link target joins the ship-from name, address and city/state/zip fields with
             // commas. It covers the three lines drawn before EndHyperlink, so clicking any of
             // them opens the same target.
             page.Graphics.StartHyperlink("http://maps.live.com/default.aspx?where1=" + ShipNameTextBox.Text + ", " + ShipAddressTextBox.Text + ", " + ShipCityStateZipTextBox.Text);
             page.Graphics.DrawString(marginLeft + 4, topAnchor + 30.5f, "Name: " + ShipNameTextBox.Text, false);
             page.Graphics.DrawString(marginLeft + 4, topAnchor + 44, "Address: " + ShipAddressTextBox.Text, false);
             page.Graphics.DrawString(marginLeft + 4, topAnchor + 57.5f, "City/State/Zip: " + ShipCityStateZipTextBox.Text, false);

             page.Graphics.EndHyperlink();

             page.Graphics.DrawString(marginLeft + 4, topAnchor + 71f, "SID#: " + SIDTextBox.Text, false);
             page.Graphics.DrawString(marginLeft + 252, topAnchor + 71f, "FOB:", false);

             // The FOB box is always drawn; the X goes inside it only when ShipFOB is checked. The
             // consignee FOB box below follows the same rule with ConsFOB.
             page.Graphics.DrawRectangle(marginLeft + 279, topAnchor + 69, 9, 9);
             if (ShipFOB.Checked == true)
             {
                 page.Graphics.DrawString(marginLeft + 281, topAnchor + 69.5f, "X", false);
             }
             page.Graphics.Font = new Font("arial", 8, FontStyle.Bold);
             page.Graphics.DrawString(marginLeft + 4, topAnchor + 94.5f, "Name: " + ConsNameTextBox.Text, false);
             page.Graphics.DrawString(marginLeft + 4, topAnchor + 108f, "Address: " + ConsAddressTextBox.Text, false);
             page.Graphics.DrawString(marginLeft + 4, topAnchor + 121.5f, "City/State/Zip: " + ConsCityStateZipTextBox.Text, false);
             page.Graphics.DrawString(marginLeft + 4, topAnchor + 135f, "CID#: " + CIDTextBox.Text, false);
             page.Graphics.DrawString(marginLeft + 252, topAnchor + 135f, "FOB:", false);
             page.Graphics.DrawRectangle(marginLeft + 279, topAnchor + 135, 9, 9);
             if (ConsFOB.Checked == true)
             {
                 page.Graphics.DrawString(marginLeft + 281, topAnchor + 135f, "X", false);
             }
             // Labels with an underline are drawn twice at the same point. First comes the label
             // plus underscores, then a run of spaces plus the field value, so the value
             // overprints the underline just after the label. Changing the font or the label
             // changes how many spaces are needed.
             page.Graphics.DrawString(marginLeft + 180, topAnchor + 94.5f, "Location#:" + "____________", false);
             page.Graphics.DrawString(marginLeft + 180, topAnchor + 94.5f, "                    " +  LocationTextBox.Text, false);
                 page.Graphics.Font = new Font("arial", 8, FontStyle.Bold);
                 // Third-party billing lines are drawn from their text boxes whatever freight term
                 // is chosen below.
                 page.Graphics.DrawString(marginLeft + 4, topAnchor + 162f, "Name: " + ThirdPartyBillingNameTextBox.Text, false);
                 page.Graphics.DrawString(marginLeft + 4, topAnchor + 175.5f, "Address: " + ThirdPartyBillingAddressTextBox.Text, false);
                 page.Graphics.DrawString(marginLeft + 4, topAnchor +189.5f, "City/State/Zip: " + ThirdPartyBillingCityTextBox.Text, false);
             // Same overprint pattern: 41 spaces push the bill of lading number past the label
             // onto the underline.
             page.Graphics.DrawString(marginLeft+301.5f, topAnchor+31.5f, "Bill of Lading Number:" + "________________________", false);
             page.Graphics.DrawString(marginLeft + 301.5f, topAnchor + 31.5f, "                                         " + bolNumberTextBox.Text, false);

             // Horizontal dividers for the right column at y 146, 184.5, 252 and 288, separating
             // carrier name, SCAC/pro, freight terms and master bill sections.
             page.Graphics.DrawLine(marginLeft + 297, topAnchor + 83, marginRight, topAnchor + 83);
             page.Graphics.DrawLine(marginLeft + 297, topAnchor + 121.5f, marginRight, topAnchor + 121.5f);
             page.Graphics.DrawLine(marginLeft + 297, topAnchor + 189f, marginRight, topAnchor + 189f);
             page.Graphics.DrawLine(marginLeft + 297, topAnchor + 225, marginRight, topAnchor + 225);
             page.Graphics.Font = new Font("arial", 8, FontStyle.Bold);
             // The carrier name is overprinted onto its underline in the same way, using the combo
             // box text rather than a selected item.
             page.Graphics.DrawString(marginLeft + 301.5f, topAnchor + 84, "CARRIER NAME:" + "_________________________________", false);
             page.Graphics.DrawString(marginLeft + 301.5f, topAnchor + 84, "                                  " + CarrierComboBox.Text, false);
             page.Graphics.DrawString(marginLeft + 301.5f, topAnchor + 122.5f, "SCAC: " + scacTextBox.Text, false);
             page.Graphics.DrawString(marginLeft + 301.5f, topAnchor + 133.5f, "Pro number: " + ProTextBox.Text, false);

             page.Graphics.DrawString(marginLeft + 301.5f, topAnchor + 191, "Freight Charge Terms:", false);
             page.Graphics.DrawString(marginLeft + 301.5f, topAnchor + 210, "Prepaid" + "_____", false);
             page.Graphics.DrawString(marginLeft + 391.5f, topAnchor + 210, "Collect" + "_____", false);
             page.Graphics.DrawString(marginLeft + 481.5f, topAnchor + 210, "3rd Party" + "_____", false);
             page.Graphics.Font = new Font("arial", 8, FontStyle.Italic);
             page.Graphics.DrawString(marginLeft + 390, topAnchor + 191, "(Freight charges are prepaid unless", false);
             page.Graphics.DrawString(marginLeft + 301.5f, topAnchor + 200, "marked otherwise)", false);
             // The else-if chain marks at most one freight term; if none of the three buttons is
             // checked, no X is drawn. The leading spaces in each X string shift it onto that
             // option's underline.
             if (PrepaidRadioButton.Checked == true)
             {
                 page.Graphics.DrawString(marginLeft + 301.5f, topAnchor + 210, "               X", false);
             }
             else if (CollectRadioButton.Checked == true)
             {
                 page.Graphics.DrawString(marginLeft + 391.5f, topAnchor + 210, "              X", false);
             }
             else if (ThirdPartyRadioButton.Checked == true)
             {
                 page.Graphics.DrawString(marginLeft + 481.5f, topAnchor + 210, "                 X", false);
             }
             page.Graphics.Font = new Font("arial", 8, FontStyle.Regular);
             // Trailer and seal numbers fill the gap between the carrier name and SCAC dividers.
             page.Graphics.DrawString(marginLeft + 301.5f, topAnchor + 94.5f, "Trailer number: " + TrailerNumberTextBox.Text, false);
             page.Graphics.DrawString(marginLeft + 301.5f, topAnchor + 108, "Seal number(s): " + SealNumbersTextBox.Text, false);
             page.Graphics.Font = new Font("arial", 8, FontStyle.Regular);
             page.Graphics.DrawString(marginLeft + 375.5f, topAnchor + 226, "Master Bill of Lading: with attached underlying", false);
             // The X is placed at x 354, just inside the 8 by 8 box drawn at x 352.
             if (MasterBOLCheckBox.Checked == true)
             {
                 page.Graphics.DrawString(marginLeft + 327, topAnchor + 229, "X", false);
             }
             page.Graphics.DrawString(marginLeft + 375.5f, topAnchor + 235, "Bills of Lading", false);
             page.Graphics.DrawRectangle(marginLeft + 325, topAnchor + 229, 8, 8);
             page.Graphics.Font = new Font("arial", 6, FontStyle.Regular);
             page.Graphics.DrawString(marginLeft + 315, topAnchor + 240, "(check box)", false);
             page.Graphics.Font = new Font("arial", 8, FontStyle.Regular);
             // Special instructions are drawn as one string with no wrapping. A long entry runs
             // past the 297-wide left block.
             page.Graphics.DrawString(marginLeft + 4, topAnchor + 230, SpecialInstructionsTextBox.Text, false);

             page.Graphics.Font = new Font("arial", 8, FontStyle.Bold);
             
             // Draws the eight customer-order rows, 15.5 apart: y 333, 348.5, 364 and so on up to
             // 441.5. Each row gets a Y and an N label for the pallet/slip column. The text is
             // never filled from data here.
             float yPos = topAnchor + 270;
             for (int i = 0; i < 8; i ++)
             {
                 page.Graphics.DrawLine(marginLeft, yPos, marginRight, yPos);
                 page.Graphics.DrawString(marginLeft + 265, yPos + 3, "Y", false);
                 page.Graphics.DrawString(marginLeft + 297, yPos + 3, "N", false);
                 yPos = yPos + 15.5f;
             }
            
             // Column lines for the customer-order table at x 180, 229.5, 279, 310.5 and 342. The
             // 310.5 line only starts at the first row (y 333), so it splits the Y and N under the
             // single PALLET/SLIP heading.
             page.Graphics.DrawLine(marginLeft + 153, topAnchor + 255, marginLeft + 153, topAnchor + 391.5f);
             page.Graphics.DrawLine(marginLeft + 202.5f, topAnchor + 255, marginLeft + 202.5f, topAnchor + 391.5f);
             page.Graphics.DrawLine(marginLeft + 252, topAnchor + 255, marginLeft + 252, topAnchor + 391.5f);
             page.Graphics.DrawLine(marginLeft + 283.5f, topAnchor + 270, marginLeft + 283.5f, topAnchor + 391.5f);
             page.Graphics.DrawLine(marginLeft + 315, topAnchor + 255, marginLeft + 315, topAnchor + 391.5f);
             // The grand total band starts at y 442, just under the last row line at 441.5. Being
             // 12.5 high, it ends at 454.5, the top of the CARRIER INFORMATION heading.
             page.Graphics.DrawRectangle(marginLeft + 252.5f, topAnchor + 115 + 264, 301.5f, 12.5f, default(PaintMode));
             page.Graphics.Font = new Font("arial", 8, FontStyle.Bold);

             page.Graphics.DrawString(marginLeft + 12, topAnchor + 258f, "CUSTOMER ORDER NUMBER", false);
             page.Graphics.DrawString(marginLeft + 160, topAnchor + 258, "# PKGS", false);
             page.Graphics.DrawString(marginLeft + 211, topAnchor + 258, "WEIGHT", false);
             page.Graphics.DrawString(marginLeft + 256, topAnchor + 258, "PALLET/SLIP", false);
             page.Graphics.DrawString(marginLeft + 345, topAnchor + 258, "ADDITIONAL SHIPPER INFORMATION", false);
             
             page.Graphics.Font = new Font("arial", 10, FontStyle.Bold);
             page.Graphics.DrawString(marginLeft + 8, topAnchor + 380, "GRAND TOTAL", false);

             // Draws ten carrier rows starting at y 495, 15.5 apart: 495, 510.5, 526, 541.5, 557,
             // 572.5, 588, 603.5, 619, 634.5. The ninth (619) is the top of the grand total boxes
             // at topAnchor + 556, and the tenth is their bottom. Only the first eight positions
             // are commodity rows, which is why row layout stops at index2 == 7.
             float gran = topAnchor + 432f;
             for (int i = 0; i < 10; i++)
             {
                 page.Graphics.DrawLine(marginLeft, gran, marginRight, gran);
                 // Positions are appended to carrierInfoLine, and row layout reads them by index2
                 // from the start of that list. These are the y values each commodity row's text
                 // is placed under.
                 carrierInfoLine.Add(gran);
                 gran = gran + 15.5f;
             }
             page.Graphics.DrawLine(marginLeft+475, topAnchor + 414, marginRight, topAnchor + 414);
             //vertical breakdown lines of carrier grand total
                 page.Graphics.DrawLine(marginLeft + 36, topAnchor + 414, marginLeft + 36, topAnchor + 558);
                 // Carrier table column lines at x 63, 103, 139, 175, 232, 260, 502 and 543. Those
                 // starting at y 463 run through the two-line heading. Those starting at y 477
                 // only divide the sub-headings (QTY/TYPE, NMFC #/CLASS). All stop at y 621, just
                 // past the grand total box tops.
                 page.Graphics.DrawLine(marginLeft + 76, topAnchor + 400, marginLeft + 76, topAnchor + 558);
                 page.Graphics.DrawLine(marginLeft + 112, topAnchor + 414, marginLeft + 112, topAnchor + 558);
                 page.Graphics.DrawLine(marginLeft + 148, topAnchor + 400, marginLeft + 148, topAnchor + 558);
                 page.Graphics.DrawLine(marginLeft + 205, topAnchor + 400, marginLeft + 205, topAnchor + 558);
                 page.Graphics.DrawLine(marginLeft + 233, topAnchor + 400, marginLeft + 233, topAnchor + 558);
                 page.Graphics.DrawLine(marginLeft + 475, topAnchor + 400, marginLeft + 475, topAnchor + 558);
                 page.Graphics.DrawLine(marginLeft + 516, topAnchor + 414, marginLeft + 516, topAnchor + 558);
  
                 page.Graphics.Font = new Font("arial", 8, FontStyle.Bold);
                 page.Graphics.DrawString(marginLeft + 7, topAnchor + 402, "HANDLING UNIT", false);
                 page.Graphics.DrawString(marginLeft + 93, topAnchor + 402, "PACKAGE", false);
                 page.Graphics.DrawLine(marginLeft, topAnchor + 414, marginLeft + 148, topAnchor + 414);
                 page.Graphics.DrawString(marginLeft + 7, topAnchor + 415, "QTY", false);
                 page.Graphics.DrawString(marginLeft + 43, topAnchor + 415, "TYPE", false);
                 page.Graphics.DrawString(marginLeft + 82, topAnchor + 415, "QTY", false);
                 page.Graphics.DrawString(marginLeft + 118, topAnchor + 415, "TYPE", false);
                 page.Graphics.DrawString(marginLeft + 158, topAnchor + 415, "WEIGHT", false);
                 page.Graphics.Font = new Font("arial", 7, FontStyle.Bold);
                 page.Graphics.DrawString(marginLeft + 211, topAnchor + 413f, "H.M.", false);
                 page.Graphics.DrawString(marginLeft + 213, topAnchor + 422f, "(X)", false);
                 page.Graphics.Font = new Font("arial", 9, FontStyle.Bold);
                 page.Graphics.DrawString(marginLeft + 285, topAnchor + 402, "COMMODITY DESCRIPTION", false);
                 page.Graphics.Font = new Font("arial", 6, FontStyle.Regular);
                 page.Graphics.DrawString(marginLeft + 249, topAnchor + 412f, "Commodities requiring special or additional care in handling or stowing must be so", false);
                 page.Graphics.DrawString(marginLeft + 265, topAnchor + 418f, "marked and packaged as to ensure safe transportation with ordinary care.", false);
                 page.Graphics.Font = new Font("arial", 7, FontStyle.Italic);
                 page.Graphics.DrawString(marginLeft + 295, topAnchor + 424f, "See Section 2(e) of NMFC item 360", false);
                 page.Graphics.Font = new Font("arial", 9, FontStyle.Bold);
                 page.Graphics.DrawString(marginLeft + 487, topAnchor + 402, "LTL ONLY", false);
                 page.Graphics.Font = new Font("arial", 8, FontStyle.Bold);
                 page.Graphics.DrawString(marginLeft + 480, topAnchor + 414, "NMFC #", false);
                 page.Graphics.DrawString(marginLeft + 520, topAnchor + 414, "CLASS", false);
                 page.Graphics.Font = new Font("arial", 10, FontStyle.Bold);
                 // Grand total label and boxes sit on the band between carrier lines nine and ten.
                 // The boxes line up with the handling-unit quantity, package type, hazmat and LTL
                 // columns above.
                 page.Graphics.DrawString(marginLeft + 306, topAnchor + 557, "GRAND TOTAL", false);
                 page.Graphics.DrawRectangle(marginLeft + 36, topAnchor + 556, 40.5f, 15.5f, default(PaintMode));
                 page.Graphics.DrawRectangle(marginLeft + 112, topAnchor + 556, 36, 15.5f, default(PaintMode));
                 page.Graphics.DrawRectangle(marginLeft + 205, topAnchor + 556, 28, 15.5f, default(PaintMode));
                 page.Graphics.DrawRectangle(marginLeft + 475, topAnchor + 556, 79, 15.5f, default(PaintMode));
                 // A 2-wide pen draws the heavier rule and the COD box at y 636. The pen is set
                 // back to 1 before the next line.
                 page.Graphics.Pen = new Pen(Color.Black, 2);

                 page.Graphics.DrawLine(marginLeft, topAnchor + 573, marginRight, topAnchor + 573);
                 page.Graphics.DrawRectangle(marginLeft + 299, topAnchor + 573, 254, 36);
                 page.Graphics.Font = new Font("arial", 5.5f, FontStyle.Regular);
                 page.Graphics.DrawString(marginLeft + 4, topAnchor + 575, "Where the rate is dependent on value, shippers are required to state specifically in writing the agreed or", false);
                 page.Graphics.DrawString(marginLeft + 4, topAnchor + 583, "declared value of the property as follows:", false);
                 page.Graphics.DrawString(marginLeft + 4, topAnchor + 591, "\"The agreed or declared value of the property is specifically stated by the shipper to be not exceeding.", false);
                 // The value statement is a fixed legal text with a hand-fill blank; no form field
                 // is written into it.
                 page.Graphics.DrawString(marginLeft + 60, topAnchor + 602, "per_____________________________________________.\"", false);
                 page.Graphics.Pen = new Pen(Color.Black, 1);
                 page.Graphics.DrawLine(marginLeft, topAnchor + 610, marginRight, topAnchor + 610);
                 page.Graphics.Font = new Font("arial", 8.5f, FontStyle.Bold);
                 page.Graphics.DrawString(marginLeft + 4, topAnchor + 610, "NOTE Liability Limitation for loss or damage in this shipment may be applicable. See 49 U.S.C. 14706(c)(1)(A) and (B).", false);
                 page.Graphics.DrawLine(marginLeft, topAnchor + 620, marginRight, topAnchor + 620);
                 page.Graphics.Font = new Font("arial", 6, FontStyle.Regular);
                 page.Graphics.DrawString(marginLeft + 4, topAnchor + 621, "RECEIVED, subject to individually determined rates or contracts that have been agreed upon in writing", false);
                 page.Graphics.DrawString(marginLeft + 4, topAnchor + 627, "between the carrier and shipper, if applicable, otherwise to the rates, classifications and rules that have been", false);
                 page.Graphics.DrawString(marginLeft + 4, topAnchor + 632, "established by the carrier and are available to the shipper, on request, and to all applicable state and federal", false);
                 page.Graphics.DrawString(marginLeft + 4, topAnchor + 637, "regulations.", false);
                 page.Graphics.DrawLine(marginLeft, topAnchor + 651, marginRight, topAnchor + 651);
                 page.Graphics.Font = new Font("arial", 8f, FontStyle.Bold);
                 page.Graphics.DrawString(marginLeft + 4, topAnchor + 653, "SHIPPER SIGNATURE / DATE", false);
                 page.Graphics.Font = new Font("arial", 5f, FontStyle.Regular);
                 page.Graphics.DrawString(marginLeft + 4, topAnchor + 663, "This is to certify that the above named materials are properly classified,", false);
                 page.Graphics.DrawString(marginLeft + 4, topAnchor + 668, "packaged, marked and labeled, and are in proper condition for", false);
                 page.Graphics.DrawString(marginLeft + 4, topAnchor + 673, "transportation according to the applicable regulations", false);
                 page.Graphics.DrawString(marginLeft + 4, topAnchor + 678, "of the Department of Transportation", false);
                 // Dividers at x 198 and 387 split the signature area into shipper,
                 // trailer/freight checkbox and carrier columns down to the frame bottom at 755.
                 page.Graphics.DrawLine(marginLeft + 171, topAnchor + 651, marginLeft + 171, 755);
                 page.Graphics.DrawLine(marginLeft + 360, topAnchor + 651, marginLeft + 360, 755);
                 page.Graphics.Font = new Font("arial", 7f, FontStyle.Underline);
                 page.Graphics.DrawString(marginLeft + 3.5f + 172.5f, topAnchor + 651, "Trailer Loaded", false);
                 page.Graphics.DrawString(marginLeft + 260, topAnchor + 651, "Freight counted", false);
                 page.Graphics.Font = new Font("arial", 6f, FontStyle.Regular);
                 page.Graphics.Pen = new Pen(Color.Black, 1);
                 // The trailer-loaded and freight-counted boxes are only drawn empty, to be ticked
                 // by hand.
                 page.Graphics.DrawRectangle(marginLeft + 3.5f + 172.5f, topAnchor + 660, 7f, 7f);
                 page.Graphics.DrawString(marginLeft + 3.5f + 172.5f + 8, topAnchor + 660, "By Shipper", false);
                 page.Graphics.DrawRectangle(marginLeft + 3.5f + 172.5f, topAnchor + 670, 7f, 7f);
                 page.Graphics.DrawString(marginLeft + 3.5f + 172.5f + 8, topAnchor + 670, "By Driver", false);
                 page.Graphics.DrawRectangle(marginLeft + 260, topAnchor + 660, 7f, 7f);
                 page.Graphics.DrawString(marginLeft + 268, topAnchor + 660, "By Shipper", false);
                 page.Graphics.DrawRectangle(marginLeft + 260, topAnchor + 670, 7f, 7f);
                 page.Graphics.DrawString(marginLeft + 268, topAnchor + 670, "By Driver/pallets said to contain", false);
                 page.Graphics.DrawRectangle(marginLeft + 260, topAnchor + 680, 7f, 7f);
                 page.Graphics.DrawString(marginLeft + 268, topAnchor + 680, "By Driver/Pieces", false);
                 page.Graphics.Font = new Font("arial", 8f, FontStyle.Bold);
                 page.Graphics.DrawString(marginLeft + 365, topAnchor + 653, "CARRIER SIGNATURE / PICKUP DATE", false);
                 page.Graphics.Font = new Font("arial", 4f, FontStyle.Regular);
                 page.Graphics.DrawString(marginLeft + 365, topAnchor + 663, "Carrier acknowledges receipt of packages and required placards. Carrier certifies", false);
                 page.Graphics.DrawString(marginLeft + 365, topAnchor + 667, "emergency response information was made available and/or carrier has the Department", false);
                 page.Graphics.DrawString(marginLeft + 365, topAnchor + 671, "of Transportation emergency response guidebook or equivalent documentation in the vehicle.", false);
                 page.Graphics.Font = new Font("arial", 4f, FontStyle.Italic);
                 page.Graphics.DrawString(marginLeft + 365, topAnchor + 675, "Property descibed above is received in good order, except as noted.", false);
                 page.Graphics.DrawLine(marginLeft + 299, topAnchor + 620, marginLeft + 299, topAnchor + 651);
                 page.Graphics.Font = new Font("arial", 7f, FontStyle.Regular);
                 page.Graphics.DrawString(marginLeft + 304, topAnchor + 621, "The carrier shall not make delivery of this shipment without payment of freight", false);
                 page.Graphics.DrawString(marginLeft + 304, topAnchor + 628, "and all other lawful charges", false);
                 page.Graphics.Font = new Font("arial", 8f, FontStyle.Bold);
                 page.Graphics.DrawString(marginLeft + 304, topAnchor + 637, "______________________________________Shipper" + " Signature", false);
                 page.Graphics.Font = new Font("arial", 8f, FontStyle.Bold);
                 // COD amount uses the overprint pattern: 28 spaces place CodTextBox's text on the
                 // underline after the dollar sign.
                 page.Graphics.DrawString(marginLeft + 315, topAnchor + 575, "COD Amount: $_______________________", false);
                 page.Graphics.DrawString(marginLeft + 315, topAnchor + 575, "                            " + CodTextBox.Text, false);
                 page.Graphics.Font = new Font("arial", 6f, FontStyle.Bold);
                 page.Graphics.DrawString(marginLeft + 320, topAnchor + 585, "Fee Terms:" + "             Collect:                 Prepaid:", false);
                 page.Graphics.DrawString(marginLeft + 330, topAnchor + 595, "Customer check acceptable:", false);
                 page.Graphics.Pen = new Pen(Color.Black, 1);
                 page.Graphics.DrawRectangle(marginLeft + 400, topAnchor + 585, 6f, 6f);
                 // An X is drawn only when the fee-term button is both checked and enabled, so a
                 // checked but disabled button leaves its box empty.
                 if (CODFeeTermsCollectRadioButton.Checked == true && CODFeeTermsCollectRadioButton.Enabled == true) 
                 {
                     page.Graphics.DrawString(marginLeft + 401, topAnchor + 585, "X", false);
                 }
                 page.Graphics.DrawRectangle(marginLeft + 452, topAnchor + 585, 6f, 6f);
                 if (CODFeeTermsPrepaidRadioButton.Checked == true && CODFeeTermsPrepaidRadioButton.Enabled == true) 
                 {
                     page.Graphics.DrawString(marginLeft + 453, topAnchor + 585, "X", false);
                 }
                 page.Graphics.DrawRectangle(marginLeft + 415, topAnchor + 595, 6f, 6f);
                 // The customer-check X sits one unit inside the 6 by 6 box drawn at x 442.
                 if (CustomerCheckOKCheckBox.Checked == true)
                 {
                 page.Graphics.DrawString(marginLeft + 416f, topAnchor + 595, "X", false);
                 }

                 page.Graphics.Pen = new Pen(Color.Black, 15);
                 // Both emergency lines fall inside the footer band between y 755 and 785, with
                 // the phone number taken from ERNumberTextBox.
                 page.Graphics.DrawString(100 + 70, 759, "FOR CHEMICAL EMERGENCY SPILL, LEAK, FIRE, EXPOSURE OR ACCIDENT", false);
                 page.Graphics.DrawString(100 + 70, 770, "CALL " + ERNumberTextBox.Text, false);

                 // This font is the one StringWidth measures in the wrap test below, so changing
                 // it moves where descriptions break. After a page break the font becomes arial 8
                 // bold, and later rows are measured and drawn in that.
                 page.Graphics.Font = new Font("tahoma", 9,  FontStyle.Regular);
                 int finalPagesFoundValue;
                 // index2 is the current commodity row on the current page. It stays 0 to 7 while
                 // rows are read, and each page break resets it to 0.
                 int index2 = 0;
                 // Layout starts at the shared index field rather than 0, so earlier entries in
                 // ListOfCommodities are skipped and not counted in the totals.
                 for (int i = index; i < ListOfCommodities.Count; i++)
                 {

                     BolCommodity currentItem = (BolCommodity)ListOfCommodities[i];
                     // The totals are added to and never reset in this method, so calling it again
                     // adds the same records a second time.
                     PcTotal = PcTotal + int.Parse(currentItem.Quantity);
                     WeightTotal = WeightTotal + float.Parse(currentItem.Weight);

                     // Each record starts on the row for index2. Text is placed 3 units below that
                     // row's line, for example at 498 for row 0.
                     commoditiesKeyTop = (float)carrierInfoLine[index2];
                     yPos = commoditiesKeyTop + 3;

                     // Column x positions follow from the running additions: quantity at 30, type
                     // at 65, then the same quantity and type again at 105 and 145, weight at 180,
                     // hazmat X at 240 and the description from 270. Each position sits just right
                     // of a carrier column line.
                     page.Graphics.DrawString(commodityHoriz, yPos, currentItem.Quantity, false);
                     commodityHoriz = commodityHoriz + 35f;
                     page.Graphics.DrawString(commodityHoriz, yPos, currentItem.Type, false);
                     commodityHoriz = commodityHoriz + 40f;
         
                     page.Graphics.DrawString(commodityHoriz, yPos, currentItem.Quantity, false);
                     commodityHoriz = commodityHoriz + 40f;
            
                     page.Graphics.DrawString(commodityHoriz, yPos, currentItem.Type, false);
                     commodityHoriz = commodityHoriz + 35f;
                     page.Graphics.DrawString(commodityHoriz, yPos, currentItem.Weight + " Lbs", false);
                     commodityHoriz = commodityHoriz + 60f;
                     // The hazmat X lands at x 240 in the H.M. column. The skip to 270 happens
                     // whether or not the X is drawn.
                     if (currentItem.Hazmat == true)
                     {
                         page.Graphics.DrawString(commodityHoriz, yPos, "X", false);
                     }
                     commodityHoriz = commodityHoriz + 30f;
                     
                     // Split() with no arguments breaks on whitespace and keeps empty entries. Two
                     // spaces in a row therefore give an empty word that has no width but still
                     // adds the 5-unit gap.
                     x = currentItem.Commodity.Split();

                     // totalSize tracks where the next word would end. It starts at the
                     // description column and is reset to commodityHoriz after each word.
                     float totalSize = commodityHoriz;

                     for (int ctr = 0; ctr < x.Length; ctr++)
                     {
                         float textWidth = page.Graphics.StringWidth(x[ctr].ToString());

                         // Width is cast to int, dropping its fraction, and 5 is added as the gap
                         // after the word. For example, a 42.7-wide word advances the position by
                         // 47.
                         totalSize = totalSize + ((int)textWidth + 5);
                         // A word moves to a new row when it would end past x 500, keeping text
                         // left of the NMFC line at 502. A word that opens a parenthesis without
                         // closing it also starts a new row. For example, from 270 with words of
                         // width 100, 100 and 40, the ends are 375, 480 and 525, so the third word
                         // wraps. A word like "(fragile)" stays on its row, while "(see" forces a
                         // wrap.
                         if (totalSize > 500f || (x[ctr].StartsWith("(") && !x[ctr].EndsWith(")")))
                         {
                             // A new page is started whenever the eighth row (index2 == 7) is
                             // full. Otherwise the wrap moves down a row on the same page.
                             if (index2 == 7)
                             {
                                 // The wrap has used the last of the eight rows, so the current
                                 // page is finished and a bare page is added. Only the brush and
                                 // font are set up on it; the form is not redrawn. Row positions
                                 // are reused from carrierInfoLine at the same coordinates.
                                 PagesCounted++;
                                 page.Graphics.Font = new Font("tahoma", 10, FontStyle.Bold);
                                 page.Graphics.RotateAxes(0, 0, 90f);
                                 page.Graphics.Flush();
                                 page = document.Pages.AddPage();
                                 page.Graphics.Brush = new SolidBrush(Color.Black);
                                 page.Graphics.Font = new Font("arial", 8, FontStyle.Bold);
                                 curMidX = 498;
                                 // commodityHoriz is overwritten with 270 just below, so the
                                 // continued word starts in the description column of row 0.
                                 commodityHoriz = commodityStart;
                                 index2 = 0;
                             }
                             else
                             {
                                 index2++;
                             }
                             // Wrapped words always restart at x 270, the description column. The
                             // quantity, type and weight columns are not repeated on continuation
                             // rows.
                             commodityHoriz = 270;

                             commoditiesKeyTop = (float)carrierInfoLine[index2];
                             yPos = commoditiesKeyTop + 3;
                             // The word that triggered the wrap is drawn at the start of the new
                             // row. Its width then sets the start for the next word.
                             page.Graphics.DrawString(commodityHoriz, yPos, x[ctr].ToString(), false);
                             commodityHoriz = commodityHoriz + (int)textWidth + 5;
                             totalSize = commodityHoriz;
                         }
                         else
                         {
                             // A word that fits stays on the current row, right after the previous
                             // word.
                             commoditiesKeyTop = (float)carrierInfoLine[index2];
                             yPos = commoditiesKeyTop + 3;
                             page.Graphics.DrawString(commodityHoriz, yPos, x[ctr].ToString(), false);
                             commodityHoriz = commodityHoriz + (int)textWidth + 5;
                             totalSize = commodityHoriz;
                         }
                     }
                     // Resetting to 30 (the same as commodityStart) puts the next record's
                     // quantity back in the first column.
                     commoditiesKeyTop = (float)carrierInfoLine[index2];
                     yPos = commoditiesKeyTop + 3;
                     commodityHoriz = 30;
            
                     // After a record, the next row is taken. A new page is added only when row 7
                     // was just used and at least one record remains. For example, with 8
                     // single-row records, the eighth ends on row 7 with nothing after it, so the
                     // count stays 1.
                     RecsCounted ++;
                     if (index2 == 7 && ListOfCommodities.Count > (i + 1))
                     {
                         PagesCounted++;
                         page.Graphics.RotateAxes(0, 0, 90f);
                         page.Graphics.Flush();
                         page = document.Pages.AddPage();
                         page.Graphics.Brush = new SolidBrush(Color.Black);
                         page.Graphics.Font = new Font("arial", 8, FontStyle.Bold);
                         curMidX = 498;
                         commodityHoriz = commodityStart;
                         index2 = 0;
                     }
                     else
                     {
                         // When the last record ends on row 7, index2 reaches 8, but the loop ends
                         // before carrierInfoLine[8] is read.
                         index2++;
                     }
                 }

                 page.Graphics.Font = new Font("arial", 9, FontStyle.Regular);
                 // The last page gets the same rotate and flush sequence that each earlier page
                 // got before the next one was added.
                 page.Graphics.RotateAxes(0, 0, 90f);

                 float Width = page.Width;
                 float Height = page.Height;

                 page.Graphics.Flush();   
                 
                     // PagesCounted is the first page plus one for each page added during row
                     // layout, whether at a wrap or at the end of a record.
                     finalPagesFoundValue = PagesCounted;
                 return finalPagesFoundValue;
         }

    }
}
