/*
 * Shows a list of erg entries and records which one the user picks. The caller passes the entries
 * through MulList before the form loads. The Load handler then writes each entry into the list box
 * in the same order, so a list box position is also a position in list. Every confirm path stores
 * the selection in index and sets closeIt before calling Close, because the Closing handler
 * cancels any close while closeIt is false. The caller then reads the chosen position through
 * GetSelection.
 */
namespace PritaVia
{
	using System;
	using System.Windows.Forms;
	using System.Drawing;
	using System.Collections;
	using System.ComponentModel;
	using PritaVia;
	using System.Drawing;

	// Main class that implements the multiple results dialog that comes 
	//  up when a search in ERG or Chemical Folder yield multiple results.
	public class Multiple_Results : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button OKButton;
		private System.Windows.Forms.ListBox MultipleListBox;
		/// <summary>
		/// Must be set through MulList before the form loads, because the Load handler reads its
		/// Count and a null list would throw there.
		/// </summary>
		public ArrayList list;
		private EZ_BUTTON.EZBUTTON OK_;

		// Flag condition to prevent the is Closing function from closing 
		// the dialog box.
		private bool closeIt = false;
		/// <summary>
		/// Stays 0 until a confirm path overwrites it, so GetSelection returns 0 if it is read
		/// before a choice is made.
		/// </summary>
		private int index    = 0;
		private System.ComponentModel.Container components = null;
		// constructor
		public Multiple_Results()
		{
			InitializeComponent();
		}

