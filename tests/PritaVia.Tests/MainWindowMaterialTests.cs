/*
 * Tests the main window's material, placard and compatibility jobs by calling its private methods
 * and key handler through UI.Call and reading its fields. xUnit builds one instance per test, so
 * the field initializer gives each test a new window, and Dispose stops the timer and then the
 * window. Chain runs a timer that answers the top dialog while a call blocks, storing the pinned
 * entry, the locked state, each distinct message and any conflict chart in fields the asserts
 * read. Add runs Chain, the add, the placard load and the message rebuild in that order, then
 * stops the timer.
 */
using System;
using System.Collections;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Xunit;

namespace PritaVia.Tests
{
	/// <summary>The main window's material and placard jobs, in the trial state a fresh machine starts in.</summary>
	public class MainWindowMaterialTests : IClassFixture<StandInServer>, IDisposable
	{
		EZHazMat main = MainWindowTests.Start();
		/// <summary>
		/// Each distinct message text, in the order first seen; tests index it, as messages[0].
		/// </summary>
		ArrayList messages = new ArrayList();
		Form chart;
		string[,] marked;
		Timer chain;
		/// <summary>
		/// Set by Chain from an ID list or table dialog: the entry it showed and whether its
		/// control was disabled.
		/// </summary>
		string pinned;
		bool locked;

		public void Dispose()
		{
			// The timer goes first so no tick reaches a window that is already disposed.
			if (chain != null)
				chain.Dispose();
			MainWindowTests.Stop(main);
		}

		/// <summary>
		/// Answers the dialogs the add chain opens, the top one at a time: the locked lists and the
		/// filter dialogs with what they offer, the weight with weight, messages with Yes, the others
		/// with OK. A conflict chart is kept with its marked cells, then closed.
		/// </summary>
		void Chain(string weight)
		{
			// Only one chain runs at a time; a new call replaces the old timer.
			if (chain != null)
				chain.Dispose();
			chain = new Timer();
			// A Windows Forms timer ticks on the UI thread, and modal dialogs keep pumping
			// messages, so ticks arrive while AddToSelectedHMList or a key handler is blocked on a
			// dialog.
			chain.Interval = 100;
			chain.Tick += delegate
			{
				Form f = null;
				// The last visible form other than main in OpenForms is taken as the top one; with
				// none open the tick does nothing.
				foreach (Form open in Application.OpenForms)
					if (open != main && open.Visible)
						f = open;
				if (f == null)
					return;
				// These branches only fill the dialog; the click comes from the second chain below
				// in the same tick, so an ID list or table dialog is recorded and then closed with
				// OK_.
				if (f is IDNumberForm)
				{
					ComboBox list = UI.Field<ComboBox>(f, "IDComboBox");
					pinned = list.Text;
					locked = !list.Enabled;
				}
				else if (f is HMTable)
				{
					DataGrid grid = UI.Field<DataGrid>(f, "HMDataGrid");
					pinned = Row(grid.CurrentRowIndex).ShippingName;
					locked = !grid.Enabled;
				}
				else if (f is TrailerNumberForm)
					UI.Field<TextBox>(f, "TrailerTextBox").Text = "T1";
				else if (f is WeightBulk)
					UI.Field<TextBox>(f, "WeightTextBox").Text = weight;
				else if (f is SelectPGDialogBox)
					UI.Field<RadioButton>(f, UI.Field<RadioButton>(f, "PG3").Enabled ? "PG3" : "PG2").Checked = true;
				else if (f is SelectZoneDialogBox)
					UI.Field<RadioButton>(f, "ARadio").Checked = true;
				else if (f is SelectSolidOrLiquidDialogBox)
					UI.Field<RadioButton>(f, "LiquidRadioButton").Checked = true;
				else if (f is SelectClassIDDialogBox || f is SelectProperNameDialogBox)
					UI.Field<ListBox>(f, f is SelectClassIDDialogBox ? "ClassIDListBox" : "ProperNameListBox").SelectedIndex = 0;
				if (f is MessageDialog)
				{
					if (!messages.Contains(UI.Field<string>(f, "msg")))
						messages.Add(UI.Field<string>(f, "msg"));
					Control yes = UI.Field<Control>(f, "yesButton");
					// Questions get Yes; plain messages, whose Yes button is hidden, get OK.
					UI.Click(yes.Visible ? yes : UI.Field<Control>(f, "okButton"));
				}
				else if (f is Segregation_Table || f is ExplosiveSeg)
				{
					chart = f;
					marked = UI.Field<string[,]>(f, f is ExplosiveSeg ? "ExplosiveSegTable" : "SegregationTable");
					UI.Click(UI.Field<Control>(f, "ok"));
				}
				else
					UI.Click(UI.Field<Control>(f, "OK_"));
			};
			chain.Start();
		}

