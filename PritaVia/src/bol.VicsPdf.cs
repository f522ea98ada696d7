/*
 * Renders the form's current field values as a bill of lading PDF with the Obmevel PDF library,
 * saves it to the user's desktop and starts a process on the saved file. One method draws
 * everything in order: the page frame and section bars, then the header fields taken from text
 * boxes, check boxes and radio buttons, then the fixed legal text, and finally one row per entry
 * of ListOfCommodities. The commodity rows are placed on y positions that the method adds to
 * carrierInfoLine while drawing the carrier grid, so the grid has to be drawn before the row loop.
 * The loop also reads or updates the form fields index, PcTotal and WeightTotal, and it starts a
 * new page once all eight row slots of a page are used.
 */
using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Serialization;
using PaintMode = Obmevel.Drawing.PaintMode;

namespace PritaVia
{
	public partial class bol : Form
	{
        /// <summary>
        /// Builds and opens the PDF in one pass and returns nothing. Failures while saving or
        /// opening the file are shown in a dialog instead of being thrown, but parsing errors in
        /// commodity quantity or weight happen before the try block and reach the caller.
        /// </summary>
        private void DrawPDFVicsBol()
        {
            // Rows start from the first commodity; another output may have left index further on.
            index = 0;
            // This value is used only as the "of N" total printed on each page. The loop adds
            // pages by its own rule (eight row slots per page, where wrapped description lines
            // also take slots), so the printed total matches the real page count only when this
            // count follows the same rule.
            int numPages = GetNumberOfPagesFromPDFVicsBol();
            int counter = 0;
            int pageNumber = 1;
            string[] names = null;
            // widthStart holds the y of the current row's text and widthQty the x of the next
            // column; both are reset for each row and each new page. j and i are the left and top
            // margins (27 and 63) that most coordinates below are offset from, and widthEnd (581)
            // is the right edge of the frame.
            float widthStart = 480f + 18f;
            float widthQty = 30f;
            float j = 27f;
            float i = 63f;
            float widthEnd = 581f;
            //create top and left margin value names
            Obmevel.PDF.Document doc = new Obmevel.PDF.Document();
            doc.Options.Compress = true;
            doc.Options.Encode = true;
            // p is replaced by every page added in the commodity loop, so each later draw call
            // goes to the newest page.
            Obmevel.PDF.Page p = doc.Pages.AddPage();
            p.Graphics.Brush = new SolidBrush(Color.Black);
            // The frame is an outer box from x 27 to 581 and y 63 to 755, with a strip below it
            // down to y 785 that holds the emergency phone text drawn near the end.
            p.Graphics.Pen = new Pen(Color.Black, 1f);
            //Top line
            p.Graphics.DrawLine(j, i, widthEnd, i);
            //Left Line
            p.Graphics.DrawLine(27f, 63f, 27f, 755f);
            //Left Bottom Line
            p.Graphics.DrawLine(27f, 755f, 581f, 755f);
            //right line
            p.Graphics.DrawLine(581f, 63f, 581f, 755f);
            //additional left lines
            p.Graphics.DrawLine(27f, 755f, 27f, 783f + 2);

            //additional right line
            p.Graphics.DrawLine(581f, 755f, 581f, 783f + 2);

            //additional bottom line
            p.Graphics.DrawLine(27f, 783f + 2, 581f, 783f + 2);
            //upper line
            p.Graphics.DrawLine(27f, 81f, 581f, 81f);
            //date
            DateTime timestamp = DateTime.Now;
            p.Graphics.Font = new Font("arial", 8f, FontStyle.Bold);
            // The date comes from the date picker, not from timestamp, and it is written
            // month/day/year without zero padding: month 3 and day 7 print as "3/7/" followed by
            // the year.
            p.Graphics.DrawString(j + 4f, i + 2f, "Date: " +
            bolDateTimePicker.Value.Month + "/" + bolDateTimePicker.Value.Day + "/" +
            bolDateTimePicker.Value.Year, false);
            //hyperlink
            p.Graphics.StartHyperlink("http://www.bol-forms.example");
            // Only the text drawn between StartHyperlink and EndHyperlink becomes the clickable
            // area.
            p.Graphics.DrawString(j + 450f, 30f, "www.bol-forms.example", false);
            p.Graphics.EndHyperlink();
            //header file
            p.Graphics.Font = new Font("arial", 15f, FontStyle.Bold);
            p.Graphics.DrawString(j + 221f, i + 1f, "BILL OF LADING", false);
            p.Graphics.Font = new Font("arial", 10f, FontStyle.Bold);
            p.Graphics.DrawString(j + 450f, i + 1f, "Page   _________", false);
            // pageNumber starts at 1 and is increased by the loop each time it adds a page, and
            // this page label is drawn again on every continuation page.
            p.Graphics.DrawString(j + 495f, i + 1f, pageNumber + " of " + numPages, false);

            //header portion
            //ship from rectangle
            p.Graphics.DrawRectangle(j, i + 18f, 297f, 9f, PaintMode.Copy);
            //ship from shading
            p.Graphics.Brush = new SolidBrush(Color.White);
            // Section title bars all follow one pattern: the rectangle is drawn with the black
            // brush, the brush is switched to white so the label shows on the bar, and then the
            // brush is set back to black so later text is black again.
            p.Graphics.Font = new Font("arial", 8f, FontStyle.Bold);
            p.Graphics.DrawString(j + 126f, i + 18.5f, "SHIP FROM", false);
            p.Graphics.Brush = new SolidBrush(Color.Black);
            p.Graphics.DrawRectangle(j, i + 83f, 297f, 9f, PaintMode.Copy);
            p.Graphics.Brush = new SolidBrush(Color.White);
            p.Graphics.Font = new Font("arial", 8f, FontStyle.Bold);
            p.Graphics.DrawString(j + 135f, i + 82.5f, "SHIP TO", false);
            p.Graphics.Brush = new SolidBrush(Color.Black);

            p.Graphics.DrawRectangle(j, i + 148f, 297f, 9f, PaintMode.Copy);
            p.Graphics.Brush = new SolidBrush(Color.White);
            p.Graphics.Font = new Font("arial", 8f, FontStyle.Bold);
            p.Graphics.DrawString(j + 70f, i + 149f, "THIRD PARTY FREIGHT CHARGES BILL TO:", false);
            p.Graphics.Brush = new SolidBrush(Color.Black);

            // This bar is 553.5 points wide, so it spans the whole frame (x 27 to 580.5), while
            // the three bars above cover only the left half, up to the divider at x 324.
            p.Graphics.DrawRectangle(j, i + 247f, 553.5f, 9f, PaintMode.Copy);
            p.Graphics.Brush = new SolidBrush(Color.White);
            p.Graphics.Font = new Font("arial", 8f, FontStyle.Bold);
            p.Graphics.DrawString(j + 210f, i + 247.5f, "CUSTOMER ORDER INFORMATION", false);
            p.Graphics.Brush = new SolidBrush(Color.Black);

            // The brush stays white until after the divider line below; that line is drawn with
            // the pen, so the white brush does not affect it.
            p.Graphics.DrawRectangle(j, i + 391.5f, 553.5f, 9f, PaintMode.Copy);
            p.Graphics.Brush = new SolidBrush(Color.White);
            p.Graphics.Font = new Font("arial", 8f, FontStyle.Bold);
            p.Graphics.DrawString(j + 229.5f, i + 391f, "CARRIER INFORMATION", false);
            //left divider
            p.Graphics.DrawLine(j + 297f, i + 18f, j + 297f, i + 247f);
            p.Graphics.Brush = new SolidBrush(Color.Black);
            //inner left divider
            p.Graphics.DrawLine(j, i + 216f, j + 297f, i + 216f);
            //from text
            p.Graphics.Font = new Font("arial", 9f, FontStyle.Regular);
            // This label sits just under the inner divider at i + 216. The instructions text
            // itself is drawn further down, at i + 230.
            p.Graphics.DrawString(j + 4f, i + 217.5f, "SPECIAL INSTRUCTIONS:", false);
            //name
            p.Graphics.Font = new Font("arial", 8f, FontStyle.Bold);
            // The link target joins the ship-from name, address and city/state/zip text as typed,
            // and the three lines drawn before EndHyperlink make up its clickable area.
            p.Graphics.StartHyperlink("http://maps.live.com/default.aspx?where1=" + ShipNameTextBox.Text +
                ", " + ShipAddressTextBox.Text + ", " + ShipCityStateZipTextBox.Text);
            p.Graphics.DrawString(j + 4f, i + 30.5f, "Name: " + ShipNameTextBox.Text, false);
            p.Graphics.DrawString(j + 4f, i + 44f, "Address: " + ShipAddressTextBox.Text, false);
            p.Graphics.DrawString(j + 4f, i + 57.5f, "City/State/Zip: " + ShipCityStateZipTextBox.Text, false);
            p.Graphics.EndHyperlink();
            p.Graphics.DrawString(j + 4f, i + 71f, "SID#: " + SIDTextBox.Text, false);

            p.Graphics.DrawString(j + 252f, i + 71f, "FOB:", false);
            // This is a 9 by 9 check box two points above the label row. The X is drawn two points
            // in from the box's left edge so it lands inside the box.
            p.Graphics.DrawRectangle(j + 279f, i + 69f, 9f, 9f);
            if (ShipFOB.Checked)
            {
                p.Graphics.DrawString(j + 281f, i + 69.5f, "X", false);
            }
            p.Graphics.Font = new Font("arial", 8f, FontStyle.Bold);
            //Name
            p.Graphics.DrawString(j + 4f, i + 94.5f, "Name: " + ConsNameTextBox.Text, false);
            //Address
            p.Graphics.DrawString(j + 4f, i + 108f, "Address: " + ConsAddressTextBox.Text, false);
            //City/State/Zip
            p.Graphics.DrawString(j + 4f, i + 121.5f, "City/State/Zip: " + ConsCityStateZipTextBox.Text, false);
            //CID#
            p.Graphics.DrawString(j + 4f, i + 135f, "CID#: " + CIDTextBox.Text, false);
            //FOB:

            p.Graphics.DrawString(j + 252f, i + 135f, "FOB:", false);
            // The consignee FOB box is on the same y as its label, unlike the ship-from box, which
            // sits two points higher.
            p.Graphics.DrawRectangle(j + 279f, i + 135f, 9f, 9f);
            if (ConsFOB.Checked)
            {
                p.Graphics.DrawString(j + 281f, i + 135f, "X", false);
            }
            // Overlay pattern: the label and its underscores are drawn first, and then the value
            // is drawn at the same origin behind leading spaces so it starts on the blank. The
            // right amount of padding depends on the font's character widths, so changing the font
            // or the label moves the value.
            p.Graphics.DrawString(j + 180f, i + 94.5f, "Location#:____________", false);
            p.Graphics.DrawString(j + 180f, i + 94.5f, "                    " + LocationTextBox.Text, false);
            p.Graphics.Font = new Font("arial", 8f, FontStyle.Bold);
            //Name
            p.Graphics.DrawString(j + 4f, i + 162f, "Name: " + ThirdPartyBillingNameTextBox.Text, false);
            //Address
            p.Graphics.DrawString(j + 4f, i + 175.5f, "Address: " + ThirdPartyBillingAddressTextBox.Text, false);
            //City/State/Zip
            p.Graphics.DrawString(j + 4f, i + 189.5f, "City/State/Zip: " + ThirdPartyBillingCityTextBox.Text, false);
            //Bill of Lading Number:
            p.Graphics.DrawString(j + 301.5f, i + 31.5f, "Bill of Lading Number:________________________", false);
            // Same overlay pattern, with the bill of lading number drawn over the underscores.
            p.Graphics.DrawString(j + 301.5f, i + 31.5f, "                                         " + bolNumberTextBox.Text, false);
            //Carrier name
            p.Graphics.DrawLine(j + 297f, i + 83f, widthEnd, i + 83f);
            //SCAC
            p.Graphics.DrawLine(j + 297f, i + 121.5f, widthEnd, i + 121.5f);
            //Pro number
            p.Graphics.DrawLine(j + 297f, i + 189f, widthEnd, i + 189f);
            //Freight Charge Terms:
            p.Graphics.DrawLine(j + 297f, i + 225f, widthEnd, i + 225f);
            p.Graphics.Font = new Font("arial", 8f, FontStyle.Bold);
            p.Graphics.DrawString(j + 301.5f, i + 84f, "CARRIER NAME:_________________________________", false);
            // Overlay pattern again: the carrier combo box text is padded with spaces so it starts
            // on the underscores.
            p.Graphics.DrawString(j + 301.5f, i + 84f, "                                  " + CarrierComboBox.Text, false);

            p.Graphics.DrawString(j + 301.5f, i + 122.5f, "SCAC: " + scacTextBox.Text, false);

            p.Graphics.DrawString(j + 301.5f, i + 133.5f, "Pro number: " + ProTextBox.Text, false);
            p.Graphics.DrawString(j + 301.5f, i + 191f, "Freight Charge Terms:", false);
            p.Graphics.DrawString(j + 301.5f, i + 210f, "Prepaid_____", false);
            p.Graphics.DrawString(j + 391.5f, i + 210f, "Collect_____", false);
            p.Graphics.DrawString(j + 481.5f, i + 210f, "3rd Party_____", false);
            p.Graphics.Font = new Font("arial", 8f, FontStyle.Italic);
            //(Freight charges are prepaid unless                    
            p.Graphics.DrawString(j + 390f, i + 191f, "(Freight charges are prepaid unless", false);
            p.Graphics.DrawString(j + 301.5f, i + 200f, "marked otherwise)", false);
            // This is an else-if chain, so only the first checked option gets an X. If none of
            // them is checked, nothing is marked and the italic "prepaid unless marked" note
            // applies.
            if (PrepaidRadioButton.Checked == true)
            {
                p.Graphics.DrawString(j + 301.5f, i + 210f, "               X", false);
            }
            else if (CollectRadioButton.Checked == true)
            {
                p.Graphics.DrawString(j + 391.5f, i + 210f, "              X", false);
            }
            else if (ThirdPartyRadioButton.Checked == true)
            {
                p.Graphics.DrawString(j + 481.5f, i + 210f, "                 X", false);
            }

            p.Graphics.Font = new Font("arial", 8f, FontStyle.Regular);
            p.Graphics.DrawString(j + 301.5f, i + 94.5f, "Trailer number: " + TrailerNumberTextBox.Text, false);
            p.Graphics.DrawString(j + 301.5f, i + 108f, "Seal number(s): " + SealNumbersTextBox.Text, false);
            p.Graphics.Font = new Font("arial", 8f, FontStyle.Regular);
            p.Graphics.DrawString(j + 375.5f, i + 226f, "Master Bill of Lading: with attached underlying", false);
            // The X is drawn at x + 327, inside the 8 by 8 box that starts at x + 325.
            if (MasterBOLCheckBox.Checked == true)
            {
                p.Graphics.DrawString(j + 327f, i + 229f, "X", false);
            }
            p.Graphics.DrawString(j + 375.5f, i + 235f, "Bills of Lading", false);
            p.Graphics.DrawRectangle(j + 325f, i + 229f, 8f, 8f);
            p.Graphics.Font = new Font("arial", 6f, FontStyle.Regular);
            p.Graphics.DrawString(j + 315f, i + 240f, "(check box)", false);

            p.Graphics.Font = new Font("arial", 8f, FontStyle.Regular);
            // The special instructions are drawn in a single call at the top of the box under the
            // "SPECIAL INSTRUCTIONS:" label.
            p.Graphics.DrawString(j + 4f, i + 230f, SpecialInstructionsTextBox.Text, false);
            //end header portion

            //Shipper information portion
            p.Graphics.Font = new Font("arial", 8f, FontStyle.Bold);
            // The loop draws eight lines of the customer order grid, starting at i + 270 (y 333)
            // and stepping 15.5 points, so the last line is at y 441.5. Each row also gets the Y
            // and N labels of the pallet/slip column.
            float g = i + 270f;
            for (int s = 0; s < 8; s++)
            {
                p.Graphics.DrawLine(j, g, widthEnd, g);
                p.Graphics.DrawString(j + 265f, g + 3f, "Y", false);
                p.Graphics.DrawString(j + 297f, g + 3f, "N", false);
                g += 15.5f;
            }
            //left divider
            p.Graphics.DrawLine(j + 153f, i + 255f, j + 153f, i + 391.5f);
            //left divider
            p.Graphics.DrawLine(j + 202.5f, i + 255f, j + 202.5f, i + 391.5f);
            //left divider
            p.Graphics.DrawLine(j + 252f, i + 255f, j + 252f, i + 391.5f);
            //divider
            p.Graphics.DrawLine(j + 283.5f, i + 270f, j + 283.5f, i + 391.5f);
            //divider
            p.Graphics.DrawLine(j + 315f, i + 255f, j + 315f, i + 391.5f);
            //orderinformation box
            p.Graphics.DrawRectangle(j + 252.5f, i + 379f, 301.5f, 12.5f, PaintMode.Copy);

            //shipper data text
            p.Graphics.Font = new Font("arial", 8f, FontStyle.Bold);
            p.Graphics.DrawString(j + 12f, i + 258f, "CUSTOMER ORDER NUMBER", false);
            p.Graphics.DrawString(j + 160f, i + 258f, "# PKGS", false);
            p.Graphics.DrawString(j + 211f, i + 258f, "WEIGHT", false);
            p.Graphics.DrawString(j + 256f, i + 258f, "PALLET/SLIP", false);
            p.Graphics.DrawString(j + 345f, i + 258f, "ADDITIONAL SHIPPER INFORMATION", false);
            //grand total text and box
            p.Graphics.Font = new Font("arial", 10f, FontStyle.Bold);
            p.Graphics.DrawString(j + 8f, i + 380f, "GRAND TOTAL", false);
            // Draws ten carrier rows starting at i + 432 (y 495), 15.5 points apart, so the tenth
            // line is at y 634.5. Each y is added to carrierInfoLine, and the commodity loop draws
            // row slot l at carrierInfoLine[l] + 3, reading only indices 0 to 7.
            g = i + 432f;
            for (int s = 0; s < 10; s++)
            {
                p.Graphics.DrawLine(j, g, widthEnd, g);
                carrierInfoLine.Add(g);
                g += 15.5f;
            }
            p.Graphics.DrawLine(j + 475f, i + 414f, widthEnd, i + 414f);
            //carrier information portion
            p.Graphics.DrawLine(j + 36f, i + 414f, j + 36f, i + 558f);
            p.Graphics.DrawLine(j + 76f, i + 400f, j + 76f, i + 558f);
            p.Graphics.DrawLine(j + 112f, i + 414f, j + 112f, i + 558f);
            p.Graphics.DrawLine(j + 148f, i + 400f, j + 148f, i + 558f);
            p.Graphics.DrawLine(j + 205f, i + 400f, j + 205f, i + 558f);
            p.Graphics.DrawLine(j + 233f, i + 400f, j + 233f, i + 558f);
            p.Graphics.DrawLine(j + 475f, i + 400f, j + 475f, i + 558f);
            p.Graphics.DrawLine(j + 516f, i + 414f, j + 516f, i + 558f);

            p.Graphics.Font = new Font("arial", 8f, FontStyle.Bold);
            p.Graphics.DrawString(j + 7f, i + 402f, "HANDLING UNIT", false);
            p.Graphics.DrawString(j + 93f, i + 402f, "PACKAGE", false);
            p.Graphics.DrawLine(j, i + 414f, j + 148f, i + 414f);
            p.Graphics.DrawString(j + 7f, i + 415f, "QTY", false);
            p.Graphics.DrawString(j + 43f, i + 415f, "TYPE", false);
            p.Graphics.DrawString(j + 82f, i + 415f, "QTY", false);
            p.Graphics.DrawString(j + 118f, i + 415f, "TYPE", false);
            p.Graphics.DrawString(j + 158f, i + 415f, "WEIGHT", false);
            p.Graphics.Font = new Font("arial", 7f, FontStyle.Bold);
            p.Graphics.DrawString(j + 211f, i + 413f, "H.M.", false);
            p.Graphics.DrawString(j + 213f, i + 422f, "(X)", false);
            p.Graphics.Font = new Font("arial", 9f, FontStyle.Bold);
            p.Graphics.DrawString(j + 285f, i + 402f, "COMMODITY DESCRIPTION", false);
            p.Graphics.Font = new Font("arial", 6f, FontStyle.Regular);
            p.Graphics.DrawString(j + 249f, i + 412f, "Commodities requiring special or additional care in handling or stowing must be so", false);
            p.Graphics.DrawString(j + 265f, i + 418f, "marked and packaged as to ensure safe transportation with ordinary care.", false);
            p.Graphics.Font = new Font("arial", 7f, FontStyle.Italic);
            p.Graphics.DrawString(j + 295f, i + 424f, "See Section 2(e) of NMFC item 360", false);
            p.Graphics.Font = new Font("arial", 9f, FontStyle.Bold);
            p.Graphics.DrawString(j + 487f, i + 402f, "LTL ONLY", false);
            p.Graphics.Font = new Font("arial", 8f, FontStyle.Bold);
            p.Graphics.DrawString(j + 480f, i + 414f, "NMFC #", false);
            p.Graphics.DrawString(j + 520f, i + 414f, "CLASS", false);
            p.Graphics.Font = new Font("arial", 10f, FontStyle.Bold);
            p.Graphics.DrawString(j + 306f, i + 557f, "GRAND TOTAL", false);
            p.Graphics.DrawRectangle(j + 36f, i + 556f, 40.5f, 15.5f, PaintMode.Copy);
            p.Graphics.DrawRectangle(j + 112f, i + 556f, 36f, 15.5f, PaintMode.Copy);
            p.Graphics.DrawRectangle(j + 205f, i + 556f, 28f, 15.5f, PaintMode.Copy);
            p.Graphics.DrawRectangle(j + 475f, i + 556f, 79f, 15.5f, PaintMode.Copy);

            //end of Carrier information portion
            p.Graphics.Pen = new Pen(Color.Black, 2f);
            p.Graphics.DrawLine(j, i + 573f, widthEnd, i + 573f);
            //liability box
            p.Graphics.DrawRectangle(j + 299f, i + 573f, 254f, 36f);
            //liability text
            p.Graphics.Font = new Font("arial", 5.5f, FontStyle.Regular);
            p.Graphics.DrawString(j + 4f, i + 575f, "Where the rate is dependent on value, shippers are required to state specifically in writing the agreed or", false);
            p.Graphics.DrawString(j + 4f, i + 583f, "declared value of the property as follows:", false);
            p.Graphics.DrawString(j + 4f, i + 591f, "\"The agreed or declared value of the property is specifically stated by the shipper to be not exceeding.", false);
            p.Graphics.DrawString(j + 60f, i + 602f, "per_____________________________________________.\"", false);
            //note
            p.Graphics.Pen = new Pen(Color.Black, 1f);
            p.Graphics.DrawLine(j, i + 610f, widthEnd, i + 610f);
            p.Graphics.Font = new Font("arial", 8.5f, FontStyle.Bold);
            p.Graphics.DrawString(j + 4f, i + 610f, "NOTE Liability Limitation for loss or damage in this shipment may be applicable. See 49 U.S.C. 14706(c)(1)(A) and (B).", false);
            //receving text
            p.Graphics.DrawLine(j, i + 620f, widthEnd, i + 620f);
            p.Graphics.Font = new Font("arial", 6f, FontStyle.Regular);
            p.Graphics.DrawString(j + 4f, i + 621f, "RECEIVED, subject to individually determined rates or contracts that have been agreed upon in writing", false);            
            p.Graphics.DrawString(j + 4f, i + 627f, "between the carrier and shipper, if applicable, otherwise to the rates, classifications and rules that have been", false);
            p.Graphics.DrawString(j + 4f, i + 632f, "established by the carrier and are available to the shipper, on request, and to all applicable state and federal", false);
            p.Graphics.DrawString(j + 4f, i + 637f, "regulations.", false);
            //portion of the regulations
            p.Graphics.DrawLine(j, i + 651, widthEnd, i + 651f);
            p.Graphics.Font = new Font("arial", 8f, FontStyle.Bold);
            p.Graphics.DrawString(j + 4f, i + 653f, "SHIPPER SIGNATURE / DATE", false);
            p.Graphics.Font = new Font("arial", 5f, FontStyle.Regular);
            p.Graphics.DrawString(j + 4f, i + 663f, "This is to certify that the above named materials are properly classified,", false);
            p.Graphics.DrawString(j + 4f, i + 668f, "packaged, marked and labeled, and are in proper condition for", false);
            p.Graphics.DrawString(j + 4f, i + 673f, "transportation according to the applicable regulations", false);
            p.Graphics.DrawString(j + 4f, i + 678f, "of the Department of Transportation", false);

            // These dividers run from i + 651 (y 714) down to the frame bottom at 755 and split
            // the signature area into shipper, trailer/freight and carrier columns.
            p.Graphics.DrawLine(j + 171f, i + 651f, j + 171f, 755f);
            p.Graphics.DrawLine(j + 360f, i + 651f, j + 360f, 755f);

            p.Graphics.Font = new Font("arial", 7f, FontStyle.Underline);
            p.Graphics.DrawString(j + 176f, i + 651f, "Trailer Loaded", false);
            p.Graphics.DrawString(j + 260f, i + 651f, "Freight counted", false);

            p.Graphics.Font = new Font("arial", 6f, FontStyle.Regular);
            p.Graphics.Pen = new Pen(Color.Black, 1f);
            // These 7 by 7 boxes are always left empty, because no form field is drawn into them.
            p.Graphics.DrawRectangle(j + 176f, i + 660f, 7, 7);
            p.Graphics.DrawString(j + 184f, i + 660f, "By Shipper", false);
            p.Graphics.DrawRectangle(j + 176f, i + 670f, 7, 7);
            p.Graphics.DrawString(j + 184f, i + 670f, "By Driver", false);
            //right text\checkbox
            p.Graphics.DrawRectangle(j + 260f, i + 660f, 7, 7);
            p.Graphics.DrawString(j + 268f, i + 660f, "By Shipper", false);
            p.Graphics.DrawRectangle(j + 260f, i + 670f, 7, 7);
            p.Graphics.DrawString(j + 268f, i + 670f, "By Driver/pallets said to contain", false);
            p.Graphics.DrawRectangle(j + 260f, i + 680f, 7, 7);
            p.Graphics.DrawString(j + 268f, i + 680f, "By Driver/Pieces", false);

            p.Graphics.Font = new Font("arial", 8f, FontStyle.Bold);
            p.Graphics.DrawString(j + 365f, i + 653f, "CARRIER SIGNATURE / PICKUP DATE", false);

            p.Graphics.Font = new Font("arial", 4f, FontStyle.Regular);
            p.Graphics.DrawString(j + 365f, i + 663f,
                "Carrier acknowledges receipt of packages and required placards. Carrier certifies", false);
            p.Graphics.DrawString(j + 365f, i + 667f,
                "emergency response information was made available and/or carrier has the Department", false);
            p.Graphics.DrawString(j + 365f, i + 671f,
                "of Transportation emergency response guidebook or equivalent documentation in the vehicle.", false);
            p.Graphics.Font = new Font("arial", 4f, FontStyle.Italic);
            p.Graphics.DrawString(j + 365f, i + 675f, "Property descibed above is received in good order, except as noted.", false);
            // This divider separates the "RECEIVED" legal text from the COD signature statement on
            // the right.
            p.Graphics.DrawLine(j + 299f, i + 620f, j + 299f, i + 651f);//subject to section
            //cod part
            p.Graphics.Font = new Font("arial", 7f, FontStyle.Regular);
            p.Graphics.DrawString(j + 304f, i + 621f, "The carrier shall not make delivery of this shipment without payment of freight", false);
            p.Graphics.DrawString(j + 304f, i + 628f, "and all other lawful charges", false);

            p.Graphics.Font = new Font("arial", 8f, FontStyle.Bold);
            p.Graphics.DrawString(j + 304f, i + 637f, "______________________________________Shipper Signature", false);

            p.Graphics.Font = new Font("arial", 8f, FontStyle.Bold);
            p.Graphics.DrawString(j + 315f, i + 575f, "COD Amount: $_______________________", false);
            // Overlay pattern: the COD amount is padded with spaces so it starts on the
            // underscores after the dollar sign.
            p.Graphics.DrawString(j + 315f, i + 575f, "                            " + CodTextBox.Text, false);

            p.Graphics.Font = new Font("arial", 6f, FontStyle.Bold);

            p.Graphics.DrawString(j + 320f, i + 585f, "Fee Terms:             Collect:                 Prepaid:", false);
            p.Graphics.DrawString(j + 330f, i + 595f, "Customer check acceptable:", false);
            p.Graphics.Pen = new Pen(Color.Black, 1f);
            p.Graphics.DrawRectangle(j + 400f, i + 585f, 6f, 6f);
            // An X is drawn only when the radio button is both checked and enabled, so a fee term
            // that is checked but disabled prints unmarked.
            if (CODFeeTermsCollectRadioButton.Checked && CODFeeTermsCollectRadioButton.Enabled) { p.Graphics.DrawString(j + 401f, i + 585f, "X", false); }
            p.Graphics.DrawRectangle(j + 452f, i + 585f, 6f, 6f);
            if (CODFeeTermsPrepaidRadioButton.Checked && CODFeeTermsPrepaidRadioButton.Enabled) { p.Graphics.DrawString(j + 453f, i + 585f, "X", false); }
            p.Graphics.DrawRectangle(j + 415f, i + 595f, 6f, 6f);
            if (CustomerCheckOKCheckBox.Checked) { p.Graphics.DrawString(j + 416f, i + 595f, "X", false); }
            p.Graphics.Pen = new Pen(Color.Black, 15);
            // The emergency text goes in the strip below the frame and uses absolute coordinates
            // rather than j and i offsets.
            p.Graphics.DrawString(170f, 759f, "FOR CHEMICAL EMERGENCY SPILL, LEAK, FIRE, EXPOSURE OR ACCIDENT", false);
            p.Graphics.DrawString(170f, 770f, "CALL " + ERNumberTextBox.Text, false);

            // Row text uses Tahoma 9, and this is also the font that StringWidth measures when the
            // description is wrapped below.
            p.Graphics.Font = new Font("tahoma", 9f, FontStyle.Regular);
            int l = 0;

            // index was set to 0 at the start, so every commodity is drawn. l is the current row
            // slot on the page, from 0 to 7.
            for (int j2 = index; j2 < ListOfCommodities.Count; j2++)
            {
                BolCommodity b = (BolCommodity)ListOfCommodities[j2];
                // Both totals are only added to here and are not reset by this method. int.Parse
                // and float.Parse throw on text that is not a number.
                PcTotal += int.Parse(b.Quantity);
                WeightTotal += float.Parse(b.Weight);

                // Trace of the columns, with x starting at 30: quantity at 30, type at 65, package
                // quantity at 105, package type at 145, weight at 180 and the hazmat X at 240.
                // Description words then start at 270.
                widthStart = (float)((float)carrierInfoLine[l] + 3);
                p.Graphics.DrawString(widthQty, widthStart, b.Quantity, false);
                widthQty += 35f;
                p.Graphics.DrawString(widthQty, widthStart, b.Type, false);
                widthQty += 40f;
                p.Graphics.DrawString(widthQty, widthStart, b.Quantity, false);
                widthQty += 40f;
                p.Graphics.DrawString(widthQty, widthStart, b.Type, false);
                widthQty += 35f;
                p.Graphics.DrawString(widthQty, widthStart, b.Weight + " Lbs", false);
                widthQty += 60f;
                if (b.Hazmat == true)
                {
                    p.Graphics.DrawString(widthQty, widthStart, "X", false);
                }
                widthQty += 30f;

                // Split() with no arguments splits on whitespace, so two spaces in a row give an
                // empty entry. An empty entry measures 0 wide but still moves x forward by 5.
                names = b.Commodity.Split();
                float width = 0;
                float currWidth = widthQty;
                for (int x = 0; x < names.Length; x++)
                {
                    width = p.Graphics.StringWidth(names[x].ToString());
                    // currWidth already includes the current word when it is tested. Example:
                    // starting at x 270 with words about 100.7 wide, each adds (int)100 + 5 = 105,
                    // giving 375, 480 and then 585, so the third word is the one that wraps.
                    currWidth += (int)width + 5;
                    // A wrap also happens when a word starts with "(" but does not end with ")",
                    // so a parenthesised phrase begins on a new line; a single word such as
                    // "(each)" does not trigger this.
                    if (currWidth > 500f || (names[x].StartsWith("(")  && !names[x].EndsWith(")")))
                    {

                        // At row 7 a wrap starts a new page; otherwise the row index simply
                        // advances.
                        if (l == 7)
                        {
                            // Same page change as the one after a row: the graphics are rotated
                            // and flushed, a page is added, and only the page label is redrawn,
                            // not the form. The wrapped word then goes into slot 0 of the new
                            // page.
                            p.Graphics.Font = new Font("tahoma", 10f, FontStyle.Bold);
                            p.Graphics.RotateAxes(0f, 0f, 90f);
                            //Allows you to define where to begin the next 90 degree rotation
                            p.Graphics.Flush();
                            p = doc.Pages.AddPage();
                            pageNumber++;
                            p.Graphics.Brush = new SolidBrush(Color.Black);
                            p.Graphics.Font = new Font("arial", 10f, FontStyle.Bold);
                            p.Graphics.DrawString(j + 450f, i + 1f, "Page   _________", false);
                            p.Graphics.DrawString(j + 495f, i + 1f, pageNumber + " of " + numPages, false);
                            p.Graphics.Font = new Font("arial", 8f, FontStyle.Bold);
                            widthStart = 480f + 18f;
                            widthQty = 30f;
                            l = 0;
                        }
                        else
                        {
                            l++;
                        }
                        // Wrapped lines restart at x 270, the start of the description column,
                        // which is the same x the fixed columns end on.
                        widthQty = 270f;
                        widthStart = (float)((float)carrierInfoLine[l] + 3);
                        p.Graphics.DrawString(widthQty, widthStart, names[x].ToString(), false);
                        widthQty += (int)width + 5;
                        currWidth = widthQty;
                    }
                    else
                    {
                        // The word fits, so it is drawn on the current row and x moves past its
                        // truncated width plus 5.
                        widthStart = (float)((float)carrierInfoLine[l] + 3);
                        p.Graphics.DrawString(widthQty, widthStart, names[x].ToString(), false);
                        widthQty += (int)width + 5;
                        currWidth = widthQty;
                    }
                }
                // x goes back to the first column for the next commodity, and the row's y is taken
                // from the slot used last.
                widthStart = (float)((float)carrierInfoLine[l] + 3);
                widthQty = 30f;
                counter++;
                // A page is added only when slot 7 has just been used and more commodities remain,
                // so no empty last page is made. Example: eight one-line commodities fill slots 0
                // to 7 of one page, and a ninth goes to slot 0 of page 2.
                if (l == 7 && ListOfCommodities.Count > j2 + 1)
                {
                    p.Graphics.Font = new Font("tahoma", 10f, FontStyle.Bold);
                    p.Graphics.RotateAxes(0f, 0f, 90f); //Allows you to define where to begin the next 90 degree rotation
                    p.Graphics.Flush();
                    p = doc.Pages.AddPage();
                    pageNumber++;
                    p.Graphics.Brush = new SolidBrush(Color.Black);
                    p.Graphics.Font = new Font("arial", 10f, FontStyle.Bold);
                    p.Graphics.DrawString(j + 450f, i + 1f, "Page   _________", false);
                    p.Graphics.DrawString(j + 495f, i + 1f, pageNumber + " of " + numPages, false);
                    p.Graphics.Font = new Font("arial", 8f, FontStyle.Bold);
                    widthStart = 480f + 18f;
                    widthQty = 30f;
                    l = 0;
                }
                else
                {
                    l++;
                }
            }

            p.Graphics.Font = new Font("arial", 9f, FontStyle.Regular);
            p.Graphics.Font = new Font("arial", 10f, FontStyle.Bold);
            // This repeats the rotate-and-flush sequence used at each page change, for the last
            // page, before the document is generated.
            p.Graphics.RotateAxes(0f, 0f, 90f);//Allows you to define where to begin the next 90 degree rotation
            p.Width.ToString();
            p.Height.ToString();

            p.Graphics.Flush();

            try
            {
                // The file is written to the desktop under a fixed name, so every run uses the
                // same path.
                string strDesktopPath = System.Environment.GetFolderPath
                    (System.Environment.SpecialFolder.Desktop);
                Directory.CreateDirectory(strDesktopPath);
                string StartupPath = Application.ExecutablePath;
                FileInfo fi = new FileInfo(StartupPath);
                string dir = fi.DirectoryName;
                doc.Generate(strDesktopPath + "/zalbero vics bol" + ".pdf");
                // A process is started on the path of the PDF that was just generated.
                System.Diagnostics.ProcessStartInfo proc = new System.Diagnostics.ProcessStartInfo(
                    strDesktopPath + "/zalbero vics bol" + ".pdf");
                System.Diagnostics.Process pro = new System.Diagnostics.Process();
                pro.StartInfo = proc;
                pro.Start();
            }
            catch (Exception e)
            {
                // If the custom dialog itself throws, the same message, source and stack trace are
                // shown with MessageBox instead.
                try
                {
                    MessageDialog msg = new MessageDialog();
                    msg.OK();
                    msg.MSG = e.Message + "/" + e.Source + "/" + e.StackTrace;
                    msg.EXCLAMATION();
                    msg.ShowDialog();
                    msg.Dispose();
                }
                catch
                {
                    MessageBox.Show(e.Message + "/" + e.Source + "/" + e.StackTrace);
                }
            }
        }
    }
}
