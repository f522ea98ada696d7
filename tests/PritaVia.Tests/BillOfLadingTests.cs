/*
 * Drives the bill of lading form and its dialogs end to end through the UI helper. Each test
 * builds the form, queues a UI.WhenShown handler for every dialog an action will raise, then
 * clicks and checks the form's boxes, its commodity list, or the text pdftotext pulls from the
 * generated PDF. Handlers are queued before the click, and nested handlers follow the order the
 * dialogs appear, since each opens only after the one before is answered. Tests that touch the
 * registry, the last-folder files or the contacts file put back what they found.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace PritaVia.Tests
{
	public class BillOfLadingTests
	{
		/// <summary>
		/// One table row split on tabs: the leading tab leaves field 0 empty and the trailing tab
		/// gives an empty field 13, so the split yields exactly the 14 fields Material reads.
		/// </summary>
		internal const string Gasoline = "\tGasoline\t3\tUN1203\tII\t3\t144,177,B1,B33,IB2,T4,TP1\t150\t202\t242\t5 L\t60 L\tE\t";

		/// <summary>A loaded material from a HazmatTable.dat row.</summary>
		internal static SelectedHM Material(string row, double weight, string pih)
		{
			string[] c = row.Split('\t');
			// c[0] to c[13] are read, so a row needs at least 14 tab-separated fields; a shorter
			// row throws IndexOutOfRangeException here, and any extra field is ignored.
			HM hm = new HM(c[0], c[1], c[2], c[3], c[4], c[5], c[6], c[7], c[8], c[9], c[10], c[11], c[12], c[13]);
			return new SelectedHM(hm, "", false, false, false, false, false, weight, pih, false, false, false, new ArrayList(), true, false, false, false, false, false, false, false, "1");
		}

		/// <summary>The form as the main window opens it, with no materials loaded.</summary>
		internal static bol Open()
		{
			bol f = new bol();
			// SetList is assigned before Show because the form takes its materials as it is shown;
			// with an empty list none of the import dialogs come up, so no handlers are queued.
			f.SetList = new ArrayList();
			f.Show();
			return f;
		}

		internal static void Close(bol f)
		{
			// The Yes handler is queued before Close so the question Close raises is answered.
			UI.WhenShown<MessageDialog>(delegate(MessageDialog m) { UI.Click(UI.Field<Control>(m, "yesButton")); });
			f.Close();
		}

		internal static ArrayList Commodities(bol f)
		{
			return UI.Field<ArrayList>(f, "ListOfCommodities");
		}

		internal static void Text(Form f, string box, string text)
		{
			UI.Field<Control>(f, box).Text = text;
		}

		/// <summary>Clicks an output button and answers the message that no PDF viewer could be started.</summary>
		internal static string Output(bol f, string button, string file)
		{
			// Deleting first means the text read afterwards can only come from the file this click
			// writes, not from an earlier run.
			File.Delete(file);
			UI.WhenShown<MessageDialog>(delegate(MessageDialog m) { UI.Click(UI.Field<Control>(m, "okButton")); });
			UI.Click(UI.Field<Control>(f, button));
			// -layout keeps the page's columns, so labels and their values land on neighbouring
			// lines that the callers' regexes span with \s+; the output file "-" sends the text to
			// standard output.
			ProcessStartInfo start = new ProcessStartInfo("pdftotext", "-layout \"" + file + "\" -");
			start.UseShellExecute = false;
			start.RedirectStandardOutput = true;
			Process p = Process.Start(start);
			// Standard output is read to the end before WaitForExit, so a full pipe cannot stall
			// the child while this side waits.
			string text = p.StandardOutput.ReadToEnd();
			p.WaitForExit();
			return text;
		}

		internal static string BolPdf
		{
			// Output deletes this file before each click, so one shared path serves every PDF
			// check.
			get { return Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "/zalbero bol.pdf"; }
		}

		static void AddCommodity(bol f, string quantity, string weight, string description)
		{
			// All four boxes and OK are set inside the handler because the commodity dialog opens
			// during the click below; the type is always ctn.
			UI.WhenShown<bolCommodityForm>(delegate(bolCommodityForm c)
			{
				Text(c, "QuantityTextBox", quantity);
				Text(c, "TypeComboBox", "ctn");
				Text(c, "WeightTextBox", weight);
				Text(c, "CommodityTextBox", description);
				UI.Click(UI.Field<Control>(c, "ok"));
			});
			UI.Click(UI.Field<Control>(f, "addCommodityButton2"));
		}

		[Fact]
		public void FormOpensWithTheLoadImportedAndTheShipperSavedLastTime()
		{
			// Whatever was stored before is kept in saved and written back once the form has been
			// shown.
			RegistryKey key = Registry.LocalMachine.CreateSubKey(@"Software\zalbero_bol_shipper_info");
			object saved = key.GetValue("key");
			// One '|'-joined record of nine fields: four for the shipper, four for the consignee,
			// then the emergency number; the asserts check the first, the eighth and the ninth.
			key.SetValue("key", "Acme Chemicals|100 Main St|Austin, TX, 78701|512-555-0100|Beta Labs|9 Elm Rd|Dallas, TX, 75201|214-555-0199|800-555-0123");
			bol f = new bol();
			f.SetList = new ArrayList(new object[] { Material(Gasoline, 1200, null), Material("G\tFlammable liquids, n.o.s.\t3\tUN1993\tII\t3\tIB2,T7\t150\t202\t242\t5 L\t60 L\tB\t", 400, null) });
			// Handlers nest in the order the dialogs appear on Show: Yes to the import question,
			// quantity 4 for the first material, the technical name for the n.o.s. entry, then
			// quantity 2 for the second material, each queued just before the action that raises
			// it.
			UI.WhenShown<MessageDialog>(delegate(MessageDialog m)
			{
				UI.WhenShown<bolCommodityForm>(delegate(bolCommodityForm c)
				{
					UI.WhenShown<TechnicalInfoForm>(delegate(TechnicalInfoForm t)
					{
						UI.WhenShown<bolCommodityForm>(delegate(bolCommodityForm c2)
						{
							Text(c2, "QuantityTextBox", "2");
							UI.Click(UI.Field<Control>(c2, "ok"));
						});
						Text(t, "textBox1", "xylene");
						UI.Click(UI.Field<Control>(t, "OK_"));
					});
					Text(c, "QuantityTextBox", "4");
					UI.Click(UI.Field<Control>(c, "ok"));
				});
				UI.Click(UI.Field<Control>(m, "yesButton"));
			});
			f.Show();
			// Restored right after Show, before any assert can fail; a value that was missing is
			// written back as an empty string.
			key.SetValue("key", saved == null ? "" : saved);
			ArrayList list = Commodities(f);
			Assert.Equal(2, list.Count);
			BolCommodity first = (BolCommodity)list[0];
			Assert.Equal("UN1203 Gasoline 3 PG II", first.Commodity);
			// Quantity comes from the commodity dialog (4) and weight from the material passed in
			// (1200).
			Assert.Equal("4", first.Quantity);
			Assert.Equal("1200", first.Weight);
			Assert.True(first.Hazmat);
			// The technical name typed into the extra dialog appears in parentheses after the
			// shipping name.
			Assert.Equal("UN1993 Flammable liquids, n.o.s. (xylene) 3 PG II", ((BolCommodity)list[1]).Commodity);
			// The grid is bound to the very list the form holds, not a copy.
			Assert.Same(list, UI.Field<DataGrid>(f, "bolDataGrid").DataSource);
			Assert.Equal("Acme Chemicals", UI.Field<TextBox>(f, "ShipNameTextBox").Text);
			Assert.Equal("214-555-0199", UI.Field<TextBox>(f, "ConsPhoneTextBox").Text);
			Assert.Equal("800-555-0123", UI.Field<TextBox>(f, "ERNumberTextBox").Text);
			Close(f);
		}

		[Fact]
		public void CommoditiesAreAddedAndDeletedAndTheTotalsFollow()
		{
			bol f = Open();
			AddCommodity(f, "3", "90", "Paint, non-hazardous");
			AddCommodity(f, "2", "10.5", "Brushes");
			Assert.Equal(2, Commodities(f).Count);
			// Totals are sums over the list: quantity 3 + 2 = 5, weight 90 + 10.5 = 100.5 lbs.
			Assert.Matches(@"TOTAL QUANTITY:\s+TOTAL WEIGHT:\s+5\s+100.5 lbs", Output(f, "adobeBolButton", BolPdf));

			UI.WhenShown<MessageDialog>(delegate(MessageDialog m) { UI.Click(UI.Field<Control>(m, "okButton")); });
			UI.Click(UI.Field<Control>(f, "deleteCommodityButton"));
			// The first commodity is the one removed, so the remaining one moves up and the totals
			// fall to 2 and 10.5.
			Assert.Equal("Brushes", ((BolCommodity)Commodities(f)[0]).Commodity);
			Assert.Matches(@"TOTAL QUANTITY:\s+TOTAL WEIGHT:\s+2\s+10.5 lbs", Output(f, "adobeBolButton", BolPdf));
			Close(f);
		}

		/// <summary>Picks a file of the open dialog by its shown name and opens it.</summary>
		static void OpenFile(FileDialog o, string name)
		{
			foreach (ListViewItem item in UI.Field<ListView>(o, "lvResult").Items)
				item.Selected = item.Text == name;
			UI.Click(UI.Field<Control>(o, "open"));
		}

		[Fact]
		public void ConsigneeAndTemplateAreSavedAndOpenedAgain()
		{
			// A fresh GUID-named folder per run keeps saved files from earlier runs out of the
			// open dialog.
			string dir = Path.Combine(Path.GetTempPath(), "bol" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(dir);
			// Pointing the last-folder file at the new folder makes the dialogs start there, so
			// pressing Save with the offered name writes into it.
			File.WriteAllText(Application.LocalUserAppDataPath + @"\LastOpenSaveFileFolder.txt", dir + Environment.NewLine);
			bol f = Open();
			string[] consignee = { "ConsNameTextBox", "Beta Labs", "ConsAddressTextBox", "9 Elm Rd", "ConsCityStateZipTextBox", "Dallas, TX, 75201", "ConsPhoneTextBox", "214-555-0199" };
			for (int i = 0; i < consignee.Length; i += 2)
				Text(f, consignee[i], consignee[i + 1]);
			UI.WhenShown<SaveFileDialog>(delegate(SaveFileDialog s) { UI.Click(UI.Field<Control>(s, "saveButton")); });
			UI.Click(UI.Field<Control>(f, "saveConsigneeButton"));
			// The consignee is saved as its four fields joined by '|', named after the consignee
			// with .ezc.
			string saved = File.ReadAllText(Path.Combine(dir, "Beta Labs.ezc"));
			for (int i = 0; i < consignee.Length; i += 2)
				Text(f, consignee[i], "");
			UI.WhenShown<FileDialog>(delegate(FileDialog o) { OpenFile(o, "Beta Labs"); });
			UI.Click(UI.Field<Control>(f, "openConsigneeButton"));
			for (int i = 0; i < consignee.Length; i += 2)
				Assert.Equal(consignee[i + 1], UI.Field<TextBox>(f, consignee[i]).Text);

			AddCommodity(f, "3", "90", "Paint, non-hazardous");
			AddCommodity(f, "2", "10", "Brushes");
			Text(f, "ProTextBox", "PRO123456");
			UI.WhenShown<SaveFileDialog>(delegate(SaveFileDialog s) { UI.Click(UI.Field<Control>(s, "saveButton")); });
			UI.Click(UI.Field<Control>(f, "saveTemplateButton2"));
			Text(f, "ProTextBox", "");
			// Opening the template shows the commodity dialog once per saved commodity, the second
			// queued inside the first; only the second gets a new quantity, 5, and the asserts
			// show its weight of 10 kept.
			UI.WhenShown<FileDialog>(delegate(FileDialog o)
			{
				UI.WhenShown<bolCommodityForm>(delegate(bolCommodityForm c)
				{
					UI.WhenShown<bolCommodityForm>(delegate(bolCommodityForm c2)
					{
						Text(c2, "QuantityTextBox", "5");
						UI.Click(UI.Field<Control>(c2, "ok"));
					});
					UI.Click(UI.Field<Control>(c, "ok"));
				});
				OpenFile(o, "Beta Labs");
			});
			UI.Click(UI.Field<Control>(f, "openTemplateButton2"));
			// Results are read into locals before Close and the folder delete, and the asserts
			// come last.
			ArrayList list = Commodities(f);
			string pro = UI.Field<TextBox>(f, "ProTextBox").Text;
			Close(f);
			Directory.Delete(dir, true);
			Assert.Equal("Beta Labs|9 Elm Rd|Dallas, TX, 75201|214-555-0199", saved.Trim());
			Assert.Equal("PRO123456", pro);
			Assert.Equal(2, list.Count);
			Assert.Equal("Paint, non-hazardous", ((BolCommodity)list[0]).Commodity);
			Assert.Equal("5", ((BolCommodity)list[1]).Quantity);
			Assert.Equal("10", ((BolCommodity)list[1]).Weight);
		}

		[Fact]
		public void TemplateLinesAreReadByTheirPosition()
		{
			string dir = Path.Combine(Path.GetTempPath(), "bol" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(dir);
			File.WriteAllLines(Path.Combine(dir, "Old.ezt"), new string[] { "Acme Chemicals|100 Main St|Austin, TX, 78701", "Beta Labs|9 Elm Rd|Dallas, TX, 75201|214-555-0199", "", "Call before delivery", "800-555-0123", "plt^2^plt^3^true^500^UN1203 Gasoline 3 PG II^^|ctn^1^false^20^Brushes" });
			// This test writes LastOpenFileFolder.txt, a different file from the one the save test
			// writes.
			File.WriteAllText(Application.LocalUserAppDataPath + @"\LastOpenFileFolder.txt", dir + Environment.NewLine);
			bol f = Open();
			// The phone is typed first so an empty box afterwards shows that the three-field
			// shipper line clears it.
			Text(f, "ShipperPhoneTextBox", "512-555-0100");
			// Typed so the empty third line can be seen to leave it unchanged.
			Text(f, "ThirdPartyBillingNameTextBox", "Gamma Logistics");
			UI.WhenShown<FileDialog>(delegate(FileDialog o)
			{
				UI.WhenShown<bolCommodityForm>(delegate(bolCommodityForm c)
				{
					UI.WhenShown<bolCommodityForm>(delegate(bolCommodityForm c2) { UI.Click(UI.Field<Control>(c2, "ok")); });
					UI.Click(UI.Field<Control>(c, "ok"));
				});
				OpenFile(o, "Old");
			});
			UI.Click(UI.Field<Control>(f, "openTemplateButton2"));
			Directory.Delete(dir, true);
			Assert.Equal("", UI.Field<TextBox>(f, "ShipperPhoneTextBox").Text);
			Assert.Equal("Gamma Logistics", UI.Field<TextBox>(f, "ThirdPartyBillingNameTextBox").Text);
			Assert.Equal("Call before delivery", UI.Field<TextBox>(f, "SpecialInstructionsTextBox").Text);
			Assert.Equal("800-555-0123", UI.Field<TextBox>(f, "ERNumberTextBox").Text);
			BolCommodity vics = (BolCommodity)Commodities(f)[0];
			// From the nine-field record: quantity 2, type plt, weight 500, hazmat true, then the
			// description.
			Assert.Equal("2 plt 500 True UN1203 Gasoline 3 PG II", vics.Quantity + " " + vics.Type + " " + vics.Weight + " " + vics.Hazmat + " " + vics.Commodity);
			Assert.False(((BolCommodity)Commodities(f)[1]).Hazmat);
			Close(f);
		}

		[Fact]
		public void LookUpFillsTheConsigneeCityStateAndZip()
		{
			bol f = Open();
			UI.WhenShown<CityStateAddresses>(delegate(CityStateAddresses c)
			{
				ComboBox state = UI.Field<ComboBox>(c, "StateAbrComboBox");
				// IndexOf finds the entry by its exact text; text missing from the combo gives -1
				// and leaves no state selected.
				state.SelectedIndex = state.Items.IndexOf("Texas TX");
				Text(c, "textBox", "Ho");
				UI.Click(UI.Field<Control>(c, "ok"));
			});
			UI.Click(UI.Field<Control>(f, "cityStateSearchButton"));
			Assert.Equal("Houston, TX, 77002", UI.Field<TextBox>(f, "ConsCityStateZipTextBox").Text);

			// A filter that matches no city gives no result: the box keeps its text.
			UI.WhenShown<CityStateAddresses>(delegate(CityStateAddresses c)
			{
				Text(c, "textBox", "Zq");
				UI.Click(UI.Field<Control>(c, "ok"));
			});
			UI.Click(UI.Field<Control>(f, "cityStateSearchButton"));
			Assert.Equal("Houston, TX, 77002", UI.Field<TextBox>(f, "ConsCityStateZipTextBox").Text);
			Close(f);
		}

		[Fact]
		public void ConsigneeAndThirdPartyAreSavedAsContactsAndImportedAgain()
		{
			// The contacts file sits in the user profile; its lines are kept and written back
			// later, and it is deleted so the count below starts from zero.
			string file = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "OutlookContacts.txt");
			string[] kept = File.Exists(file) ? File.ReadAllLines(file) : null;
			File.Delete(file);
			bol f = Open();
			Text(f, "ConsNameTextBox", "Beta Labs");
			Text(f, "ConsAddressTextBox", "9 Elm Rd");
			Text(f, "ConsCityStateZipTextBox", "Dallas, TX, 75201");
			Text(f, "ThirdPartyBillingNameTextBox", "Gamma Logistics");
			Text(f, "ThirdPartyBillingAddressTextBox", "1 Dock St");
			Text(f, "ThirdPartyBillingCityTextBox", "Houston, TX, 77002");
			Text(f, "ThirdPartyPhoneTextBox", "713-555-0111");
			foreach (string button in new string[] { "saveToOutlookConsigneeButton", "SaveToOutlookThirdPartyButton" })
			{
				// Each save asks a question and then shows a message, so the OK handler is queued
				// inside the Yes handler, just before the click that raises the message.
				UI.WhenShown<MessageDialog>(delegate(MessageDialog q)
				{
					UI.WhenShown<MessageDialog>(delegate(MessageDialog m) { UI.Click(UI.Field<Control>(m, "okButton")); });
					UI.Click(UI.Field<Control>(q, "yesButton"));
				});
				UI.Click(UI.Field<Control>(f, button));
			}
			// With the grid left on row 0 the first saved contact, the consignee, goes into the
			// third-party boxes; row 1, the third party, then goes into the consignee boxes, so
			// each import is checked with the other side's data.
			UI.WhenShown<OutlookContact>(delegate(OutlookContact o) { UI.Click(UI.Field<Control>(o, "ok")); });
			UI.Click(UI.Field<Control>(f, "importOutlookThirdPartyButton"));
			UI.WhenShown<OutlookContact>(delegate(OutlookContact o)
			{
				UI.Field<DataGrid>(o, "ContactsDataGrid").CurrentRowIndex = 1;
				UI.Click(UI.Field<Control>(o, "ok"));
			});
			UI.Click(UI.Field<Control>(f, "importOutlookButton"));
			// Read before the file is restored; the two saves give two lines.
			string[] contacts = File.ReadAllLines(file);
			if (kept != null)
				File.WriteAllLines(file, kept);
			Assert.Equal(2, contacts.Length);
			Assert.Equal("Beta Labs", UI.Field<TextBox>(f, "ThirdPartyBillingNameTextBox").Text);
			Assert.Equal("Dallas, TX, 75201", UI.Field<TextBox>(f, "ThirdPartyBillingCityTextBox").Text);
			Assert.Equal("Gamma Logistics", UI.Field<TextBox>(f, "ConsNameTextBox").Text);
			Assert.Equal("1 Dock St", UI.Field<TextBox>(f, "ConsAddressTextBox").Text);
			Assert.Equal("713-555-0111", UI.Field<TextBox>(f, "ConsPhoneTextBox").Text);
			Close(f);
		}

		[Fact]
		public void VicsBillOfLadingEnablesItsOwnFields()
		{
			bol f = Open();
			TextBox trailer = UI.Field<TextBox>(f, "TrailerNumberTextBox");
			Assert.False(trailer.Enabled);
			// The VICS menu item enables the VICS-only fields and checks itself; the plain bill of
			// lading item disables them again.
			UI.Field<MenuItem>(f, "VicsBillOfLading").PerformClick();
			Assert.True(trailer.Enabled);
			Assert.True(UI.Field<RadioButton>(f, "CODFeeTermsCollectRadioButton").Enabled);
			Assert.True(UI.Field<MenuItem>(f, "VicsBillOfLading").Checked);
			UI.Field<MenuItem>(f, "BillOfLading").PerformClick();
			Assert.False(trailer.Enabled);
			Assert.False(UI.Field<CheckBox>(f, "MasterBOLCheckBox").Enabled);
			Close(f);
		}
		[Fact]
		public void DescriptionsFollowTheShippingPaperRules()
		{
			bol f = Open();
			// Chlorine gets pih "2" and no packing group; its row ends in a filled 14th field
			// instead of a trailing tab.
			SelectedHM chlorine = Material("+\tChlorine\t2.3\tUN1017\t\t2.3, 5.1, 8\t2,B9,B14,N86,T50,TP19\tNone\t304\t314,315\tForbidden\tForbidden\tD\t40", 100, "2");
			SelectedHM residue = Material(Gasoline, 100, null);
			// All four flags on one material show where each wording goes: the residue words
			// before the description, RQ, Marine Pollutant and Ltd Qty after it.
			residue.LastContained = residue.RQ = residue.MarinePollutant = residue.LimitedQuantity = true;
			SelectedHM phenol = Material("\tPhenol, solid\t6.1\tUN1671\tII\t6.1\tIB8,IP2\t153\t212\t242\t25 kg\t100 kg\tA\t", 100, null);
			SelectedHM combustible = Material("D\tCombustible liquid, n.o.s.\tComb liq\tNA1993\tIII\tNone\tIB3,T1\t150\t203\t241\t60 L\t220 L\tA\t", 100, null);
			SelectedHM nitrate = Material("\tAmmonium nitrate [with not more than 0.2% combustible material]\t5.1\tUN1942\tIII\t5.1\tA1,A29\t152\t213\t240\t25 kg\t100 kg\tA\t", 100, null);
			// GetDesc is private, so it is reached through UI.Call; the expected strings show
			// subsidiary classes in parentheses, no class printed for Comb liq, the bracketed part
			// of the nitrate name dropped, and Poison added for the class 6.1 material.
			Assert.Equal("UN1017 Chlorine 2.3 (5.1, 8)  Poison Inhalation Hazard Zone B", UI.Call(f, "GetDesc", chlorine));
			Assert.Equal("residue last contained UN1203 Gasoline 3 PG II RQ  Marine Pollutant  Ltd Qty", UI.Call(f, "GetDesc", residue));
			Assert.Equal("UN1671 Phenol, solid 6.1 PG II  Poison", UI.Call(f, "GetDesc", phenol));
			Assert.Equal("NA1993 Combustible liquid, n.o.s. PG III", UI.Call(f, "GetDesc", combustible));
			Assert.Equal("UN1942 Ammonium nitrate 5.1 PG III", UI.Call(f, "GetDesc", nitrate));
			Close(f);
		}

		[Fact]
		public void CommodityDialogRefusesBadNumbersAndAddsTheWordingItAsksFor()
		{
			bolCommodityForm form = new bolCommodityForm();
			form.setWater = true;
			form.setWaterFlammable = true;
			form.setDescripion = "UN1402 Calcium carbide 4.3 PG I";
			form.setWeight = "250";
			bool refused = false;
			string label = null;
			UI.WhenShown<bolCommodityForm>(delegate(bolCommodityForm c)
			{
				// Read before any typing, so the label's wording comes from the properties set
				// above alone.
				label = UI.Field<Label>(c, "WaterLabel").Text;
				// Queued inside the dialog's handler, before the first OK, because that click
				// raises the refusal while the dialog stays open.
				UI.WhenShown<MessageDialog>(delegate(MessageDialog m)
				{
					refused = true;
					UI.Click(UI.Field<Control>(m, "okButton"));
				});
				// The word quantity is refused and the dialog stays up, so the second OK, with
				// "1", is the one that closes it with DialogResult.OK.
				Text(c, "QuantityTextBox", "one");
				UI.Click(UI.Field<Control>(c, "ok"));
				Text(c, "QuantityTextBox", "1");
				Text(c, "WaterTextBox", "250 lb drum");
				Text(c, "AdditinlTextBox", "keep dry");
				UI.Click(UI.Field<Control>(c, "ok"));
			});
			Assert.Equal(DialogResult.OK, form.ShowDialog());
			Assert.True(refused);
			Assert.EndsWith("Flash point may be required", label);
			BolCommodity line = form.GetCommodity;
			// The line is the description, then the water text, then the additional text, joined
			// by spaces; the weight comes from setWeight.
			Assert.Equal("UN1402 Calcium carbide 4.3 PG I 250 lb drum keep dry", line.Commodity);
			Assert.True(line.Hazmat);
			Assert.Equal("250", line.Weight);
		}
	}
}
