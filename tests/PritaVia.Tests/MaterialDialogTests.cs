/*
 * Drives the material dialogs modally: each test sets a dialog's inputs, passes UI.WhenShown a
 * handler that reads or sets controls by field name and presses a button, then calls ShowDialog
 * and asserts on the result, the getters and whatever the handler stored in locals. Opened and
 * ViewerText nest the same pattern for a second form opened while the first is still up, and
 * CellColor reads a grid's painted colour back so row and cell highlighting can be checked.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace PritaVia.Tests
{
	public class MaterialDialogTests
	{
		static HM SodiumHydroxide()
		{
			return new HM("", "Sodium hydroxide solution", "8", "UN1824", "II", "8", "B2,IB2,N34,T7,TP2", "154", "202", "242", "1 L", "30 L", "A", "52");
		}

		static HM Gasoline()
		{
			return new HM("", "Gasoline", "3", "UN1203", "II", "3", "144,177,B1,B33,IB2,T4,TP1", "150", "202", "242", "5 L", "60 L", "E", "");
		}

		/// <summary>Runs act, which opens a T; look sees it, then button closes it.</summary>
		static void Opened<T>(Action act, Action<T> look, string button) where T : Form
		{
			// look and the button press are set up before act runs because act, when it is
			// ShowDialog as in the table tests, returns only after that press has closed the form.
			UI.WhenShown<T>(delegate(T f)
			{
				look(f);
				RegulationTests.Press(f, button);
			});
			act();
		}

		static string ViewerText(Action act)
		{
			// Stays null if act never shows a CFR49.
			string text = null;
			Opened<CFR49>(act, delegate(CFR49 v) { text = UI.Field<RichTextBox>(v, "richTextBox").Text; }, "OK_");
			return text;
		}

		/// <summary>Colour the grid paints near the right edge of a cell.</summary>
		static int CellColor(DataGrid grid, int row, int column)
		{
			Rectangle r = grid.GetCellBounds(row, column);
			Bitmap b = new Bitmap(grid.Width, grid.Height);
			grid.DrawToBitmap(b, new Rectangle(0, 0, grid.Width, grid.Height));
			// The bitmap covers the whole grid from its top-left corner, the origin GetCellBounds
			// also uses, so a cell spanning x 0 to 100 and y 20 to 40 is sampled at (97, 30);
			// ToArgb makes the result comparable with Color.Red.ToArgb() and the like.
			return b.GetPixel(r.Right - 3, r.Y + r.Height / 2).ToArgb();
		}

		static ArrayList Substances(Form f)
		{
			ArrayList names = new ArrayList();
			// Names are read from each row's private Name field in the order the form keeps its
			// rows, which is the order the table tests assert.
			foreach (object row in UI.Field<ArrayList>(f, "ListOfSubstance"))
				names.Add(UI.Field<string>(row, "Name"));
			return names;
		}

		[Fact]
		public void PackingGroupDialogReturnsTheGroupChosenAndItsLinkOpensTheViewer()
		{
			SelectPGDialogBox box = new SelectPGDialogBox();
			// Only II and III are offered, so PG1 is expected disabled and PG2 and PG3 enabled.
			box.GetPGList = new ArrayList(new string[] { "II", "III" });
			box.GetMaterial = SodiumHydroxide();
			box.SetShippingName = "UN1824 Sodium hydroxide solution";
			bool[] enabled = null;
			string viewer = null;
			UI.WhenShown<SelectPGDialogBox>(delegate(SelectPGDialogBox f)
			{
				enabled = new bool[] { UI.Field<RadioButton>(f, "PG1").Enabled, UI.Field<RadioButton>(f, "PG2").Enabled, UI.Field<RadioButton>(f, "PG3").Enabled };
				// The PG3 link is followed while the dialog is still up, and its viewer is closed
				// before PG3 is checked.
				viewer = ViewerText(delegate { UI.Call(f, "PG3LinkLabel_LinkClicked", f, null); });
				UI.Field<RadioButton>(f, "PG3").Checked = true;
				RegulationTests.Press(f, "OK_");
			});
			Assert.Equal(DialogResult.OK, box.ShowDialog());
			Assert.Equal("III", box.GetPG);
			Assert.Equal(new bool[] { false, true, true }, enabled);
			Assert.Equal(new string[] { "§173.137 Class 8—Assignment of packing group." }, RegulationTests.Headings(viewer));
		}

		[Fact]
		public void ProperNameDialogRefusesNoChoiceAndReturnsTheNameChosen()
		{
			SelectProperNameDialogBox box = new SelectProperNameDialogBox();
			box.GetProperNameList = new ArrayList(new string[] { "Flammable liquids, n.o.s.", "Fuel oil" });
			box.SetShippingName = "UN1993";
			string refused = null;
			UI.WhenShown<SelectProperNameDialogBox>(delegate(SelectProperNameDialogBox f)
			{
				// The first OK_ with nothing selected must be refused with this message and leave
				// the dialog open for the second press.
				refused = RegulationTests.Answer(delegate { UI.Click(UI.Field<Control>(f, "OK_")); });
				// Index 1 is "Fuel oil", the second name offered.
				UI.Field<ListBox>(f, "ProperNameListBox").SelectedIndex = 1;
				RegulationTests.Press(f, "OK_");
			});
			Assert.Equal(DialogResult.OK, box.ShowDialog());
			Assert.Equal("Please select a proper shipping name", refused);
			Assert.Equal("Fuel oil", box.GetProper);
		}

		/// <summary>
		/// Shows AdditionalInfo for the gasoline row, ticks the named boxes, types the reference
		/// and presses OK_, returning the closed dialog so its getters can be read.
		/// </summary>
		static AdditionalInfo Answered(string[] boxes, string reference)
		{
			AdditionalInfo info = new AdditionalInfo();
			info.SetHM = Gasoline();
			UI.WhenShown<AdditionalInfo>(delegate(AdditionalInfo f)
			{
				foreach (string name in boxes)
					UI.Field<CheckBox>(f, name).Checked = true;
				UI.Field<TextBox>(f, "RefTextBox").Text = reference;
				RegulationTests.Press(f, "OK_");
			});
			Assert.Equal(DialogResult.OK, info.ShowDialog());
			return info;
		}

		[Fact]
		public void AdditionalInfoReturnsWhatWasSet()
		{
			AdditionalInfo info = Answered(new string[] { "BulkCheckBox", "RQCheckBox", "MarinePollutantCheckBox" }, " AB12 ");
			// The getters are listed as Bulk, RQ, LastContained, MarinePollutant, LimitedQuantity,
			// Water, so the boxes ticked above give true at places 0, 1 and 3.
			Assert.Equal(new bool[] { true, true, false, true, false, false }, new bool[] { info.GetBulk, info.GetRQ, info.GetLastContained, info.GetMarinePollutant, info.GetLimitedQuantity, info.GetWater });
			// " AB12 " comes back as "AB12": outer spaces are trimmed, not refused.
			Assert.Equal("AB12", info.GetReferenceNumber);

			// Bulk stays unticked here because ticking it disables LTDCheckBox, as the last test
			// shows.
			info = Answered(new string[] { "LTDCheckBox", "LastContainedCheckBox", "WaterCheckBox" }, "");
			Assert.Equal(new bool[] { false, false, true, false, true, true }, new bool[] { info.GetBulk, info.GetRQ, info.GetLastContained, info.GetMarinePollutant, info.GetLimitedQuantity, info.GetWater });
			Assert.Equal("", info.GetReferenceNumber);
		}

		[Fact]
		public void AdditionalInfoLinksOpenTheTablesAndTheViewer()
		{
			AdditionalInfo info = new AdditionalInfo();
			info.SetHM = new HM("", "Sulfuric acid [with more than 51 percent acid]", "8", "UN1830", "II", "8", "A3,A7,B3,B83,B84,IB2,N34,T8,TP2", "154", "202", "242", "1 L", "30 L", "C", "14");
			ArrayList rq = null, marine = null;
			string water = null, bulk = null;
			UI.WhenShown<AdditionalInfo>(delegate(AdditionalInfo f)
			{
				// Each link handler is run through UI.Call while AdditionalInfo stays up, and
				// whatever it opens is closed with OK_ before the next one.
				Opened<rqForm>(delegate { UI.Call(f, "RQLink_LinkClicked", f, null); }, delegate(rqForm r) { rq = Substances(r); }, "OK_");
				Opened<marine_pollutant>(delegate { UI.Call(f, "MarineLink_LinkClicked", f, null); }, delegate(marine_pollutant m) { marine = Substances(m); }, "OK_");
				water = ViewerText(delegate { UI.Call(f, "waterLinkLabel_LinkClicked", f, null); });
				bulk = ViewerText(delegate { UI.Call(f, "bulkLinkedLabel_LinkClicked", f, null); });
				RegulationTests.Press(f, "Cancel_");
			});
			Assert.Equal(DialogResult.Cancel, info.ShowDialog());
			// Sulfuric acid comes first, and the other acids follow in the file order that the
			// no-exact-name test shows.
			Assert.Equal(new string[] { "Sulfuric acid", "Hydrochloric acid", "Hydrocyanic acid", "Nitric acid" }, rq.ToArray());
			Assert.Empty(marine);
			Assert.Equal(new string[] { "§172.203 Additional description requirements." }, RegulationTests.Headings(water));
			Assert.Equal(6, RegulationTests.Headings(bulk).Length);
			// The bulk link brings six sections, the §171.8 one first.
			Assert.StartsWith("§171.8 Definitions and abbreviations.\n", bulk);
		}

		[Fact]
		public void TablesListTheSubstancesSharingAWordWithTheExactOneOnTopInRed()
		{
			rqForm rq = new rqForm();
			// Every row sharing either word is listed below the exact match: Hydrogen cyanide
			// through "cyanide", Sodium hydroxide through "Sodium".
			rq.SetShippingName = "Sodium cyanide";
			ArrayList rqRows = null;
			int rqTop = 0;
			Opened<rqForm>(delegate { rq.ShowDialog(); }, delegate(rqForm f)
			{
				rqRows = Substances(f);
				rqTop = CellColor(UI.Field<DataGrid>(f, "rqDataGrid"), 0, 0);
			}, "OK_");
			Assert.Equal(new string[] { "Sodium cyanide", "Hydrogen cyanide", "Sodium hydroxide" }, rqRows.ToArray());
			Assert.Equal(Color.Red.ToArgb(), rqTop);

			marine_pollutant mp = new marine_pollutant();
			// The mixed case still puts "Sodium cyanide" on top as the exact row, so matching
			// ignores case.
			mp.SetShippingName = "sodium CYANIDE";
			ArrayList mpRows = null;
			int mpTop = 0, mpNext = 0;
			Opened<marine_pollutant>(delegate { mp.ShowDialog(); }, delegate(marine_pollutant f)
			{
				mpRows = Substances(f);
				DataGrid grid = UI.Field<DataGrid>(f, "marine_pollutantDataGrid");
				// The marine grid is sampled in column 1; only the exact row is red, so row 1 must
				// differ.
				mpTop = CellColor(grid, 0, 1);
				mpNext = CellColor(grid, 1, 1);
			}, "OK_");
			Assert.Equal(new string[] { "Sodium cyanide", "Copper cyanide" }, mpRows.ToArray());
			Assert.Equal(Color.Red.ToArgb(), mpTop);
			Assert.NotEqual(Color.Red.ToArgb(), mpNext);
		}

		[Fact]
		public void SegregationTablesMarkTheCellOfTheTwoClasses()
		{
			Segregation_Table seg = new Segregation_Table();
			// The leading "~" is dropped from MsgLabel and the rest is kept, so the label starts
			// with a space.
			seg.SetMsg = "~ INCOMPATIBILITY. CANNOT LOAD Gasoline with Hydrocyanic acid";
			// SetX picks the marked row and SetY its column: row 10, column 16, headed "6.1 Zone A
			// PGI Liquid"; row 12 of that column stays unmarked.
			seg.SetX = 10;
			seg.SetY = 16;
			int marked = 0, plain = 0;
			string heading = null, header = null;
			Opened<Segregation_Table>(delegate { seg.ShowDialog(); }, delegate(Segregation_Table f)
			{
				DataGrid grid = UI.Field<DataGrid>(f, "Seg_dataGrid");
				heading = UI.Field<Label>(f, "MsgLabel").Text;
				header = grid.TableStyles[0].GridColumnStyles[16].HeaderText;
				marked = CellColor(grid, 10, 16);
				plain = CellColor(grid, 12, 16);
			}, "ok");
			Assert.Equal(" INCOMPATIBILITY. CANNOT LOAD Gasoline with Hydrocyanic acid", heading);
			Assert.Equal("6.1 Zone A PGI Liquid", header);
			Assert.Equal(Color.Yellow.ToArgb(), marked);
			Assert.NotEqual(Color.Yellow.ToArgb(), plain);

			ExplosiveSeg exp = new ExplosiveSeg();
			exp.SetMsg = "~Explosives";
			exp.SetX = 2;
			// ExplosiveSeg marks one column right of SetY: SetX 2 and SetY 3 mark row 2, column 4,
			// in pink.
			exp.SetY = 3;
			Opened<ExplosiveSeg>(delegate { exp.ShowDialog(); }, delegate(ExplosiveSeg f)
			{
				DataGrid grid = UI.Field<DataGrid>(f, "ExplosiveCompDataGrid");
				marked = CellColor(grid, 2, 4);
				plain = CellColor(grid, 3, 4);
			}, "ok");
			Assert.Equal(Color.Pink.ToArgb(), marked);
			Assert.NotEqual(Color.Pink.ToArgb(), plain);
		}

		// The rules the jobs rest on: word matching of the tables, the reference check, the
		// options that exclude each other.

		[Fact]
		public void WithoutAnExactNameRowsKeepFileOrderInOrangeAndNoSharedWordSaysNoData()
		{
			rqForm rq = new rqForm();
			// No rq row is named exactly like this, so none is moved to the top and the first row
			// is orange instead of red.
			rq.SetShippingName = "Hydrocyanic acid, aqueous solutions";
			ArrayList rows = null;
			int top = 0;
			Opened<rqForm>(delegate { rq.ShowDialog(); }, delegate(rqForm f)
			{
				rows = Substances(f);
				top = CellColor(UI.Field<DataGrid>(f, "rqDataGrid"), 0, 0);
			}, "OK_");
			// "acid," loses its comma like the substance words, so every acid matches, in file order.
			Assert.Equal(new string[] { "Hydrochloric acid", "Hydrocyanic acid", "Nitric acid", "Sulfuric acid" }, rows.ToArray());
			Assert.Equal(Color.Orange.ToArgb(), top);

			marine_pollutant mp = new marine_pollutant();
			// "Propane" shares no word with any marine pollutant row.
			mp.SetShippingName = "Propane";
			string label = null;
			Opened<marine_pollutant>(delegate { mp.ShowDialog(); }, delegate(marine_pollutant f) { label = UI.Field<Label>(f, "MsgLabel").Text; }, "OK_");
			Assert.Equal("NO DATA", label);
		}

		[Fact]
		public void AdditionalInfoRefusesAReferenceWithASpaceAndBulkExcludesLimitedQuantity()
		{
			AdditionalInfo info = new AdditionalInfo();
			info.SetHM = Gasoline();
			string refused = null;
			bool ltdWithBulk = true, ltdAfter = false;
			UI.WhenShown<AdditionalInfo>(delegate(AdditionalInfo f)
			{
				// LTDCheckBox.Enabled is read right after each change: ticking bulk disables it,
				// and clearing bulk enables it again.
				UI.Field<CheckBox>(f, "BulkCheckBox").Checked = true;
				ltdWithBulk = UI.Field<CheckBox>(f, "LTDCheckBox").Enabled;
				UI.Field<CheckBox>(f, "BulkCheckBox").Checked = false;
				ltdAfter = UI.Field<CheckBox>(f, "LTDCheckBox").Enabled;
				UI.Field<TextBox>(f, "RefTextBox").Text = "AB 12";
				// A reference with an inner space is refused with a message and the dialog stays
				// up for the second try, whose "AB-12" is kept with its hyphen.
				refused = RegulationTests.Answer(delegate { UI.Click(UI.Field<Control>(f, "OK_")); });
				UI.Field<TextBox>(f, "RefTextBox").Text = "AB-12";
				RegulationTests.Press(f, "OK_");
			});
			Assert.Equal(DialogResult.OK, info.ShowDialog());
			Assert.Equal("Invalid character:   please only letters, no spaces.", refused);
			Assert.Equal("AB-12", info.GetReferenceNumber);
			Assert.False(ltdWithBulk);
			Assert.True(ltdAfter);

			AdditionalInfo poison = new AdditionalInfo();
			poison.SetHM = new HM("", "Hydrocyanic acid, aqueous solutions [with not more than 20 percent hydrogen cyanide]", "6.1", "UN1613", "I", "6.1", "2,B61,B65,B77,B82,T14,TP2", "None", "195", "244", "Forbidden", "Forbidden", "D", "40, 52");
			bool ltd = true;
			string told = RegulationTests.Answer(delegate
			{
				UI.WhenShown<AdditionalInfo>(delegate(AdditionalInfo f)
				{
					ltd = UI.Field<CheckBox>(f, "LTDCheckBox").Enabled;
					RegulationTests.Press(f, "Cancel_");
				});
				poison.ShowDialog();
			});
			Assert.Equal("6.1 Poisons (PGI) won't be shipped as Limited Quantity", told);
			Assert.False(ltd);
		}
	}
}
