/*
 * Before showing the form, the caller fills the three lookup lists and sets the ID, the name and
 * the type through the setters. On load, the form matches the ID against the guide entries, lets
 * the user pick one when several match, and hands the chosen entry to ShowGuide. ShowGuide builds
 * the title and text from the guide's phrases and, for materials in the table, formats their
 * distance rows through Distance.
 */
namespace PritaVia
{
	using System;
	using System.Drawing;
	using System.Collections;
	using System.ComponentModel;
	using System.Windows.Forms;

	/// <summary>
	/// Emergency Response Guide page of one material: its guide number, the guide's phrases and,
	/// when the material is in the table, its isolation and protective action distances.
	/// </summary>
	public class ERG : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label MaterialLabel;
		private System.Windows.Forms.Label GuideLabel;
		private System.Windows.Forms.TextBox GuideTextBox;
		private System.Windows.Forms.TextBox IsoTextBox;
		private EZ_BUTTON.EZBUTTON OK_;
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// The casts below need ergList to hold erg items, guideList ergGuide items and isoList
		/// ergISO items.
		/// </summary>
		private ArrayList ergList = new ArrayList();
		private ArrayList guideList = new ArrayList();
		private ArrayList isoList = new ArrayList();
		private string id = "";
		private string proper = "";
		// 0: id is a shipping ID such as UN1005 and proper its shipping name;
		// 1: id and proper are an entry of the guide's own list.
		private int type = 0;

