using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace PritaVia.Tests
{
	public class RegulationTests
	{
		const string Subchapter = "SUBCHAPTER C—HAZARDOUS MATERIALS REGULATIONS";
		const string Part172 = "172-HAZARDOUS MATERIALS TABLE, SPECIAL PROVISIONS, HAZARDOUS MATERIALS COMMUNICATIONS, EMERGENCY RESPONSE INFORMATION, TRAINING REQUIREMENTS, AND SECURITY PLANS";

		/// <summary>
		/// Closes form now and again every 50 ms while it shows: under Mono a close made while the
		/// window manager still maps a modal form is lost.
		/// </summary>
		static void Shut(Form form, Action close)
		{
			Timer timer = new Timer();
			timer.Interval = 50;
			timer.Tick += delegate
			{
				if (form.Visible)
					close();
				else
				{
					timer.Stop();
					timer.Dispose();
				}
			};
			close();
			timer.Start();
		}

		static void Press(Form form, string button)
		{
			Control c = UI.Field<Control>(form, button);
			Shut(form, delegate { UI.Click(c); });
		}

		/// <summary>Opens the viewer, hands its text to look and closes it.</summary>
		static string View(CFR49 viewer, Action<CFR49, RichTextBox> look)
		{
			string text = null;
			UI.WhenShown<CFR49>(delegate(CFR49 f)
			{
				RichTextBox box = UI.Field<RichTextBox>(f, "richTextBox");
				text = box.Text;
				if (look != null)
					look(f, box);
				Press(f, "OK_");
			});
			viewer.ShowDialog();
			return text;
		}

		static string[] Headings(string text)
		{
			ArrayList headings = new ArrayList();
			foreach (string line in text.Split('\n'))
				if (line.StartsWith("§"))
					headings.Add(line);
			return (string[])headings.ToArray(typeof(string));
		}

		static string Answer(Action show)
		{
			string msg = null;
			UI.WhenShown<MessageDialog>(delegate(MessageDialog m)
			{
				msg = UI.Field<string>(m, "msg");
				Press(m, "okButton");
			});
			show();
			return msg;
		}

		[Fact]
		public void SearchUnderTheSubchapterShowsTheSectionsHoldingThePhrase()
		{
			CFR49 viewer = new CFR49();
			viewer.GetSearch = "PACKING GROUP ASSIGNMENTS AND class 8";
			viewer.GetParent = null;
			viewer.GetTerm = Subchapter;
			Color marked = Color.Empty;
			string text = View(viewer, delegate(CFR49 f, RichTextBox box)
			{
				box.Select(box.Text.IndexOf("Packing group assignments"), 1);
				marked = box.SelectionColor;
			});
			Assert.Equal(new string[] { "§173.137 Class 8—Assignment of packing group." }, Headings(text));
			Assert.Contains("(1) Packing Group I: full thickness destruction", text);
			Assert.Equal(Color.Red.ToArgb(), marked.ToArgb());
		}

		[Fact]
		public void SearchThatFindsNothingSaysSo()
		{
			CFR49 viewer = new CFR49();
			viewer.GetSearch = "limited quantity and Comb liq";
			viewer.GetTerm = Subchapter;
			Assert.Equal("Cannot find section", Answer(delegate { viewer.ShowDialog(); }));
			Assert.True(viewer.IsDisposed || !viewer.Visible);
		}

		[Fact]
		public void SpecifiedSectionsShowExactlyThose()
		{
			CFR49 viewer = new CFR49();
			viewer.SetSpecifiedSection.Add("§173.245 Bulk packaging for extremely hazardous materials such as poisonous gases (Division 2.3).");
			viewer.SetSpecifiedSection.Add("§171.8 Definitions and abbreviations.");
			viewer.GetSearch = "bulk AND 2.3";
			viewer.GetParent = "Subpart A-APPLICABILITY, GENERAL REQUIREMENTS, AND NORTH AMERICAN SHIPMENTS";
			viewer.GetTerm = "§171.8 Definitions and abbreviations.";
			string[] headings = Headings(View(viewer, null));
			Assert.Equal(new string[] { "§173.245 Bulk packaging for extremely hazardous materials such as poisonous gases (Division 2.3).", "§171.8 Definitions and abbreviations." }, headings);
		}

		[Fact]
		public void SectionLinkOpensTheLinkFormOnThatSection()
		{
			CFR49 viewer = new CFR49();
			viewer.GetSearch = "Technical name";
			viewer.GetParent = Part172;
			viewer.GetTerm = "Subpart C-SHIPPING PAPERS";
			string linked = null;
			View(viewer, delegate(CFR49 f, RichTextBox box)
			{
				UI.WhenShown<CFRLinkForm>(delegate(CFRLinkForm l)
				{
					linked = UI.Field<RichTextBox>(l, "richTextBox").Text;
					Press(l, "OK_");
				});
				Point at = box.GetPositionFromCharIndex(box.Text.IndexOf("§172.101") + 2);
				UI.Raise(box, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, at.X + 1, at.Y + 3, 0));
			});
			Assert.StartsWith("§172.101 Purpose and use of hazardous materials table.\n", linked);
			Assert.Contains("\nb Column 1 symbols A symbol", linked);
		}

		[Fact]
		public void LinkToAMissingSectionSaysCannotFindSection()
		{
			CFRLinkForm link = new CFRLinkForm();
			link.Link = "§178.503(a)";
			Assert.Equal("Cannot find section", Answer(delegate { link.ShowDialog(); }));
		}

		[Fact]
		public void SpecialProvisionsShowTheTextOfKnownCodesOnly()
		{
			CFRSP sp = new CFRSP();
			sp.setSP = "B9, ZZ7";
			string text = null;
			UI.WhenShown<CFRSP>(delegate(CFRSP f)
			{
				text = UI.Field<RichTextBox>(f, "richTextSP").Text;
				Shut(f, f.Close);
			});
			sp.ShowDialog();
			Assert.Equal("B9 Bottom outlets are not allowed.\n\n", text);
		}

		// The rules the jobs rest on: CFR.Search's matching and term handling, the viewer's OR.

		[Fact]
		public void SearchNeedsEveryAndPhraseInOneParagraphAsWholeWords()
		{
			ArrayList found = new ArrayList();
			Assert.True(CFR.Search(new Section(), "limited QUANTITY and 1.4G", Subchapter, null, true, ref found));
			Assert.Equal("173.63 Packaging exceptions.", ((Section)Assert.Single(found)).GetHeader());
			// Both phrases stand in 172.203, but in different paragraphs.
			Assert.False(CFR.Search(new Section(), "limited quantity and water shipment", Subchapter, null, true, ref found));
			// "1.4" is a word of its own only in 173.63(b), not inside "1.4G" or "1.4S".
			Assert.True(CFR.Search(new Section(), "limited quantity and 1.4 and 1.3", Subchapter, null, true, ref found));
			Assert.Single(found);
		}

		[Fact]
		public void SubpartTermKeepsTheSearchInThatSubpartOfTheParentPart()
		{
			ArrayList found = new ArrayList();
			Assert.True(CFR.Search(new Section(), "quantity", "Subpart C-SHIPPING PAPERS", Part172, true, ref found));
			foreach (Section s in found)
				Assert.StartsWith("172.20", s.GetHeader());
			Assert.Equal(3, found.Count);
			Assert.True(CFR.Search(new Section(), "quantity", "§172.202 Description of hazardous material on shipping papers.", null, false, ref found));
			Section one = (Section)Assert.Single(found);
			Assert.Equal(9, one.GetParagraph().Count);
		}

		[Fact]
		public void EachOrAlternativeIsSearchedAndASectionShownOnce()
		{
			CFR49 viewer = new CFR49();
			viewer.GetSearch = "water shipment OR \"RESIDUE: Last Contained * * *\" or HOT";
			viewer.GetTerm = Subchapter;
			string[] headings = Headings(View(viewer, null));
			Assert.Equal(new string[] { "§172.203 Additional description requirements.", "§172.325 Elevated temperature materials.", "§173.247 Bulk packaging for certain elevated temperature materials." }, headings);
		}
	}
}
