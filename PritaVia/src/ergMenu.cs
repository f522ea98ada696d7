/*
 * Lets the user look up a material in the emergency response guide list handed in through SetErg,
 * either by typing part of its name or its ID number, or by picking a grid row, and then opens an
 * ERG dialog for that entry. The caller must set the three lists before the form loads, because
 * ergMenu_Load binds the grid to whatever ergList holds at that moment. Search filters ergList,
 * lets Multiple_Results choose when several entries match, and passes the chosen entry to
 * OpenGuide, which hands all three lists on to the guide dialog. Each EZBUTTON gets its tip text,
 * picture and background from its own Load handler.
 */
namespace PritaVia
{
	using System;
	using System.Drawing;
	using System.Collections;
	using System.ComponentModel;
	using System.Windows.Forms;

	/// <summary>
	/// Emergency Response Guide index: finds a material by name or by ID number, or takes the row
	/// picked in the list, and opens its guide page.
	/// </summary>
	public class ergMenu : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label SearchLabel;
		private System.Windows.Forms.TextBox SearchTextBox;
		private System.Windows.Forms.DataGrid ErgDataGrid;
		private EZ_BUTTON.EZBUTTON ByName_;
		private EZ_BUTTON.EZBUTTON ByID_;
		private EZ_BUTTON.EZBUTTON OK_;
		private EZ_BUTTON.EZBUTTON Cancel_;
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// These start as empty lists, so the form can load and search before any setter runs; the
		/// setters replace the lists rather than fill them. Search and OK__Click cast every item of
		/// ergList to erg, so it must hold only erg entries.
		/// </summary>
		private ArrayList ergList = new ArrayList();
		private ArrayList guideList = new ArrayList();
		private ArrayList isoList = new ArrayList();