		// dispose dialog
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
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(Multiple_Results));
            this.OKButton = new System.Windows.Forms.Button();
            this.MultipleListBox = new System.Windows.Forms.ListBox();
            this.OK_ = new EZ_BUTTON.EZBUTTON();
            this.SuspendLayout();
            // 
            // OKButton
            // 
            this.OKButton.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(224)), ((System.Byte)(224)), ((System.Byte)(224)));
            this.OKButton.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.OKButton.Location = new System.Drawing.Point(496, 136);
            this.OKButton.Name = "OKButton";
            this.OKButton.Size = new System.Drawing.Size(72, 36);
            this.OKButton.TabIndex = 4;
            this.OKButton.Text = "OK";
            this.OKButton.Visible = false;
            this.OKButton.Click += new System.EventHandler(this.OKButton_Click);
            // 
            // MultipleListBox
            // 
            this.MultipleListBox.BackColor = System.Drawing.Color.Orange;
            this.MultipleListBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.MultipleListBox.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.MultipleListBox.ForeColor = System.Drawing.Color.DimGray;
            this.MultipleListBox.HorizontalScrollbar = true;
            this.MultipleListBox.ItemHeight = 19;
            this.MultipleListBox.Location = new System.Drawing.Point(23, 16);
            this.MultipleListBox.Name = "MultipleListBox";
            this.MultipleListBox.Size = new System.Drawing.Size(677, 95);
            this.MultipleListBox.TabIndex = 0;
            this.MultipleListBox.DoubleClick += new System.EventHandler(this.MultipleListBox_DoubleClick);
            // 
            // OK_
            // 
            this.OK_.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(255)), ((System.Byte)(0)));
            this.OK_.Location = new System.Drawing.Point(317, 136);
            this.OK_.Name = "OK_";
            this.OK_.Size = new System.Drawing.Size(88, 48);
            this.OK_.TabIndex = 1;
            this.OK_.Load += new System.EventHandler(this.OK__Load);
            this.OK_.Click += new System.EventHandler(this.OK__Click);
            this.OK_.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OK__KeyDown);
            // 
            // Multiple_Results
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.Orange;
            this.ClientSize = new System.Drawing.Size(722, 192);
            this.Controls.Add(this.OK_);
            this.Controls.Add(this.OKButton);
            this.Controls.Add(this.MultipleListBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Multiple_Results";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Emergency Response Guide ";
            this.Closing += new System.ComponentModel.CancelEventHandler(this.Multiple_Results_Closing);
            this.Load += new System.EventHandler(this.Multiple_Results_Load);
            this.ResumeLayout(false);
        }
        #endregion

		// load dialog
		private void Multiple_Results_Load(object sender, System.EventArgs e)
		{
			erg lerg = new erg();
			string MatInfo = null;

			// Items are added in list order, so list box item i always describes list[i], which is
			// what makes GetSelection usable as an index into list.
			for (int i = 0; i < list.Count; i++)
			{
				// Each element is cast to erg, so an element of any other type throws an
				// InvalidCastException and stops the load part way through.
				lerg	 = (erg) list[i];
				// An entry with GuidePage 128, Id 1203 and Material X appears as "128 1203 X",
				// with single spaces and no padding.
				MatInfo =	"" + lerg.GuidePage + " " +
							lerg.Id + " " +
							lerg.Material;

				MultipleListBox.Items.Add(MatInfo);
			}
		}

		// ok button
		private void OKButton_Click(object sender, System.EventArgs e)
		{
			if(MultipleListBox.SelectedIndex == -1)
			{
				// The custom MessageDialog is tried first, and any exception while building or
				// showing it falls back to a standard MessageBox with the same text.
				try
				{ 
					MessageDialog ezmsg = new MessageDialog();
					ezmsg.EXCLAMATION();
					ezmsg.OK();
					ezmsg.MSG = "Please select an item from the list";
					ezmsg.ShowDialog();
					ezmsg.Dispose();
				}
				catch
				{
					MessageBox.Show("Please select an item from the list", "ZalbeRo", 
						MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
			}// no item was selected
			else
			{
				// save current selected index
				index	  = MultipleListBox.SelectedIndex;
				closeIt = true;
				Close();
			}// item was selected
		}// OKButton_Click(object sender, System.EventArgs e)

		// closing dialog
		private void Multiple_Results_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// A close that does not come from a confirmed selection is cancelled, so the title bar
			// close button does nothing.
			if(!closeIt)
				e.Cancel = true;
		}// Multiple_Results_Closing(object sender, System.ComponentModel.CancelEventArgs e)

		// mulitple results close button
		private void userControl11_Click(object sender, System.EventArgs e)
		{
			if(MultipleListBox.SelectedIndex == -1)
			{
				try
				{ 
					MessageDialog ezmsg = new MessageDialog();
					ezmsg.OK();
					ezmsg.EXCLAMATION();
					ezmsg.MSG = "Please select an item from the list";
					ezmsg.ShowDialog();
					ezmsg.Dispose();
				}
				catch
				{
					MessageBox.Show("Please select an item from the list", "ZalbeRo ERG", 
						MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
			}// no item was selected
			else
			{
				// save current selected index
				index   = MultipleListBox.SelectedIndex;
				closeIt = true;
				Close();
			}// item was selected
		}// userControl11_Click

		// load
		private void OK__Load(object sender, System.EventArgs e)
		{
			// Sets the tooltip and icon of the custom button and matches its background to the
			// form's orange.
			OK_.setTipTxt = "OK";
			OK_.OK();		
			OK_.SetBackColor(this.BackColor);
		}// OK__Load
	
		// ok
		private void OK__Click(object sender, System.EventArgs e)
		{
			OnOK();
		}// OK__Click

		// ok
		private void OnOK()
		{
			// only one item.
			if(MultipleListBox.Items.Count == 1)
			{
				// With a single entry no selection is needed: position 0 is taken and the dialog
				// closes at once.
				index = 0;
				closeIt = true;
				Close();
				return;
			}// only one item.

			if(MultipleListBox.SelectedIndex == -1)
			{
				try
				{ 
					MessageDialog ezmsg = new MessageDialog();
					ezmsg.OK();
					ezmsg.EXCLAMATION();
					ezmsg.MSG = "Please select an item from the list";
					ezmsg.ShowDialog();
					ezmsg.Dispose();
				}
				catch
				{
					MessageBox.Show("Please select an item from the list", "ZalbeRo ERG", 
						MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
			}// no item was selected
			else
			{
				// save current selected index
				index		= MultipleListBox.SelectedIndex;
				closeIt		= true;
				Close();
			}// item was selected
		}// OnOK

		// key pressed
		private void OK__KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Only Enter is handled here, and it has no single-entry shortcut, so a selection is
			// needed even when the list holds one item.
			if (e.KeyCode == Keys.Enter)
			{	
				// no item selected.
				if(MultipleListBox.SelectedIndex == -1)
				{
					try
					{ 
						MessageDialog ezmsg = new MessageDialog();
						ezmsg.OK();
						ezmsg.EXCLAMATION();
						ezmsg.MSG = "Please select an item from the list";
						ezmsg.ShowDialog();
						ezmsg.Dispose();
					}
					catch
					{
						MessageBox.Show("Please select an item from the list", "ZalbeRo ERG", 
							MessageBoxButtons.OK, MessageBoxIcon.Warning);
					}
				}// no item was selected
				else
				{
					// save current selected index
					index	  = MultipleListBox.SelectedIndex;
					closeIt = true;
					Close();
				}// item was selected
			}// true
		}// OK__KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)

		// double clik
		private void MultipleListBox_DoubleClick(object sender, System.EventArgs e)
		{
			// Double-click goes through OnOK, so it follows the same single-entry and no-selection
			// rules as the OK_ button.
			OnOK();
		}// MultipleListBox_DoubleClick

		// set results
		public ArrayList MulList
		{
			// Write-only, and it keeps the reference it is given, so the caller must call it
			// before showing the form.
			set{list = value;}
		}//  MulList

		// get selected index
		public int GetSelection
		{
			// Gives a position within the list passed to MulList, or 0 if nothing was confirmed.
			get{return index;}
		}// GetSelection

	}// Multiple_Results : System.Windows.Forms.Form
}