		void Key(Keys key)
		{
			// The key handler is called directly with main as sender, so no focus or real key
			// press is needed.
			UI.Call(main, "EZHazMat_KeyDown", main, new KeyEventArgs(key));
		}

		HM Row(int index)
		{
			// Indexes the table loaded at start-up; the constants below are such indexes.
			return (HM)UI.Field<ArrayList>(main, "HMTableList")[index];
		}

		/// <summary>Adds a table row as the add chain ends: AddToSelectedHMList, then the placards and messages.</summary>
		void Add(int row, string weight)
		{
			Chain(weight);
			UI.Call(main, "AddToSelectedHMList", Row(row));
			UI.Call(main, "LoadPlacards");
			UI.Call(main, "GetMessages");
			// Stopped once the calls return, so dialogs a test raises later go unanswered unless
			// it starts its own Chain.
			chain.Dispose();
		}

		string Placards()
		{
			string names = "";
			foreach (object placard in UI.Field<ArrayList>(main, "g_PlacardList"))
				names += UI.Field<string>(placard, "s_ClassName") + ";";
			return names;
		}

		string Warnings()
		{
			return UI.Field<TextBox>(main, "WarningsTextBox").Text;
		}

		TreeView Tree()
		{
			return UI.Field<TreeView>(main, "HMTreeView");
		}

		/// <summary>Selects a node as a click does (AfterSelect sets the buttons).</summary>
		void Select(TreeNode node)
		{
			Tree().Focus();
			Tree().SelectedNode = node;
		}

		string IDs()
		{
			string ids = "";
			foreach (SelectedHM shm in Workspace.SelectedHMList)
				ids += shm.Hm.ID + " " + shm.Weight + ";";
			return ids;
		}

		// Rows of HazmatTable.dat used below.
		const int CalciumCarbide = 3, Cartridges = 4, Chlorine = 5, Detonators = 12, Diesel = 13, Fireworks = 16, Gasoline = 21;
		const int Propane = 29, Radioactive = 30, Sulfur = 33, SulfuricAcid = 34;

		[Fact]
		public void AddKeyAddsTheMaterialTheLockedIdListShows()
		{
			Chain("1500");
			// N then A runs the add through the ID list, which the chain finds locked; the entry
			// it showed is the material added, at 1500.
			Key(Keys.N);
			Key(Keys.A);
			Assert.True(locked);
			Assert.Equal(pinned + " 1500;", IDs());
			Assert.StartsWith(" " + pinned + " ", Tree().Nodes[0].Text);
			Assert.Equal("1 MATERIAL", UI.Field<StatusBarPanel>(main, "statusBarPanel4").Text);
			Assert.EndsWith("REQUIRED", UI.Field<Label>(main, "NoPlcrdngRqrdMsg").Text);
			Assert.StartsWith("* DID YOU LOCK YOUR TRAILER(S)?", Warnings());
			Assert.True(UI.Field<bool>(main, "dirty"));
		}

		[Fact]
		public void TableKeyAddsTheRowTheLockedTableShows()
		{
			Chain("10");
			// The trailer dialog is answered with T1, which becomes the load name.
			Key(Keys.T);
			Assert.True(locked);
			Assert.Equal("T1", UI.Field<Label>(main, "LoadName").Text);
			Assert.Equal(pinned, ((SelectedHM)Workspace.SelectedHMList[0]).Hm.ShippingName);
			Assert.Single(Tree().Nodes);
		}