		public ergMenu()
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ergMenu));
			this.SearchLabel = new System.Windows.Forms.Label();
			this.SearchTextBox = new System.Windows.Forms.TextBox();
			this.ErgDataGrid = new System.Windows.Forms.DataGrid();
			this.ByName_ = new EZ_BUTTON.EZBUTTON();
			this.ByID_ = new EZ_BUTTON.EZBUTTON();
			this.OK_ = new EZ_BUTTON.EZBUTTON();
			this.Cancel_ = new EZ_BUTTON.EZBUTTON();
			((System.ComponentModel.ISupportInitialize)(this.ErgDataGrid)).BeginInit();
			this.SuspendLayout();
			// 
			// SearchLabel
			// 
			this.SearchLabel.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
			this.SearchLabel.Location = new System.Drawing.Point(16, 12);
			this.SearchLabel.Name = "SearchLabel";
			this.SearchLabel.Size = new System.Drawing.Size(400, 20);
			this.SearchLabel.TabIndex = 0;
			this.SearchLabel.Text = "Name or identification number (e.g. 1017 or UN1017):";
			// 
			// SearchTextBox
			// 
			this.SearchTextBox.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Bold);
			this.SearchTextBox.Location = new System.Drawing.Point(16, 40);
			this.SearchTextBox.Name = "SearchTextBox";
			this.SearchTextBox.Size = new System.Drawing.Size(400, 29);
			this.SearchTextBox.TabIndex = 1;
			// 
			// ByName_
			// 
			this.ByName_.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(255)), ((System.Byte)(0)));
			this.ByName_.Location = new System.Drawing.Point(432, 28);
			this.ByName_.Name = "ByName_";
			this.ByName_.Size = new System.Drawing.Size(88, 48);
			this.ByName_.TabIndex = 2;
			this.ByName_.Load += new System.EventHandler(this.ByName__Load);
			this.ByName_.Click += new System.EventHandler(this.ByName__Click);
			// 
			// ByID_
			// 
			this.ByID_.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(255)), ((System.Byte)(0)));
			this.ByID_.Location = new System.Drawing.Point(528, 28);
			this.ByID_.Name = "ByID_";
			this.ByID_.Size = new System.Drawing.Size(88, 48);
			this.ByID_.TabIndex = 3;
			this.ByID_.Load += new System.EventHandler(this.ByID__Load);
			this.ByID_.Click += new System.EventHandler(this.ByID__Click);
			// 
			// ErgDataGrid
			// 
			this.ErgDataGrid.AllowSorting = false;
			this.ErgDataGrid.CaptionVisible = false;
			this.ErgDataGrid.DataMember = "";
			this.ErgDataGrid.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.ErgDataGrid.Location = new System.Drawing.Point(16, 88);
			this.ErgDataGrid.Name = "ErgDataGrid";
			this.ErgDataGrid.ReadOnly = true;
			this.ErgDataGrid.Size = new System.Drawing.Size(600, 320);
			this.ErgDataGrid.TabIndex = 4;
			// 
			// OK_
			// 
			this.OK_.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(255)), ((System.Byte)(0)));
			this.OK_.Location = new System.Drawing.Point(216, 420);
			this.OK_.Name = "OK_";
			this.OK_.Size = new System.Drawing.Size(88, 48);
			this.OK_.TabIndex = 5;
			this.OK_.Load += new System.EventHandler(this.OK__Load);
			this.OK_.Click += new System.EventHandler(this.OK__Click);
			// 
			// Cancel_
			// 
			this.Cancel_.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(255)), ((System.Byte)(0)));
			this.Cancel_.Location = new System.Drawing.Point(320, 420);
			this.Cancel_.Name = "Cancel_";
			this.Cancel_.Size = new System.Drawing.Size(88, 48);
			this.Cancel_.TabIndex = 6;
			this.Cancel_.Load += new System.EventHandler(this.Cancel__Load);
			this.Cancel_.Click += new System.EventHandler(this.Cancel__Click);
			// 
			// ergMenu
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.Orange;
			this.ClientSize = new System.Drawing.Size(632, 480);
			this.Controls.Add(this.Cancel_);
			this.Controls.Add(this.OK_);
			this.Controls.Add(this.ErgDataGrid);
			this.Controls.Add(this.ByID_);
			this.Controls.Add(this.ByName_);
			this.Controls.Add(this.SearchTextBox);
			this.Controls.Add(this.SearchLabel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ergMenu";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Emergency Response Guide";
			this.Load += new System.EventHandler(this.ergMenu_Load);
			((System.ComponentModel.ISupportInitialize)(this.ErgDataGrid)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion

		private void ergMenu_Load(object sender, System.EventArgs e)
		{
			// For a list source the table style applies when MappingName is the list's type name;
			// the column names are erg's properties.
			DataGridTableStyle tableStyle = new DataGridTableStyle();
			tableStyle.MappingName = ergList.GetType().Name;
			tableStyle.PreferredRowHeight = 21;
			PropertyDescriptorCollection pdc = this.BindingContext[ergList].GetItemProperties();

			// The three columns take 420 + 70 + 70 = 560 pixels, which fits inside the
			// 600-pixel-wide grid.
			ERGColumnStyle column = new ERGColumnStyle(pdc[ergList.GetType().Name]);
			column.MappingName = "material";
			column.HeaderText = "Name of material";
			column.Width = 420;
			tableStyle.GridColumnStyles.Add(column);

			column = new ERGColumnStyle(pdc[ergList.GetType().Name]);
			column.MappingName = "id";
			column.HeaderText = "ID No.";
			column.Width = 70;
			tableStyle.GridColumnStyles.Add(column);

			column = new ERGColumnStyle(pdc[ergList.GetType().Name]);
			column.MappingName = "guidePage";
			column.HeaderText = "Guide No.";
			column.Width = 70;
			tableStyle.GridColumnStyles.Add(column);

			// The style is added before DataSource is set, so the grid has it when it binds to the
			// list.
			ErgDataGrid.TableStyles.Add(tableStyle);
			ErgDataGrid.DataSource = ergList;
			SearchTextBox.Focus();
		}

		// Finds the entries by ID number (byID) or by part of the name, then opens the guide.
		private void Search(bool byID)
		{
			// Trimming and upper-casing make name matching ignore case and surrounding spaces; for
			// example " un1017 " becomes "UN1017".
			string text = SearchTextBox.Text.Trim().ToUpper();
			ArrayList found = new ArrayList();

			// An ID search drops a leading UN or NA, so "UN1017" is compared as "1017" and
			// entry.Id has to hold the bare number. A name search keeps the text whole.
			if(byID && (text.StartsWith("UN") || text.StartsWith("NA")))
			{
				text = text.Substring(2);
			}
			for(int i = 0; i < ergList.Count; i++)
			{
				erg entry = (erg)ergList[i];
				// ID matches must be exact, while name matches are any substring. An empty name
				// search matches every entry, because IndexOf("") returns 0.
				if((byID && entry.Id == text) || (!byID && entry.Material.ToUpper().IndexOf(text) != -1))
				{
					found.Add(entry);
				}
			}
			if(found.Count == 0)
			{
				// The custom MessageDialog is tried first; if creating or showing it throws, the
				// standard MessageBox shows the same text.
				try
				{
					MessageDialog ezmsg = new MessageDialog();
					ezmsg.INFORMATION();
					ezmsg.OK();
					ezmsg.MSG = "No material in the guide matches \"" + SearchTextBox.Text.Trim() + "\"";
					ezmsg.ShowDialog();
					ezmsg.Dispose();
				}
				catch
				{
					MessageBox.Show("No material in the guide matches \"" + SearchTextBox.Text.Trim() + "\"", "ZalbeRo ERG",
						MessageBoxButtons.OK, MessageBoxIcon.Information);
				}
				return;
			}
			// With one match, index stays 0. With several, Multiple_Results gets the matches and
			// its GetSelection decides which one opens.
			int index = 0;
			if(found.Count > 1)
			{
				Multiple_Results results = new Multiple_Results();
				results.MulList = found;
				results.ShowDialog();
				index = results.GetSelection;
				results.Dispose();
			}
			OpenGuide((erg)found[index]);
		}

		private void OpenGuide(erg entry)
		{
			// The guide receives the whole lists along with the chosen entry's ID and name;
			// SetType is 1 on every path through this form.
			ERG guide = new ERG();
			guide.SetID = entry.Id;
			guide.SetProper = entry.Material;
			guide.SetErg = ergList;
			guide.SetGuide = guideList;
			guide.SetIso = isoList;
			guide.SetType = 1;
			guide.ShowDialog();
			guide.Dispose();
		}

		private void ByName__Click(object sender, System.EventArgs e)
		{
			Search(false);
		}

		private void ByID__Click(object sender, System.EventArgs e)
		{
			Search(true);
		}

		private void OK__Click(object sender, System.EventArgs e)
		{
			// The grid is not sorted, so its row is the index in the list.
			if(ergList.Count > 0)
			{
				OpenGuide((erg)ergList[ErgDataGrid.CurrentRowIndex]);
			}
		}

		private void Cancel__Click(object sender, System.EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// Each button's Load handler sets its tip, calls the picture method for its role and
		/// copies the form's orange BackColor.
		/// </summary>
		private void ByName__Load(object sender, System.EventArgs e)
		{
			ByName_.setTipTxt = "Find the material by name";
			ByName_.SEARCH_BY_NAME();
			ByName_.SetBackColor(this.BackColor);
		}

		private void ByID__Load(object sender, System.EventArgs e)
		{
			ByID_.setTipTxt = "Find the material by identification number";
			ByID_.SEARCH_BY_ID();
			ByID_.SetBackColor(this.BackColor);
		}

		private void OK__Load(object sender, System.EventArgs e)
		{
			OK_.setTipTxt = "Open the guide of the material picked in the list";
			OK_.OK();
			OK_.SetBackColor(this.BackColor);
		}

		private void Cancel__Load(object sender, System.EventArgs e)
		{
			Cancel_.setTipTxt = "Close";
			Cancel_.CANCEL();
			Cancel_.SetBackColor(this.BackColor);
		}

		/// <summary>
		/// These are write-only: the form keeps the caller's list references, not copies, and
		/// passes the same references to each guide it opens.
		/// </summary>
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
	}
}
