/*
 * Builds a bill of lading PDF from the form's controls and then opens the file. Page one gets a
 * ruled layout drawn at fixed coordinates. Its header, ship-from, ship-to, third-party, carrier,
 * customer order and commodity sections are filled from text boxes, check boxes and radio buttons,
 * along with two Code128 barcodes. Customer order rows come from ListOfCustomerOrderInfo and
 * commodity rows from ListOfCommodities, both read from the shared index field onward. Commodity
 * descriptions are word-wrapped across the y positions collected in carrierInfoLine, and a
 * continuation page with only a page header is added when the eight usable rows run out. Each
 * commodity's quantity and weight are also added into PcTotal and WeightTotal before the document
 * is written to the application data folder and its path is passed to Process.Start.
 */
namespace PritaVia
{
	using System;
    using System.Drawing;
    using System.Windows.Forms;
    using Lesnikowski.Barcode;
    using System.IO;
    using System.Diagnostics;
    using Obmevel.PDF;
    using Obmevel.Utils;
    using Obmevel.Drawing;

    public partial class VicBol : Form
    {
        /// <summary>
        /// Returns nothing; its results are the PDF file, the started process, message boxes on
        /// failure and the updated PcTotal and WeightTotal fields.
        /// </summary>
        private void DrawPDFVicsBol()
        {

            // The page count is computed before any drawing so every header can print "N of
            // total". It is not recomputed when continuation pages are added below.
            int numberOfPages = GetNumberOfPagesFromPDFVicsBol();

            // Incremented at each continuation page and printed in that page's header.
            int PageNumber = 1;
            // xPos is the running x position across a commodity row; 30 is the left edge of the
            // HANDLING UNIT quantity column, xLine 27 plus 3.
            float xPos = 30;
            // yPos is the running y position of the current commodity row, always a
            // carrierInfoLine entry plus 3 so text sits just below the ruled line.
            float yPos;

            // Holds each barcode image in turn and is only read inside the try blocks that assign
            // it.
            Image barcode;
            
            // xLine and yLine are the top-left corner of the form frame, and almost every
            // coordinate below is an offset from them. lineEnd 581 is the right edge, so a
            // full-width rule spans 554 points.
            float xLine = 27.0f;
            float yLine = 63.0f;
            float lineEnd = 581.0f;
            Document doc = new Document();
            doc.Options.Compress = true;
            doc.Options.Encode = true;
            
            // Only this first page receives the full form; pages added later get just the page
            // header.
            Page page = doc.Pages.AddPage();
            // arena is the drawing surface for everything below and is reassigned at each page
            // break, after which brush and font are set again before drawing.
            Arena arena = page;
            arena.Graphics.Brush = new System.Drawing.SolidBrush(Color.Black);

            arena.Graphics.Pen = new Pen(Color.Black, 1);
            System.DateTime today = System.DateTime.Now;
            arena.Graphics.DrawLine(xLine, yLine, lineEnd, yLine);

            // The outer frame runs from y 63 to 755, and a separate strip from 755 to 785 holds
            // the emergency contact text drawn near the end.
            arena.Graphics.DrawLine(27.0f, 63.0f, 27.0f, 755.0f);//line left
            arena.Graphics.DrawLine(27.0f, 755.0f, 581.0f, 755.0f);//line bottom left
            arena.Graphics.DrawLine(581.0f, 63.0f, 581.0f, 755.0f);//line right
            arena.Graphics.DrawLine(27.0f, 755.0f, 27.0f, 785.0f);//line bottom right under HAZMAT inf./
            arena.Graphics.DrawLine(581.0f, 755.0f, 581.0f, 785.0f); // HAZMAT inf line /
            arena.Graphics.DrawLine(27.0f, 785.0f, 581.0f, 785.0f); // bottom line under HAZMAT info
            arena.Graphics.DrawLine(27.0f, 81.0f, 581.0f, 81.0f); //line under Pause etc.

            arena.Graphics.Font = new Font("arial", 8, FontStyle.Bold);
            // Month, day and year come from the date picker and are joined with slashes without
            // zero-padding.
            arena.Graphics.DrawString(xLine + 4, yLine + 2, "Date: " + bolDateTimePicker.Value.Month.ToString() + "/" + bolDateTimePicker.Value.Day.ToString() + "/" + bolDateTimePicker.Value.Year.ToString(), false);
            // Only text drawn between StartHyperlink and EndHyperlink becomes clickable.
            arena.Graphics.StartHyperlink("http://www.ez-hazmat.example");
            arena.Graphics.DrawString(xLine + 450, 30, "www.ez-hazmat.example", false);
            arena.Graphics.EndHyperlink();
            arena.Graphics.Font = new Font("arial", 15, FontStyle.Bold);
            arena.Graphics.DrawString(xLine + 221, yLine + 1, "BILL OF LADING", false);
            arena.Graphics.Font = new Font("arial", 10, FontStyle.Bold);
            // The page field is a label ending in a blank, and the "N of M" text is drawn 45
            // points further right so that it lands on the blank.
            arena.Graphics.DrawString(xLine + 450, yLine + 1, "Page   _________", false);
            arena.Graphics.DrawString(xLine + 495, yLine + 1, PageNumber + " of " + numberOfPages, false);
            /// Shipper Box
            arena.Graphics.DrawRectangle(xLine, yLine + 18.0f, 297.0f, 9.0f, PaintMode.Copy);
            // Header bar pattern: a 9-point-high rectangle is drawn with the black brush, the
            // caption is written in white so it reads as reversed text, and black is restored
            // before any ordinary text.
            arena.Graphics.Brush = new System.Drawing.SolidBrush(Color.White);
            arena.Graphics.Font = new Font("arial", 8, FontStyle.Bold);
            arena.Graphics.DrawString(xLine + 126, yLine + 18.5f, "SHIP FROM", false);
            arena.Graphics.Brush = new System.Drawing.SolidBrush(Color.Black);
            /// Ship To Box
            arena.Graphics.DrawRectangle(xLine, yLine + 83.0f, 297.0f, 9.0f, PaintMode.Copy);
            arena.Graphics.Brush = new System.Drawing.SolidBrush(Color.White);
            arena.Graphics.Font = new Font("arial", 8, FontStyle.Bold);
            arena.Graphics.DrawString(xLine + 135, yLine + 82.5f, "SHIP TO", false);
            arena.Graphics.Brush = new System.Drawing.SolidBrush(Color.Black);

            /// Thrid Party Freight Box
            arena.Graphics.DrawRectangle(xLine, yLine + 148.0f, 297.0f, 9.0f, PaintMode.Copy);
            arena.Graphics.Brush = new System.Drawing.SolidBrush(Color.White);
            arena.Graphics.Font = new Font("arial", 8, FontStyle.Bold);
            arena.Graphics.DrawString(xLine + 70, yLine + 149f, "THIRD PARTY FREIGHT CHARGES BILL TO:", false);
            arena.Graphics.Brush = new System.Drawing.SolidBrush(Color.Black);

            /// Customer Order Information
            arena.Graphics.DrawRectangle(xLine, yLine + 247.0f, 553.50f, 9.0f, PaintMode.Copy);
            arena.Graphics.Brush = new System.Drawing.SolidBrush(Color.White);
            arena.Graphics.Font = new Font("arial", 8, FontStyle.Bold);
            arena.Graphics.DrawString(xLine + 210, yLine + 247.50f, "CUSTOMER ORDER INFORMATION", false);
            arena.Graphics.Brush = new System.Drawing.SolidBrush(Color.Black);
            /// Carrier Information
            arena.Graphics.DrawRectangle(xLine, yLine + 391.50f, 553.50f, 9.0f, PaintMode.Copy);
            arena.Graphics.Brush = new System.Drawing.SolidBrush(Color.White);
            arena.Graphics.Font = new Font("arial", 8, FontStyle.Bold);
            arena.Graphics.DrawString(xLine + 229.50f, yLine + 391f, "CARRIER INFORMATION", false);


            // The brush is still white from the CARRIER INFORMATION caption. This rule is drawn
            // with the pen at x 324 and separates the party boxes from the right-hand column;
            // black is restored on the next line.
            arena.Graphics.DrawLine(xLine + 297, yLine + 18, xLine + 297, yLine + 247);//vertical middle line
            arena.Graphics.Brush = new System.Drawing.SolidBrush(Color.Black);
            /// special instructions
            arena.Graphics.DrawLine(xLine, yLine + 216, xLine + 297, yLine + 216);
            arena.Graphics.Font = new Font("arial", 9, FontStyle.Regular);
            arena.Graphics.DrawString(xLine + 4, yLine + 217.5f, "SPECIAL INSTRUCTIONS:", false);
            arena.Graphics.Font = new Font("arial", 8, FontStyle.Bold);
            // The three ship-from lines share one hyperlink. Its target is a map query made by
            // joining name, address and city/state/zip with commas, with the text box values
            // placed in the URL as typed.
            arena.Graphics.StartHyperlink("http://maps.live.com/default.aspx?where1=" + ShipNameTextBox.Text + ", " + ShipAddressTextBox.Text + ", " + ShipCityStateZipTextBox.Text + "");
            arena.Graphics.DrawString(xLine + 4, yLine + 30.5f, "Name: " + ShipNameTextBox.Text, false);
            arena.Graphics.DrawString(xLine + 4, yLine + 44, "Address: " + ShipAddressTextBox.Text, false);
            arena.Graphics.DrawString(xLine + 4, yLine + 57.5f, "City/State/Zip: " + ShipCityStateZipTextBox.Text, false);
            
            arena.Graphics.EndHyperlink();

            arena.Graphics.DrawString(xLine + 4, yLine + 71f, "SID#: " + SIDTextBox.Text, false);

            arena.Graphics.DrawString(xLine + 252, yLine + 71f, "FOB:", false);

            // The FOB box is a 9-point square, and the X is drawn 2 points in so it sits inside
            // the square.
            arena.Graphics.DrawRectangle(xLine + 279, yLine + 69f, 9, 9);
            if (ShipFOB.Checked == true)
            {
                arena.Graphics.DrawString(xLine + 281, yLine + 69.5f, "X", false);
            }
            
            ///Customer Box
            arena.Graphics.Font = new Font("arial", 8, FontStyle.Bold);
            arena.Graphics.DrawString(xLine + 4, yLine + 94.5f, "Name: " + ConsNameTextBox.Text, false);
            arena.Graphics.DrawString(xLine + 4, yLine + 108, "Address: " + ConsAddressTextBox.Text, false);
            arena.Graphics.DrawString(xLine + 4, yLine + 121.5f, "City/State/Zip: " + ConsCityStateZipTextBox.Text, false);
            arena.Graphics.DrawString(xLine + 4, yLine + 135f, "CID#: " + CIDTextBox.Text, false);

            arena.Graphics.DrawString(xLine + 252, yLine + 135f, "FOB:", false);
            arena.Graphics.DrawRectangle(xLine + 279, yLine + 135f, 9, 9);
            if (ConsFOB.Checked == true)
            {
                arena.Graphics.DrawString(xLine + 281, yLine + 135f, "X", false);
            }

            // Blank-fill pattern: the label with underscores is drawn first, then the value is
            // drawn at the same point behind leading spaces so it lands on the underscores. The
            // offset depends on space widths in the current font, so changing the font or the
            // label moves the value.
            arena.Graphics.DrawString(xLine + 180, yLine + 94.5f, "Location#:____________", false);
            arena.Graphics.DrawString(xLine + 180, yLine + 94.5f, "                    " + LocationTextBox.Text, false);

            ///Third Party Freight Customer
            arena.Graphics.Font = new Font("arial", 8, FontStyle.Bold);
            arena.Graphics.DrawString(xLine + 4, yLine + 162, "Name: " + ThirdPartyBillingNameTextBox.Text, false);
            arena.Graphics.DrawString(xLine + 4, yLine + 175.5f, "Address: " + ThirdPartyBillingAddressTextBox.Text, false);
            arena.Graphics.DrawString(xLine + 4, yLine + 189.5f, "City/State/Zip: " + ThirdPartyBillingCityTextBox.Text, false);

            /// Bill of Lading Number bar code
            arena.Graphics.DrawString(xLine + 301.5f, yLine + 31.5f, "Bill of Lading Number:________________________", false);
            // Uses the same overlay as the location field, with a longer run of spaces.
            arena.Graphics.DrawString(xLine + 301.5f, yLine + 31.5f, "                                         " + bolNumberTextBox.Text, false);

            // Any exception from building, rendering or drawing the barcode is caught and
            // reported. The PDF is still produced, just without this barcode.
            try
            {
                BaseBarcode bcBOL = BarcodeFactory.GetBarcode(Symbology.Code128);
                bcBOL.Number = bolNumberTextBox.Text;
                bcBOL.ForeColor = System.Drawing.Color.Black;
                bcBOL.IsNumberVisible = false;
                barcode = bcBOL.Render();
                // Drawn at the rendered image's own width but scaled to 30 points high, below the
                // BOL number text.
                arena.Graphics.DrawImage(barcode, xLine + 301.5f, yLine + 45.5f, barcode.Size.Width, 30);
            }
            catch
            {
                MessageBox.Show("Cannot render bar code, invalid character");
            }

            /// Carrier Box
            arena.Graphics.DrawLine(xLine + 297, yLine + 83, lineEnd, yLine + 83);
            arena.Graphics.DrawLine(xLine + 297, yLine + 121.5f, lineEnd, yLine + 121.5f);
            arena.Graphics.DrawLine(xLine + 297, yLine + 189, lineEnd, yLine + 189);
            try
            {
                BaseBarcode pro = BarcodeFactory.GetBarcode(Symbology.Code128);
                pro.Number = ProTextBox.Text;
                pro.ForeColor = System.Drawing.Color.Black;
                pro.IsNumberVisible = false;

                barcode = pro.Render();
                // The absolute point 330,205 equals xLine+303, yLine+142. A 40-point height places
                // the pro barcode under the pro number text, ending before the rule at yLine+189.
                arena.Graphics.DrawImage(barcode, 330f, 205, barcode.Size.Width, 40f);
            }
            catch
            {
                MessageBox.Show("Cannot render bar code, invalid character");
            }
            
            arena.Graphics.DrawLine(xLine + 297, yLine + 225, lineEnd, yLine + 225);
            arena.Graphics.Font = new Font("arial", 8, FontStyle.Bold);
            arena.Graphics.DrawString(xLine + 301.5f, yLine + 84f, "CARRIER NAME:_________________________________", false);
            arena.Graphics.DrawString(xLine + 301.5f, yLine + 84f, "                                  " + CarrierComboBox.Text, false);
            arena.Graphics.DrawString(xLine + 301.5f, yLine + 122.5f, "SCAC: " + scacTextBox.Text, false);
            arena.Graphics.DrawString(xLine + 301.5f, yLine + 133.5f, "Pro number: " + ProTextBox.Text, false);
            arena.Graphics.DrawString(xLine + 301.5f, yLine + 191.0f, "Freight Charge Terms:", false);


            arena.Graphics.DrawString(xLine + 301.5f, yLine + 210, "Prepaid_____", false);
            arena.Graphics.DrawString(xLine + 391.5f, yLine + 210, "Collect_____", false);
            arena.Graphics.DrawString(xLine + 481.5f, yLine + 210, "3rd Party_____", false);
            arena.Graphics.Font = new Font("arial", 8, FontStyle.Italic);            
            arena.Graphics.DrawString(xLine + 390, yLine + 191.0f, "(Freight charges are prepaid unless", false);
            arena.Graphics.DrawString(xLine + 301.5f, yLine + 200f, "marked otherwise)", false);
            // Only the first checked option in this else-if chain gets an X. With none checked, no
            // mark is drawn, which matches the printed note that charges are prepaid unless marked
            // otherwise.
            if(PrepaidRadioButton.Checked ==true)
            {
                arena.Graphics.DrawString(xLine + 301.5f, yLine + 210, "               X", false);
            }else if(CollectRadioButton.Checked ==true)
            {
                arena.Graphics.DrawString(xLine + 391.5f, yLine + 210, "              X", false);
            }else if(ThirdPartyRadioButton.Checked ==true)
            {
                arena.Graphics.DrawString(xLine + 481.5f, yLine + 210, "                 X", false);
            }
            arena.Graphics.Font = new Font("arial", 8, FontStyle.Regular);
			
            arena.Graphics.DrawString(xLine + 301.5f, yLine + 94.5f, "Trailer number: " + TrailerNumberTextBox.Text, false);
            arena.Graphics.DrawString(xLine + 301.5f, yLine + 108f, "Seal number(s): " + SealNumbersTextBox.Text, false);

            arena.Graphics.Font = new Font("arial", 8, FontStyle.Regular);
            arena.Graphics.DrawString(xLine + 375.5f, yLine + 226f, "Master Bill of Lading: with attached underlying", false);
            // The X lands 2 points inside the 8-point check box drawn at xLine+325 a few lines
            // below.
            if (MasterBOLCheckBox.Checked == true)
            {
                arena.Graphics.DrawString(xLine + 327, yLine + 229f, "X", false);
            }
            arena.Graphics.DrawString(xLine + 375.5f, yLine + 235f, "Bills of Lading", false);
            arena.Graphics.DrawRectangle(xLine + 325, yLine + 229f, 8, 8);
            arena.Graphics.Font = new Font("arial", 6, FontStyle.Regular);
            arena.Graphics.DrawString(xLine + 315f, yLine + 240f, "(check box)", false);

            arena.Graphics.Font = new Font("arial", 8, FontStyle.Regular);
            // Special instructions are drawn as one unwrapped string.
            arena.Graphics.DrawString(xLine + 4, yLine + 230, SpecialInstructionsTextBox.Text, false);

            arena.Graphics.Font = new Font("arial", 8, FontStyle.Bold);
            // Eight full-width rules 15.5 points apart, starting at yLine+270, form the customer
            // order rows. Each row prints Y and N under PALLET/SLIP, and the order loop later
            // circles one of them.
            float yyy = yLine + 270f;
            for (int i = 0; i < 8; i++)
            {
                arena.Graphics.DrawLine(xLine, yyy, lineEnd, yyy);
                arena.Graphics.DrawString(xLine + 265, yyy + 3, "Y", false);
                arena.Graphics.DrawString(xLine + 297, yyy + 3, "N", false);
                yyy += 15.5f;
            }

            // Column dividers for order number, # PKGS, WEIGHT, PALLET/SLIP and additional
            // information. The divider at +283.5 starts below the header row because it only
            // separates the Y and N choices.
            arena.Graphics.DrawLine(xLine + 153, yLine + 255, xLine + 153, yLine + 391.5f);
            arena.Graphics.DrawLine(xLine + 202.5f, yLine + 255, xLine + 202.5f, yLine + 391.5f);
            arena.Graphics.DrawLine(xLine + 252, yLine + 255, xLine + 252, yLine + 391.5f);
            arena.Graphics.DrawLine(xLine + 283.5f, yLine + 270, xLine + 283.5f, yLine + 391.5f);
            arena.Graphics.DrawLine(xLine + 315, yLine + 255, xLine + 315, yLine + 391.5f);
            // yLine + 115 + 264 is 379. The block therefore sits on the GRAND TOTAL row, running
            // from x 279.5 to the right edge across the PALLET/SLIP and additional information
            // columns.
            arena.Graphics.DrawRectangle(xLine + 252.5f, yLine + 115 + 264, 301.5f, 12.5f, PaintMode.Copy);
            arena.Graphics.Font = new Font("arial", 8, FontStyle.Bold);
            arena.Graphics.DrawString(xLine + 12f, yLine + 258f, "CUSTOMER ORDER NUMBER", false);
            arena.Graphics.DrawString(xLine + 160f, yLine + 258f, "# PKGS", false);
            arena.Graphics.DrawString(xLine + 211, yLine + 258, "WEIGHT", false);
            arena.Graphics.DrawString(xLine + 256, yLine + 258, "PALLET/SLIP", false);
            arena.Graphics.DrawString(xLine + 345, yLine + 258, "ADDITIONAL SHIPPER INFORMATION", false);
            arena.Graphics.Font = new Font("arial", 10, FontStyle.Bold);
            arena.Graphics.DrawString(xLine + 8, yLine + 380f, "GRAND TOTAL", false);


            // Ten rules 15.5 points apart are drawn from yLine+432, and their y values are
            // appended to carrierInfoLine. The commodity loop reads rows by position from index 0,
            // so row 0 is at 495 and row 7 at 603.5. The list must hold no other values ahead of
            // these.
            float heightLine = yLine + 432f;
            for (int i = 0; i < 10; i++)
            {
                arena.Graphics.DrawLine(xLine, heightLine, lineEnd, heightLine);
                carrierInfoLine.Add(heightLine);
                heightLine += 15.5f;
            }
            arena.Graphics.DrawLine(xLine + 475, yLine + 414, lineEnd, yLine + 414); // line next to LTL total weight
            arena.Graphics.DrawLine(xLine + 36, yLine + 414, xLine + 36, yLine + 558);//line next to HANDLING UNIT
            // This divider separates the HANDLING UNIT and PACKAGE groups. It starts at yLine+400,
            // higher than the sub-column dividers at +414, because it also crosses the group
            // header row.
            arena.Graphics.DrawLine(xLine + 76, yLine + 400, xLine + 76, yLine + 558);
            arena.Graphics.DrawLine(xLine + 112, yLine + 414, xLine + 112, yLine + 558);// line next to PACKAGE
            arena.Graphics.DrawLine(xLine + 148, yLine + 400, xLine + 148, yLine + 558); // line after PACKAGE
            arena.Graphics.DrawLine(xLine + 205, yLine + 400, xLine + 205, yLine + 558); // line after weight
            arena.Graphics.DrawLine(xLine + 233, yLine + 400, xLine + 233, yLine + 558);// HAZMAT
            arena.Graphics.DrawLine(xLine + 475, yLine + 400, xLine + 475, yLine + 558);//after HAZMAT section
            arena.Graphics.DrawLine(xLine + 516, yLine + 414, xLine + 516, yLine + 558);
            arena.Graphics.Font = new Font("arial", 8, FontStyle.Bold);
            arena.Graphics.DrawString(xLine + 7, yLine + 402, "HANDLING UNIT", false);
            arena.Graphics.DrawString(xLine + 93, yLine + 402, "PACKAGE", false);
            arena.Graphics.DrawLine(xLine, yLine + 414, xLine + 148, yLine + 414);//top to handling long line
            arena.Graphics.DrawString(xLine + 7, yLine + 415, "QTY", false);
            arena.Graphics.DrawString(xLine + 43, yLine + 415, "TYPE", false);
            arena.Graphics.DrawString(xLine + 82, yLine + 415, "QTY", false);
            arena.Graphics.DrawString(xLine + 118, yLine + 415, "TYPE", false);
            arena.Graphics.DrawString(xLine + 158, yLine + 415, "WEIGHT", false);
            arena.Graphics.Font = new Font("arial", 7, FontStyle.Bold);
            arena.Graphics.DrawString(xLine + 211, yLine + 413, "H.M.", false);
            arena.Graphics.DrawString(xLine + 213, yLine + 422, "(X)", false);
            arena.Graphics.Font = new Font("arial", 9, FontStyle.Bold);
            arena.Graphics.DrawString(xLine + 285, yLine + 402, "COMMODITY DESCRIPTION", false);
            arena.Graphics.Font = new Font("arial", 6, FontStyle.Regular);
            arena.Graphics.DrawString(xLine + 249, yLine + 412, "Commodities requiring special or additional care in handling or stowing must be so", false);
            arena.Graphics.DrawString(xLine + 265, yLine + 418, "marked and packaged as to ensure safe transportation with ordinary care.", false);
            arena.Graphics.Font = new Font("arial", 7, FontStyle.Italic);
            arena.Graphics.DrawString(xLine + 295, yLine + 424, "See Section 2(e) of NMFC item 360", false);
            arena.Graphics.Font = new Font("arial", 9, FontStyle.Bold);
            arena.Graphics.DrawString(xLine + 487, yLine + 402, "LTL ONLY", false);
            arena.Graphics.Font = new Font("arial", 8, FontStyle.Bold);
            arena.Graphics.DrawString(xLine + 480, yLine + 414, "NMFC #", false);
            arena.Graphics.DrawString(xLine + 520, yLine + 414, "CLASS", false);


            arena.Graphics.Font = new Font("arial", 10, FontStyle.Bold);
            arena.Graphics.DrawString(xLine + 306, yLine + 557, "GRAND TOTAL", false);

            // These are drawn with PaintMode.Copy like the header bars. On the grand total row
            // they cover the handling unit TYPE, package TYPE, H.M. and both LTL columns.
            arena.Graphics.DrawRectangle(xLine + 36, yLine + 556, 40.5f, 15.5f, PaintMode.Copy);//grand total rec under HANDL. UNIT
            arena.Graphics.DrawRectangle(xLine + 112, yLine + 556, 36, 15.5f, PaintMode.Copy);//grand total rec under Package
            arena.Graphics.DrawRectangle(xLine + 205, yLine + 556, 28, 15.5f, PaintMode.Copy);//grand total rec under Weight
            arena.Graphics.DrawRectangle(xLine + 475, yLine + 556, 79, 15.5f, PaintMode.Copy);//grand total rec under LTL Only


            // A 2-point pen gives the heavier separator and the COD box. Width 1 is restored after
            // the declared value text.
            arena.Graphics.Pen = new Pen(Color.Black, 2);
            arena.Graphics.DrawLine(xLine, yLine + 573, lineEnd, yLine + 573);
            arena.Graphics.DrawRectangle(xLine + 299, yLine + 573, 254, 36);

            arena.Graphics.Font = new Font("arial", 5.5f, FontStyle.Regular);
            arena.Graphics.DrawString(xLine + 4, yLine + 575, "Where the rate is dependent on value, shippers are required to state specifically in writing the agreed or", false);
            arena.Graphics.DrawString(xLine + 4, yLine + 583, "declared value of the property as follows:", false);
            arena.Graphics.DrawString(xLine + 4, yLine + 591, "\"The agreed or declared value of the property is specifically stated by the shipper to be not exceeding.", false);
            arena.Graphics.DrawString(xLine + 60, yLine + 602, "per_____________________________________________.\"", false);

            arena.Graphics.Pen = new Pen(Color.Black, 1);
            arena.Graphics.DrawLine(xLine, yLine + 610, lineEnd, yLine + 610);
            arena.Graphics.Font = new Font("arial", 8.5f, FontStyle.Bold);
            arena.Graphics.DrawString(xLine + 4, yLine + 610, "NOTE Liability Limitation for loss or damage in this shipment may be applicable. See 49 U.S.C. 14706(c)(1)(A) and (B).", false);
            arena.Graphics.DrawLine(xLine, yLine + 620, lineEnd, yLine + 620);
            arena.Graphics.Font = new Font("arial", 6, FontStyle.Regular);
            arena.Graphics.DrawString(xLine + 4, yLine + 621, "RECEIVED, subject to individually determined rates or contracts that have been agreed upon in writing", false);
            arena.Graphics.DrawString(xLine + 4, yLine + 627, "between the carrier and shipper, if applicable, otherwise to the rates, classifications and rules that have been", false);
            arena.Graphics.DrawString(xLine + 4, yLine + 632, "established by the carrier and are available to the shipper, on request, and to all applicable state and federal", false);
            arena.Graphics.DrawString(xLine + 4, yLine + 637, "regulations.", false);

            arena.Graphics.DrawLine(xLine, yLine + 651, lineEnd, yLine + 651);
            arena.Graphics.Font = new Font("arial", 8, FontStyle.Bold);
            arena.Graphics.DrawString(xLine + 4, yLine + 653, "SHIPPER SIGNATURE / DATE", false);
            arena.Graphics.Font = new Font("arial", 5, FontStyle.Regular);
            arena.Graphics.DrawString(xLine + 4, yLine + 663, "This is to certify that the above named materials are properly classified,", false);
            arena.Graphics.DrawString(xLine + 4, yLine + 668, "packaged, marked and labeled, and are in proper condition for", false);
            arena.Graphics.DrawString(xLine + 4, yLine + 673, "transportation according to the applicable regulations", false);
            arena.Graphics.DrawString(xLine + 4, yLine + 678, "of the Department of Transportation", false);
            // These dividers end at the absolute y 755, the frame's bottom rule, and split the
            // signature area into three panels.
            arena.Graphics.DrawLine(xLine + 171, yLine + 651, xLine + 171, 755);
            arena.Graphics.DrawLine(xLine + 360, yLine + 651, xLine + 360, 755);
            arena.Graphics.Font = new Font("arial", 7, FontStyle.Underline);
            arena.Graphics.DrawString(xLine + 176, yLine + 651, "Trailer Loaded", false);
            arena.Graphics.DrawString(xLine + 260, yLine + 651, "Freight counted", false);
            arena.Graphics.Font = new Font("arial", 6, FontStyle.Regular);
            arena.Graphics.Pen = new Pen(Color.Black, 1);
            arena.Graphics.DrawRectangle(xLine + 176, yLine + 660, 7, 7);
            arena.Graphics.DrawString(xLine + 184, yLine + 660, "By Shipper", false);
            arena.Graphics.DrawRectangle(xLine + 176, yLine + 670, 7, 7);
            arena.Graphics.DrawString(xLine + 184, yLine + 670, "By Driver", false);

            arena.Graphics.DrawRectangle(xLine + 260, yLine + 660, 7, 7);
            arena.Graphics.DrawString(xLine + 268, yLine + 660, "By Shipper", false);
            arena.Graphics.DrawRectangle(xLine + 260, yLine + 670, 7, 7);
            arena.Graphics.DrawString(xLine + 268, yLine + 670, "By Driver/pallets said to contain", false);
            arena.Graphics.DrawRectangle(xLine + 260, yLine + 680, 7, 7);
            arena.Graphics.DrawString(xLine + 268, yLine + 680, "By Driver/Pieces", false);

            arena.Graphics.Font = new Font("arial", 8, FontStyle.Bold);
            arena.Graphics.DrawString(xLine + 365, yLine + 653, "CARRIER SIGNATURE / PICKUP DATE", false);
            arena.Graphics.Font = new Font("arial", 4, FontStyle.Regular);
            arena.Graphics.DrawString(xLine + 365, yLine + 663, "Carrier acknowledges receipt of packages and required placards. Carrier certifies", false);
            arena.Graphics.DrawString(xLine + 365, yLine + 667, "emergency response information was made available and/or carrier has the Department", false);
            arena.Graphics.DrawString(xLine + 365, yLine + 671, "of Transportation emergency response guidebook or equivalent documentation in the vehicle.", false);
            arena.Graphics.Font = new Font("arial", 4, FontStyle.Italic);
            arena.Graphics.DrawString(xLine + 365, yLine + 675, "Property descibed above is received in good order, except as noted.", false);

            arena.Graphics.DrawLine(xLine + 299, yLine + 620, xLine + 299, yLine + 651);
            arena.Graphics.Font = new Font("arial", 7, FontStyle.Regular);
            arena.Graphics.DrawString(xLine + 304, yLine + 621, "The carrier shall not make delivery of this shipment without payment of freight", false);
            arena.Graphics.DrawString(xLine + 304, yLine + 628, "and all other lawful charges", false);

            arena.Graphics.Font = new Font("arial", 8, FontStyle.Bold);
            arena.Graphics.DrawString(xLine + 304, yLine + 637, "______________________________________Shipper Signature", false);

            arena.Graphics.Font = new Font("arial", 8, FontStyle.Bold);
            arena.Graphics.DrawString(xLine + 315, yLine + 575, "COD Amount: $_______________________", false);
            // The COD amount uses the blank-fill overlay on the dollar line.
            arena.Graphics.DrawString(xLine + 315, yLine + 575, "                            " + CodTextBox.Text, false);

            arena.Graphics.Font = new Font("arial", 6, FontStyle.Bold);
            arena.Graphics.DrawString(xLine + 320, yLine + 585, "Fee Terms:             Collect:                 Prepaid:", false);
            arena.Graphics.DrawString(xLine + 330, yLine + 595, "Customer check acceptable:", false);

            arena.Graphics.Pen = new Pen(Color.Black, 1);
            arena.Graphics.DrawRectangle(xLine + 400, yLine + 585, 6, 6);
            // Fee term marks also require the radio button to be enabled, so a checked but
            // disabled option prints no X.
            if (CODFeeTermsCollectRadioButton.Checked == true && CODFeeTermsCollectRadioButton.Enabled == true)
            {
                arena.Graphics.DrawString(xLine + 401, yLine + 585, "X", false);
            }
            arena.Graphics.DrawRectangle(xLine + 452, yLine + 585, 6, 6);
            if (CODFeeTermsPrepaidRadioButton.Checked == true && CODFeeTermsPrepaidRadioButton.Enabled == true)
            {
                arena.Graphics.DrawString(xLine + 453, yLine + 585, "X", false);
            }

            arena.Graphics.DrawRectangle(xLine + 415, yLine + 595, 6, 6);
            if (CustomerCheckOKCheckBox.Checked == true)
            {
                arena.Graphics.DrawString(xLine + 416, yLine + 595, "X", false);
            }

            // The order loop sets width 1 for each circle and then restores this width of 15.
            arena.Graphics.Pen = new Pen(Color.Black, 15);
            // Absolute coordinates place these two lines in the strip between y 755 and 785 below
            // the frame.
            arena.Graphics.DrawString(170f, 759f, "FOR CHEMICAL EMERGENCY SPILL, LEAK, FIRE, EXPOSURE OR ACCIDENT", false);
            arena.Graphics.DrawString(170f, 770f, "CALL " + ERNumberTextBox.Text, false);
            
            // Tahoma 9 is in effect for the order and commodity rows and for the StringWidth
            // measurements in the wrap logic. It stays in effect until a page break leaves Arial 8
            // bold as the current font.
            arena.Graphics.Font = new Font("tahoma", 9, FontStyle.Regular);

            // heightUnit indexes carrierInfoLine. It stays within 0 to 7 while drawing, because
            // both the wrap check and the end-of-commodity check start a new page at 7 instead of
            // advancing.
            int heightUnit = 0;

            int j = 0;


            ///carrier line info
            float zzz = yLine + 270f; // 264 + 6
            // Starts at the shared index field, not at 0. Each order takes the next 15.5-point row
            // from yLine+270, with its text top on the ruled line.
            for (int b = index; b < ListOfCustomerOrderInfo.Count; ++b)
            {

                VicsCustOrderInfo vic = (VicsCustOrderInfo)ListOfCustomerOrderInfo[b];



                arena.Graphics.DrawString(xLine + 5f, zzz, vic.OrderNumber, false);
                arena.Graphics.DrawString(xLine + 160, zzz, vic.NumOfPackage.ToString(), false);
                arena.Graphics.DrawString(xLine + 211, zzz, vic.Weight.ToString(), false);

                // True circles the printed Y (ellipse at xLine+263 around the Y at +265); false
                // circles the N at +297.
                if (vic.PalletSlip == true)
                {
                    arena.Graphics.Pen = new Pen(Color.Black, 1);
                    arena.Graphics.DrawEllipse(xLine + 263, zzz + 2, 10, 10);
                    arena.Graphics.Pen = new Pen(Color.Black, 15);

                }
                else
                {
                    arena.Graphics.Pen = new Pen(Color.Black, 1);
                    arena.Graphics.DrawEllipse(xLine + 295, zzz + 2, 10, 10);
                    arena.Graphics.Pen = new Pen(Color.Black, 15);
                }

                arena.Graphics.DrawString(xLine + 320, zzz, vic.Additional, false);

                zzz += 15.5f;

            }


            for (int b = index; b < ListOfCommodities.Count; b++)
            {

                VicsBolCommodity vcb = (VicsBolCommodity)ListOfCommodities[b];


                // Quantity and Weight are stored as strings and parsed here. A value that does not
                // parse throws outside any try block, which ends the method before the file is
                // written. The totals are only added to in this method, never reset.
                PcTotal = PcTotal + int.Parse(vcb.Quantity);
                WeightTotal = WeightTotal + float.Parse(vcb.Weight);

                yPos = (float)carrierInfoLine[heightUnit] + 3f;
                arena.Graphics.DrawString(xPos, yPos, vcb.Quantity, false);
                // Column steps 35, 40, 40, 35 and 60 move xPos from 30 to 240, then 30 more to
                // 270, where the description column starts.
                xPos = xPos + 35;
                arena.Graphics.DrawString(xPos, yPos, vcb.Type, false);
                xPos = xPos + 40;

                arena.Graphics.DrawString(xPos, yPos, vcb.PackageQuantity, false);
                xPos = xPos + 40;
                arena.Graphics.DrawString(xPos, yPos, vcb.PackageType, false);
                xPos = xPos + 35;
                arena.Graphics.DrawString(xPos, yPos, vcb.Weight + " Lbs", false);
                xPos = xPos + 60;


                // The X lands at xPos 240, which is xLine+213, the same x as the printed "(X)"
                // heading.
                if (vcb.Hazmat == true)
                {
                    arena.Graphics.DrawString(xPos, yPos, "X", false);
                }
                // NMFC and class use fixed offsets, so they do not depend on xPos.
                arena.Graphics.DrawString(xLine + 480, yPos, vcb.NMFC, false);
                arena.Graphics.DrawString(xLine + 520, yPos, vcb.Class, false);
                xPos = xPos + 30;

                // Split with no arguments breaks on whitespace, so a run of spaces yields empty
                // words that still advance the position by 5.
                string[] words = vcb.Commodity.Split();
                float lineWidth = xPos;
                for (j = 0; j < words.Length; j++)
                {
                    float howBig = arena.Graphics.StringWidth(words[j].ToString());
                    // The word width is truncated to whole points and a 5-point gap is added
                    // before the test, so a word wraps when its right end would pass 500. Example:
                    // at xPos 470, a 28-point word gives 503, so it moves to x 270 on the next row
                    // and xPos becomes 303.
                    lineWidth = lineWidth + ((int)howBig) + 5;
                    // A word that opens a parenthesis without closing it also forces a new row, so
                    // a parenthesized phrase starts at the left of the description column.
                    if (lineWidth > 500 || ((words[j].StartsWith("(")) && !(words[j].EndsWith(")"))))
                    {
                        // A new page is started whenever wrapping from the last usable row (index
                        // 7), since the wrapped word itself needs a new line. Otherwise
                        // heightUnit just advances.
                        if (heightUnit == 7)
                        {
                            
                            // Closes the current page with the same font, axis rotation and Flush
                            // sequence used at the end of the method. AddPage then replaces arena,
                            // and the new page receives only the page header.
                            arena.Graphics.Font = new Font("tahoma", 10, FontStyle.Bold);
                            arena.Graphics.RotateAxes(0, 0, 90);
                            arena.Graphics.Flush();
                            
                            page = doc.Pages.AddPage();
                            arena = page;
                            PageNumber = PageNumber + 1;
                            // Headed information
                            arena.Graphics.Brush = new System.Drawing.SolidBrush(Color.Black);
                            arena.Graphics.Font = new Font("arial", 10, FontStyle.Bold);
                            arena.Graphics.DrawString(xLine + 450, yLine + 1, "Page   _________", false);
                            arena.Graphics.DrawString(xLine + 495, yLine + 1, PageNumber + " of " + numberOfPages, false);
                            arena.Graphics.Font = new Font("arial", 8, FontStyle.Bold);
                            yPos = 498;//for HAZMAT box
                            xPos = 30;
                            heightUnit = 0;
                        }
                        else
                        {
                            heightUnit++;
                        }
                        // After a break heightUnit is 0, so the wrapped word goes to x 270 on row
                        // 0 of the new page. The commodity's quantity, type and weight stay on the
                        // previous page.
                        xPos = 270;//264 + 6
                        yPos = (float)carrierInfoLine[heightUnit] + 3;
                        arena.Graphics.DrawString(xPos, yPos, words[j].ToString(), false);
                        xPos = xPos + (int)howBig + 5;
                        lineWidth = xPos;

                    }
                    else
                    {
                        // When the word fits, it is drawn on the current row and the next word
                        // starts 5 points after it.
                        yPos = (float)carrierInfoLine[heightUnit] + 3f;
                        arena.Graphics.DrawString(xPos, yPos, words[j].ToString(), false);
                        xPos = xPos + (int)howBig + 5;
                        lineWidth = xPos;
                    }



                }

                yPos = (float)carrierInfoLine[heightUnit] + 3f;
                // xPos returns to the HANDLING UNIT quantity column for the next commodity.
                xPos = 30;
                // Each commodity ends by moving to the next row. A new page starts only when row 7
                // was used and another commodity follows, so the last commodity can leave
                // heightUnit at 8 without reading the list.
                if (heightUnit == 7 && ListOfCommodities.Count > b + 1)
                {

                    // This is the same page-closing and new-page sequence as inside the word loop.
                    arena.Graphics.Font = new Font("tahoma", 10, FontStyle.Bold);
                    arena.Graphics.RotateAxes(0, 0, 90);
                    arena.Graphics.Flush();
                    

                    page = doc.Pages.AddPage();
                    arena = page;
                    PageNumber = PageNumber + 1;
                    // Headed information
                    arena.Graphics.Brush = new System.Drawing.SolidBrush(Color.Black);
                    arena.Graphics.Font = new Font("arial", 10, FontStyle.Bold);
                    arena.Graphics.DrawString(xLine + 450, yLine + 1, "Page   _________", false);
                    arena.Graphics.DrawString(xLine + 495, yLine + 1, PageNumber + " of " + numberOfPages, false);
                    arena.Graphics.Font = new Font("arial", 8, FontStyle.Bold);
                    yPos = 498;//for HAZMAT box
                    xPos = 30;
                    heightUnit = 0;
                }
                else
                {
                    heightUnit++;
                }

            }

            arena.Graphics.Font = new Font("arial", 9, FontStyle.Regular);

            arena.Graphics.Font = new Font("arial", 10, FontStyle.Bold);
            // Closes the last page with the same font, rotation and Flush sequence used at each
            // page break.
            arena.Graphics.RotateAxes(0, 0, 90);
            double width = arena.Width;
            double height = arena.Height;
            arena.Graphics.Flush();

            // Any exception while writing or opening the file is caught and shown with its
            // message, source and stack trace.
            try
            {
                // The output uses the roaming application data folder and a fixed file name.
                string temp = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
                // Grab the executable path using the Application object
                String filepath = Application.ExecutablePath;
                FileInfo info = new FileInfo(filepath);
                string newpath = info.DirectoryName;
                doc.Generate(temp + "/zalbero vics bol.pdf");

                // The PDF path itself is given as the file to start.
                ProcessStartInfo startInfo = new ProcessStartInfo(temp + "/zalbero vics bol.pdf");
                System.Diagnostics.Process p = new System.Diagnostics.Process();
                p.StartInfo = startInfo;
                p.Start();
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message + "/" + e.Source + "/" + e.StackTrace);
            }
        }
    }
}