		[Fact]
		public void DeleteKeyRemovesTheSelectedMaterialAndItsPlacard()
		{
			Add(Gasoline, "1500");
			Add(Sulfur, "10");
			Select(Tree().Nodes[0]);
			Chain("");
			// The chain answers the confirmation with Yes; the 10 lbs left raise no placard.
			Key(Keys.D);
			Assert.Equal("Are you sure you want to permanently delete this material?", messages[0]);
			Assert.Equal("UN1350 10;", IDs());
			Assert.StartsWith(" UN1350 Sulfur", Tree().Nodes[0].Text);
			Assert.Equal("", Placards());
		}

		[Fact]
		public void EditKeyOnAWeightNodeChangesTheWeightAndThePlacards()
		{
			Add(Sulfur, "10");
			Add(Gasoline, "1500");
			Assert.Equal("Dangerous;", Placards());
			// Nodes[1] is the second material added; its first child's first child is the weight
			// node, which enables EDIT_HM.
			Select(Tree().Nodes[1].Nodes[0].Nodes[0]);
			Assert.True(UI.Field<Control>(main, "EDIT_HM").Enabled);
			Chain("500");
			// Total weight goes from 10 + 1500 = 1510 to 10 + 500 = 510 lbs, and the Dangerous
			// placard goes with it.
			Key(Keys.E);
			Assert.Equal("UN1350 10;UN1203 500;", IDs());
			Assert.Equal("500 Lbs", Tree().Nodes[1].Nodes[0].Nodes[0].Text);
			Assert.Equal("", Placards());
			Assert.False(UI.Field<Control>(main, "EDIT_HM").Enabled);
		}

		[Fact]
		public void DoubleClickShowsTheMaterialInTheBigView()
		{
			Add(Gasoline, "100");
			Select(Tree().Nodes[0]);
			string title = null;
			UI.WhenShown<SelectedHMBigView>(delegate(SelectedHMBigView f)
			{
				title = f.Text;
				RegulationTests.Shut(f, f.Close);
			});
			UI.Raise(Tree(), "OnDoubleClick", EventArgs.Empty);
			Assert.Equal("GASOLINE", title);
		}

		[Fact]
		public void InfoKeyShowsTheMaterialOrItsSpecialProvision()
		{
			Add(Propane, "100");
			Select(Tree().Nodes[0]);
			string material = null, provision = null;
			UI.WhenShown<CFRInfoForm>(delegate(CFRInfoForm f)
			{
				material = ((SelectedHM)UI.Field<object>(f, "hm")).Hm.ID;
				RegulationTests.Shut(f, f.Close);
			});
			Key(Keys.I);
			// Selecting the Special Provisions node's first child makes the same key show the
			// provision text instead of the material.
			foreach (TreeNode node in Tree().Nodes[0].Nodes)
				if (node.Text == "Special Provisions")
					Select(node.Nodes[0]);
			UI.WhenShown<CFRSP>(delegate(CFRSP f)
			{
				provision = UI.Field<RichTextBox>(f, "richTextSP").Text;
				RegulationTests.Shut(f, f.Close);
			});
			Key(Keys.I);
			Assert.Equal("UN1978", material);
			Assert.StartsWith("19 ", provision);
		}

		[Fact]
		public void ClipboardButtonCopiesTheShippingDescription()
		{
			Add(Gasoline, "100");
			Select(Tree().Nodes[0]);
			// The chain answers the success message, and its text is checked from messages.
			Chain("");
			UI.Click(UI.Field<Control>(main, "CLIPBOARD_"));
			Assert.Equal("Shipping description successfully copied to clipboard!", messages[0]);
			Assert.Equal("UN1203 Gasoline 3 PG II", Clipboard.GetText());
		}

		[Fact]
		public void ClickingAPlacardListsItsMaterialsAndAlternatePlacards()
		{
			Add(Gasoline, "600");
			Add(SulfuricAcid, "600");
			// 600 + 600 = 1200 lbs across two classes gives one Dangerous placard, which lists
			// both materials and both classes as alternates.
			Assert.Equal("Dangerous;", Placards());
			UI.Click(UI.Field<Control>(main, "placard_1"));
			TreeNode covers = UI.Field<TreeView>(main, "PlacardTreeView").Nodes[0];
			Assert.Equal("DANGEROUS PLACARD COVERS: ", covers.Text);
			Assert.Equal(new string[] { "3, Flammable UN1203, 600 Lbs", "8, Corrosive UN1830, 600 Lbs" }, new string[] { covers.Nodes[0].Text, covers.Nodes[1].Text });
			Assert.Equal("2 alternate placards", UI.Field<Label>(main, "AlternatePlacardLabel").Text);
			TreeNodeCollection alternates = UI.Field<TreeView>(main, "AlternatePlacardTreeView").Nodes;
			Assert.Equal(new string[] { "3", "8" }, new string[] { alternates[0].Text, alternates[1].Text });
		}

