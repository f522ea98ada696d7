/*
 * End-to-end checks of the bill of lading form's outputs: the PDF bill, the VICS bill, shipping
 * labels with barcodes, print previews and the browser look-ups. Each test builds a filled form
 * through Filled, drives it by clicking its controls and menu items, then inspects the files it
 * writes with the pdfinfo, pdftotext and pdfimages command-line tools, and reads barcodes back
 * with ZXing. The results depend on machine state such as the shipper registry key,
 * XDG_CONFIG_HOME and files in user folders; the tests reset some of these and restore others.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace PritaVia.Tests
{
	public class BillOfLadingOutputTests
	{
		static string VicsPdf
		{
			// The desktop folder is taken from the XDG user-dirs file, which the VICS test points
			// at a folder it has just prepared.
			get { return Environment.GetFolderPath(Environment.SpecialFolder.Desktop) + "/zalbero vics bol.pdf"; }
		}

		static string LabelsPdf
		{
			// ApplicationData follows XDG_CONFIG_HOME, so the labels test can send this file into
			// a folder that was just deleted.
			get { return Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "/ezhazmat shipping labels.pdf"; }
		}

		/// <summary>A folder in the temporary folder that does not exist, as on a fresh machine.</summary>
		internal static string Missing(string name)
		{
			// A recursive delete makes sure the folder is absent; callers create it themselves if
			// they need it.
			string folder = Path.Combine(Path.GetTempPath(), name);
			if (Directory.Exists(folder))
				Directory.Delete(folder, true);
			return folder;
		}

		/// <summary>A filled-in bill with two hazmat lines and count-2 plain ones.</summary>
		static bol Filled(int count)
		{
			// An empty string is stored under the shipper key before the form opens, so no text
			// saved by an earlier run sits in that key.
			Registry.LocalMachine.CreateSubKey(@"Software\zalbero_bol_shipper_info").SetValue("key", "");
			bol f = BillOfLadingTests.Open();
			ArrayList list = BillOfLadingTests.Commodities(f);
			list.Add(new BolCommodity(4, "drums", 1200, true, "UN1203 Gasoline 3 PG II"));
			list.Add(new BolCommodity(2, "pails", 400, true, "UN1993 Flammable liquids, n.o.s. (xylene) 3 PG II"));
			// Plain lines are numbered from 3. Filled(8) therefore gives eight lines: the two
			// hazmat lines plus Paint items 3 to 8. That makes a total quantity of 4 + 2 + 6 = 12
			// and a weight of 1200 + 400 + 60 = 1660.
			for (int i = 3; i <= count; i++)
				list.Add(new BolCommodity(1, "ctn", 10, false, "Paint item " + i));
			// Control names and their text alternate in this array, so the loop reads them two at
			// a time.
			string[] boxes = { "ShipNameTextBox", "Acme Chemicals", "ConsNameTextBox", "Beta Labs", "ConsCityStateZipTextBox", "Dallas, TX, 75201", "ProTextBox", "PRO123456", "POTextBox", "PO-7788", "scacTextBox", "ABCD", "bolNumberTextBox", "BOL2024001", "ERNumberTextBox", "800-555-0123" };
			for (int i = 0; i < boxes.Length; i += 2)
				BillOfLadingTests.Text(f, boxes[i], boxes[i + 1]);
			return f;
		}

		/// <summary>
		/// Standard output is read to the end before waiting for exit, so a tool that prints a lot
		/// cannot stall on a full pipe.
		/// </summary>
		static string Run(string tool, string arguments)
		{
			ProcessStartInfo start = new ProcessStartInfo(tool, arguments);
			start.UseShellExecute = false;
			start.RedirectStandardOutput = true;
			Process p = Process.Start(start);
			string output = p.StandardOutput.ReadToEnd();
			p.WaitForExit();
			return output;
		}

		static int Pages(string file)
		{
			// This pulls the number after "Pages:" from the pdfinfo report. If that line is
			// missing, int.Parse throws and the test fails.
			return int.Parse(Regex.Match(Run("pdfinfo", "\"" + file + "\""), @"Pages:\s+(\d+)").Groups[1].Value);
		}

		[Fact]
		public void PdfBillOfLadingGetsASecondPageWhenItsCommoditiesDoNotFit()
		{
			bol f = Filled(8);
			string text = BillOfLadingTests.Output(f, "adobeBolButton", BillOfLadingTests.BolPdf);
			BillOfLadingTests.Close(f);
			// Eight lines overflow one page. The second page is a supplement with the bill number,
			// the last line and the totals 12 and 1660.
			Assert.Equal(2, Pages(BillOfLadingTests.BolPdf));
			Assert.Contains("Name: Acme Chemicals", text);
			Assert.Contains("City/State/Zip: Dallas, TX, 75201", text);
			Assert.Matches(@"drums\s+4\s+X\s+1200 lbs\s+UN1203 Gasoline 3 PG II", text);
			Assert.Matches(@"Page 2 of 2\s+SUPPLEMENT TO THE BILL OF LADING\s+Bill of lading #: BOL2024001\s+TYPE.*\s+ctn\s+1\s+10 lbs\s+Paint item 8\s+TOTAL QUANTITY:\s+TOTAL WEIGHT:\s+12\s+1660 lbs", text);
		}

		[Fact]
		public void VicsBillOfLadingPdfListsEveryCommodityOverItsPages()
		{
			// Application data (XDG_CONFIG_HOME) names a desktop that is not there yet.
			string config = Missing("bol-config");
			// The user-dirs file names a Desktop folder that is never created here, yet the VICS
			// PDF is still expected to appear in it.
			Directory.CreateDirectory(config);
			File.WriteAllText(config + "/user-dirs.dirs", "XDG_DESKTOP_DIR=\"" + config + "/Desktop\"\n");
			Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", config);
			bol f = Filled(9);
			// The VICS layout has to be switched on first, because the trailer box is only enabled
			// in that mode.
			UI.Field<MenuItem>(f, "VicsBillOfLading").PerformClick();
			BillOfLadingTests.Text(f, "TrailerNumberTextBox", "TR-42");
			UI.WhenShown<MessageDialog>(delegate(MessageDialog m) { UI.Click(UI.Field<Control>(m, "okButton")); });
			UI.Field<MenuItem>(f, "MenuVicsBillOfLading").PerformClick();
			BillOfLadingTests.Close(f);
			string text = Run("pdftotext", "-layout \"" + VicsPdf + "\" -");
			Assert.Equal(2, Pages(VicsPdf));
			Assert.Contains("Name: Acme Chemicals", text);
			Assert.Contains("Trailer number: TR-42", text);
			Assert.Contains("CALL 800-555-0123", text);
			Assert.Matches(@"4\s+drums\s+4\s+drums\s+1200 Lbs\s+X\s+UN1203 Gasoline 3 PG II", text);
			// Nine lines spread over two pages, with the ninth line on the second page.
			Assert.Matches(@"2 of 2\s+1\s+ctn\s+1\s+ctn\s+10 Lbs\s+Paint item 9", text);

			// The last commodity's description wraps past the eighth row onto a new page.
			f = Filled(8);
			// string.Join over 41 null strings yields 40 " lacquer" separators, so the description
			// becomes "Paint", forty lacquers and " end", which is long enough to wrap.
			BillOfLadingTests.Commodities(f)[7] = new BolCommodity(1, "ctn", 10, false, "Paint" + string.Join(" lacquer", new string[41]) + " end");
			File.Delete(VicsPdf);
			UI.WhenShown<MessageDialog>(delegate(MessageDialog m) { UI.Click(UI.Field<Control>(m, "okButton")); });
			UI.Field<MenuItem>(f, "MenuVicsBillOfLading").PerformClick();
			BillOfLadingTests.Close(f);
			Assert.Equal(2, Pages(VicsPdf));
			Assert.Matches(@"lacquer end", Run("pdftotext", "-layout \"" + VicsPdf + "\" -"));
		}

		[Fact]
		public void ShippingLabelsPdfCarriesTheNumbersAsBarcodes()
		{
			Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Missing("bol-config"));
			bol f = Filled(2);
			string text = BillOfLadingTests.Output(f, "adobeLabelsButton", LabelsPdf);
			// The barcode image is decoded while the form is still open and must read back as the
			// PRO number that Filled typed in.
			string pro = new ZXing.BarcodeReader().Decode((Bitmap)UI.Field<Image>(f, "imgBarcode")).Text;
			BillOfLadingTests.Close(f);
			Assert.Contains("PO#: PO-7788", text);
			Assert.Contains("SCAC#: ABCD", text);
			// This counts the pdfimages list rows whose page column is 1 and whose type is image,
			// which should be eight images on the first page.
			Assert.Equal(8, Regex.Matches(Run("pdfimages", "-list \"" + LabelsPdf + "\""), @"^ +1 +\d+ image", RegexOptions.Multiline).Count);
			Assert.Equal("PRO123456", pro);
		}

		[Fact]
		public void BarcodeIsDrawnInTheKindThePreferenceFileNames()
		{
			string pref = Application.LocalUserAppDataPath + "/PROBarCodePref.txt";
			// The file is deleted before Output runs, so the Data Matrix result shows that the
			// preference was read while Filled opened the form.
			File.WriteAllText(pref, "Data Matrix\n");
			bol f = Filled(2);
			File.Delete(pref);
			BillOfLadingTests.Output(f, "adobeLabelsButton", LabelsPdf);
			ZXing.Result read = new ZXing.BarcodeReader().Decode((Bitmap)UI.Field<Image>(f, "imgBarcode"));
			BillOfLadingTests.Close(f);
			Assert.Equal(ZXing.BarcodeFormat.DATA_MATRIX, read.BarcodeFormat);
			Assert.Equal("PRO123456", read.Text);
		}

		/// <summary>Shows a print preview through show and counts the pages it renders.</summary>
		static int Preview(bol f, Action show, string document)
		{
			// PrintPage fires once for each rendered page, so counting its calls gives the page
			// count.
			int pages = 0;
			UI.Field<PrintDocument>(f, document).PrintPage += delegate { pages++; };
			UI.WhenShown<PrintPreviewDialog>(delegate(PrintPreviewDialog d)
			{
				// The loop pumps messages for up to five seconds until at least one page has been
				// counted, then closes the preview.
				DateTime end = DateTime.Now.AddSeconds(5);
				while (pages == 0 && DateTime.Now < end)
				{
					Application.DoEvents();
					System.Threading.Thread.Sleep(20);
				}
				d.Close();
			});
			show();
			return pages;
		}

		[Fact]
		public void PrintPreviewRendersTheBillAndTheLabelsAndSavesTheShipper()
		{
			// Print preview needs an installed printer, so the test fails at once without one.
			Assert.NotEmpty(PrinterSettings.InstalledPrinters);
			// The key's current value is kept and written back after the previews, because the
			// form saves the shipper into it.
			RegistryKey key = Registry.LocalMachine.CreateSubKey(@"Software\zalbero_bol_shipper_info");
			object saved = key.GetValue("key");
			bol f = Filled(8);
			int bill = Preview(f, UI.Field<MenuItem>(f, "MenuBillofLading").PerformClick, "printBOL");
			int labels = Preview(f, delegate { UI.Click(UI.Field<Control>(f, "windowsLabelsButton")); }, "printLabels");
			object written = key.GetValue("key");
			key.SetValue("key", saved == null ? "" : saved);
			BillOfLadingTests.Close(f);
			Assert.Equal(2, bill);
			Assert.Equal(1, labels);
			// The saved shipper fields are joined by "|"; empty fields leave consecutive bars.
			Assert.Equal("Acme Chemicals||||Beta Labs||Dallas, TX, 75201||800-555-0123", written);
		}

		[Fact]
		public void LookUpsHandleABrowserThatCannotBeStarted()
		{
			bol f = Filled(1);
			int messages = 0;
			// Each look-up button is expected to raise one message when no browser can be started,
			// two in all.
			foreach (string button in new string[] { "bingConsigneeButtton", "bingThirdPartyButton" })
			{
				UI.WhenShown<MessageDialog>(delegate(MessageDialog m)
				{
					messages++;
					UI.Click(UI.Field<Control>(m, "okButton"));
				});
				UI.Click(UI.Field<Control>(f, button));
			}
			BillOfLadingTests.Close(f);
			Assert.Equal(2, messages);
		}

		[Fact]
		public void PageBreaksComeOnlyWhenMoreCommoditiesFollow()
		{
			bol f = Filled(7);
			string bill = BillOfLadingTests.Output(f, "adobeBolButton", BillOfLadingTests.BolPdf);
			Assert.Equal(1, Pages(BillOfLadingTests.BolPdf));
			// Seven lines give 4 + 2 + 5 = 11 and 1200 + 400 + 50 = 1650, still on a single page.
			Assert.Matches(@"TOTAL QUANTITY:\s+TOTAL WEIGHT:\s+11\s+1650 lbs", bill);
			UI.WhenShown<MessageDialog>(delegate(MessageDialog m) { UI.Click(UI.Field<Control>(m, "okButton")); });
			UI.Field<MenuItem>(f, "MenuVicsBillOfLading").PerformClick();
			Assert.Equal(1, Pages(VicsPdf));
			// Every VICS line prints its weight followed by " Lbs ", so seven matches means all
			// seven lines are on the one page.
			Assert.Equal(7, Regex.Matches(Run("pdftotext", "-layout \"" + VicsPdf + "\" -"), " Lbs ").Count);
			Assert.Equal(1, Preview(f, delegate { UI.Click(UI.Field<Control>(f, "windowsBolButton")); }, "printBOL"));
			BillOfLadingTests.Close(f);
		}
	}
}
