/*
 * Lets the bol form exchange third-party billing contacts with Outlook and print shipping labels.
 * ImportOutlookThirdparty opens an OutlookContact picker and copies the chosen contact into the
 * third-party text boxes, joining city, state and zip with commas. SaveOutlookThirdParty does the
 * reverse: it splits that comma-joined box back into three parts and adds a contact to Outlook's
 * default Contacts folder through Office interop. The print button previews printLabels, whose
 * PrintPage handler draws two identical labels on one page and places barcodes through
 * DrawBarCodeWindows. Each message tries MessageDialog first and falls back to MessageBox if that
 * dialog throws.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Drawing.Imaging;

namespace PritaVia{
	public partial class bol : System.Windows.Forms.Form
	{
        void ImportOutlookThirdparty()
		{
            OutlookContact oc = new OutlookContact();
            bool gotoutlookcontact = false;
            oc.ShowDialog();
            // GetSelected is read only after the modal dialog has closed, so the false set just
            // above is always replaced; when it is false no text box is touched.
            gotoutlookcontact = oc.GetSelected;
            if (gotoutlookcontact == true)
            {
                // First and last are joined with a space, and the Trim below removes the extra
                // space when either part is empty, e.g. "" + " " + "Acme" gives " Acme", which is
                // trimmed to "Acme".
                ThirdPartyBillingNameTextBox.Text = oc.GetFirst + " " + oc.GetLast;
                try
                {
                    // Any exception from Trim is swallowed, leaving the untrimmed text in the box.
                    ThirdPartyBillingNameTextBox.Text = ThirdPartyBillingNameTextBox.Text.Trim();
                }
                catch { }
                ThirdPartyBillingAddressTextBox.Text = oc.GetStreetAddress;
                try
                {
                    ThirdPartyBillingAddressTextBox.Text = ThirdPartyBillingAddressTextBox.Text.Trim();
                }
                catch { }
                // The "City, State, Zip" form is the same comma layout SaveOutlookThirdParty
                // splits on, so an imported contact can be saved back unchanged. Empty parts still
                // give three commas-separated pieces, e.g. ", TX, 75001".
                ThirdPartyBillingCityTextBox.Text = (oc.GetCity + ", " + oc.GetState + ", " + oc.GetZip);
                try
                {
                    ThirdPartyBillingCityTextBox.Text = ThirdPartyBillingCityTextBox.Text.Trim();
                }
                catch { }
                ThirdPartyPhoneTextBox.Text = oc.GetPhone;
                try
                {
                    ThirdPartyPhoneTextBox.Text = ThirdPartyPhoneTextBox.Text.Trim();
                }
                catch { }
            }
		}

        /// <summary>
        /// Shows a maximized preview of the printLabels document; the page content comes from
        /// printLabels_PrintPage.
        /// </summary>
        private void PrintShippingLabelsButton_Click(object sender, System.EventArgs e)
        {

            System.Windows.Forms.PrintPreviewDialog p = new PrintPreviewDialog();
            p.Document = printLabels;
            p.WindowState = FormWindowState.Maximized;
            p.ShowDialog();

        }

        /// <summary>
        /// Draws nothing when text is null or empty. The barcode object passed in is reconfigured
        /// on every call (code, bar height and width, zero quiet zone, whether the code is
        /// printed), so settings do not depend on an earlier call. Any exception, such as the
        /// library rejecting a character, ends in a message instead of a drawn barcode.
        /// </summary>
        private void DrawBarCodeWindows(Neodynamic.WinControls.BarcodeProfessional.BarcodeProfessional bcp, Graphics page, string text, float x, float y, float width, float height, bool showText)
        {
            try
            {
                if (text != "" && text != null)
                {
                    Image BarcodeImage = null;
                    bcp.Code = text.Trim();
                    bcp.BarHeight = 1.00;
                    bcp.BarWidth = 0.01f;
                    bcp.QuietZoneWidth = 0;
                    if (showText == true)
                    {
                        bcp.DisplayCode = true;
                    }
                    else
                    {
                        bcp.DisplayCode = false;
                    }

                    // The image is rendered at 300 dpi to a fixed 3.5 by 0.8 size, then DrawImage
                    // stretches it into the caller's rectangle, so the printed aspect follows
                    // width and height: a 300 by 30 box squeezes it, a 320 by 90 box gives taller
                    // bars.
                    float renderDpi = 300;
                    System.Drawing.SizeF szf = new SizeF(3.5F, 0.8F);
                    BarcodeImage = bcp.GetBarcodeImage(renderDpi, szf);
                    page.DrawImage(BarcodeImage, x, y, width, height);
                    

                }

            }
            catch
            {
                try
                {
                    MessageDialog M = new MessageDialog();
                    M.OK();
                    M.MSG = "Cannot render bar code, invalid character";
                    M.EXCLAMATION();
                    M.ShowDialog();
                    M.Dispose();
                }
                catch
                {
                    MessageBox.Show("Cannot render bar code, invalid character");
                }
            }
        }
        

        /// <summary>
        /// Draws two copies of the same label, the first with pos 0 and the second with pos 600.
        /// HasMorePages is never set, so both copies land on a single page. Every copy has a sender
        /// column at x 20, a consignee column at x 335, then PO, bill of lading and SCAC codes at
        /// the left and the carrier tracking number at the right.
        /// </summary>
        private void printLabels_PrintPage(object sender, PrintPageEventArgs e)
        {
            Neodynamic.WinControls.BarcodeProfessional.BarcodeProfessional bcp = new Neodynamic.WinControls.BarcodeProfessional.BarcodeProfessional();
            // oy is the 40-unit row step for the consignee lines, giving rows at pos+25, pos+65,
            // pos+105 and pos+150 (30 + 3*40), matching the sender rows at 25, 65, 105 and 145.
            int oy = 20*2;
            int pos = 0;
            // pen, brush and font are form fields rebuilt at the start of each page and disposed
            // at its end.
            pen = new Pen(Color.Black, 10);
            brush = new SolidBrush(Color.Black);
            font = new Font("arial", 13, FontStyle.Bold);
            e.Graphics.DrawString("FROM:", font, brush, 20, pos + 1); //FROM

            font = new Font("arial", 15, FontStyle.Bold);
            // The size comes from GetWindowsFontSize with the text and the arguments 280 and 30;
            // the consignee column passes 500 instead of 280, so its lines are sized against a
            // wider column.
            font = new Font("arial", GetWindowsFontSize(ShipNameTextBox.Text, 280, 30), FontStyle.Bold);
            e.Graphics.DrawString(ShipNameTextBox.Text, font, brush, 20, pos + 25); //ship name

                     

            font = new Font("arial", GetWindowsFontSize(ShipAddressTextBox.Text, 280, 30), FontStyle.Bold);
            e.Graphics.DrawString(ShipAddressTextBox.Text, font, brush, 20, pos + 65); //ship address

            font = new Font("arial", GetWindowsFontSize(ShipCityStateZipTextBox.Text, 280, 30), FontStyle.Bold);
            e.Graphics.DrawString(ShipCityStateZipTextBox.Text, font, brush, 20, pos + 105); //ship citystatezip

            font = new Font("arial", 18, FontStyle.Bold);
            e.Graphics.DrawString(ShipperPhoneTextBox.Text, font, brush, 20, pos + 145); //ship information


            // The horizontal line at pos+200 separates the addresses from the codes, and the
            // vertical line at x 300 runs from pos+20 to pos+200 between FROM and TO.
            e.Graphics.DrawLine(pen, 20, pos + 200, 800, pos + 200);
            e.Graphics.DrawLine(pen, 300, pos + 20, 300, pos + 200);

            // In the lower band the line at x 450 runs from pos+200 to pos+390 between the left
            // code column and the tracking block, and the bottom line closes the label at pos+390.
            e.Graphics.DrawLine(pen, 450, pos + 200, 450, pos + 390);
            e.Graphics.DrawLine(pen, 20, pos + 390, 800, pos + 390);

            font = new Font("arial", 13, FontStyle.Bold);
            // The y of 1 equals pos+1 here only because pos is still 0; the second copy uses
            // pos+1.
            e.Graphics.DrawString("TO:", font, brush, 330, 1); //TO 

            font = new Font("arial", 25, FontStyle.Bold);
            font = new Font("arial", GetWindowsFontSize(ConsNameTextBox.Text, 500, 30), FontStyle.Bold);
            e.Graphics.DrawString(ConsNameTextBox.Text, font, brush, 335, pos + 25); //consign name

            font = new Font("arial", GetWindowsFontSize(ConsAddressTextBox.Text, 500, 30), FontStyle.Bold);
            e.Graphics.DrawString(ConsAddressTextBox.Text, font, brush, 335, pos + 25 + oy); //consign address

            font = new Font("arial", GetWindowsFontSize(ConsCityStateZipTextBox.Text, 500, 30), FontStyle.Bold);
            e.Graphics.DrawString(ConsCityStateZipTextBox.Text, font, brush, 335, 25 + pos + oy*2); //consign citystatezip

            font = new Font("arial", 18, FontStyle.Bold);
            e.Graphics.DrawString(ConsPhoneTextBox.Text, font, brush, 335, 30 + (pos + oy*3)); //consign information

            font = new Font("arial", 15, FontStyle.Bold);
            e.Graphics.DrawString("PO#: " + POTextBox.Text, font, brush, 20, pos + 205);
            // Each code has its caption first and a 30-high barcode just below it: PO at 205/225,
            // bill of lading at 260/285 and SCAC at 315/340, so the SCAC barcode ends at pos+370,
            // above the bottom line. Each field keeps its own barcode object (bcpPO, bcpBOL,
            // bcpSCAC, bcpPRO).
            DrawBarCodeWindows(bcpPO,e.Graphics, POTextBox.Text, 20, pos + 225, 300, 30, false);

            e.Graphics.DrawString("Bill Of Lading #: " + bolNumberTextBox.Text, font, brush, 20, pos + 260); //bol number
            DrawBarCodeWindows(bcpBOL, e.Graphics, bolNumberTextBox.Text, 20, pos + 285, 300, 30, false);

            e.Graphics.DrawString("SCAC#: " + scacTextBox.Text, font, brush, 20, pos + 315);
            DrawBarCodeWindows(bcpSCAC, e.Graphics, scacTextBox.Text, 20, pos + 340, 300, 30, false);

            e.Graphics.DrawString(CarrierComboBox.Text + " tracking# :", font, brush, 470, pos + 220);
            e.Graphics.DrawString(ProTextBox.Text, font, brush, 470, pos + 250);
            // The tracking barcode is the only one with its digits printed, in a 320 by 90 box
            // from x 480 to 800 and y pos+280 to pos+370.
            DrawBarCodeWindows(bcpPRO,e.Graphics, ProTextBox.Text, 480, pos + 280, 320, 90, true);

            // The second copy starts 600 lower, so its bottom line falls at 990; everything below
            // repeats the first copy with this offset.
            pos = 600;
            font = new Font("arial", 13, FontStyle.Bold);
            e.Graphics.DrawString("FROM:", font, brush, 20, pos + 1 ); //FROM

            font = new Font("arial", 15, FontStyle.Bold);
            font = new Font("arial", GetWindowsFontSize(ShipNameTextBox.Text, 280, 30), FontStyle.Bold);
            e.Graphics.DrawString(ShipNameTextBox.Text, font, brush, 20, pos + 25); //ship name

            font = new Font("arial", GetWindowsFontSize(ShipAddressTextBox.Text, 280, 30), FontStyle.Bold);
            e.Graphics.DrawString(ShipAddressTextBox.Text, font, brush, 20, pos + 65); //ship address

            font = new Font("arial", GetWindowsFontSize(ShipCityStateZipTextBox.Text, 280, 30), FontStyle.Bold);
            e.Graphics.DrawString(ShipCityStateZipTextBox.Text, font, brush, 20, pos + 105); //ship citystatezip

            font = new Font("arial", 18, FontStyle.Bold);
            e.Graphics.DrawString(ShipperPhoneTextBox.Text, font, brush, 20, pos + 145); //ship information


            e.Graphics.DrawLine(pen, 20, pos + 200, 800, pos + 200);
            e.Graphics.DrawLine(pen, 300, pos + 20, 300, pos + 200);

            e.Graphics.DrawLine(pen, 450, pos + 200, 450, pos + 390);
            e.Graphics.DrawLine(pen, 20, pos + 390, 800, pos + 390);

            font = new Font("arial", 13, FontStyle.Bold);
            e.Graphics.DrawString("TO:", font, brush, 330, pos + 1); //TO 

            font = new Font("arial", 25, FontStyle.Bold);
            font = new Font("arial", GetWindowsFontSize(ConsNameTextBox.Text, 500, 30), FontStyle.Bold);
            e.Graphics.DrawString(ConsNameTextBox.Text, font, brush, 335, pos + 25); //consign name

            font = new Font("arial", GetWindowsFontSize(ConsAddressTextBox.Text, 500, 30), FontStyle.Bold);
            e.Graphics.DrawString(ConsAddressTextBox.Text, font, brush, 335, pos + 25 + oy); //consign address

            font = new Font("arial", GetWindowsFontSize(ConsCityStateZipTextBox.Text, 500, 30), FontStyle.Bold);
            e.Graphics.DrawString(ConsCityStateZipTextBox.Text, font, brush, 335, 25 + pos + oy * 2); //consign citystatezip

            font = new Font("arial", 18, FontStyle.Bold);
            e.Graphics.DrawString(ConsPhoneTextBox.Text, font, brush, 335, 30 + (pos + oy * 3)); //consign information

            font = new Font("arial", 15, FontStyle.Bold);
            e.Graphics.DrawString("PO#: " + POTextBox.Text, font, brush, 20, pos + 205);
            DrawBarCodeWindows(bcpPO, e.Graphics, POTextBox.Text, 20, pos + 225, 300, 30, false);


            e.Graphics.DrawString("Bill Of Lading #: " + bolNumberTextBox.Text, font, brush, 20, pos + 260); //bol number
            DrawBarCodeWindows(bcpBOL, e.Graphics, bolNumberTextBox.Text, 20, pos + 285, 300, 30, false);

            e.Graphics.DrawString("SCAC#: " + scacTextBox.Text, font, brush, 20, pos + 315);
            DrawBarCodeWindows(bcpSCAC, e.Graphics, scacTextBox.Text, 20, pos + 340, 300, 30, false);

            e.Graphics.DrawString(CarrierComboBox.Text + " tracking# :", font, brush, 470, pos + 220);
            e.Graphics.DrawString(ProTextBox.Text, font, brush, 470, pos + 250);
            DrawBarCodeWindows(bcpPRO ,e.Graphics, ProTextBox.Text, 480, pos + 280, 320, 90, true);


            pen.Dispose();
            brush.Dispose();
            font.Dispose();


        }

        private void ThirdPartySaveOutlookButton_Click(object sender, System.EventArgs e)
        {
            SaveOutlookThirdParty();
        }

        /// <summary>
        /// Saving needs non-empty name, address and city boxes; the phone may be empty. The city
        /// box must split on ',' into exactly three parts: "Dallas, TX, 75001" gives "Dallas", "TX"
        /// and "75001", while "Dallas TX 75001" (one part) or "Dallas, TX, 75001, USA" (four parts)
        /// is rejected with a message and nothing is written.
        /// </summary>
        void SaveOutlookThirdParty()
        {
            string MyCity = null;
            string MyState = null;
            string MyZip = null;
            bool continueSave = true;
            if (ThirdPartyBillingCityTextBox.Text != null && ThirdPartyBillingCityTextBox.Text != "" && ThirdPartyBillingNameTextBox.Text != null && ThirdPartyBillingNameTextBox.Text != "" && ThirdPartyBillingAddressTextBox.Text != null && ThirdPartyBillingAddressTextBox.Text != "")
            {
                string[] split = null;
                split = ThirdPartyBillingCityTextBox.Text.Split(',');
                if (split.Length == 3)
                {
                    MyCity = split[0];
                    MyCity = MyCity.Trim();
                    MyState = split[1];
                    MyState = MyState.Trim();
                    MyZip = split[2];
                    MyZip = MyZip.Trim();
                }
                else
                {
                    try
                    {
                        MessageDialog Cstop = new MessageDialog();
                        Cstop.OK();
                        Cstop.MSG = "Address must be colon separated!";
                        Cstop.EXCLAMATION();
                        Cstop.ShowDialog();
                        Cstop.Dispose();
                    }
                    catch
                    {
                        MessageBox.Show("Address must be colon separated!", "EZHazmat");
                        continueSave = false;
                    }
                    // The assignment after the try/catch clears continueSave whether or not
                    // MessageDialog threw; the one in the catch only covers the fallback path.
                    continueSave = false;
                }
            }
            else
            {
                try
                {
                    MessageDialog CstopM = new MessageDialog();
                    CstopM.OK();
                    CstopM.MSG = "Some of the fields are empty!";
                    CstopM.EXCLAMATION();
                    CstopM.ShowDialog();
                    CstopM.Dispose();
                }
                catch
                {
                    MessageBox.Show("Some of the fields are empty!", "EZHazmat");
                    continueSave = false;
                }
                continueSave = false;
            }

            if (continueSave == true)
            {
                try
                {
                    // Creating the Outlook application, opening its default Contacts folder and
                    // adding a contact item are all inside this outer try, so a failure in any of
                    // them shows the "Error opening Outlook" message.
                    Microsoft.Office.Interop.Outlook._Application app = new Microsoft.Office.Interop.Outlook.ApplicationClass();
                    Microsoft.Office.Interop.Outlook.MAPIFolder folder = app.Session.GetDefaultFolder(Microsoft.Office.Interop.Outlook.OlDefaultFolders.olFolderContacts);
                    Microsoft.Office.Interop.Outlook.ContactItem oContact = (Microsoft.Office.Interop.Outlook.ContactItem)folder.Items.Add(Microsoft.Office.Interop.Outlook.OlItemType.olContactItem);

                    // The whole name box goes into LastName, and FirstName is left unset.
                    oContact.LastName = ThirdPartyBillingNameTextBox.Text;
                    oContact.MailingAddressStreet = ThirdPartyBillingAddressTextBox.Text;
                    oContact.MailingAddressCity = MyCity;
                    oContact.MailingAddressState = MyState;
                    oContact.MailingAddressPostalCode = MyZip;
                    oContact.BusinessTelephoneNumber = ThirdPartyPhoneTextBox.Text;
                    // Only failures of Save itself reach the "Cannot save to Outlook" message; the
                    // success message is shown only after Save returns.
                    try
                    {
                        oContact.Save();
                        try
                        {
                            MessageDialog customerInfo = new MessageDialog();
                            customerInfo.OK();
                            customerInfo.MSG = "Customer information has been saved!";
                            customerInfo.EXCLAMATION();
                            customerInfo.ShowDialog();
                            customerInfo.Dispose();
                        }
                        catch
                        {
                            MessageBox.Show("Customer information has been saved!", "EZHazmat");
                        }
                    }
                    catch
                    {
                        try
                        {
                            MessageDialog Cstop = new MessageDialog();
                            Cstop.OK();
                            Cstop.MSG = "Cannot save to Outlook!";
                            Cstop.EXCLAMATION();
                            Cstop.ShowDialog();
                            Cstop.Dispose();
                        }
                        catch
                        {
                            MessageBox.Show("Cannot save to Outlook!", "EZHazmat");
                        }
                    }
                }
                catch
                {
                    try
                    {
                        MessageDialog CstopM = new MessageDialog();
                        CstopM.OK();
                        CstopM.MSG = "Error opening Outlook, or Outlook might not be installed on your machine";
                        CstopM.EXCLAMATION();
                        CstopM.ShowDialog();
                        CstopM.Dispose();
                    }
                    catch
                    {
                        MessageBox.Show("Error opening Outlook, or Outlook might not be installed on your machine");
                    }
                }
            }
        }

        /// <summary>
        /// Only forwards to DrawPDFVicsBol.
        /// </summary>
        private void button1_Click_1(object sender, EventArgs e)
        {
            DrawPDFVicsBol();
        }
	}
}
