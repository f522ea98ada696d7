/*
 * Checks CFRInfoForm against rows of the table Utilites.GetHMFile loads. Info finds a row by ID
 * and builds the SelectedHM from a flag string; Show opens the form modally, runs the checks in
 * the shown handler and rethrows any failure once the form is closed and disposed. Parts, Labels
 * and Text turn the form's private lists and text into pipe-joined strings so one assert covers a
 * whole view, and each click or view switch is followed by Application.DoEvents so the form has
 * handled it before fields are read.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace PritaVia.Tests
{
	public class MaterialInfoTests
	{
		/// <summary>The window for one material of the table, set up as the main window's Info button does.</summary>
		static CFRInfoForm Info(string id, string className, string flags)
		{
			ArrayList table = new ArrayList();
			Utilites.GetHMFile(new Part(), table);
			HM hm = new HM();
			foreach (HM row in table)
			{
				// The first row with that ID wins; with none, the HM built above is used
				// unchanged.
				if (row.ID == id)
				{
					hm = row;
					break;
				}
			}
			CFRInfoForm form = new CFRInfoForm();
			// Each flag word is found with Contains, so "rq mp" sets both the rq and mp arguments
			// whatever their order or separator; the PIH argument comes from the row's provisions
			// and the rest are fixed.
			form.GetHM = new SelectedHM(hm, className, flags.Contains("bulk"), flags.Contains("rq"), false, flags.Contains("mp"), flags.Contains("ltd"), 100, Utilites.IsPIH(hm.Provisions), false, false, false, new ArrayList(), flags.Contains("liquid"), false, false, false, false, false, false, false, "");
			// The form gets the first proper name Utilites.GetProper returns for the shipping
			// name.
			form.GetProperShipName = Utilites.GetProper(hm.ShippingName)[0].ToString();
			return form;
		}

		/// <summary>Shows the window, runs act once it is painted, closes it and passes on what act threw.</summary>
		static void Show(CFRInfoForm form, Action<CFRInfoForm> act)
		{
			Exception error = null;
			UI.WhenShown<CFRInfoForm>(delegate(CFRInfoForm f)
			{
				// A failing assert inside act is caught so that Close(f) still runs and ShowDialog
				// returns; the error is rethrown only after Dispose.
				try
				{
					Application.DoEvents();
					act(f);
				}
				catch (Exception e)
				{
					error = e;
				}
				Close(f);
			});
			form.ShowDialog();
			form.Dispose();
			if (error != null)
				throw error;
		}

		static void Close(Form f)
		{
			RegulationTests.Shut(f, f.Close);
		}

		static void Press(CFRInfoForm f, string button)
		{
			UI.Click(UI.Field<Control>(f, button));
			// DoEvents lets the form finish what the click queued before the test reads its
			// fields.
			Application.DoEvents();
		}

		static void View(CFRInfoForm f, string radio)
		{
			UI.Field<RadioButton>(f, radio).Checked = true;
			Application.DoEvents();
		}

		static string Parts(CFRInfoForm f)
		{
			string s = "";
			// Entries are kept in HighlightsArray order, each Part followed by "|", so an empty
			// array gives "" and the order checked is the order HighlightIndex steps through.
			foreach (PartStruct p in UI.Field<ArrayList>(f, "HighlightsArray"))
				s += p.Part + "|";
			return s;
		}

		static string Labels(CFRInfoForm f)
		{
			string s = "";
			foreach (object p in UI.Field<ArrayList>(f, "g_LabelPosList"))
				s += p.GetType().GetField("label").GetValue(p) + "|";
			return s;
		}

		static string Text(CFRInfoForm f)
		{
			// Appending xOfyLabel lets one string check both the regulation text and the entry
			// counter, as in "[1 of 2]".
			return UI.Field<TextBox>(f, "CFRTextBox").Text + " [" + UI.Field<Label>(f, "xOfyLabel").Text + "]";
		}

		[Fact]
		public void ShippingPaperDescriptionShowsTheMaterial()
		{
			Show(Info("UN1203", "Flammable", ""), delegate(CFRInfoForm f)
			{
				Assert.Equal("#|type of package|UN1203|Gasoline|Class|3|PG|II|Flammable|Additional Info|Mass/Volume|", Parts(f));
				Assert.StartsWith("49 CFR 172.202(a)(7): the shipping paper shows how many packages", Text(f));
				Assert.EndsWith("[1 of 2]", Text(f));
			});
		}

		[Fact]
		public void ClickingAPartExplainsItAndItsHighlightShowsItsRegulation()
		{
			Show(Info("UN1203", "Flammable", ""), delegate(CFRInfoForm f)
			{
				ToolTip tip = Tip(f, "ID");
				Assert.Equal("Identification Number: UN1203", UI.Field<string>(tip, "part"));
				// Clicking another part takes the focus from the tip: it closes once.
				UI.Raise(tip, "OnLostFocus", EventArgs.Empty);
				Assert.True(tip.IsDisposed);
				// Two presses move HighlightIndex from 0 to 2, the third part of "#|type of
				// package|UN1203|...", so the text turns to the identification number rule.
				Press(f, "NextHighlightButton");
				Press(f, "NextHighlightButton");
				Assert.Equal(2, UI.Field<int>(f, "HighlightIndex"));
				Assert.StartsWith("49 CFR 172.202(a)(1): the identification number", Text(f));
			});
			// The packing group and the subsidiary classes are drawn as their own parts.
			Show(Info("UN1381", "Spontaneously Combustible", ""), delegate(CFRInfoForm f)
			{
				string said = "";
				foreach (string part in new string[] { "PG Name", "PG Number", "Sub Numeric" })
				{
					ToolTip tip = Tip(f, part);
					said += UI.Field<string>(tip, "part") + "|";
					UI.Raise(tip, "OnLostFocus", EventArgs.Empty);
				}
				Assert.Equal("The word PG is optional|Packaging Group: I|Subsidiary: 6.1|", said);
			});
		}

		/// <summary>Clicks the drawn part of that name and returns the tip that opens.</summary>
		static ToolTip Tip(CFRInfoForm f, string name)
		{
			foreach (PartStruct p in UI.Field<ArrayList>(f, "HighlightsArray"))
			{
				// Every part with that name gets a mouse-down two pixels inside the top-left
				// corner of its first rectangle.
				if (p.PartName == name)
				{
					Rectangle r = (Rectangle)p.RecArray[0];
					UI.Raise(f, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, r.X + 2, r.Y + 2, 0));
				}
			}
			ToolTip tip = null;
			// The last ToolTip among the open forms is returned, or null when none is open.
			foreach (Form o in Application.OpenForms)
				tip = o as ToolTip ?? tip;
			return tip;
		}

		[Fact]
		public void ButtonsStepThroughEntriesAndPartsAndMoveAndResetTheOrder()
		{
			Show(Info("UN1203", "Flammable", ""), delegate(CFRInfoForm f)
			{
				Press(f, "NextButton");
				Assert.StartsWith("49 CFR 172.202(a)(7): the number of packages may stand", Text(f));
				Assert.EndsWith("[2 of 2]", Text(f));
				// With two entries Next is disabled on the second and Previous on the first.
				Assert.False(UI.Field<Control>(f, "NextButton").Enabled);
				Press(f, "PreviousButton");
				Assert.EndsWith("[1 of 2]", Text(f));
				Assert.False(UI.Field<Control>(f, "PreviousButton").Enabled);

				Press(f, "NextHighlightButton");
				Press(f, "NextHighlightButton");
				bool warned = false;
				UI.WhenShown<MessageDialog>(delegate(MessageDialog m)
				{
					warned = true;
					UI.Click(UI.Field<Control>(m, "okButton"));
				});
				// ShowButton, pressed with highlight 2 on UN1203, warns through a MessageDialog
				// and moves the ID after the class number; Reset brings back the first order and
				// is disabled again.
				Press(f, "ShowButton");
				Assert.True(warned);
				Assert.StartsWith("#|type of package|Gasoline|Class|3|UN1203|PG|", Parts(f));
				Assert.True(UI.Field<Control>(f, "ResetButton").Enabled);
				Press(f, "ResetButton");
				Assert.StartsWith("#|type of package|UN1203|Gasoline|", Parts(f));
				Assert.False(UI.Field<Control>(f, "ResetButton").Enabled);
			});
		}

		[Fact]
		public void MarkingAndLabelingViewsShowTheMarkingAndTheLabelsNeeded()
		{
			Show(Info("UN1017", "Poison Gas", ""), delegate(CFRInfoForm f)
			{
				View(f, "MarkingRadioButton");
				Assert.Equal("UN1017|Chlorine|Division|2.3|(5.1, 8)|Poison Inhalation Hazard|Zone B|Poison Gas|Additional Info|Mass/Volume|", Parts(f));
				Assert.StartsWith("49 CFR 172.301(a)(1): a non-bulk package is marked", Text(f));
				View(f, "LabelingRadioButton");
				Assert.Equal("POISON_GAS_2_LABEL|OXIDIZER_LABEL|CORROSIVE_LABEL|", Labels(f));
				Assert.NotNull(UI.Field<PictureBox>(f, "placard_3").Image);
				Assert.Null(UI.Field<PictureBox>(f, "placard_4").Image);
				Assert.True(UI.Field<Control>(f, "panel1").Visible);
			});
		}

		[Fact]
		public void ALabelOpensLargeAndItsPdfHoldsTwoCopies()
		{
			// On Linux .NET takes ApplicationData from XDG_CONFIG_HOME, so the label PDF read
			// below lies under the folder BillOfLadingOutputTests.Missing gives rather than the
			// user's own.
			Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", BillOfLadingOutputTests.Missing("info-pdf"));
			string pdf = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "ezhazmat hazmat labels.pdf");
			string file = null;
			Show(Info("UN1203", "Flammable", "liquid"), delegate(CFRInfoForm f)
			{
				View(f, "LabelingRadioButton");
				Assert.Equal("FLAMMABLE_LABEL|ARROW|", Labels(f));
				UI.WhenShown<LabelForm>(delegate(LabelForm l)
				{
					file = UI.Field<string>(l, "LabelFileName");
					// The shell cannot open the PDF here, and says so.
					UI.WhenShown<MessageDialog>(delegate(MessageDialog m)
					{
						UI.Click(UI.Field<Control>(m, "okButton"));
					});
					UI.Call(l, "viewPDFLabel_LinkClicked", null, null);
					Close(l);
				});
				UI.Call(f, "placard_1_Click", null, EventArgs.Empty);
			});
			Assert.Equal("PritaVia.image.FLAMMABLE_LABEL_BIG.bmp", file);
			// The PDF must have one page holding exactly two 200 by 200 images, counted as
			// pdfimages -list rows.
			Assert.Matches(@"Pages:\s+1\n", Run("pdfinfo", pdf));
			string[] images = Run("pdfimages", "-list \"" + pdf + "\"").Split('\n');
			Assert.Equal(2, Array.FindAll(images, delegate(string l) { return l.Contains(" image     200   200 "); }).Length);
		}

		[Fact]
		public void GlossaryOpensTheRegulationOfTheHighlightedPart()
		{
			string shown = null;
			Show(Info("UN1203", "Flammable", ""), delegate(CFRInfoForm f)
			{
				// Highlight 2 is the UN1203 part, so the glossary opens §172.202.
				Press(f, "NextHighlightButton");
				Press(f, "NextHighlightButton");
				UI.WhenShown<CFR49>(delegate(CFR49 c)
				{
					shown = UI.Field<Control>(c, "richTextBox").Text;
					Close(c);
				});
				UI.Call(f, "GLOSSARY__Click", null, EventArgs.Empty);
			});
			Assert.StartsWith("§172.202 Description of hazardous material on shipping papers.", shown);
		}

		[Fact]
		public void DescriptionAddsWhatClassSymbolsAndQuantityCallFor()
		{
			string[] parts = new string[4];
			Show(Info("NA1993", "Combustible", ""), delegate(CFRInfoForm f) { parts[0] = Parts(f); });
			// Flags "rq mp" add the RQ, technical-name and Marine Pollutant parts, and this poison
			// gas adds division, subsidiary, hazard and zone parts.
			Show(Info("UN1953", "Poison Gas", "rq mp"), delegate(CFRInfoForm f) { parts[1] = Parts(f); });
			Show(Info("UN1671", "Poison", ""), delegate(CFRInfoForm f) { parts[2] = Parts(f); });
			Show(Info("UN1203", "Flammable", "ltd"), delegate(CFRInfoForm f) { parts[3] = Parts(f); });
			// A combustible liquid has no class part.
			Assert.Equal("#|type of package|NA1993|Combustible liquid, n.o.s.|PG|III|Combustible|Additional Info|Mass/Volume|", parts[0]);
			Assert.Equal("#|type of package|UN1953|Compressed gas, toxic, flammable, n.o.s.|Division|2.3|(2.1)|Inhalation Hazard|Zone A|RQ|(|contains|%|technical name|)|Marine Pollutant|Poison Gas|Additional Info|Mass/Volume|", parts[1]);
			// "Poison" stands in place of the class name.
			Assert.Equal("#|type of package|UN1671|Phenol, solid|Division|6.1|PG|II|Poison|Additional Info|Mass/Volume|", parts[2]);
			// Limited Quantity goes between the packing group and the class name.
			Assert.Contains("|II|Limited Quantity|Flammable|", parts[3]);
		}

		[Fact]
		public void EveryPartHasItsRegulationInBothViews()
		{
			string missing = "";
			Show(Info("UN1953", "Poison Gas", "rq mp"), delegate(CFRInfoForm f)
			{
				foreach (string view in new string[] { "ShippingPaperRadioButton", "MarkingRadioButton" })
				{
					View(f, view);
					// Every part of both views is visited once: NextHighlightButton moves on until
					// HighlightIndex wraps back to 0, and any part whose CFRTextBox is empty is
					// recorded as view:PartName.
					do
					{
						if (UI.Field<TextBox>(f, "CFRTextBox").Text == "")
							missing += view + ":" + ((PartStruct)UI.Field<ArrayList>(f, "HighlightsArray")[UI.Field<int>(f, "HighlightIndex")]).PartName + " ";
						Press(f, "NextHighlightButton");
					}
					while (UI.Field<int>(f, "HighlightIndex") != 0);
				}
			});
			Assert.Equal("", missing);
		}

		[Fact]
		public void LabelsFollowClassQuantityAndPackaging()
		{
			string[] seen = new string[4];
			Show(Info("UN1671", "Poison", ""), delegate(CFRInfoForm f)
			{
				View(f, "LabelingRadioButton");
				// UN1671 has a second labeling entry, the 172.313(b) text counted "[2 of 2]".
				Press(f, "NextButton");
				seen[0] = Labels(f) + Text(f);
			});
			Show(Info("UN1203", "Flammable", "ltd"), delegate(CFRInfoForm f) { View(f, "LabelingRadioButton"); seen[1] = Labels(f) + Text(f); });
			// A bulk shipment shows the placard with its ID panel, FLAMMABLE_WID, instead of a
			// package label.
			Show(Info("UN1203", "Flammable", "bulk"), delegate(CFRInfoForm f) { View(f, "LabelingRadioButton"); seen[2] = Labels(f) + Text(f); });
			Show(Info("UN2915", "Radioactive", ""), delegate(CFRInfoForm f) { View(f, "LabelingRadioButton"); seen[3] = Labels(f); });
			Assert.StartsWith("POISON_LABEL|49 CFR 172.313(b)", seen[0]);
			Assert.EndsWith("[2 of 2]", seen[0]);
			Assert.StartsWith("LIMITED_QUANTITY_LABEL|49 CFR 172.315(a)", seen[1]);
			Assert.StartsWith("FLAMMABLE_WID|A normal Flammable placard  and an orange panel with the ID 1203", seen[2]);
			Assert.Equal("RADIOACTIVE_1_LABEL|RADIOACTIVE_2_LABEL|RADIOACTIVE_3_LABEL|", seen[3]);
		}

		static string Run(string tool, string args)
		{
			// An argument not starting with "-" is a bare path and is quoted because the label
			// PDF's name holds spaces; option strings quote their paths themselves, as the
			// pdfimages call does.
			if (!args.StartsWith("-"))
				args = "\"" + args + "\"";
			ProcessStartInfo start = new ProcessStartInfo(tool, args);
			start.UseShellExecute = false;
			start.RedirectStandardOutput = true;
			Process p = Process.Start(start);
			// Standard output is read to the end before WaitForExit so the tool cannot block on a
			// full pipe; the exit code is not checked here.
			string output = p.StandardOutput.ReadToEnd();
			p.WaitForExit();
			return output;
		}
	}
}
