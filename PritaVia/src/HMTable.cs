/*
 * Shows hazardous-materials records in a read-only grid so the user can pick one, and hands the
 * pick back to the caller. The caller passes the HM list through SetHMTableList and the key state
 * through SetKey before showing the form. HMTable_Load then builds a DataTable from the parallel
 * columns, headings and widths arrays and binds it to the grid. OK__Click maps the grid's current
 * row back into the list, and the caller reads IsSelected and GetSelectedHM after the dialog
 * closes.
 */
namespace PritaVia
{
	using System;
	using System.Data;
	using System.Drawing;
	using System.Collections;
	using System.ComponentModel;
	using System.Windows.Forms;
	using Microsoft.Win32;

	/// <summary>
	/// Hazardous materials table: lists every row so the user picks one to load. Without a valid
	/// key the table is pinned to one row at random, as the ID list is.
	/// </summary>
	public class HMTable : System.Windows.Forms.Form
	{
		private System.Windows.Forms.DataGrid HMDataGrid;
		private System.Windows.Forms.LinkLabel LockedLabel;
		private EZ_BUTTON.EZBUTTON OK_;
		private EZ_BUTTON.EZBUTTON Cancel_;
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Holds HM objects; SetHMTableList stores the caller's ArrayList reference in place of
		/// this empty default.
		/// </summary>
		private ArrayList hmList = new ArrayList();
		private bool validKey = false;
		/// <summary>
		/// Becomes true only when OK is clicked with a non-empty list; Cancel leaves it false and
		/// selectedHM null.
		/// </summary>
		private bool selected = false;
		private HM selectedHM;

		// Column names are HM's fields, in the table's order, with their headings.
		private string[] columns = new string[]{ "Symbols", "ShippingName", "ClassID", "ID", "PG", "Label",
			"Provisions", "Packaging_exceptions", "Packaging_non_bulk", "Packaging_bulk",
			"QuantityLimitations_passengerAircraftRail", "QuantityLimitations_CargoAirOnly",
			"VesselStowage_location", "VesselStowage_other" };
		/// <summary>
		/// Parallel to columns: HMTable_Load reads headings[i] and widths[i] for each columns[i],
		/// so all three arrays must keep the same length (14 each) and order, or the loop indexes
		/// past the end.
		/// </summary>
		private string[] headings = new string[]{ "Symbols", "Hazardous materials descriptions and proper shipping names",
			"Class", "ID No.", "PG", "Label codes", "Special provisions", "Exceptions", "Non-bulk", "Bulk",
			"Passenger aircraft/rail", "Cargo aircraft only", "Vessel stowage", "Other stowage" };
		/// <summary>
		/// Grid column widths in pixels, in the same order as columns.
		/// </summary>
		private int[] widths = new int[]{ 60, 520, 60, 80, 50, 90, 220, 80, 80, 80, 110, 110, 80, 100 };