		[Fact]
		public void ScrollBarPagesThroughThePlacardsAndFewerPlacardsShowFromTheFirst()
		{
			Add(Radioactive, "5");
			Add(CalciumCarbide, "5");
			Add(Gasoline, "2300");
			Add(SulfuricAcid, "2300");
			Add(Chlorine, "5");
			Assert.Equal("Inhalation Hazard 2;Dangerous when wet;Radioactive;Flammable;Corrosive;", Placards());
			VScrollBar bar = UI.Field<VScrollBar>(main, "PlacardingvScrollBar");
			Assert.True(bar.Visible);
			// Setting Value and calling the scroll handler directly moves the placard slots one
			// step.
			bar.Value = 1;
			UI.Call(main, "PlacardingvScrollBar_Scroll", bar, new ScrollEventArgs(ScrollEventType.SmallIncrement, 1));
			UI.Click(UI.Field<Control>(main, "placard_1"));
			Assert.Equal("CORROSIVE PLACARD COVERS: ", UI.Field<TreeView>(main, "PlacardTreeView").Nodes[0].Text);

			// Down to four placards the bar goes and the first four show.
			Select(Tree().Nodes[4]);
			// Removing the fifth node leaves four placards, few enough to show without the bar, so
			// the slots return to positions 0 to 3.
			Chain("");
			Key(Keys.D);
			Assert.False(bar.Visible);
			Assert.Equal(new int[] { 0, 1, 2, 3 }, new int[] { UI.Field<int>(main, "PlacardPosIndex_1"), UI.Field<int>(main, "PlacardPosIndex_2"), UI.Field<int>(main, "PlacardPosIndex_3"), UI.Field<int>(main, "PlacardPosIndex_4") });
		}

		[Fact]
		public void CompatibilityTableOpensFromItsKeysAndButton()
		{
			int opened = 0;
			// The handler is queued again before each opening, one per dialog shown, so opened
			// counts all three routes.
			Action count = delegate
			{
				UI.WhenShown<Segregation_Table>(delegate(Segregation_Table f)
				{
					opened++;
					RegulationTests.Press(f, "ok");
				});
			};
			count();
			Key(Keys.K);
			count();
			Key(Keys.X);
			count();
			UI.Click(UI.Field<Control>(main, "COMP_TABLE"));
			Assert.Equal(3, opened);
		}

		// The rules the jobs rest on.

		[Fact]
		public void PlacardsFollowTheWeightsAndTablesOf172_504()
		{
			// Traced weights: gasoline at 1000 lbs gives none; 1 lb of diesel makes 1001 lbs of
			// flammables and Flammable shows; 1 lb of calcium carbide adds Dangerous when wet; 600
			// lbs of sulfuric acid turns the two classes into Dangerous; 1300 lbs more gasoline
			// brings flammables to 2301 lbs and Flammable shows beside Dangerous.
			Add(Gasoline, "1000");
			Assert.Equal("", Placards());
			Assert.Equal("NO PLACARD(S) REQUIRED", UI.Field<Label>(main, "NoPlcrdngRqrdMsg").Text);
			Add(Diesel, "1");
			Assert.Equal("Flammable;", Placards());
			Add(CalciumCarbide, "1");
			Assert.Equal("Dangerous when wet;Flammable;", Placards());
			Add(SulfuricAcid, "600");
			Assert.Equal("Dangerous when wet;Dangerous;", Placards());
			Add(Gasoline, "1300");
			Assert.Equal("Dangerous when wet;Dangerous;Flammable;", Placards());
			Assert.Equal("3 PLACARDS REQUIRED", UI.Field<Label>(main, "NoPlcrdngRqrdMsg").Text);
		}

