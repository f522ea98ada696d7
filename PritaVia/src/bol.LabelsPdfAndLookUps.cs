/*
 * Builds a PDF page with two identical shipping labels from the shipper, consignee, PO, bill of
 * lading, SCAC, carrier and tracking fields of the bol form, then writes the file and opens it.
 * Also turns the consignee or third-party name and address into a yellowpages.com search URL and
 * opens that URL. The rest of the file wires the form's custom buttons. Load handlers set each
 * button's tooltip, preset and back colour. Click handlers, and Enter-key KeyDown handlers where
 * present, run the matching print, lookup, Outlook or address-file action, most of them after
 * trying to minimize keyb. Messages go through MessageDialog first and fall back to MessageBox if
 * that throws.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Obmevel.PDF;
using Neodynamic.WinControls.BarcodeProfessional;

namespace PritaVia
{
    public partial class bol : System.Windows.Forms.Form
    {
        /// <summary>
        /// Draws one label layout twice on the same page: first with vertical offset revt = 0, then
        /// with revt = 400, so the lower copy sits 400 units below the upper one. This is why every
        /// y coordinate in the layout is written as revt plus a fixed offset. The document is
        /// written to the application-data folder and launched. Any failure is reported with a
        /// message that asks whether the file is already open.
        /// </summary>
        private void PrintShippingLabelsPDF()
        {
                // p1 = 40 is the vertical step between consignee lines. With revt 0 those lines
                // land at y 25, 65, 105 and 145, the same fixed offsets the shipper lines use in
                // the left column.
                int p1 = 40;
                int revt = 0;
                Image img = null;
                Document Doc;
                Doc = new Document();
                Doc.Options.Compress = true;
                Doc.Options.Encode = true;
                Page page;
                page = Doc.Pages.AddPage();
                page.Graphics.Brush = new SolidBrush(Color.Black);
                // This 10-wide pen is replaced by a 6-wide one before any line is drawn, so it
                // never reaches the page.
                page.Graphics.Pen = new Pen(Color.Black, 10);

                page.Graphics.Font = new Font("tahoma", 10, FontStyle.Bold);
                // FROM block in the left column at x 20. The three address lines take their font
                // size from GetPDFFontSize with 250 and 30, and the phone line uses a fixed size
                // of 15.
                page.Graphics.DrawString(20, (revt + 1), "FROM:");
                page.Graphics.Font = new Font("tahoma", GetPDFFontSize(ShipNameTextBox.Text, 250, 30), FontStyle.Bold);
                page.Graphics.DrawString(20, (revt + 25), ShipNameTextBox.Text);
                page.Graphics.Font = new Font("tahoma", GetPDFFontSize(ShipAddressTextBox.Text, 250, 30), FontStyle.Bold);
                page.Graphics.DrawString(20, (revt + 65), ShipAddressTextBox.Text);
                page.Graphics.Font = new Font("tahoma", GetPDFFontSize(ShipCityStateZipTextBox.Text, 250, 30), FontStyle.Bold);
                page.Graphics.DrawString(20, (revt + 105), ShipCityStateZipTextBox.Text);
                page.Graphics.Font = new Font("tahoma", 15, FontStyle.Bold);
                page.Graphics.DrawString(20, (revt + 145), ShipperPhoneTextBox.Text);
                page.Graphics.Brush = new SolidBrush(Color.Black);
                page.Graphics.Pen = new Pen(Color.Black, 6);
                // Grid of 6-wide rules. A horizontal rule runs at y 200 from x 20 to 560. A
                // vertical rule at x 200 runs from y 20 to 200 and separates FROM from TO. A
                // vertical rule at x 300 runs from y 200 to 390 and separates the barcode column
                // from the tracking column. A closing horizontal rule runs at y 390.
                page.Graphics.DrawLine(20, (revt + 200), 560, (revt + 200));
                page.Graphics.DrawLine(200, (revt + 20f), 200, (revt + 200));
                page.Graphics.DrawLine(300, (revt + 200), 300, (revt + 390));
                page.Graphics.DrawLine(20, (revt + 390), 560, (revt + 390));

                page.Graphics.Font = new Font("tahoma", 10, FontStyle.Bold);
                // TO block starts at x 210, just right of the x 200 divider, and passes 500
                // instead of 250 to GetPDFFontSize. This heading's y is a literal 1 rather than an
                // revt offset, so moving the upper label means changing it separately.
                page.Graphics.DrawString(210, 1, "TO:", false);
                page.Graphics.Font = new Font("tahoma", GetPDFFontSize(ConsNameTextBox.Text, 500, 30), FontStyle.Bold);
                page.Graphics.DrawString(210, (revt + 25), ConsNameTextBox.Text, false);
                page.Graphics.Font = new Font("tahoma", GetPDFFontSize(ConsAddressTextBox.Text, 500, 30), FontStyle.Bold);
                page.Graphics.DrawString(210, (revt + 25 + p1), ConsAddressTextBox.Text, false);
                page.Graphics.Font = new Font("tahoma", GetPDFFontSize(ConsCityStateZipTextBox.Text, 500, 30), FontStyle.Bold);
                page.Graphics.DrawString(210, (25 + revt + (p1 * 2)), ConsCityStateZipTextBox.Text, false);
                page.Graphics.Font = new Font("tahoma", 15, FontStyle.Bold);
                page.Graphics.DrawString(210, (25 + (revt + (p1 * 3))), ConsPhoneTextBox.Text, false);
                page.Graphics.Font = new Font("tahoma", 12, FontStyle.Bold);
                // Left column below the top rule. PO, bill of lading and SCAC each get a caption,
                // followed 15 units lower by a 220 by 30 barcode of the same text. Captions step
                // by 65 (205, 270, 335), so each barcode ends 20 units above the next caption.
                page.Graphics.DrawString(20, (revt + 205), "PO#: " + POTextBox.Text, false);
                DrawBarCode(bcpPO, page, POTextBox.Text, 20, revt + 220, 220, 30, false);
                page.Graphics.DrawString(20, (revt + 270), "Bill Of Lading #: " + bolNumberTextBox.Text, false);
                DrawBarCode(bcpBOL, page, bolNumberTextBox.Text, 20, revt + 285, 220, 30, false);
                page.Graphics.DrawString(20, (revt + 335), "SCAC#: " + scacTextBox.Text, false);
                DrawBarCode(bcpSCAC, page, scacTextBox.Text, 20, revt + 350, 220, 30, false);
                // Right column. It holds the carrier name with a tracking caption, the tracking
                // number as text, and a larger 250 by 80 barcode of that number ending at y 360,
                // above the closing rule at 390.
                page.Graphics.DrawString(310, (revt + 220), CarrierComboBox.Text + " tracking# :", false);
                page.Graphics.DrawString(310, (revt + 250), ProTextBox.Text, false);
                DrawBarCode(bcpPRO, page, ProTextBox.Text, 310, revt + 280, 250, 80, true);

                // Second copy of the layout. With revt 400 its rules span y 420 to 790, and its
                // consignee lines land at 425, 465, 505 and 545.
                revt = 400;

                // In this copy the FROM and TO headings sit at revt + 5, while the upper copy used
                // 1.
                page.Graphics.Font = new Font("tahoma", 10, FontStyle.Bold);
                page.Graphics.DrawString(20, revt + 5, "FROM:", false);
                page.Graphics.Font = new Font("tahoma", GetPDFFontSize(ShipNameTextBox.Text, 250, 30), FontStyle.Bold);
                page.Graphics.DrawString(20, (revt + 25), ShipNameTextBox.Text);
                page.Graphics.Font = new Font("tahoma", GetPDFFontSize(ShipAddressTextBox.Text, 250, 30), FontStyle.Bold);
                page.Graphics.DrawString(20, (revt + 65), ShipAddressTextBox.Text, false);
                page.Graphics.Font = new Font("tahoma", GetPDFFontSize(ShipCityStateZipTextBox.Text, 250, 30), FontStyle.Bold);
                page.Graphics.DrawString(20, (revt + 105), ShipCityStateZipTextBox.Text, false);
                page.Graphics.Font = new Font("tahoma", 15, FontStyle.Bold);
                page.Graphics.DrawString(20, (revt + 145), ShipperPhoneTextBox.Text, false);

                page.Graphics.Pen = new Pen(Color.Black, 6);
                page.Graphics.DrawLine(20, (revt + 200), 560, (revt + 200));
                page.Graphics.DrawLine(200, (revt + 20f), 200, (revt + 200));
                page.Graphics.DrawLine(300, (revt + 200), 300, (revt + 390));
                page.Graphics.DrawLine(20, (revt + 390), 560, (revt + 390));

                page.Graphics.Font = new Font("tahoma", 10, FontStyle.Bold);
                page.Graphics.DrawString(210, (revt + 5), "TO:", false);
                page.Graphics.Font = new Font("tahoma", 25, FontStyle.Bold);
                page.Graphics.Font = new Font("tahoma", GetPDFFontSize(ConsNameTextBox.Text, 500, 30), FontStyle.Bold);
                page.Graphics.DrawString(210, (revt + 25), ConsNameTextBox.Text, false);
                page.Graphics.Font = new Font("tahoma", GetPDFFontSize(ConsAddressTextBox.Text, 500, 30), FontStyle.Bold);
                page.Graphics.DrawString(210, (revt + 25 + p1), ConsAddressTextBox.Text, false);
                page.Graphics.Font = new Font("tahoma", GetPDFFontSize(ConsCityStateZipTextBox.Text, 500, 30), FontStyle.Bold);
                page.Graphics.DrawString(210, (25 + revt + (p1 * 2)), ConsCityStateZipTextBox.Text, false);
                page.Graphics.Font = new Font("tahoma", 15, FontStyle.Bold);
                page.Graphics.DrawString(210, (25 + (revt + (p1 * 3))), ConsPhoneTextBox.Text, false);
                page.Graphics.Font = new Font("tahoma", 12, FontStyle.Bold);
                page.Graphics.DrawString(20, (revt + 205), "PO#: " + POTextBox.Text, false);
                DrawBarCode(bcpPO, page, POTextBox.Text, 20, revt + 220, 220, 30, false);
                page.Graphics.DrawString(20, (revt + 270), "Bill Of Lading #: " + bolNumberTextBox.Text, false);
                DrawBarCode(bcpBOL, page, bolNumberTextBox.Text, 20, revt + 285, 220, 30, false);
                page.Graphics.DrawString(20, (revt + 335), "SCAC#: " + scacTextBox.Text, false);
                DrawBarCode(bcpSCAC, page, scacTextBox.Text, 20, revt + 350, 220, 30, false);
                page.Graphics.DrawString(310, (revt + 220), CarrierComboBox.Text + " tracking# :", false);
                page.Graphics.DrawString(310, (revt + 250), ProTextBox.Text, false);
                DrawBarCode(bcpPRO, page, ProTextBox.Text, 310, revt + 280, 250, 80, true);


                page.Graphics.RotateAxes(0, 0, 90);
                page.Graphics.Flush();

                // Generation and launch share one try. Any exception from either, or from the
                // folder lookup, ends in the catch below.
                try
                {
                    // Output goes to the roaming application-data folder under a fixed file name,
                    // so every run targets the same file. CreateDirectory does nothing if the
                    // folder already exists.
                    string strmypath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
                    System.IO.Directory.CreateDirectory(strmypath);
                    string exeName = Application.ExecutablePath;
                    System.IO.FileInfo file = new System.IO.FileInfo(exeName);
                    string fileLocation = file.DirectoryName;
                    Doc.Generate(strmypath + "/ezhazmat shipping labels.pdf");

                    // The process is started with the PDF path itself as its file name instead of
                    // a named viewer program.
                    System.Diagnostics.ProcessStartInfo procStartInfo = new System.Diagnostics.ProcessStartInfo(strmypath + "/ezhazmat shipping labels.pdf");
                    System.Diagnostics.Process proc = new System.Diagnostics.Process();

                    proc.StartInfo = procStartInfo;

                    proc.Start();

                }
                catch
                {
                    // Reports through MessageDialog. If creating or showing it throws, a plain
                    // MessageBox with nearly the same text is shown instead.
                    try
                    {
                        MessageDialog ezmsg = new MessageDialog();
                        ezmsg.OK();
                        ezmsg.ERROR();
                        ezmsg.MSG = "Cannot open zalbero shipping labels.pdf, is the file already opened in Acrobat Reader?";
                        ezmsg.ShowDialog();
                        ezmsg.Dispose();
                    }
                    catch
                    {
                        MessageBox.Show("Cannot open zalbero shipping labels.pdf, is the file already opened?");
                    }
                }// reader must be closed to open file

                try
                {
                    img.Dispose();
                }
                catch { }
            }
        /// <summary>
        /// Runs the consignee lookup directly, without the keyb minimize step that
        /// bingConsigneeButtton_Click performs first.
        /// </summary>
        private void ConsigneeBingButton_Click(object sender, System.EventArgs e)
        {
            BingConsignee();
        }
      
     /// <summary>
     /// Builds a yellowpages.com URL and opens it. The path is the consignee address and city words
     /// joined by hyphens, then a slash, then the name words joined by hyphens. The g query value
     /// is the city line's words joined by plus signs. Example: address "12 Main St.", city line
     /// "Springfield, IL 62701" and name "Acme Supply" give path
     /// 12-Main-St-Springfield-IL-62701/Acme-Supply and g=Springfield+IL+62701.
     /// </summary>
     private void BingConsignee()
     {
            // These characters are trimmed from both ends of each word only. Characters inside a
            // word, such as the dot in St.Louis, are kept.
            char[] s = { '.', ',', ':', ';', '-', '&', '@', '\\', '/', '(', ')', '?' };
            string[] parsed = null;
            string parsed1 = null;
            string parsed2 = null;
            string trimstr = "";

            if (ConsAddressTextBox.Text != null)
            {
                if (ConsAddressTextBox.Text != "")
                {
                    try
                    {
                        // Split() with no arguments splits on whitespace, so two spaces in a row
                        // yield an empty word and a doubled hyphen ("Main  St" becomes Main--St).
                        // A word made only of listed punctuation, such as "&", trims to empty with
                        // the same effect.
                        parsed = ConsAddressTextBox.Text.Split();
                        for (int i = 0; i < parsed.Length; i++)
                        {
                            trimstr = parsed[i].Trim(s);
                            trimstr = trimstr.Trim();
                            // Every word is followed by a hyphen, and the last one is trimmed
                            // later. parsed1 starts as null, and C# concatenation treats null as
                            // empty, so the first += still works.
                            parsed1 += trimstr + '-';
                        }
                    }

                    catch { }
                }
            }

            // The city line feeds both strings: hyphenated into the path after the address words,
            // and plus-joined into parsed2.
            if (ConsCityStateZipTextBox.Text != null)
            {
                if (ConsCityStateZipTextBox.Text != "")
                {
                    try
                    {
                        parsed = ConsCityStateZipTextBox.Text.Split();
                        for (int i = 0; i < parsed.Length; i++)
                        {
                            trimstr = parsed[i].Trim(s);
                            trimstr = trimstr.Trim();
                            parsed1 += trimstr + '-';
                            // Only the city line feeds parsed2, so the g parameter carries
                            // location words but never the street address or name.
                            parsed2 += trimstr + '+';
                        }
                    }
                    catch { }
                }
            }

            // The trailing hyphen is dropped before the name is appended, so the slash directly
            // follows the last address or city word. When both boxes were empty, parsed1 is still
            // null and this step is skipped.
            if (parsed1 != null)
            {
                if (parsed1 != "")
                {
                    try
                    {
                        parsed1 = parsed1.TrimEnd('-');
                    }
                    catch { }
                }
            }
            if (ConsNameTextBox.Text != null)
            {
                if (ConsNameTextBox.Text != "")
                {
                    try
                    {
                        parsed = ConsNameTextBox.Text.Split();
                        // If address and city were both empty, parsed1 is null here and becomes
                        // just "/", so the path holds only the name.
                        parsed1 += "/";
                      
                        for (int i = 0; i < parsed.Length; i++)
                        {
                            trimstr = parsed[i].Trim(s);
                            trimstr = trimstr.Trim();
                            parsed1 += trimstr + '-';
                        }
                    }
                    catch { }
                }
            }
            // Removes the hyphen left after the last name word. If the name was empty, the earlier
            // trim has already run and nothing more is removed.
            if (parsed1 != null)
            {
                if (parsed1 != "")
                {
                    try
                    {
                        parsed1 = parsed1.TrimEnd('-');
                    }
                    catch { }
                }
            }
            // parsed2 loses its trailing plus sign the same way. It stays null when the city line
            // was empty.
            if (parsed2 != null)
            {
                if (parsed2 != "")
                {
                    try
                    {
                        parsed2 = parsed2.TrimEnd('+');
                    }
                    catch { }
                }
            }
            string url = "http://www.yellowpages.com/";

            // Each part is escaped piece by piece so its separator stays literal. When every field
            // is empty, both parts are null, EscapeUrlPart returns null for each, and the URL is
            // just the base followed by ?g=.
            url += EscapeUrlPart(parsed1, '/') + "?g=" + EscapeUrlPart(parsed2, '+');

            try
            {
                // Process.Start hands the URL to the system to open. Any exception it raises is
                // reported as a connection failure.
                System.Diagnostics.Process.Start(url);
            }
            catch
            {
                try
                {
                    // Same MessageDialog-then-MessageBox fallback as in the PDF routine, here with
                    // an exclamation style.
                    MessageDialog ezmsg = new MessageDialog();
                    ezmsg.OK();
                    ezmsg.EXCLAMATION();
                    ezmsg.MSG = "Could not connect!";
                    ezmsg.ShowDialog();
                    ezmsg.Dispose();
                }
                catch
                {
                    MessageBox.Show("Could not connect!");
                }
            }// end catch
          } 
 
         
       /// <summary>
       /// Runs the third-party lookup directly, with no keyb minimize step before it.
       /// </summary>
       private void ThirdPartyBingButton_Click(object sender, EventArgs e)
        {
            BingThirdParty();
        }

        /// <summary>
        /// Same URL construction as BingConsignee, using the third-party billing address, city and
        /// name boxes instead. The city box alone supplies the g parameter, and the worked example
        /// there applies unchanged.
        /// </summary>
        private void BingThirdParty()
        {
            char[] s = { '.', ',', ':', ';', '-', '&', '@', '\\', '/', '(', ')', '?' };
            string[] parsed = null;
            string parsed1 = null;
            string parsed2 = null;
            string trimstr = "";

            if (ThirdPartyBillingAddressTextBox.Text != null)
            {
                if (ThirdPartyBillingAddressTextBox.Text != "")
                {
                    try
                    {
                        parsed = ThirdPartyBillingAddressTextBox.Text.Split();
                        for (int i = 0; i < parsed.Length; i++)
                        {
                            trimstr = parsed[i].Trim(s);
                            trimstr = trimstr.Trim();
                            parsed1 += trimstr + '-';
                        }
                    }

                    catch { }
                }
            }

            if (ThirdPartyBillingCityTextBox.Text != null)
            {
                if (ThirdPartyBillingCityTextBox.Text != "")
                {
                    try
                    {
                        parsed = ThirdPartyBillingCityTextBox.Text.Split();
                        for (int i = 0; i < parsed.Length; i++)
                        {
                            trimstr = parsed[i].Trim(s);
                            trimstr = trimstr.Trim();
                            parsed1 += trimstr + '-';
                            parsed2 += trimstr + '+';
                        }
                    }
                    catch { }
                }
            }

            if (parsed1 != null)
            {
                if (parsed1 != "")
                {
                    try
                    {
                        parsed1 = parsed1.TrimEnd('-');
                    }
                    catch { }
                }
            }
            if (ThirdPartyBillingNameTextBox.Text != null)
            {
                if (ThirdPartyBillingNameTextBox.Text != "")
                {
                    try
                    {
                        parsed = ThirdPartyBillingNameTextBox.Text.Split();
                        parsed1 += "/";
                      
                        for (int i = 0; i < parsed.Length; i++)
                        {
                            trimstr = parsed[i].Trim(s);
                            trimstr = trimstr.Trim();
                            parsed1 += trimstr + '-';
                        }
                    }
                    catch { }
                }
            }
            if (parsed1 != null)
            {
                if (parsed1 != "")
                {
                    try
                    {
                        parsed1 = parsed1.TrimEnd('-');
                    }
                    catch { }
                }
            }
            if (parsed2 != null)
            {
                if (parsed2 != "")
                {
                    try
                    {
                        parsed2 = parsed2.TrimEnd('+');
                    }
                    catch { }
                }
            }
            string url = "http://www.yellowpages.com/";
            url += EscapeUrlPart(parsed1, '/') + "?g=" + EscapeUrlPart(parsed2, '+');

            try
            {
                System.Diagnostics.Process.Start(url);
            }
            catch
            {
                try
                {
                    MessageDialog ezmsg = new MessageDialog();
                    ezmsg.OK();
                    ezmsg.EXCLAMATION();
                    ezmsg.MSG = "Could not connect!";
                    ezmsg.ShowDialog();
                    ezmsg.Dispose();
                }
                catch
                {
                    MessageBox.Show("Could not connect!");
                }
            }// end catch
        }

        /// <summary>
        /// Splits part on sep, percent-encodes each piece with Uri.EscapeDataString and rejoins the
        /// pieces with sep. The separator survives while other reserved characters are encoded.
        /// Unreserved characters such as letters, digits and hyphens pass through unchanged.
        /// Example: "Acme-Co/Suite#5" with sep '/' becomes Acme-Co/Suite%235. A null input returns
        /// null.
        /// </summary>
        private static string EscapeUrlPart(string part, char sep)
        {
            if (part == null) return null;
            string[] words = part.Split(sep);
            for (int i = 0; i < words.Length; i++)
                words[i] = Uri.EscapeDataString(words[i]);
            return string.Join(sep.ToString(), words);
        }

        /// <summary>
        /// Sets the custom button's tooltip text, applies its ADOBE_LABELS preset and gives it the
        /// form's BackColor. The other _Load handlers below follow the same three steps, each with
        /// its own text and preset method.
        /// </summary>
        private void adobeLabelsButton_Load(object sender, EventArgs e)
        {
            adobeLabelsButton.setTipTxt = "Print shipping labels using Adobe Acrobat";
            adobeLabelsButton.ADOBE_LABELS();
            adobeLabelsButton.SetBackColor(BackColor);
        }

        private void windowsLabelsButton_Load(object sender, EventArgs e)
        {
            windowsLabelsButton.setTipTxt = "Print shipping labels";
            windowsLabelsButton.WINDOWS_LABELS();
            windowsLabelsButton.SetBackColor(BackColor);
        }



        /// <summary>
        /// Minimizing keyb sits in an empty catch, so any exception there is ignored and printing
        /// still runs. The same guard appears in the handlers below.
        /// </summary>
        private void adobeLabelsButton_Click(object sender, EventArgs e)
        {
            try { keyb.WindowState = FormWindowState.Minimized; }
            catch { }
            PrintShippingLabelsPDF();
        }
        /// <summary>
        /// Pressing Enter on the focused button repeats the Click action. Other keys do nothing.
        /// </summary>
        private void adobeLabelsButton_KeyDown(object sender, KeyEventArgs e)
        {
            if (Keys.Enter == e.KeyCode)
            {
                try { keyb.WindowState = FormWindowState.Minimized; }
                catch { }
                PrintShippingLabelsPDF();
            }
        }
        private void windowsLabelsButton_Click(object sender, EventArgs e)
        {
            try { keyb.WindowState = FormWindowState.Minimized; }
            catch { }
            // A new preview dialog is created on every press and bound to printLabels. This
            // Windows path therefore previews through that print document and does not use
            // PrintShippingLabelsPDF. ShowDialog is modal, so the handler returns only after the
            // preview closes.
            PrintPreviewDialog printPreviewDialog1 = new PrintPreviewDialog();
            printPreviewDialog1.Document = this.printLabels;
            printPreviewDialog1.WindowState = FormWindowState.Maximized;
            printPreviewDialog1.ShowDialog();
        }

        private void windowsLabelsButton_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                try { keyb.WindowState = FormWindowState.Minimized; }
                catch { }
                // Same preview sequence as windowsLabelsButton_Click, so a change to one must be
                // repeated in the other.
                PrintPreviewDialog printPreviewDialog1 = new PrintPreviewDialog();
                printPreviewDialog1.Document = this.printLabels;
                printPreviewDialog1.WindowState = FormWindowState.Maximized;
                printPreviewDialog1.ShowDialog();
            }
        }

        private void adobeBolButton_Load(object sender, EventArgs e)
        {
            adobeBolButton.setTipTxt = "Print a bill of lading using Adobe Acrobat";
            adobeBolButton.ADOBE_BOL();
            adobeBolButton.SetBackColor(BackColor);
        }

        /// <summary>
        /// Bill-of-lading PDF path. It mirrors the label buttons but calls PrintBolPDF.
        /// </summary>
        private void adobeBolButton_Click(object sender, EventArgs e)
        {
            try { keyb.WindowState = FormWindowState.Minimized; }
            catch { }
            PrintBolPDF();
        }
        private void adobeBolButton_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                try { keyb.WindowState = FormWindowState.Minimized; }
                catch { }
                PrintBolPDF();
            }
        }

        private void windowsBolButton_Load(object sender, EventArgs e)
        {
            windowsBolButton.setTipTxt = "Print a bill of lading";
            windowsBolButton.WINDOWS_BOL();
            windowsBolButton.SetBackColor(BackColor);
        }

        /// <summary>
        /// Windows bill-of-lading path. It calls PrintWindowsBol after the keyb minimize step.
        /// </summary>
        private void windowsBolButton_Click(object sender, EventArgs e)
        {
            try { keyb.WindowState = FormWindowState.Minimized; }
            catch { }
            PrintWindowsBol();
        }

        private void windowsBolButton_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                try { keyb.WindowState = FormWindowState.Minimized; }
                catch { }
                PrintWindowsBol();
            }
        }

        private void saveToOutlookConsigneeButton_Load(object sender, EventArgs e)
        {
            saveToOutlookConsigneeButton.setTipTxt = "Export consignee's address to Outlook";
            saveToOutlookConsigneeButton.SAVE_OUTLOOK();
            saveToOutlookConsigneeButton.SetBackColor(BackColor);
        }

        private void saveToOutlookConsigneeButton_Click(object sender, EventArgs e)
        {
            OnSavingConsigneeToOutlook();

        }
        /// <summary>
        /// Asks for Yes/No confirmation first. Only a Yes result runs SaveToOutlook, and any other
        /// result does nothing.
        /// </summary>
        private void OnSavingConsigneeToOutlook()
        {
            try { keyb.WindowState = FormWindowState.Minimized; }
            catch { }
            DialogResult dr;
            // dr is assigned on both paths: from MessageDialog when it works, otherwise from the
            // fallback MessageBox, whose default button is Yes.
            try
            {
                MessageDialog ezmsg = new MessageDialog();
                ezmsg.QUESTION();
                ezmsg.YES();
                ezmsg.NO();
                ezmsg.MSG = "Are you sure you want to export consignee's information to Outlook?";
                dr = ezmsg.ShowDialog();
                ezmsg.Dispose();
            }
            catch
            {
                dr = MessageBox.Show("Are sure you want to export consignee's information to Outlook?", "ZalbeRo", MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
            }
            if (dr == DialogResult.Yes)
            {
                SaveToOutlook();
            }
        }

        private void saveToOutlookConsigneeButton_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                OnSavingConsigneeToOutlook();
            }
        }

        private void SaveToOutlookThirdPartyButton_Load(object sender, EventArgs e)
        {
            SaveToOutlookThirdPartyButton.setTipTxt = "Export third party address to Outlook";
            SaveToOutlookThirdPartyButton.SAVE_OUTLOOK();
            SaveToOutlookThirdPartyButton.SetBackColor(BackColor);
        }

        private void SaveToOutlookThirdPartyButton_Click(object sender, EventArgs e)
         {
             OnSavingThirdPartyToOutlook();
         }

         /// <summary>
         /// Same confirm-then-act flow as OnSavingConsigneeToOutlook, but a Yes runs
         /// SaveOutlookThirdParty.
         /// </summary>
         private void OnSavingThirdPartyToOutlook()
         {
             try { keyb.WindowState = FormWindowState.Minimized; }
             catch { }
             DialogResult dr;
             try
             {
                 MessageDialog ezmsg = new MessageDialog();
                 ezmsg.QUESTION();
                 ezmsg.YES();
                 ezmsg.NO();
                 ezmsg.MSG = "Are you sure you want to export third party's information to Outlook?";
                 dr = ezmsg.ShowDialog();
                 ezmsg.Dispose();
             }
             catch
             {
                 // Fallback prompt used only when MessageDialog throws. Its default button is Yes,
                 // as in the consignee version.
                 dr = MessageBox.Show("Are you sure you want to export third party's information to Outlook?", "ZalbeRo", MessageBoxButtons.YesNo,
                     MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
             }
             if (dr == DialogResult.Yes)
             {
                 SaveOutlookThirdParty();
             }

         }

        private void SaveToOutlookThirdPartyButton_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                OnSavingThirdPartyToOutlook();
            }
        }

        private void importOutlookButton_Load(object sender, EventArgs e)
        {
            importOutlookButton.setTipTxt = "Import a contact from Outlook";
            importOutlookButton.IMPORT_OUTLOOK();
            importOutlookButton.SetBackColor(BackColor);
        }

        /// <summary>
        /// The consignee-side import calls ImportOutlook, and the third-party button below calls
        /// ImportOutlookThirdparty.
        /// </summary>
        private void importOutlookButton_Click(object sender, EventArgs e)
        {
            try { keyb.WindowState = FormWindowState.Minimized; }
            catch { }
            ImportOutlook();

        }

        private void importOutlookButton_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                try { keyb.WindowState = FormWindowState.Minimized; }
                catch { }
                ImportOutlook();
            }
        }

        private void importOutlookThirdPartyButton_Load(object sender, EventArgs e)
        {
            importOutlookThirdPartyButton.setTipTxt = "Import a contact from Outlook";
            importOutlookThirdPartyButton.IMPORT_OUTLOOK();
            importOutlookThirdPartyButton.SetBackColor(BackColor);
        }

        private void importOutlookThirdPartyButton_Click(object sender, EventArgs e)
        {
            try { keyb.WindowState = FormWindowState.Minimized; }
            catch { }
            ImportOutlookThirdparty();
        }

        private void ThirdPartyImportOutlookButton_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                try { keyb.WindowState = FormWindowState.Minimized; }
                catch { }
                ImportOutlookThirdparty();
            }
        }

        private void saveConsigneeButton_Load(object sender, EventArgs e)
        {
            saveConsigneeButton.setTipTxt = "Save consignee's address";
            saveConsigneeButton.SAVE_CONSIGNEE();
            saveConsigneeButton.SetBackColor(BackColor);
        }

        /// <summary>
        /// Saves the consignee through SaveConsFile after the keyb minimize step. Unlike the open
        /// handler, exceptions from SaveConsFile are not caught here.
        /// </summary>
        private void saveConsigneeButton_Click(object sender, EventArgs e)
        {
            try { keyb.WindowState = FormWindowState.Minimized; }
            catch { }
            SaveConsFile();
        }

        private void saveConsigneeButton_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                try { keyb.WindowState = FormWindowState.Minimized; }
                catch { }
                SaveConsFile();
            }
        }

        private void openConsigneeButton_Load(object sender, EventArgs e)
        {
            openConsigneeButton.setTipTxt = "Open consignee's address";
            openConsigneeButton.OPEN_CONSIGNEE();
            openConsigneeButton.SetBackColor(BackColor);
        }

        private void openConsigneeButton_Click(object sender, EventArgs e)
        {
            try { keyb.WindowState = FormWindowState.Minimized; }
            catch { }
            // Any exception from OpenConsFile is swallowed without a message. The catch's
            // e.ToString() only converts the event arguments and discards the result.
            try { OpenConsFile(); }
            catch { e.ToString(); }
        }

        private void openConsigneeButton_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                try { keyb.WindowState = FormWindowState.Minimized; }
                catch { }
                try { OpenConsFile(); }
                catch { e.ToString(); }
            }
        }

        private void bingConsigneeButtton_Load(object sender, EventArgs e)
        {
            bingConsigneeButtton.setTipTxt = "Yellow Pages on line";
            bingConsigneeButtton.YP();
            bingConsigneeButtton.SetBackColor(BackColor);
        }

       

        /// <summary>
        /// Same lookup as ConsigneeBingButton_Click, but keyb is minimized first.
        /// </summary>
        private void bingConsigneeButtton_Click(object sender, EventArgs e)
            {
                try { keyb.WindowState = FormWindowState.Minimized; }
                catch { }
                BingConsignee();
            }

    }
}