		public HMTable()
		{
			InitializeComponent();
			// The table colour chosen in SETTING; a missing key keeps the designer's Silver.
			try
			{
				// OpenSubKey opens read-only and returns null when the subkey is absent.
				RegistryKey localRegKey = Registry.LocalMachine.OpenSubKey("Software\\zalbero_HMTableColorPref");
				if (localRegKey!=null)
				{
					// The value name is the same string as the subkey path. If that value is
					// missing, GetValue returns the boxed default true, the int cast throws, and
					// the empty catch keeps the current colour.
					BackColor = Color.FromArgb((int) localRegKey.GetValue("Software\\zalbero_HMTableColorPref", true));
					localRegKey.Close();
				}
			}
			catch{}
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(HMTable));
			this.HMDataGrid = new System.Windows.Forms.DataGrid();
			this.LockedLabel = new System.Windows.Forms.LinkLabel();
			this.OK_ = new EZ_BUTTON.EZBUTTON();
			this.Cancel_ = new EZ_BUTTON.EZBUTTON();
			((System.ComponentModel.ISupportInitialize)(this.HMDataGrid)).BeginInit();
			this.SuspendLayout();
			// 
			// HMDataGrid
			// 
			this.HMDataGrid.AllowSorting = false;
			this.HMDataGrid.CaptionVisible = false;
			this.HMDataGrid.DataMember = "";
			this.HMDataGrid.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.HMDataGrid.Location = new System.Drawing.Point(8, 8);
			this.HMDataGrid.Name = "HMDataGrid";
			this.HMDataGrid.ReadOnly = true;
			this.HMDataGrid.Size = new System.Drawing.Size(784, 488);
			this.HMDataGrid.TabIndex = 0;
			// 
			// LockedLabel
			// 
			this.LockedLabel.LinkColor = System.Drawing.Color.Red;
			this.LockedLabel.Location = new System.Drawing.Point(8, 520);
			this.LockedLabel.Name = "LockedLabel";
			this.LockedLabel.Size = new System.Drawing.Size(56, 23);
			this.LockedLabel.TabIndex = 3;
			this.LockedLabel.TabStop = true;
			this.LockedLabel.Text = "UNLOCK";
			this.LockedLabel.Visible = false;
			this.LockedLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LockedLabel_LinkClicked);
			// 
			// OK_
			// 
			this.OK_.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(255)), ((System.Byte)(0)));
			this.OK_.Location = new System.Drawing.Point(300, 504);
			this.OK_.Name = "OK_";
			this.OK_.Size = new System.Drawing.Size(88, 48);
			this.OK_.TabIndex = 1;
			this.OK_.Load += new System.EventHandler(this.OK__Load);
			this.OK_.Click += new System.EventHandler(this.OK__Click);
			// 
			// Cancel_
			// 
			this.Cancel_.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(255)), ((System.Byte)(0)));
			this.Cancel_.Location = new System.Drawing.Point(412, 504);
			this.Cancel_.Name = "Cancel_";
			this.Cancel_.Size = new System.Drawing.Size(88, 48);
			this.Cancel_.TabIndex = 2;
			this.Cancel_.Load += new System.EventHandler(this.Cancel__Load);
			this.Cancel_.Click += new System.EventHandler(this.Cancel__Click);
			// 
			// HMTable
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.Silver;
			this.ClientSize = new System.Drawing.Size(800, 560);
			this.Controls.Add(this.Cancel_);
			this.Controls.Add(this.OK_);
			this.Controls.Add(this.LockedLabel);
			this.Controls.Add(this.HMDataGrid);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "HMTable";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Hazardous Materials Table";
			this.Load += new System.EventHandler(this.HMTable_Load);
			((System.ComponentModel.ISupportInitialize)(this.HMDataGrid)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion

		private void HMTable_Load(object sender, System.EventArgs e)
		{
			// The table's name is reused as the style's MappingName, and the grid applies a table
			// style only when that name matches the bound table.
			DataTable table = new DataTable("HMTable");
			DataGridTableStyle tableStyle = new DataGridTableStyle();
			tableStyle.MappingName = table.TableName;
			tableStyle.PreferredRowHeight = 21;
			for(int i = 0; i < columns.Length; i++)
			{
				// Each column is typed as string, so every HM field value placed in it must be a
				// string or convertible to one.
				table.Columns.Add(columns[i], typeof(string));
				HMTableColumnStyle column = new HMTableColumnStyle(null);
				column.MappingName = columns[i];
				column.HeaderText = headings[i];
				column.Width = widths[i];
				tableStyle.GridColumnStyles.Add(column);
			}
			// Rows go in list order, and the grid can't sort, so a grid row is a list index.
			for(int i = 0; i < hmList.Count; i++)
			{
				HM hm = (HM)hmList[i];
				// Values must follow the order of the columns array; adding a field means changing
				// columns, headings, widths and this row together.
				table.Rows.Add(new object[]{ hm.Symbols, hm.ShippingName, hm.ClassID, hm.ID, hm.PG, hm.Label,
					hm.Provisions, hm.Packaging_exceptions, hm.Packaging_non_bulk, hm.Packaging_bulk,
					hm.QuantityLimitations_passengerAircraftRail, hm.QuantityLimitations_CargoAirOnly,
					hm.VesselStowage_location, hm.VesselStowage_other });
			}
			HMDataGrid.TableStyles.Add(tableStyle);
			HMDataGrid.DataSource = table;
			// Without a valid key the grid is pinned to a random row and disabled, and the UNLOCK
			// link is shown.
			if(!validKey && hmList.Count > 0)
			{
				// Next(n) returns 0 to n-1, so with 40 materials any row from 0 to 39 can be
				// chosen; the guard above keeps n from being 0.
				HMDataGrid.CurrentRowIndex = new System.Random().Next(hmList.Count);
				// With the grid disabled the user can't move off this row, so OK returns the
				// randomly chosen material.
				HMDataGrid.Enabled = false;
				LockedLabel.Visible = true;
			}
		}

		private void LockedLabel_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			BuyForm buy = new BuyForm();
			buy.ShowDialog();
		}

		private void OK__Click(object sender, System.EventArgs e)
		{
			// On an empty list the dialog still returns OK, but nothing is selected, so callers
			// must check IsSelected rather than the dialog result.
			if(hmList.Count > 0)
			{
				// CurrentRowIndex is either the row the user left current or the random row set in
				// Load.
				selectedHM = (HM)hmList[HMDataGrid.CurrentRowIndex];
				selected = true;
			}
			// Setting DialogResult on a modal form closes it and returns this value from
			// ShowDialog.
			DialogResult = DialogResult.OK;
		}

		private void Cancel__Click(object sender, System.EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
		}

		private void OK__Load(object sender, System.EventArgs e)
		{
			OK_.setTipTxt = "Load the material picked in the table";
			OK_.OK();
			// The button takes the form's background, which the constructor may already have
			// changed from the registry.
			OK_.SetBackColor(this.BackColor);
		}

		private void Cancel__Load(object sender, System.EventArgs e)
		{
			Cancel_.setTipTxt = "Cancel the operation";
			Cancel_.CANCEL();
			Cancel_.SetBackColor(this.BackColor);
		}

		public ArrayList SetHMTableList
		{
			// Read only in HMTable_Load, so it must be set before the form is shown.
			set{hmList = value;}
		}

		/// <summary>
		/// Read only in Load, so set it before the form is shown.
		/// </summary>
		public bool SetKey
		{
			set{validKey = value;}
		}

		public bool IsSelected
		{
			get{return selected;}
		}

		public HM GetSelectedHM
		{
			get{return selectedHM;}
		}
	}
}
