/*
 * Backs a shipping form that lays out a customer-order grid, copies third-party billing contacts
 * to and from Outlook, and prints shipping labels. The third-party city box is the link between
 * the two Outlook handlers: import fills it as "city, state, zip", and save splits it on commas
 * back into exactly those three parts. Printing goes through a preview dialog on printLabels; the
 * page handler then draws two copies of the same label on one page from the form's current text
 * boxes. The page handler uses the form's pen, brush and font fields, creates them at its start
 * and disposes them at its end.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Obmevel.Utils;
using System.Data.SqlTypes;
using System.Data.SqlClient;
using Microsoft.Office.Interop.Outlook;
namespace PritaVia {
	public partial class VicBol : Form {
		
		private void LoadCustomerOrderDataGrid() 
		{

			//datagrid will hold 5 columns, customer order row 1, NumOfPackage_ row 2, Weight_ row 3, Additional_ row 4, PS row 5
			CustomerOrderDataGrid.TableStyles.Clear();
			// Unbinding and refreshing first leaves the grid empty, so the style rebuilt below is
			// applied to a fresh bind instead of to rows already shown.
			CustomerOrderDataGrid.DataSource = null;
			CustomerOrderDataGrid.Refresh();

			DataGridTableStyle tableStyle = new DataGridTableStyle();
			// The DataGrid uses a table style only when its MappingName matches the bound list's
			// type name, so this follows whatever list type ListOfCustomerOrderInfo holds.
			tableStyle.MappingName = ListOfCustomerOrderInfo.GetType().Name;
			

			// Each column's MappingName must match a property name on the list items, or that
			// column stays empty; the widths add up to 1110.
			DataGridTextBoxColumn colCustomerOrderNumber = new DataGridTextBoxColumn();
			colCustomerOrderNumber.MappingName = "OrderNumber_";
			colCustomerOrderNumber.HeaderText = "Customer Order Number";
			colCustomerOrderNumber.Alignment = HorizontalAlignment.Left;
			colCustomerOrderNumber.Width = 400;
			tableStyle.GridColumnStyles.Add(colCustomerOrderNumber);

			DataGridTextBoxColumn colNumOfPackage = new DataGridTextBoxColumn();
			colNumOfPackage.MappingName = "NumOfPackage_";
			colNumOfPackage.HeaderText = "# PKGS";
			colNumOfPackage.Alignment = HorizontalAlignment.Left;
			colNumOfPackage.Width = 120;
			tableStyle.GridColumnStyles.Add(colNumOfPackage);

			DataGridTextBoxColumn colWeight = new DataGridTextBoxColumn();
			colWeight.MappingName = "Weight_";
			colWeight.HeaderText = "Weight";
			colWeight.Alignment = HorizontalAlignment.Left;
			colWeight.Width = 120;
			tableStyle.GridColumnStyles.Add(colWeight);

			DataGridTextBoxColumn colAdditional = new DataGridTextBoxColumn();
			colAdditional.MappingName = "Additional_";
			colAdditional.HeaderText = "Additional Shipper Information";
			colAdditional.Alignment = HorizontalAlignment.Left;
			colAdditional.Width = 400;
			tableStyle.GridColumnStyles.Add(colAdditional);

			DataGridTextBoxColumn colPS = new DataGridTextBoxColumn();
			colPS.MappingName = "PS";
			colPS.HeaderText = "Pallet/Slip";
			colPS.Alignment = HorizontalAlignment.Left;
			colPS.Width = 70;
			tableStyle.GridColumnStyles.Add(colPS);

			CustomerOrderDataGrid.TableStyles.Add(tableStyle);
			// The data source is set after the style is added, so the grid shows these five
			// columns rather than its default columns.
			CustomerOrderDataGrid.DataSource = ListOfCustomerOrderInfo;			

		}//LoadCustomerOrderDataGrid()

		private void bol_KeyDown(object sender, KeyEventArgs e)
		{
			if(e.KeyCode == Keys.Escape) 
			{
				this.Close();
			}
		}//bol_KeyDown(object sender, KeyEventArgs e)

		private void ThirdPartyImportOutlookButton_Click(object sender, System.EventArgs e)
		{

				OutlookContact oc = new OutlookContact();
				
				bool selected = false;
				// ShowDialog blocks until the contact picker closes, so GetSelected is read only
				// after the user has finished choosing.
				oc.ShowDialog();
				selected = oc.GetSelected;

				//add the information from the selected contact to the third party text boxes
				if(selected == true)
				{
					ThirdPartyBillingNameTextBox.Text = oc.GetFirst + " " + oc.GetLast;
					// Trimming removes the joining space when one name part is empty; for example,
					// an empty first name and "Smith" give " Smith", which becomes "Smith".
					try  {  ThirdPartyBillingNameTextBox.Text = ThirdPartyBillingNameTextBox.Text.Trim() ; } catch { }
					ThirdPartyBillingAddressTextBox.Text = oc.GetStreetAddress;
					try  {  ThirdPartyBillingAddressTextBox.Text = ThirdPartyBillingAddressTextBox.Text.Trim(); } catch { }
					// The "city, state, zip" format is the one ThirdPartySaveOutlookButton_Click
					// expects, since it splits this box on commas into exactly three parts; a city
					// that itself holds a comma would make that save refuse.
					ThirdPartyBillingCityTextBox.Text = oc.GetCity + ", " + oc.GetState + ", " + oc.GetZip;
					try { ThirdPartyBillingCityTextBox.Text = ThirdPartyBillingCityTextBox.Text.Trim(); } catch { }
					ThirdPartyPhoneTextBox.Text = oc.GetPhone;
					try  {  ThirdPartyPhoneTextBox.Text = ThirdPartyPhoneTextBox.Text.Trim(); } catch { }
				}//if(selected == true)

		}//ThirdPartyImportOutlookButton_Click(object sender, System.EventArgs e)

		private void PrintShippingLabelsButton_Click(object sender, System.EventArgs e)
		{
			PrintPreviewDialog previewShippingLabels = new PrintPreviewDialog();
			// The preview renders printLabels on screen, and printing is started from the preview
			// window.
			previewShippingLabels.Document = this.printLabels;
			previewShippingLabels.WindowState = FormWindowState.Maximized;
			previewShippingLabels.ShowDialog();
		}//PrintShippingLabelsButton_Click(object sender, System.EventArgs e)

		/// <summary>
		/// Draws one page holding two identical labels, the upper one at y offset 0 and the lower
		/// one at base1; HasMorePages is never set, so each print job is a single page.
		/// </summary>
		private void printLabels_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
		{

			// pen, brush and font are form fields, not locals; they are replaced here on every
			// page and released at the end of this handler.
			pen = new Pen(Color.Black, 10);
			brush = new SolidBrush(Color.Black);
			font = new Font("arial", 13, FontStyle.Bold);

			e.Graphics.DrawString("FROM:", font, brush, 1, 0+1);
			font = new Font("arial", 15, FontStyle.Bold);
			// The sender font starts at 15pt and shrinks to 10pt when any of name, address or city
			// line is over 22 characters. The 30-character test runs second, so it wins: a
			// 25-character name gives 10pt, and a 35-character name gives 8pt. The phone text is
			// not measured.
			if(ShipNameTextBox.Text.Length > 22 || ShipAddressTextBox.Text.Length > 22 || ShipCityStateZipTextBox.Text.Length > 22)
			{
				font = new Font("arial", 10, FontStyle.Bold);
			}//if(ShippingNameTextBox.Text.Length > 22 || ShippingAddressTextBox.Text.Length > 22 or ShippingCityStateZipTextBox.Text.Length > 22)
			if(ShipNameTextBox.Text.Length > 30 || ShipAddressTextBox.Text.Length > 30 || ShipCityStateZipTextBox.Text.Length > 30)
			{
				font = new Font("arial", 8, FontStyle.Bold);
			}//if(ShippingNameTextBox.Text.Length > 30 || ShippingAddressTextBox.Text.Length > 30 or ShippingCityStateZipTextBox.Text.Length > 30)
			// Sender rows sit 40 units apart whatever the font size.
			e.Graphics.DrawString(ShipNameTextBox.Text, font, brush, 20, 0+25);
			e.Graphics.DrawString(ShipAddressTextBox.Text, font, brush, 20, 0+65);
			e.Graphics.DrawString(ShipCityStateZipTextBox.Text, font, brush, 20, 0+105);
			e.Graphics.DrawString(ShipperPhoneTextBox.Text, font, brush, 20, 0+145);

			// The horizontal line at 200 ends the address band, and the vertical line at 300
			// splits FROM from TO. The vertical line at 450 splits the reference band below, and
			// the line at 390 closes the label.
			e.Graphics.DrawLine(pen, 20, 0+200, 800, 0+200);
			e.Graphics.DrawLine(pen, 300, 0+20, 300, 0+200);
			e.Graphics.DrawLine(pen, 450, 0+200, 450, 0+390);
			e.Graphics.DrawLine(pen, 20, 0+390, 800, 0+390);

			font = new Font("arial", 13, FontStyle.Bold);
			e.Graphics.DrawString("TO:", font, brush, 330, 1);
			font = new Font("arial", 25, FontStyle.Bold);
			// space is the consignee line pitch and shrinks with the font: 25pt uses 40, 19pt uses
			// 30 and 15pt uses 25. For example, a 28-character address gives 19pt with rows at 25,
			// 55, 85 and 115.
			int space = 40;
			if(ConsNameTextBox.Text.Length > 22 || ConsAddressTextBox.Text.Length > 22 || ConsCityStateZipTextBox.Text.Length > 22)
			{
				font = new Font("arial", 19, FontStyle.Bold);
				space = 30;
			}//if(ConsNameTextBox.Text.Length > 22 || ConsAddressTextBox.Text.Length > 22 or ConsCityStateZipTextBox.Text.Length > 22)
			if(ConsNameTextBox.Text.Length > 30 || ConsAddressTextBox.Text.Length > 30 || ConsCityStateZipTextBox.Text.Length > 30)
			{
				font = new Font("arial", 15, FontStyle.Bold);
				space = 25;
			}//if(ConsNameTextBox.Text.Length > 30 || ConsAddressTextBox.Text.Length > 30 or ConsCityStateZipTextBox.Text.Length > 30)
			e.Graphics.DrawString(ConsNameTextBox.Text, font, brush, 335, 0+25);
			e.Graphics.DrawString(ConsAddressTextBox.Text, font, brush, 335, 0+25+space);
			e.Graphics.DrawString(ConsCityStateZipTextBox.Text, font, brush, 335, 25+0+space*2);
			e.Graphics.DrawString(ConsPhoneTextBox.Text, font, brush, 335, 25+0+space*3);

			font = new Font("arial", 15, FontStyle.Bold);
			// The reference fields are drawn in the left half of the lower band, and the carrier
			// and tracking number in the right half.
			e.Graphics.DrawString("PO#: " + POTextBox.Text, font, brush, 20, 0+220);			
			e.Graphics.DrawString("Bill Of Lading #: " + bolNumberTextBox.Text, font, brush, 20, 0+260);
			e.Graphics.DrawString("SCAC#: " + scacTextBox.Text, font, brush, 20, 0+300);
			e.Graphics.DrawString(CarrierComboBox.Text + " tracking# :", font, brush, 470, 0+220);
			e.Graphics.DrawString(ProTextBox.Text, font, brush, 470, 0+250);
			try
			{
				// The tracking number is encoded as a Code 128 barcode below its text. If
				// rendering throws, the message box appears and the rest of the label still
				// prints; each label has its own try, so a bad number shows the message twice per
				// page.
				Lesnikowski.Barcode.BaseBarcode barcode = Lesnikowski.Barcode.BarcodeFactory.GetBarcode(Lesnikowski.Barcode.Symbology.Code128);
				barcode.Number = ProTextBox.Text; 
				barcode.ForeColor = Color.Black;
				Image img = barcode.Render();
				e.Graphics.DrawImage(img, 480, 0+280);
				// The rendered bitmap is released right after it is drawn, because a new one is
				// made for each label.
				img.Dispose();
			}//try
			catch
			{
				MessageBox.Show("Cannot render bar code, invalid character");
			}//catch

			// Offset of the lower label; each label spans 0 to 390, so 600 leaves a 210-unit gap
			// between the two.
			int base1 = 600;

			font = new Font("arial", 13, FontStyle.Bold);
			e.Graphics.DrawString("FROM:", font, brush, 1, base1+1);
			font = new Font("arial", 15, FontStyle.Bold);
			if(ShipNameTextBox.Text.Length > 22 || ShipAddressTextBox.Text.Length > 22 || ShipCityStateZipTextBox.Text.Length > 22)
			{
				font = new Font("arial", 10, FontStyle.Bold);
			}//if(ShippingNameTextBox.Text.Length > 22 || ShippingAddressTextBox.Text.Length > 22 or ShippingCityStateZipTextBox.Text.Length > 22)
			if(ShipNameTextBox.Text.Length > 30 || ShipAddressTextBox.Text.Length > 30 || ShipCityStateZipTextBox.Text.Length > 30)
			{
				font = new Font("arial", 8, FontStyle.Bold);
			}//if(ShippingNameTextBox.Text.Length > 30 || ShippingAddressTextBox.Text.Length > 30 or ShippingCityStateZipTextBox.Text.Length > 30)
			e.Graphics.DrawString(ShipNameTextBox.Text, font, brush, 20, base1+25);
			e.Graphics.DrawString(ShipAddressTextBox.Text, font, brush, 20, base1+65);
			e.Graphics.DrawString(ShipCityStateZipTextBox.Text, font, brush, 20, base1+105);
			e.Graphics.DrawString(ShipperPhoneTextBox.Text, font, brush, 20, base1+145);

			e.Graphics.DrawLine(pen, 20, base1+200, 800, base1+200);
			e.Graphics.DrawLine(pen, 300, base1+20, 300, base1+200);
			e.Graphics.DrawLine(pen, 450, base1+200, 450, base1+390);
			e.Graphics.DrawLine(pen, 20, base1+390, 800, base1+390);

			font = new Font("arial", 13, FontStyle.Bold);
			e.Graphics.DrawString("TO:", font, brush, 330, base1+1);
			// space is not reset here; it keeps the upper label's value, and the same tests on the
			// same text set it the same way.
			font = new Font("arial", 25, FontStyle.Bold);
			if(ConsNameTextBox.Text.Length > 22 || ConsAddressTextBox.Text.Length > 22 || ConsCityStateZipTextBox.Text.Length > 22)
			{
				font = new Font("arial", 19, FontStyle.Bold);
				space = 30;
			}//if(ConsNameTextBox.Text.Length > 22 || ConsAddressTextBox.Text.Length > 22 or ConsCityStateZipTextBox.Text.Length > 22)
			if(ConsNameTextBox.Text.Length > 30 || ConsAddressTextBox.Text.Length > 30 || ConsCityStateZipTextBox.Text.Length > 30)
			{
				font = new Font("arial", 15, FontStyle.Bold);
				space = 25;
			}//if(ConsNameTextBox.Text.Length > 30 || ConsAddressTextBox.Text.Length > 30 or ConsCityStateZipTextBox.Text.Length > 30)
			e.Graphics.DrawString(ConsNameTextBox.Text, font, brush, 335, base1+25);
			e.Graphics.DrawString(ConsAddressTextBox.Text, font, brush, 335, base1+25+space);
			e.Graphics.DrawString(ConsCityStateZipTextBox.Text, font, brush, 335, 25+base1+space*2);
			e.Graphics.DrawString(ConsPhoneTextBox.Text, font, brush, 335, 25+(base1+space*3));

			font = new Font("arial", 15, FontStyle.Bold);
			e.Graphics.DrawString("PO#: " + POTextBox.Text, font, brush, 20, base1+220);			
			e.Graphics.DrawString("Bill Of Lading #: " + bolNumberTextBox.Text, font, brush, 20, base1+260);
			e.Graphics.DrawString("SCAC#: " + scacTextBox.Text, font, brush, 20, base1+300);
			e.Graphics.DrawString(CarrierComboBox.Text + " tracking# :", font, brush, 470, base1+220);
			e.Graphics.DrawString(ProTextBox.Text, font, brush, 470, base1+250);
			try
			{
				Lesnikowski.Barcode.BaseBarcode barcode = Lesnikowski.Barcode.BarcodeFactory.GetBarcode(Lesnikowski.Barcode.Symbology.Code128);
				barcode.Number = ProTextBox.Text; 
				barcode.ForeColor = Color.Black;
				Image img = barcode.Render();
				e.Graphics.DrawImage(img, 480, base1+280);
				img.Dispose();
			}//try
			catch
			{
				MessageBox.Show("Cannot render bar code, invalid character");
			}//catch

			// Releases the GDI objects currently held in the shared fields once both labels are
			// drawn.
			pen.Dispose();
			brush.Dispose();
			font.Dispose();

		}//printLabels_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)

		/// <summary>
		/// Writes the third-party billing boxes to a new contact in the user's default Outlook
		/// contacts folder, after first checking that name, address and city line are not empty.
		/// </summary>
		private void ThirdPartySaveOutlookButton_Click(object sender, System.EventArgs e)
		{
			string city = null;
			string state = null;
			string zip = null;
			//get the city() state() zip, error msgs if the textboxes are empty
			bool saveToOutlook = true;

			if((ThirdPartyBillingCityTextBox.Text != null && ThirdPartyBillingCityTextBox.Text != "") && (ThirdPartyBillingNameTextBox.Text != null && ThirdPartyBillingNameTextBox.Text != "") && (ThirdPartyBillingAddressTextBox.Text != null && ThirdPartyBillingAddressTextBox.Text != ""))
			{
				string[] addressParts = null;
				addressParts = ThirdPartyBillingCityTextBox.Text.Split(',');
				// The split must give exactly three parts: "Austin, TX, 78701" passes, but "Austin
				// TX 78701" gives one part and blocks the save.
				if(addressParts.Length == 3)
				{
					city = addressParts[0];
					city = city.Trim();
					state = addressParts[1];
					state = state.Trim();
					zip = addressParts[2];
					zip = zip.Trim();
				}//if(addressParts.Length == 3)
				else
				{
					MessageBox.Show("Address must be colon separated", "EZHazmat");
					saveToOutlook = false;
				}//else
			}//if((ThirdPartyBillingCityTextBox.Text != null && ThirdPartyBillingCityTextBox.Text != "") && (ThirdPartyBillingNameTextBox.Text != null && ThirdPartyBillingNameTextBox.Text != "") && (ThirdPartyBillingAddressTextBox.Text != null && ThirdPartyBillingAddressTextBox.Text != ""))
			else
			{
				MessageBox.Show("Some of the fields are empty", "EZHazmat");
				saveToOutlook = false;
			}//else

			//create outlook contact item

			if(saveToOutlook == true)
			{

				try
				{
					// Starting Outlook through COM can throw when it is unavailable; that lands in
					// the outer catch, which shows the not-installed message.
					Microsoft.Office.Interop.Outlook._Application oApp = new Microsoft.Office.Interop.Outlook.ApplicationClass();
					Microsoft.Office.Interop.Outlook.MAPIFolder oFolder = oApp.Session.GetDefaultFolder(Microsoft.Office.Interop.Outlook.OlDefaultFolders.olFolderContacts) as Microsoft.Office.Interop.Outlook.MAPIFolder;
					Microsoft.Office.Interop.Outlook.ContactItem oContact = oFolder.Items.Add(Microsoft.Office.Interop.Outlook.OlItemType.olContactItem) as Microsoft.Office.Interop.Outlook.ContactItem;

					// The whole billing name goes into LastName, and the phone is stored as the
					// business number without any check.
					oContact.LastName = ThirdPartyBillingNameTextBox.Text;
					oContact.MailingAddressStreet = ThirdPartyBillingAddressTextBox.Text;
					oContact.MailingAddressCity = city;
					oContact.MailingAddressState = state;
					oContact.MailingAddressPostalCode = zip;
					oContact.BusinessTelephoneNumber = ThirdPartyPhoneTextBox.Text;

					//save the contact item to the users contact item folder
					try
					{
						// The inner try keeps a failed save separate from a failed Outlook start,
						// so each one gets its own message.
						oContact.Save();

						ezMSG msg = null;
						// The ezMSG dialog is tried first, and a plain MessageBox with the same
						// text is used if building or showing it throws.
						try {
							msg = new ezMSG();
							msg.EXCLAMATION();
							msg.OK();
							msg.MSG = "Customer information has been saved!";
							msg.ShowDialog();
							msg.Dispose();
						}
						catch {
							MessageBox.Show("Customer information has been saved!", "EZHazmat");
						}
					}//try
					catch
					{
						ezMSG msg = null;
						try {
							msg = new ezMSG();
							msg.EXCLAMATION();
							msg.OK();
							msg.MSG = "Cannot save to Outlook!";
							msg.ShowDialog();
							msg.Dispose();
						}
						catch {
							MessageBox.Show("Cannot save to Outlook!", "EZHazmat");
						}
					}//catch
				}//try
				catch
				{
					ezMSG msg = null;
					try {
						msg = new ezMSG();
						msg.EXCLAMATION();
						msg.OK();
						msg.MSG = "Error opening Outlook, or Outlook might not be installed on your machine";
						msg.ShowDialog();
						msg.Dispose();
					}
					catch {
						MessageBox.Show("Error opening Outlook, or Outlook might not be installed on your machine");
					}
				}//catch
			}//if(saveToOutlook == true)

		}//ThirdPartySaveOutlookButton_Click(object sender, System.EventArgs e)

		private void button1_Click_1(object sender, System.EventArgs e)
		{
			// Delegates to DrawPDFVicsBol.
			DrawPDFVicsBol();
		}//button1_Click_1(object sender, System.EventArgs e)

	}//public class VicBol : Form
}//namespace PritaVia