		public ERG()
		{
			InitializeComponent();
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ERG));
			this.MaterialLabel = new System.Windows.Forms.Label();
			this.GuideLabel = new System.Windows.Forms.Label();
			this.GuideTextBox = new System.Windows.Forms.TextBox();
			this.IsoTextBox = new System.Windows.Forms.TextBox();
			this.OK_ = new EZ_BUTTON.EZBUTTON();
			this.SuspendLayout();
			// 
			// MaterialLabel
			// 
			this.MaterialLabel.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
			this.MaterialLabel.ForeColor = System.Drawing.Color.Black;
			this.MaterialLabel.Location = new System.Drawing.Point(16, 12);
			this.MaterialLabel.Name = "MaterialLabel";
			this.MaterialLabel.Size = new System.Drawing.Size(608, 44);
			this.MaterialLabel.TabIndex = 3;
			// 
			// GuideLabel
			// 
			this.GuideLabel.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Bold);
			this.GuideLabel.ForeColor = System.Drawing.Color.Black;
			this.GuideLabel.Location = new System.Drawing.Point(16, 60);
			this.GuideLabel.Name = "GuideLabel";
			this.GuideLabel.Size = new System.Drawing.Size(608, 48);
			this.GuideLabel.TabIndex = 4;
			// 
			// GuideTextBox
			// 
			this.GuideTextBox.BackColor = System.Drawing.Color.White;
			this.GuideTextBox.Font = new System.Drawing.Font("Arial", 10F);
			this.GuideTextBox.Location = new System.Drawing.Point(16, 112);
			this.GuideTextBox.Multiline = true;
			this.GuideTextBox.Name = "GuideTextBox";
			this.GuideTextBox.ReadOnly = true;
			this.GuideTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.GuideTextBox.Size = new System.Drawing.Size(608, 200);
			this.GuideTextBox.TabIndex = 1;
			// 
			// IsoTextBox
			// 
			this.IsoTextBox.BackColor = System.Drawing.Color.PaleGreen;
			this.IsoTextBox.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
			this.IsoTextBox.Location = new System.Drawing.Point(16, 320);
			this.IsoTextBox.Multiline = true;
			this.IsoTextBox.Name = "IsoTextBox";
			this.IsoTextBox.ReadOnly = true;
			this.IsoTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.IsoTextBox.Size = new System.Drawing.Size(608, 150);
			this.IsoTextBox.TabIndex = 2;
			this.IsoTextBox.Visible = false;
			// 
			// OK_
			// 
			this.OK_.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(255)), ((System.Byte)(0)));
			this.OK_.Location = new System.Drawing.Point(276, 480);
			this.OK_.Name = "OK_";
			this.OK_.Size = new System.Drawing.Size(88, 48);
			this.OK_.TabIndex = 0;
			this.OK_.Load += new System.EventHandler(this.OK__Load);
			this.OK_.Click += new System.EventHandler(this.OK__Click);
			// 
			// ERG
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.Orange;
			this.ClientSize = new System.Drawing.Size(640, 540);
			this.Controls.Add(this.OK_);
			this.Controls.Add(this.IsoTextBox);
			this.Controls.Add(this.GuideTextBox);
			this.Controls.Add(this.GuideLabel);
			this.Controls.Add(this.MaterialLabel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ERG";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Emergency Response Guide";
			this.Load += new System.EventHandler(this.ERG_Load);
			this.ResumeLayout(false);
		}
		#endregion

		private void ERG_Load(object sender, System.EventArgs e)
		{
			ArrayList found = new ArrayList();
			ArrayList named = new ArrayList();
			string number = id;

			// A shipping ID carries a two-letter prefix (UN or NA) before the guide's number.
			if(type == 0 && id.Length > 4)
			{
				// UN1005 becomes 1005; an ID of four characters or fewer is compared unchanged.
				number = id.Substring(2);
			}
			for(int i = 0; i < ergList.Count; i++)
			{
				erg entry = (erg)ergList[i];
				// IDs must match exactly, while names are compared ignoring case.
				if(entry.Id == number)
				{
					found.Add(entry);
					if(String.Compare(entry.Material, proper, true) == 0)
					{
						named.Add(entry);
					}
				}
			}
			// The entry with the same name is the one; by ID alone, any entry of that number.
			if(named.Count > 0 || type == 1)
			{
				// For type 1 only entries whose name matches count, so an entry with the right
				// number but a different name gives Not found; for type 0 with no name match,
				// every entry with that number is kept.
				found = named;
			}
			if(found.Count == 0)
			{
				// The label shows the ID as given, such as UN1005, even though the lookup used
				// 1005.
				MaterialLabel.Text = id + "  " + proper;
				GuideLabel.Text = "Not found in the guide";
				return;
			}
			int index = 0;
			// With several matches, the user chooses in Multiple_Results, and its GetSelection
			// value is used as the index into found.
			if(found.Count > 1)
			{
				Multiple_Results results = new Multiple_Results();
				results.MulList = found;
				results.ShowDialog();
				index = results.GetSelection;
				results.Dispose();
			}
			ShowGuide((erg)found[index]);
		}

		private void ShowGuide(erg entry)
		{
			MaterialLabel.Text = entry.Id + "  " + entry.Material;
			GuideLabel.Text = "GUIDE " + entry.GuidePage;
			// Phrases are appended in list order, so the text follows the order of guideList; the
			// phrase with sequence 1 goes to the label instead.
			GuideTextBox.Text = "";
			for(int i = 0; i < guideList.Count; i++)
			{
				ergGuide phrase = (ergGuide)guideList[i];
				if(phrase.GuideNumber == entry.GuidePage)
				{
					// The first phrase of a guide is its title.
					if(phrase.IntSequence == "1")
					{
						GuideLabel.Text += "  " + phrase.TextSequence;
					}
					else
					{
						GuideTextBox.Text += phrase.TextSequence + "\r\n";
					}
				}
			}
			// Distances are given only for the materials the table lists.
			if(entry.PrtcTable != "1")
			{
				return;
			}
			ArrayList rows = new ArrayList();
			ArrayList named = new ArrayList();
			// Table rows are matched on the chosen entry's ID and, when any of them also match its
			// name ignoring case, only those are kept.
			for(int i = 0; i < isoList.Count; i++)
			{
				ergISO iso = (ergISO)isoList[i];
				if(iso.UN_NUMBER == entry.Id)
				{
					rows.Add(iso);
					if(String.Compare(iso.MATERIAL, entry.Material, true) == 0)
					{
						named.Add(iso);
					}
				}
			}
			if(named.Count > 0)
			{
				rows = named;
			}
			// This point is reached only for table materials, so the box becomes visible even when
			// no row matched, showing the heading and a not-found line.
			IsoTextBox.Text = "INITIAL ISOLATION AND PROTECTIVE ACTION DISTANCES\r\n";
			if(rows.Count == 0)
			{
				IsoTextBox.Text += "Not found in the table.\r\n";
			}
			for(int i = 0; i < rows.Count; i++)
			{
				ergISO iso = (ergISO)rows[i];
				IsoTextBox.Text += iso.MATERIAL + "\r\n";
				IsoTextBox.Text += "SMALL SPILLS\r\n";
				// Each row lists small spills and then large spills, three distances each, and
				// Distance drops any line whose metric value is empty.
				IsoTextBox.Text += Distance("Isolate in all directions", iso.SISO_MAX_M, iso.SISO_MAX);
				IsoTextBox.Text += Distance("Protect persons downwind, day", iso.SPRO_MAXDM, iso.SPRO_MAXD);
				IsoTextBox.Text += Distance("Protect persons downwind, night", iso.SPRO_MAXNM, iso.SPRO_MAXN);
				IsoTextBox.Text += "LARGE SPILLS\r\n";
				IsoTextBox.Text += Distance("Isolate in all directions", iso.LISO_MAX_M, iso.LISO_MAX);
				IsoTextBox.Text += Distance("Protect persons downwind, day", iso.LPRO_MAXDM, iso.LPRO_MAXD);
				IsoTextBox.Text += Distance("Protect persons downwind, night", iso.LPRO_MAXNM, iso.LPRO_MAXN);
			}
			IsoTextBox.Visible = true;
		}

		// One line of the table: the metric value, then the other in brackets; empty ones are left out.
		private string Distance(string what, string metric, string imperial)
		{
			if(metric == null || metric == "")
			{
				return "";
			}
			if(imperial == null || imperial == "")
			{
				return "    " + what + ": " + metric + "\r\n";
			}
			// For "Isolate", metric "60 m" and imperial "200 ft", this returns four spaces,
			// "Isolate: 60 m (200 ft)" and a line break.
			return "    " + what + ": " + metric + " (" + imperial + ")\r\n";
		}

		private void OK__Load(object sender, System.EventArgs e)
		{
			OK_.setTipTxt = "Close the guide";
			OK_.OK();
			OK_.SetBackColor(this.BackColor);
		}

		private void OK__Click(object sender, System.EventArgs e)
		{
			Close();
		}

		public string SetID
		{
			set{id = value;}
		}

		public string SetProper
		{
			set{proper = value;}
		}

		public ArrayList SetErg
		{
			set{ergList = value;}
		}

		public ArrayList SetGuide
		{
			set{guideList = value;}
		}

		public ArrayList SetIso
		{
			set{isoList = value;}
		}

		public int SetType
		{
			set{type = value;}
		}
	}
}