		[Fact]
		public void AMaterialForbiddenWithTheLoadIsRefusedOnTheChartCellOfBoth()
		{
			Add(Gasoline, "100");
			// The refused material never enters the list; the chart the chain answered carries the
			// refusal text.
			Add(Detonators, "10");
			Assert.Equal("UN1203 100;", IDs());
			Assert.IsType<Segregation_Table>(chart);
			Assert.Equal(" INCOMPATIBILITY. CANNOT LOAD Detonators, non-electric 1.1B Explosives UN0029 with Gasoline 3 Flammable UN1203", UI.Field<Label>(chart, "MsgLabel").Text);
			// Row 1.1/1.2 (1), column 3 (10): the X becomes C.
			Assert.Equal("C", marked[1, 10]);
		}

		[Fact]
		public void MaterialsToKeepApartAreLoadedWithTheWarningWhicheverComesFirst()
		{
			Add(Gasoline, "2000");
			Add(Chlorine, "10");
			Assert.Equal("UN1203 2000;UN1017 10;", IDs());
			Assert.Contains("Chlorine 2.3, 5.1, 8 Poison Gas UN1017 must be separated at least 4 feet from Gasoline 3 Flammable UN1203", Warnings());
			// List and tree are cleared by hand so the same window starts empty for the reversed
			// order.
			Workspace.SelectedHMList.Clear();
			Tree().Nodes.Clear();
			Add(Chlorine, "10");
			Add(Gasoline, "2000");
			Assert.Equal("UN1017 10;UN1203 2000;", IDs());
			Assert.Contains("Gasoline 3 Flammable UN1203 must be separated at least 4 feet from Chlorine 2.3, 5.1, 8 Poison Gas UN1017", Warnings());
		}

		[Fact]
		public void ExplosivesTogetherGetTheirCompatibilityNoteOrTheExplosiveChart()
		{
			Add(Cartridges, "10");
			Add(Detonators, "10");
			Assert.Equal("UN0012 10;UN0029 10;", IDs());
			Assert.Contains("177.848(g)(3)(v)", Warnings());

			// Group G with group B is an X of 177.848(f).
			Chain("10");
			// Called without Add, so the chain keeps answering dialogs until Dispose stops it.
			UI.Call(main, "AddToSelectedHMList", Row(Fireworks));
			Assert.Equal(2, Workspace.SelectedHMList.Count);
			Assert.IsType<ExplosiveSeg>(chart);
			// Row G (6), column B: column 0 holds the group letters.
			Assert.Equal("G", marked[6, 0]);
			Assert.Equal("T", marked[6, 2]);
		}

		[Fact]
		public void ClientTextWithABadRecordTakesNoneOfItsMaterialsAndKeepsTheLoad()
		{
			Add(Sulfur, "10");
			Chain("");
			// Records are split on '^' and fields on '|'; the second record has only four fields,
			// so the whole text is refused with false and the material already loaded stays.
			object taken = UI.Call(main, "GetMaterialsFromClient", "|Gasoline|3|UN1203|II|3|144,B1|Flammable|false|true|false|false|false|1200||false|false|false|false|false|false|false|false|false|false|false^|Gasoline|3|UN1203");
			Assert.False((bool)taken);
			Assert.True(messages.Contains("Cannot open file!"));
			Assert.Equal("UN1350 10;", IDs());
			Assert.Single(Tree().Nodes);
		}

		[Fact]
		public void ReportDrawsTheThreeRadioactiveLabelsSideBySide()
		{
			Add(Radioactive, "5");
			string pdf = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\hazmat load report.pdf";
			File.Delete(pdf);
			// Answers the message shown when the shell cannot open the PDF.
			Chain("");
			UI.Call(main, "REPORT__Click", null, EventArgs.Empty);
			// qpdf with --qdf and object streams off writes the page content uncompressed, so
			// drawing operators can be matched as text.
			string content = ObmevelTests.Run("qpdf", "--qdf --object-streams=disable \"" + pdf + "\" -");
			ArrayList places = new ArrayList();
			// Each label is drawn as a 50 by 50 image whose cm matrix carries its own translation;
			// the distinct translations are counted, three for three labels side by side.
			foreach (Match label in Regex.Matches(content, @"q 50 0 0 -50 (\S+ \S+) cm"))
				if (!places.Contains(label.Groups[1].Value))
					places.Add(label.Groups[1].Value);
			Assert.Equal(3, places.Count);
		}
	}
}
