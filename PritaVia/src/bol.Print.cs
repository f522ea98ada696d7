/*
 * Renders one printed page of a bill of lading from the form's controls. PrintBol draws one page
 * per call and keeps state in form fields between calls: morePage chooses between the full
 * first-page layout and a shorter supplement layout, index marks the next commodity row, pageIndex
 * counts pages, and PcTotal and WeightTotal accumulate. Each call prints at most MaxCommodities
 * rows. It then either sets e.HasMorePages and switches to the supplement layout, or, when no rows
 * are left, prints the totals. GetWindowsFontSize shrinks the font of fitted header values
 * according to text length, and GetPDFFontSize applies the same rule with a different factor.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Printing;

namespace PritaVia
{
    public partial class bol : System.Windows.Forms.Form
    {
        /// <summary>
        /// Draws in a frame of about 820 by 1075 units, fixed by the border lines. It reads and
        /// updates morePage, index, pageIndex, numOfCommoditiesLeftToPrint, PcTotal and
        /// WeightTotal, so successive calls for one job must come in page order. Any exception
        /// inside is caught and shown in a message box instead of reaching the caller.
        /// </summary>
        private void PrintBol(System.Drawing.Graphics g, System.Drawing.Printing.PrintPageEventArgs e)
        {
            

            // phoneX and phoneY hold the width of the most recent label and the label font's line
            // height. Every fitted header value is placed with them, not only the phone rows.
            float phoneX = 0, phoneY=0;
            // Top of the commodity column separators. It is 320 on the first page and 120 on
            // supplement pages, the bottom of each layout's heading row.
            int bolLineY = 0;
            string bolDateStr = null;
            try
            {
                // Rows drawn on this page so far, compared with MaxCommodities to end the page.
                int count = 0;
                string[] desKeepTrack;


                // Starting pen position for the first page's column headings; the supplement
                // branch resets both values.
                float y = 300;
                float x = 10;

                pen = new Pen(Color.Black, 2);
                brush = new SolidBrush(Color.Black);
                font = new Font("arial", 10, FontStyle.Bold);

                g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                PrintPreviewBOLDialog.UseAntiAlias = true;

                try
                {
                    // The barcode block runs before the morePage branch, so every page shows the
                    // Pro barcode when a Pro number is entered, not only the first page.
                    if (ProTextBox.Text != "" && ProTextBox.Text != null)
                    {

                        bcpPRO.Code = ProTextBox.Text.Trim();
                        bcpPRO.BarHeight = 1;
                        bcpPRO.BarWidth = 0.01;
                        bcpPRO.QuietZoneWidth = 0;
                        bcpPRO.DisplayCode = true;

                        // The image is drawn at 210,970 with its size scaled by 100, so 3.5 by 0.8
                        // becomes a 350 by 80 box beside the shipper signature line.
                        float height = 300;
                        SizeF size = new SizeF(3.5f,0.8f);

                        Image img = bcpPRO.GetBarcodeImage(height,size);
                        g.DrawImage(img, 210, 970, size.Width * 100, size.Height * 100);
                        img.Dispose();
                    }
                }
                catch
                {

                    // A failure above, such as a character the barcode cannot encode, lands here.
                    // The custom dialog is tried first, and a plain MessageBox is the fallback if
                    // it fails. The page is then drawn without the barcode.
                    try
                    {
                        MessageDialog msg = new MessageDialog();
                        msg.OK();
                        msg.MSG = "Cannot render bar code, invalid character";
                        msg.EXCLAMATION();
                        msg.ShowDialog();
                        msg.Dispose();

                    }
                    catch
                    {
                        MessageBox.Show("Cannot render bar code, invalid character");
                    }


                }




                // thickPen draws the border and section rules; penSmall draws row and column
                // lines. Both are gray.
                SolidBrush sb = new SolidBrush(Color.Gray);

                Pen thickPen = new Pen(sb, 3);
                Pen penSmall = new Pen(sb, 1);

                // Appears on every page; numOfPage is read as is and never changed here.
                g.DrawString("Page " + pageIndex + " of " + numOfPage, font, brush, 700, 20);
                // Month/day/year with no zero padding, taken from the picker's value.
                bolDateStr = bolDateTimePicker.Value.Month.ToString() + "/" + bolDateTimePicker.Value.Day.ToString() + "/" + bolDateTimePicker.Value.Year.ToString();
                g.DrawString(bolDateStr, font, brush, 10, 20);




                // morePage is false on the first call and gives the full form. It becomes true
                // only at the end of a page that leaves rows unprinted.
                if (morePage == false)
                {
                    bolLineY = 320;
                    //border
                    g.DrawLine(thickPen, 4, 5, 821, 5);
                    g.DrawLine(thickPen, 5, 5, 5, 1075);
                    g.DrawLine(thickPen, 4, 1075, 821, 1075);
                    g.DrawLine(thickPen, 820, 5, 820, 1075);

                    //header lines
                    g.DrawLine(thickPen, 4, 59, 820, 59);
                    g.DrawLine(thickPen, 4, 159, 820, 159);
                    g.DrawLine(thickPen, 4, 259, 820, 259);

                    // The 404 rule splits ship-from and ship-to in the band from 59 to 159. The
                    // 320 and 540 rules split the band from 159 to 259 into third-party billing,
                    // freight terms and carrier references.
                    g.DrawLine(thickPen, 404, 59, 404, 159);
                    g.DrawLine(thickPen, 540, 159, 540, 259);

                    // The 295 and 320 rules enclose the column heading row, which is drawn at y
                    // 300.
                    g.DrawLine(thickPen, 4, 295, 820, 295);
                    g.DrawLine(thickPen, 4, 320, 820, 320);
                    g.DrawLine(thickPen, 320, 159, 320, 259);


                    //drawing strings for the header in white
                    font = new Font("arial", 15F, FontStyle.Bold);
                    g.DrawString("BILL OF LADING", font, brush, 310, 20);
                    font = new Font("arial", 10F, FontStyle.Bold);

                    SolidBrush blackBrush, whiteBrush;
                    Font whiteFont;
                    blackBrush = new SolidBrush(Color.Black);
                    whiteBrush = new SolidBrush(Color.White);
                    // White text on the black rectangles drawn below gives the reversed section
                    // labels.
                    whiteFont = new Font("arial", 10F, FontStyle.Bold);


                    //column one
                    g.FillRectangle(blackBrush, 10, 60, 85, 15);
                    g.DrawString("SHIP FROM:", whiteFont, whiteBrush, 10, 60);
                    g.DrawString("Name: ", font, brush, 10, 80);
                    // The trailing underscore in the measured text leaves about one character of
                    // space between the label and the value drawn at this x.
                    phoneX = g.MeasureString("Name:_", font).Width;
                    // Line height of the 10-point label font. The lines below use it to center the
                    // smaller fitted font vertically on the label's line.
                    phoneY = font.Height;

                    font = new Font("arial", GetWindowsFontSize(ShipNameTextBox.Text,300,10), FontStyle.Bold);
                    // Half the height difference is added to the row's y. For example, a 16-unit
                    // label line and a 12-unit fitted line put the value at 82.
                    g.DrawString(ShipNameTextBox.Text, font, brush, phoneX, (80 + (phoneY - font.Height) / 2));


                    // The font field was replaced by the fitted font, so it is reset to 10 point
                    // before each label.
                    font = new Font("arial", 10F, FontStyle.Bold);
                    g.DrawString("Address: ", font, brush, 10, 100);
                    phoneX = g.MeasureString("Address:_", font).Width;
                    phoneY = font.Height;

                    font = new Font("arial", GetWindowsFontSize(ShipAddressTextBox.Text,300,10), FontStyle.Bold);
                    g.DrawString(this.ShipAddressTextBox.Text, font, brush, phoneX, (100 + (phoneY - font.Height) / 2));


                    font = new Font("arial", 10F, FontStyle.Bold);
                    g.DrawString("City/State/Zip: ", font, brush, 10, 120);

                    phoneX = g.MeasureString("City/State/Zip:_", font).Width;
                    phoneY = font.Height;

                    font = new Font("arial", GetWindowsFontSize(ShipCityStateZipTextBox.Text,300,10), FontStyle.Bold);
                    g.DrawString(this.ShipCityStateZipTextBox.Text, font, brush, phoneX, (120 + (phoneY - font.Height) / 2));


                    font = new Font("arial", 10F, FontStyle.Bold);
                    g.DrawString("Phone#: " + this.ShipperPhoneTextBox.Text, font, brush, 10, 140);


                    //column2
                    g.FillRectangle(blackBrush, 409, 60, 65, 15);
                    g.DrawString("SHIP TO:", font, whiteBrush, 410, 60);
                    g.DrawString("Name: ", font, brush, 410, 80);
                    phoneX = g.MeasureString("Name:_", font).Width;
                    phoneY = font.Height;

                    font = new Font("arial", GetWindowsFontSize(ConsNameTextBox.Text,300,10), FontStyle.Bold);
                    // In this column the labels start at 410 but the values at 400 plus the label
                    // width.
                    g.DrawString(this.ConsNameTextBox.Text, font, brush, 400 + phoneX, (80 + (phoneY - font.Height) / 2));

                    font = new Font("arial", 10F, FontStyle.Bold);
                    g.DrawString("Address: ", font, brush, 410, 100);
                    phoneX = g.MeasureString("Address:_", font).Width;
                    phoneY = font.Height;

                    font = new Font("arial", GetWindowsFontSize(ConsAddressTextBox.Text,300,10), FontStyle.Bold);
                    g.DrawString(this.ConsAddressTextBox.Text, font, brush, 400 + phoneX, (100 + (phoneY - font.Height) / 2));

                    font = new Font("arial", 10F, FontStyle.Bold);
                    g.DrawString("City/State/Zip: ", font, brush, 410, 120);

                    phoneX = g.MeasureString("City/State/Zip:_", font).Width;
                    phoneY = font.Height;

                    font = new Font("arial", GetWindowsFontSize(ConsCityStateZipTextBox.Text,300,10), FontStyle.Bold);
                    g.DrawString(this.ConsCityStateZipTextBox.Text, font, brush, 400 + phoneX, (120 + (phoneY - font.Height) / 2));


                    font = new Font("arial", 10F, FontStyle.Bold);
                    g.DrawString("Phone#: " + this.ConsPhoneTextBox.Text, font, brush, 410, 140);




                    //column 3
                    g.FillRectangle(blackBrush, 10, 160, 158, 15);
                    g.DrawString("THIRD PARTY BILLING:", whiteFont, whiteBrush, 10, 160);
                    font = new Font("arial", 10F, FontStyle.Bold);
                    g.DrawString("Name: ", font, brush, 10, 180);
                    phoneX = g.MeasureString("Name:_", font).Width;
                    phoneY = font.Height;

                    // The third-party values get smaller budgets of 250, 240 and 210, matching a
                    // column that ends at the 320 rule.
                    font = new Font("arial", GetWindowsFontSize(ThirdPartyBillingNameTextBox.Text, 250, 10), FontStyle.Bold);
                    g.DrawString(ThirdPartyBillingNameTextBox.Text, font, brush, phoneX, (180 + (phoneY - font.Height) / 2));
                    font = new Font("arial", 10F, FontStyle.Bold);
                    g.DrawString("Address: ", font, brush, 10, 200);
                    phoneX = g.MeasureString("Address:_", font).Width;
                    phoneY = font.Height;

                    font = new Font("arial", GetWindowsFontSize(ThirdPartyBillingAddressTextBox.Text, 240, 10), FontStyle.Bold);
                    g.DrawString(this.ThirdPartyBillingAddressTextBox.Text, font, brush, phoneX, (200 + (phoneY - font.Height) / 2));
                    font = new Font("arial", 10F, FontStyle.Bold);
                    g.DrawString("City/State/Zip: ", font, brush, 10, 220);

                    phoneX = g.MeasureString("City/State/Zip:_", font).Width;
                    phoneY = font.Height;

                    font = new Font("arial", GetWindowsFontSize(ThirdPartyBillingCityTextBox.Text, 210, 10), FontStyle.Bold);
                    g.DrawString(this.ThirdPartyBillingCityTextBox.Text, font, brush, phoneX, (220 + (phoneY - font.Height) / 2));

                    font = new Font("arial", 10F, FontStyle.Bold);
                    g.DrawString("Phone#: "+this.ThirdPartyPhoneTextBox.Text, font, brush, 10, 240);


                    //column 4
                    g.DrawString("Pro#: " + this.ProTextBox.Text, font, brush, 546, 160);
                    g.DrawString("Carrier: " + this.CarrierComboBox.Text, font, brush, 546, 180);
                    g.DrawString("Bill of Lading#: " + this.bolNumberTextBox.Text, font, brush, 546, 200);
                    g.DrawString("SCAC: " + this.scacTextBox.Text, font, brush, 546, 220);
                    g.DrawString("PO#: " + this.POTextBox.Text, font, brush, 546, 240);



                    font = new Font("arial", 9F, FontStyle.Bold);

                    // The three checks are independent and all write to the same spot at 326,170.
                    if (this.PrepaidRadioButton.Checked)
                    {
                        g.DrawString("FREIGHT CHARGES: PREPAID", font, brush, 326, 170);
                    }
                    if (this.CollectRadioButton.Checked)
                    {
                        g.DrawString("FREIGHT CHARGES: COLLECT", font, brush, 326, 170);
                    }
                    if (this.ThirdPartyRadioButton.Checked)
                    {
                        g.DrawString("FREIGHT CHARGES: 3RD PARTY", font, brush, 326, 170);
                    }
                    font = new Font("arial", 10F, FontStyle.Bold);
                    // The COD label, amount and outline box appear only when a COD amount is
                    // entered.
                    if (this.CodTextBox.Text != null && this.CodTextBox.Text != "")
                    {
                        g.DrawString("COD Amount:", font, brush, 326, 190);
                        g.DrawString(this.CodTextBox.Text, font, brush, 426, 190);
                        g.DrawRectangle(pen, 325, 188, 95, 20);

                    }


                    //special Instructions
                    g.DrawString("SPECIAL INSTRUCTIONS:", font, brush, 10, 260);
                    // Drawn as a single unwrapped line in the band between the 259 and 295 rules.
                    g.DrawString(this.SpecialInstructionsTextBox.Text, font, brush, 10, 275);

                    //strings for commodities
                    g.DrawString("TYPE", font, brush, x, y);
                    x += 90;
                    g.DrawString("QUANTITY", font, brush, x, y);
                    x += 78;
                    g.DrawString("HM", font, brush, x, y);
                    x += 30;
                    g.DrawString("WEIGHT", font, brush, x, y);
                    x += 140;
                    g.DrawString("DESCRIPTION", font, brush, x, y);
                    // The first commodity row therefore starts at y 330.
                    y += 30;
                    x = 10;
                }
                else if (morePage == true)
                {
                    // Supplement pages carry only the border, the title, the BOL number and the
                    // column headings, so rows start at y 130 instead of 330.
                    bolLineY = 120;
                    g.DrawLine(thickPen, 4, 5, 821, 5);
                    g.DrawLine(thickPen, 5, 5, 5, 1075);
                    g.DrawLine(thickPen, 4, 1075, 821, 1075);
                    g.DrawLine(thickPen, 820, 5, 820, 1075);
                    font = new Font("arial", 15F, FontStyle.Bold);
                    g.DrawString("SUPPLEMENT TO THE BILL OF LADING", font, brush, 230, 20);

                    font = new Font("arial", 10F, FontStyle.Bold);
                    g.DrawString("Bill of Lading#:", font, brush, 10, 60);
                    g.DrawString(this.bolNumberTextBox.Text, font, brush, 115, 60);


                    //strings for commodities
                    x = 10;
                    y = 100;

                    g.DrawString("TYPE", font, brush, x, y);
                    x += 90;
                    g.DrawString("QUANTITY", font, brush, x, y);
                    x += 78;
                    g.DrawString("HM", font, brush, x, y);
                    x += 30;
                    g.DrawString("WEIGHT", font, brush, x, y);
                    x += 140;
                    g.DrawString("DESCRIPTION", font, brush, x, y);
                    y += 30;
                    x = 10;
                    // Rules above and below the supplement heading row.
                    g.DrawLine(penSmall, 4, 95, 820, 95);
                    g.DrawLine(penSmall, 4, 120, 820, 120);

                }


                //print commodities

                for (int i = index; i < this.ListOfCommodities.Count; i++)
                {
                    // Each row is drawn in 8-point Tahoma, smaller than the header text.
                    font = new Font("tahoma", 8, FontStyle.Bold);
                    BolCommodity currentCommodity = (BolCommodity)this.ListOfCommodities[i];

                    // Totals accumulate across all pages and are printed only on the last one.
                    // Non-numeric quantity or weight throws. The outer catch then stops drawing
                    // the rest of the page and shows a message.
                    PcTotal += Int32.Parse(currentCommodity.Quantity);
                    WeightTotal += float.Parse(currentCommodity.Weight);

                    g.DrawString(currentCommodity.Type, font, brush, x, y);
                    x += 90;
                    g.DrawString(currentCommodity.Quantity, font, brush, x, y);
                    x += 80;

                    // The X marks only hazardous rows. The x step after it runs either way, so the
                    // weight column stays aligned.
                    if (currentCommodity.Hazmat == true)
                    {
                        g.DrawString("X", font, brush, x, y);
                    }

                    x += 40;
                    g.DrawString(currentCommodity.Weight + " lbs", font, brush, x, y);
                    x += 140;
                    // Split() with no arguments breaks on whitespace and keeps the empty entries
                    // between repeated spaces. Those entries are measured and drawn like words.
                    desKeepTrack = currentCommodity.Commodity.Split();


                    // autoX looks ahead to where the current word would end if drawn on this line.
                    float autoX = x;
                    for (int j = 0; j < desKeepTrack.Length; j++)
                    {
                        SizeF size = g.MeasureString(desKeepTrack[j].ToString(), font);

                        autoX += (int)size.Width + 5;

                        if (autoX > 820.0 || (desKeepTrack[j].StartsWith("(") && !desKeepTrack[j].EndsWith(")")))
                        {
                            // 360 is where the description column starts, so continued lines align
                            // under the first line.
                            x = 360;
                            y += 30;
                            g.DrawString(desKeepTrack[j].ToString(), font, brush, x, y);
                            x += (int)size.Width + 5;
                            autoX = x;
                        }
                        else
                        {
                            g.DrawString(desKeepTrack[j].ToString(), font, brush, x, y);
                            x += (int)size.Width + 5;
                            autoX = x;
                        }

                    }
                    // Separators are redrawn for every row from bolLineY down to that row's
                    // bottom, so the last row's lines span the whole table.
                    g.DrawLine(penSmall, 98, bolLineY, 98, y + 20);
                    g.DrawLine(penSmall, 178, bolLineY, 178, y + 20);
                    g.DrawLine(penSmall, 195, bolLineY, 195, y + 20);
                    g.DrawLine(penSmall, 348, bolLineY, 348, y + 20);

                    // The row's bottom rule sits 20 below its last wrapped line.
                    g.DrawLine(penSmall, 4, y + 20, 820, y + 20);

                    // The next row starts 30 lower, and each wrapped line adds another 30 to a
                    // row.
                    y += 30;
                    x = 10;

                    count++;

                    // When the page is full, the next row's position is saved in index and drawing
                    // stops. If the list holds exactly MaxCommodities rows, the remaining count is
                    // 0 and no further page follows.
                    if (count == MaxCommodities)
                    {
                        numOfCommoditiesLeftToPrint = ListOfCommodities.Count - (i + 1);
                        index = i + 1;
                        break;
                    }

                    // Updated on every row, so after the loop it reflects the last row drawn. If
                    // the loop body never runs, the field keeps its earlier value.
                    numOfCommoditiesLeftToPrint = ListOfCommodities.Count - (i + 1);

                }

                // morePage is still false here on the first page, since it is set true only
                // further down. The footer therefore lands on the first page even when supplement
                // pages follow.
                if (morePage == false)
                {
                    g.DrawLine(thickPen, 4, 850, 820, 850);
                    font = new Font("arial", 15F, FontStyle.Bold);
                    g.DrawString("EMERGENCY RESPONSE NUMBER:", font, brush, 170, 850);
                    g.DrawString(this.ERNumberTextBox.Text, font, brush, 550, 850);

                    font = new Font("arial", 10F, FontStyle.Bold);

                    g.DrawLine(thickPen, 4, 874, 820, 874);
                    g.DrawLine(penSmall, 4, 897, 820, 897);

                    g.DrawString("SHIPPER SIGNATURE/DATE:", font, brush, 10, 970);

                    g.DrawString("DRIVER SIGNATURE:", font, brush, 600, 1000);

                    font = new Font("arial", 10F, FontStyle.Bold);
                    g.DrawString("NOTE  Liability Limitation for loss or damage in this shipment may be applicable.  See 49 U.S.C. 14706(c)(1)(A) and (B).", font, brush, 20, 880);

                    // The 7-point legal text sits in three blocks at x 10, 250 and 580. The rules
                    // at 248 and 575 drawn below separate the blocks.
                    font = new Font("arial", 7F, FontStyle.Bold);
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
                    g.DrawString("applicable state and federal regulations.", font, brush, 250, 950);

                    g.DrawString("Where the rate is dependent on value, shippers", font, brush, 580, 900);
                    g.DrawString("are required to state specifically in writing", font, brush, 580, 910);
                    g.DrawString("the agreed or declared value of the property as", font, brush, 580, 920);
                    g.DrawString("follows: “The agreed or declared value of the", font, brush, 580, 930);
                    g.DrawString("property is specifically stated", font, brush, 580, 940);
                    g.DrawString("by the shipper to be not exceeding:", font, brush, 580, 950);

                    g.DrawString("__________________ per ___________________.”", font, brush, 580, 980);

                    font = new Font("arial", 10F, FontStyle.Bold);
                    // These are drawn 5 units above the underscore line so the values sit on it.
                    g.DrawString(DeclaredValueTextBox.Text, font, brush, 580, 975);
                    g.DrawString(PerTextBox.Text, font, brush, 710, 975);


                    // These rules close off the certification and received blocks and give the
                    // declared-value block its bottom edge at 995.
                    g.DrawLine(penSmall, 4, 965, 575, 965);
                    g.DrawLine(penSmall, 575, 897, 575, 995);
                    g.DrawLine(penSmall, 575, 995, 820, 995);

                    g.DrawLine(penSmall, 248, 897, 248, 965);



                } //end if more page

                font = new Font("arial", 10F, FontStyle.Bold);
                // Printed on every page, below the barcode area.
                g.DrawString( "www.bol-printer.example", font, brush, 670, 1050);




                //if has more page
                if (numOfCommoditiesLeftToPrint > 0)
                {
                    // Tells the printing system another page follows. The two field updates switch
                    // the next call to the supplement layout and advance the page number.
                    e.HasMorePages = true;

                    morePage = true;
                    pageIndex++;



                }
                else
                {
                    // Totals appear only on the last page, at y 800 and 820. On a one-page
                    // document this is above the footer's 850 rule. They cover every page because
                    // PcTotal and WeightTotal are never reset in this method.
                    g.DrawString("TOTAL QUANTITY:", font, brush, 50, 800);
                    g.DrawString(PcTotal.ToString(), font, brush, 50, 820);
                    g.DrawString("TOTAL WEIGHT:", font, brush, 310, 800);
                    g.DrawString(WeightTotal.ToString() + " lbs", font, brush, 310, 820);
                }




                

            }
            catch
            {
                
                // Any exception ends the page where drawing stopped. The HasMorePages step is then
                // never reached for this page.
                MessageBox.Show("Cannot print the bill of lading. Check that every commodity quantity and weight is a number.");
            }
        }
        /// <summary>
        /// Same rule as GetWindowsFontSize but with a factor of 1.1248. For 300 units and 40
        /// characters, 300 / 40 is 7, giving about 7.87.
        /// </summary>
        private float GetPDFFontSize(string str,int max,int maxFont)
        {
            float fontSize = 10.0f;

            try
            {
                // max / str.Length is an integer division done before the scaling, so the quotient
                // drops its fraction.
                fontSize = (1.1248f * (max / str.Length));
            }
            catch
            {
                // An empty string causes a division by zero and a null string throws; both return
                // 10 regardless of maxFont.
                return 10;
            }

            if(fontSize >maxFont)
                return maxFont;
            else
                return fontSize;
        }
        /// <summary>
        /// Estimates a point size that fits str into max units, then caps it at maxFont. With 300
        /// units and 25 characters, 300 / 25 is 12, and 12 × 1.258 = 15.096 is capped to 10. With
        /// 40 characters, 300 / 40 is 7, giving 8.806. A string longer than max gives a quotient of
        /// 0 and a size of 0.
        /// </summary>
        private float GetWindowsFontSize(string str, int max, int maxFont)
        {
            float fontSize = 10.0f;

            try
            {
                // Integer division comes first, as in GetPDFFontSize, so 300 / 41 and 300 / 42
                // both yield 7.
                fontSize = (1.258f * (max / str.Length));
            }
            catch
            {
                // Empty or null text falls back to 10 points, even when maxFont is smaller.
                return 10;
            }

            if (fontSize > maxFont)
                return maxFont;
            else
                return fontSize;
        }
    }
}
