/*
 * Checks the small dialogs and views of the program one at a time. Each dialog is driven by a
 * handler registered with UI.WhenShown before ShowDialog, which fills in fields, presses OK and
 * answers any refusal message. The tests then read back the property that carries the user's
 * choice. The last test loads the hazardous materials table, first from a resource of the test
 * assembly that holds a malformed row, then from the program's own resource.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using Xunit;

namespace PritaVia.Tests
{
	public class FoundationTests
	{
		/// <summary>
		/// Builds a gasoline row with the 14 string fields the HM constructor takes.
		/// </summary>
		static HM Gasoline()
		{
			return new HM("", "Gasoline", "3", "UN1203", "II", "3", "144,177,B1,B33,IB2,T4,TP1", "150", "202", "242", "5 L", "60 L", "E", "");
		}

		[Fact]
		public void MessageBoxShowsAskedButtonsAndReturnsThePressedOne()
		{
			MessageDialog box = new MessageDialog();
			// Asking for Yes and No hides the OK button, and the button pressed becomes the
			// dialog's result.
			box.YES();
			box.NO();
			box.QUESTION();
			box.MSG = "Save the current load?";
			bool okShown = true, yesShown = false;
			UI.WhenShown<MessageDialog>(delegate(MessageDialog m)
			{
				okShown = UI.Field<Control>(m, "okButton").Visible;
				yesShown = UI.Field<Control>(m, "yesButton").Visible;
				UI.Click(UI.Field<Control>(m, "noButton"));
			});
			Assert.Equal(DialogResult.No, box.ShowDialog());
			Assert.False(okShown);
			Assert.True(yesShown);
		}

		[Fact]
		public void IdListIsLockedInTrialItsLinkOpensBuyFormAndTheIdIsReturned()
		{
			IDNumberForm form = new IDNumberForm();
			bool locked = false, buyShown = false;
			ArrayList entries = new ArrayList();
			UI.WhenShown<IDNumberForm>(delegate(IDNumberForm f)
			{
				// In trial mode the ID list is disabled and the locked link is shown.
				locked = !UI.Field<ComboBox>(f, "IDComboBox").Enabled && UI.Field<LinkLabel>(f, "LockedLabel").Visible;
				entries.AddRange(UI.Field<ComboBox>(f, "IDComboBox").Items);
				UI.WhenShown<BuyForm>(delegate(BuyForm b)
				{
					buyShown = true;
					UI.Click(UI.Field<Control>(b, "OK_"));
				});
				// Calls the link handler directly with a null EventArgs, which opens the buy form.
				UI.Call(f, "LockedLabel_LinkClicked", f, null);
				UI.Click(UI.Field<Control>(f, "OK_"));
			});
			Assert.Equal(DialogResult.OK, form.ShowDialog());
			Assert.True(locked);
			Assert.True(buyShown);
			// The list is pinned to a random one of its entries.
			Assert.True(entries.Contains(form.ID), form.ID);
		}

		[Fact]
		public void TrailerNumberRefusesEmptyAndReturnsWhatTheKeyboardTyped()
		{
			TrailerNumberForm form = new TrailerNumberForm();
			bool refused = false;
			UI.WhenShown<TrailerNumberForm>(delegate(TrailerNumberForm f)
			{
				UI.WhenShown<MessageDialog>(delegate(MessageDialog m)
				{
					refused = true;
					UI.Click(UI.Field<Control>(m, "okButton"));
				});
				// OK with nothing typed is refused with a message.
				UI.Click(UI.Field<Control>(f, "OK_"));
				// kb1 opens the on-screen keyboard form, whose keys are pressed at the same points
				// as in the keyboard control test.
				UI.Click(UI.Field<Control>(f, "kb1"));
				UI.WaitActive(f);
				PictureBox keys = UI.Field<PictureBox>(UI.Field<Control>(UI.Field<Form>(f, "keyb"), "keyB2"), "pictureBox1");
				UI.Raise(keys, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 30, 35, 0));
				UI.Raise(keys, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 600, 40, 0));
				Application.DoEvents();
				UI.Click(UI.Field<Control>(f, "OK_"));
			});
			Assert.Equal(DialogResult.OK, form.ShowDialog());
			Assert.True(refused);
			// The same two presses come back from this form as "Q7".
			Assert.Equal("Q7", form.TrailerNumber);
		}

		[Fact]
		public void WeightRefusesTextAndReturnsTheWeight()
		{
			WeightBulk form = new WeightBulk();
			form.SetShippingName = "UN1203 Gasoline";
			bool refused = false;
			UI.WhenShown<WeightBulk>(delegate(WeightBulk f)
			{
				TextBox box = UI.Field<TextBox>(f, "WeightTextBox");
				UI.WhenShown<MessageDialog>(delegate(MessageDialog m)
				{
					refused = true;
					UI.Click(UI.Field<Control>(m, "okButton"));
				});
				// Text that is not a number is refused, and the later value 1500 is returned as a
				// double.
				box.Text = "heavy";
				UI.Click(UI.Field<Control>(f, "OK_"));
				box.Text = "1500";
				UI.Click(UI.Field<Control>(f, "OK_"));
			});
			Assert.Equal(DialogResult.OK, form.ShowDialog());
			Assert.True(refused);
			Assert.Equal(1500.0, form.GetWeight);
			// The bulk flag stays false when nothing sets it.
			Assert.False(form.GetBulk);
		}

		[Fact]
		public void ChoiceDialogsReturnTheChoiceMade()
		{
			SelectZoneDialogBox zone = new SelectZoneDialogBox();
			zone.GetZoneList = new ArrayList(new string[] { "1", "2" });
			UI.WhenShown<SelectZoneDialogBox>(delegate(SelectZoneDialogBox f)
			{
				// BRadio picks the second zone in the list, "2".
				UI.Field<RadioButton>(f, "BRadio").Checked = true;
				UI.Click(UI.Field<Control>(f, "OK_"));
			});
			Assert.Equal(DialogResult.OK, zone.ShowDialog());
			Assert.Equal("2", zone.GetZone);

			SelectSolidOrLiquidDialogBox state = new SelectSolidOrLiquidDialogBox();
			UI.WhenShown<SelectSolidOrLiquidDialogBox>(delegate(SelectSolidOrLiquidDialogBox f)
			{
				UI.Field<RadioButton>(f, "LiquidRadioButton").Checked = true;
				UI.Click(UI.Field<Control>(f, "OK_"));
			});
			Assert.Equal(DialogResult.OK, state.ShowDialog());
			Assert.Equal("liquid", state.GetState);

			SelectClassIDDialogBox cls = new SelectClassIDDialogBox();
			cls.GetClassIDList = new ArrayList(new string[] { "Comb liq", "3" });
			UI.WhenShown<SelectClassIDDialogBox>(delegate(SelectClassIDDialogBox f)
			{
				UI.Field<ListBox>(f, "ClassIDListBox").SelectedIndex = 1;
				UI.Click(UI.Field<Control>(f, "OK_"));
			});
			Assert.Equal(DialogResult.OK, cls.ShowDialog());
			Assert.Equal("3", cls.GetClassID);

			CyanOrAcid cyanOrAcid = new CyanOrAcid();
			UI.WhenShown<CyanOrAcid>(delegate(CyanOrAcid f)
			{
				UI.Field<CheckBox>(f, "cyanCheckBox").Checked = true;
				UI.Click(UI.Field<Control>(f, "OK_"));
			});
			Assert.Equal(DialogResult.OK, cyanOrAcid.ShowDialog());
			Assert.True(cyanOrAcid.GetCyan);
			Assert.False(cyanOrAcid.GetAcid);
		}

		[Fact]
		public void TechnicalNamesComeBackInParentheses()
		{
			TechnicalInfoForm form = new TechnicalInfoForm();
			UI.WhenShown<TechnicalInfoForm>(delegate(TechnicalInfoForm f)
			{
				UI.Field<TextBox>(f, "textBox1").Text = " benzene, toluene ";
				UI.Click(UI.Field<Control>(f, "OK_"));
			});
			Assert.Equal(DialogResult.OK, form.ShowDialog());
			// The text is trimmed and then wrapped in parentheses.
			Assert.Equal("(benzene, toluene)", form.getTechInfo);
		}

		[Fact]
		public void BigViewsShowTheMaterialGiven()
		{
			// The last constructor argument, "1", is the material's reference, which starts the
			// tree node text.
			SelectedHM hm = new SelectedHM(Gasoline(), "FLAMMABLE", false, false, false, false, false, 1200, null, false, false, false, new ArrayList(), true, false, false, false, false, false, false, false, "1");
			SelectedHMBigView big = new SelectedHMBigView();
			big.SetHM = hm;
			big.SetProper = "Gasoline";
			big.SetDesc = "UN1203, Gasoline, 3, PG II";
			big.Show();
			TreeNode root = UI.Field<TreeView>(big, "HMTreeView").Nodes[0];
			// The root node reads reference, description and weight followed by " Lbs".
			Assert.Equal("1 UN1203, Gasoline, 3, PG II 1200 Lbs", root.Text);
			// The window title is the proper name in capitals.
			Assert.Equal("GASOLINE", big.Text);
			big.Close();

			LargerView larger = new LargerView();
			larger.Set = "GUIDE 128 Flammable liquids";
			larger.Show();
			Assert.Equal("GUIDE 128 Flammable liquids", UI.Field<TextBox>(larger, "LargerViewTextBox").Text);
			larger.Close();
		}

		[Fact]
		public void MaterialsTableLoadsEveryRowAndSkipsAMalformedOne()
		{
			ArrayList table = new ArrayList();
			// Of the three rows, the malformed one is skipped and the other two load in file
			// order.
			Assert.True(Utilites.GetHMFile(new TableOwner(), table));
			Assert.Equal(2, table.Count);
			Assert.Equal("UN1017", ((HM)table[1]).ID);

			ArrayList shipped = new ArrayList();
			Utilites.GetHMFile(new BuyForm(), shipped);
			// Every non-empty line of the shipped table must become one material.
			int lines = new System.IO.StreamReader(typeof(BuyForm).Assembly.GetManifestResourceStream("PritaVia.HazmatTable.dat")).ReadToEnd().Split(new char[] { '\n' }, StringSplitOptions.RemoveEmptyEntries).Length;
			Assert.Equal(lines, shipped.Count);
		}

		/// <summary>An object of this assembly: GetHMFile reads PritaVia.HazmatTable.dat from it (Data/BadTable.dat).</summary>
		class TableOwner { }
	}
}
