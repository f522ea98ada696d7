/*
 * Drives the guide windows, the materials grid and the help forms with UI.WhenShown callbacks.
 * Each test registers a handler for the form it expects and then calls ShowDialog. The handler
 * reads labels and presses buttons, and the modal call returns once the form closes. LoadErg
 * parses the three guide lists from embedded resources once, and static fields share them with
 * every test. Guide and MenuSearch hand these lists to fresh ERG and ergMenu forms. A nested
 * handler is always registered before the click that opens its dialog, because that click does not
 * return until the dialog closes.
 */
using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace PritaVia.Tests
{
	/// <summary>Emergency Response Guide, materials table and help windows.</summary>
	public class ReferenceTests
	{
		/// <summary>
		/// Filled together by LoadErg and then only read. A null ergList means nothing has been
		/// parsed yet.
		/// </summary>
		static ArrayList ergList, guideList, isoList;

		/// <summary>
		/// Reads an embedded resource from the assembly holding HM, whose manifest names carry the
		/// "PritaVia." prefix. An unknown name gives a null stream, which the StreamReader
		/// constructor rejects with an exception.
		/// </summary>
		static StreamReader Open(string name)
		{
			return new StreamReader(typeof(HM).Assembly.GetManifestResourceStream("PritaVia." + name));
		}

		/// <summary>The three lists as the main window's GetERGFile reads them at start-up (EZHazMat.Segregation.cs).</summary>
		static void LoadErg()
		{
			// Only ergList is checked, since the three lists are always created together just
			// below.
			if (ergList != null)
				return;
			ergList = new ArrayList();
			guideList = new ArrayList();
			isoList = new ArrayList();
			string line, guide = null;
			bool first = false;
			// Alphabetical file, one tab-separated row per entry with at least five columns.
			// Column 0 loses its quotes, column 2 is passed second and column 1 fifth, and columns
			// 3 and 4 go last. A row with fewer columns throws IndexOutOfRangeException.
			StreamReader sr = Open("Alphabetical_ERG2016.txt");
			while ((line = sr.ReadLine()) != null)
			{
				string[] ret = line.Split('\t');
				ergList.Add(new erg(ret[0].Trim('"'), ret[2], null, null, ret[1], ret[3], ret[4]));
			}
			// A line whose first whitespace-separated word is GUIDE starts a guide and is not
			// stored itself. Each following line becomes a phrase of that guide, with quotes
			// stripped from both ends. Only the first phrase after a heading gets the marker "1".
			// For example, "GUIDE 124" followed by two lines gives ("124","1",…) and then
			// ("124","",…).
			sr = Open("English_Guide_Phrases_ERG2016.txt");
			while ((line = sr.ReadLine()) != null)
			{
				string[] sep = line.Split();
				if (sep[0] == "GUIDE")
				{
					guide = sep[1].Trim();
					first = true;
					continue;
				}
				guideList.Add(new ergGuide(guide, first ? "1" : "", line.TrimEnd('"').TrimStart('"')));
				first = false;
			}
			// ISO rows need at least fifteen tab-separated columns. Column 1 is skipped, and the
			// odd columns 3 to 13 are passed before the even columns 4 to 14. The last four
			// constructor arguments are always null.
			sr = Open("English_ISO_Table_ERG2016.txt");
			while ((line = sr.ReadLine()) != null)
			{
				string[] sep = line.Split('\t');
				isoList.Add(new ergISO(sep[0], sep[2].Trim('"'), sep[3], sep[5], sep[7], sep[9], sep[11], sep[13],
					sep[4], sep[6], sep[8], sep[10], sep[12], sep[14], null, null, null, null));
			}
		}

		/// <summary>ERG as OpenERG opens it for a material of the load.</summary>
		static ERG Guide(string id, string proper)
		{
			LoadErg();
			// Returns the window unshown, so the caller can register its WhenShown handler before
			// calling ShowDialog.
			ERG erg = new ERG();
			erg.SetID = id;
			erg.SetProper = proper;
			erg.SetErg = ergList;
			erg.SetGuide = guideList;
			erg.SetIso = isoList;
			erg.SetType = 0;
			return erg;
		}

		static string Text(Form f, string field)
		{
			// Any control field is read by name, so labels and text boxes are read alike.
			return UI.Field<Control>(f, field).Text;
		}

		/// <summary>Types into the ERG menu, presses a search button and returns the labels of the ERG it opens.</summary>
		static string MenuSearch(string text, string button)
		{
			LoadErg();
			ergMenu menu = new ergMenu();
			menu.SetErg = ergList;
			menu.SetGuide = guideList;
			menu.SetIso = isoList;
			// Stays null unless the search opens an ERG window.
			string shown = null;
			UI.WhenShown<ergMenu>(delegate(ergMenu m)
			{
				UI.Field<TextBox>(m, "SearchTextBox").Text = text;
				UI.WhenShown<ERG>(delegate(ERG g)
				{
					shown = Text(g, "MaterialLabel") + " | " + Text(g, "GuideLabel");
					UI.Click(UI.Field<Control>(g, "OK_"));
				});
				// Cancel_ closes the menu only after the search click has returned, by which time
				// the ERG's handler has closed that dialog with OK_.
				UI.Click(UI.Field<Control>(m, button));
				UI.Click(UI.Field<Control>(m, "Cancel_"));
			});
			menu.ShowDialog();
			return shown;
		}

		[Fact]
		public void ErgShowsTheGuidePhrasesAndDistancesOfTheMaterial()
		{
			ERG erg = Guide("UN1017", "Chlorine");
			string material = null, guide = null, phrases = null, iso = null;
			UI.WhenShown<ERG>(delegate(ERG g)
			{
				material = Text(g, "MaterialLabel");
				guide = Text(g, "GuideLabel");
				phrases = Text(g, "GuideTextBox");
				// iso stays null when the distance box is hidden, so the Contains checks below
				// fail instead of passing on text from a hidden box.
				iso = UI.Field<TextBox>(g, "IsoTextBox").Visible ? Text(g, "IsoTextBox") : null;
				UI.Click(UI.Field<Control>(g, "OK_"));
			});
			erg.ShowDialog();
			// The label drops the UN prefix and puts two spaces between the number and the name:
			// "UN1017" shows as "1017  Chlorine".
			Assert.Equal("1017  Chlorine", material);
			Assert.StartsWith("GUIDE 124  Gases - Toxic", guide);
			Assert.Contains("Poisonous if breathed", phrases);
			Assert.Contains("Isolate in all directions: 60 m (200 ft)", iso);
			Assert.Contains("night: 1.1 km (0.7 mi)", iso);
		}

		[Fact]
		public void ErgMenuFindsAMaterialByNameAndById()
		{
			// ByName_ matches part of a name ("gaso" finds Gasoline), while ByID_ takes the full
			// "UN1017".
			Assert.Equal("1203  Gasoline | GUIDE 128  Flammable Liquids (Water-Immiscible)", MenuSearch("gaso", "ByName_"));
			Assert.StartsWith("1017  Chlorine | GUIDE 124", MenuSearch("UN1017", "ByID_"));
		}

		[Fact]
		public void ErgMenuListsSeveralMatchesAndShowsTheOnePicked()
		{
			LoadErg();
			ergMenu menu = new ergMenu();
			menu.SetErg = ergList;
			menu.SetGuide = guideList;
			menu.SetIso = isoList;
			int listed = 0;
			string shown = null;
			UI.WhenShown<ergMenu>(delegate(ergMenu m)
			{
				UI.Field<TextBox>(m, "SearchTextBox").Text = "diesel";
				UI.WhenShown<Multiple_Results>(delegate(Multiple_Results r)
				{
					ListBox list = UI.Field<ListBox>(r, "MultipleListBox");
					listed = list.Items.Count;
					// The second of the two matches is picked. The ERG then shows 1993, which
					// proves the window follows the selected row and not the first one.
					list.SelectedIndex = 1;
					UI.WhenShown<ERG>(delegate(ERG g)
					{
						shown = Text(g, "MaterialLabel");
						UI.Click(UI.Field<Control>(g, "OK_"));
					});
					// OK_ on the results list is what opens the ERG for the picked row, so the ERG
					// handler is armed first.
					UI.Click(UI.Field<Control>(r, "OK_"));
				});
				UI.Click(UI.Field<Control>(m, "ByName_"));
				UI.Click(UI.Field<Control>(m, "Cancel_"));
			});
			menu.ShowDialog();
			Assert.Equal(2, listed);
			Assert.Equal("1993  Diesel fuel", shown);
		}

		[Fact]
		public void SeveralResultsWantAPickButOneIsTakenAsItIs()
		{
			LoadErg();
			Multiple_Results several = new Multiple_Results();
			several.MulList = new ArrayList(new object[] { ergList[0], ergList[1], ergList[2] });
			bool refused = false;
			UI.WhenShown<Multiple_Results>(delegate(Multiple_Results r)
			{
				UI.WhenShown<MessageDialog>(delegate(MessageDialog m)
				{
					refused = true;
					UI.Click(UI.Field<Control>(m, "okButton"));
				});
				// The first OK_, with no row selected, is refused with a message and the list
				// stays open. After row 2 is selected the second OK_ closes it, so GetSelection is
				// 2.
				UI.Click(UI.Field<Control>(r, "OK_"));
				UI.Field<ListBox>(r, "MultipleListBox").SelectedIndex = 2;
				UI.Click(UI.Field<Control>(r, "OK_"));
			});
			several.ShowDialog();
			Assert.True(refused);
			Assert.Equal(2, several.GetSelection);

			Multiple_Results one = new Multiple_Results();
			// A lone entry is accepted without any selection, and its index 0 is returned.
			one.MulList = new ArrayList(new object[] { ergList[3] });
			UI.WhenShown<Multiple_Results>(delegate(Multiple_Results r) { UI.Click(UI.Field<Control>(r, "OK_")); });
			one.ShowDialog();
			Assert.Equal(0, one.GetSelection);
		}

		[Fact]
		public void ErgMenuSaysSoWhenNothingMatches()
		{
			LoadErg();
			ergMenu menu = new ergMenu();
			menu.SetErg = ergList;
			menu.SetGuide = guideList;
			menu.SetIso = isoList;
			string said = null;
			UI.WhenShown<ergMenu>(delegate(ergMenu m)
			{
				// No entry has this ID, so ByID_ shows a message quoting the search text and no
				// ERG window opens.
				UI.Field<TextBox>(m, "SearchTextBox").Text = "UN9999";
				UI.WhenShown<MessageDialog>(delegate(MessageDialog d)
				{
					said = UI.Field<string>(d, "msg");
					UI.Click(UI.Field<Control>(d, "okButton"));
				});
				UI.Click(UI.Field<Control>(m, "ByID_"));
				UI.Click(UI.Field<Control>(m, "Cancel_"));
			});
			menu.ShowDialog();
			Assert.Equal("No material in the guide matches \"UN9999\"", said);
		}

		[Fact]
		public void ErgGivesDistancesOnlyForTableMaterialsAndSaysWhenTheIdIsMissing()
		{
			// A material outside the table has no distances; an ID the guide lacks is said to be missing.
			bool isoShown = true;
			string missing = null;
			ERG erg = Guide("UN1203", "Gasoline");
			UI.WhenShown<ERG>(delegate(ERG g)
			{
				isoShown = UI.Field<TextBox>(g, "IsoTextBox").Visible;
				UI.Click(UI.Field<Control>(g, "OK_"));
			});
			erg.ShowDialog();
			// An ID missing from ergList still opens the window, but the guide label holds a fixed
			// notice instead of a guide.
			erg = Guide("UN9999", "Nothing");
			UI.WhenShown<ERG>(delegate(ERG g)
			{
				missing = Text(g, "GuideLabel");
				UI.Click(UI.Field<Control>(g, "OK_"));
			});
			erg.ShowDialog();
			Assert.False(isoShown);
			Assert.Equal("Not found in the guide", missing);
		}

		[Fact]
		public void EveryMaterialOfTheTableHasAGuideWithPhrasesAndEveryTableEntryItsDistances()
		{
			LoadErg();
			ArrayList table = new ArrayList();
			// GetHMFile fills the list with the materials table. Substring(2) strips the
			// two-character prefix so the ID compares with erg.Id, turning "UN1203" into "1203".
			Utilites.GetHMFile(new HM(), table);
			foreach (HM hm in table)
			{
				// When several entries match, the last one's page is used. When none does, guide
				// stays null.
				string guide = null;
				bool phrases = false;
				foreach (erg entry in ergList)
					if (entry.Id == hm.ID.Substring(2))
						guide = entry.GuidePage;
				foreach (ergGuide phrase in guideList)
					phrases |= phrase.GuideNumber == guide;
				Assert.True(phrases, hm.ID);
			}
			// Every entry the guide marks as in the distance table has its row there.
			foreach (erg entry in ergList)
			{
				// Entries whose PrtcTable is not "1" pass at once. The rest need an isoList row
				// with the same UN number.
				bool row = entry.PrtcTable != "1";
				foreach (ergISO iso in isoList)
					row |= iso.UN_NUMBER == entry.Id;
				Assert.True(row, entry.Id);
			}
		}

		static HMTable Table(bool key, ArrayList rows)
		{
			// rows is the caller's own list, so it can look up the row at the grid index the form
			// settles on.
			Utilites.GetHMFile(new HM(), rows);
			HMTable table = new HMTable();
			table.SetHMTableList = rows;
			table.SetKey = key;
			return table;
		}

		[Fact]
		public void MaterialsTableListsTheRowsAndReturnsThePickedOne()
		{
			ArrayList rows = new ArrayList();
			HMTable table = Table(true, rows);
			int listed = 0;
			UI.WhenShown<HMTable>(delegate(HMTable t)
			{
				DataGrid grid = UI.Field<DataGrid>(t, "HMDataGrid");
				// Counts rows through the form's binding manager for the grid's data source, which
				// is what the grid actually lists; 35 are expected.
				listed = ((CurrencyManager)t.BindingContext[grid.DataSource]).Count;
				// Selects the last row, which is the sulfuric acid entry asserted below.
				grid.CurrentRowIndex = rows.Count - 1;
				UI.Click(UI.Field<Control>(t, "OK_"));
			});
			table.ShowDialog();
			Assert.Equal(35, listed);
			Assert.True(table.IsSelected);
			Assert.Equal("Sulfuric acid [with more than 51 percent acid]", table.GetSelectedHM.ShippingName);

			// Cancel_ leaves IsSelected false even though the rows are loaded.
			table = Table(true, new ArrayList());
			UI.WhenShown<HMTable>(delegate(HMTable t) { UI.Click(UI.Field<Control>(t, "Cancel_")); });
			table.ShowDialog();
			Assert.False(table.IsSelected);
		}

		[Fact]
		public void MaterialsTableIsPinnedToOneRowInTrialAndItsLinkOpensBuyForm()
		{
			ArrayList rows = new ArrayList();
			HMTable table = Table(false, rows);
			bool locked = false, buyShown = false;
			int pinned = -1;
			UI.WhenShown<HMTable>(delegate(HMTable t)
			{
				DataGrid grid = UI.Field<DataGrid>(t, "HMDataGrid");
				// With key false the grid is disabled and the locked link shows. The link is then
				// followed by calling its handler by name with null event args.
				locked = !grid.Enabled && UI.Field<LinkLabel>(t, "LockedLabel").Visible;
				pinned = grid.CurrentRowIndex;
				UI.WhenShown<BuyForm>(delegate(BuyForm b)
				{
					buyShown = true;
					UI.Click(UI.Field<Control>(b, "OK_"));
				});
				UI.Call(t, "LockedLabel_LinkClicked", t, null);
				UI.Click(UI.Field<Control>(t, "OK_"));
			});
			table.ShowDialog();
			Assert.True(locked);
			Assert.True(buyShown);
			// OK_ is pressed without choosing a row, yet the row the form pinned is the one
			// returned.
			Assert.Equal(((HM)rows[pinned]).ShippingName, table.GetSelectedHM.ShippingName);
		}

		[Fact]
		public void HelpListsItsTopicsAndATopicOpensTheVideoOnItsAddress()
		{
			Documentation help = new Documentation();
			int topics = 0;
			string address = null;
			UI.WhenShown<Documentation>(delegate(Documentation d)
			{
				// Only LinkLabels placed directly on the form are counted, not those inside
				// containers.
				foreach (Control c in d.Controls)
					if (c is LinkLabel)
						topics++;
				UI.WhenShown<Video>(delegate(Video v)
				{
					// The video window carries the address it plays as the Text of its Player
					// control.
					address = UI.Field<Control>(v, "Player").Text;
					v.Close();
				});
				UI.Call(d, "ergLabel_LinkClicked", d, null);
				d.Close();
			});
			help.ShowDialog();
			Assert.Equal(18, topics);
			Assert.Equal("https://www.zalbero.example/erg.wmv", address);
		}

		[Fact]
		public void HowtoShowsTheTextOfEveryTopic()
		{
			howto h = new howto();
			ArrayList empty = new ArrayList();
			string first = null;
			UI.WhenShown<howto>(delegate(howto f)
			{
				ComboBox topics = UI.Field<ComboBox>(f, "HelpComboBox");
				TextBox text = UI.Field<TextBox>(f, "HelpTextBox");
				first = text.Text;
				// Selecting each index has to load that topic's text. Topics left with an empty
				// box are collected, so a failing assert names them.
				for (int i = 0; i < topics.Items.Count; i++)
				{
					topics.SelectedIndex = i;
					if (text.Text == "")
						empty.Add(topics.Items[i]);
				}
				f.Close();
			});
			h.ShowDialog();
			Assert.StartsWith("Click on the \"plus\" icon", first);
			Assert.Empty(empty);
		}
	}
}
