/*
 * Modal picker for one of four hazard zones. The caller sets GetZoneList and SetShippingName
 * before showing it. The constructor applies the registry background colour and disables every
 * zone button. Load enables the listed zones and shows the name. OK click, or Enter on OK or on
 * any zone button, runs OnSelect, which maps the checked button to a code in zone and closes with
 * DialogResult.OK. If nothing is checked it warns instead. The Closing handler cancels every close
 * until OnSelect has succeeded, so a valid choice is the only way out.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

namespace PritaVia
{
	/// <summary>
	/// Modal zone picker. Only the zones passed in GetZoneList can be enabled. GetZone returns "1"
	/// to "4" for Zones A to D, or null.
	/// </summary>
	public class SelectZoneDialogBox : System.Windows.Forms.Form
	{
        private System.Windows.Forms.RadioButton DRadio;
		private System.Windows.Forms.RadioButton BRadio;
		private System.Windows.Forms.RadioButton CRadio;
		private System.Windows.Forms.RadioButton ARadio;
		private System.Windows.Forms.Label SelectZoneLabel;
		/// <summary>
		/// Written only by OnSelect, which either sets a code or clears it to null, so GetZone
		/// reflects the latest OK attempt.
		/// </summary>
		private string zone;
		/// <summary>
		/// Replaced by the GetZoneList setter. It must be set before the dialog is shown, because
		/// Load reads it.
		/// </summary>
		private System.Collections.ArrayList zoneList = new System.Collections.ArrayList();
        private System.Windows.Forms.Label shipNameLabel;
        private string shipping_name = null;
        /// <summary>
        /// Nothing ever resets this, so once OnSelect succeeds, any later close is also allowed.
        /// </summary>
        private bool closeIt = false;
		private System.ComponentModel.Container components = null;
        private EZ_BUTTON.EZBUTTON OK_;

		public SelectZoneDialogBox()
		{
			InitializeComponent();

			try
			{
				// Same registry color lookup as the solid/liquid dialog. Any failure keeps Silver.
				Microsoft.Win32.RegistryKey softwareKeyReadWrite=Microsoft.Win32.Registry.LocalMachine.OpenSubKey("Software\\zalbero_DialogBoxesColorPref");  
				if (softwareKeyReadWrite != null)
				{
					// Color.FromArgb(int) treats the stored integer as one packed 32-bit ARGB
					// value.
					this.BackColor = Color.FromArgb((int) softwareKeyReadWrite.GetValue("Software\\zalbero_DialogBoxesColorPref", true));
					softwareKeyReadWrite.Close();
				}
			}
			catch
			{
			}

			// All zones start disabled. Load enables only those in zoneList, so an empty list
			// enables none.
			ARadio.Enabled = false;
			BRadio.Enabled = false;
			CRadio.Enabled = false;
			DRadio.Enabled = false;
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
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(SelectZoneDialogBox));
			this.DRadio = new System.Windows.Forms.RadioButton();
			this.BRadio = new System.Windows.Forms.RadioButton();
			this.CRadio = new System.Windows.Forms.RadioButton();
			this.ARadio = new System.Windows.Forms.RadioButton();
			this.SelectZoneLabel = new System.Windows.Forms.Label();
			this.shipNameLabel = new System.Windows.Forms.Label();
            this.OK_ = new EZ_BUTTON.EZBUTTON();
			this.SuspendLayout();
			// 
			// DRadio
			// 
			this.DRadio.BackColor = System.Drawing.Color.Transparent;
			this.DRadio.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.DRadio.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.DRadio.ForeColor = System.Drawing.Color.Black;
			this.DRadio.Location = new System.Drawing.Point(94, 182);
			this.DRadio.Name = "DRadio";
			this.DRadio.TabIndex = 4;
			this.DRadio.TabStop = true;
			this.DRadio.Text = "Zone D";
			this.DRadio.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.DRadio.KeyDown += new System.Windows.Forms.KeyEventHandler(this.DRadio_KeyDown);
			// 
			// BRadio
			// 
			this.BRadio.BackColor = System.Drawing.Color.Transparent;
			this.BRadio.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.BRadio.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.BRadio.ForeColor = System.Drawing.Color.Black;
			this.BRadio.Location = new System.Drawing.Point(94, 114);
			this.BRadio.Name = "BRadio";
			this.BRadio.TabIndex = 2;
			this.BRadio.TabStop = true;
			this.BRadio.Text = "Zone B";
			this.BRadio.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.BRadio.KeyDown += new System.Windows.Forms.KeyEventHandler(this.BRadio_KeyDown);
			// 
			// CRadio
			// 
			this.CRadio.BackColor = System.Drawing.Color.Transparent;
			this.CRadio.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.CRadio.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.CRadio.ForeColor = System.Drawing.Color.Black;
			this.CRadio.Location = new System.Drawing.Point(94, 148);
			this.CRadio.Name = "CRadio";
			this.CRadio.TabIndex = 3;
			this.CRadio.TabStop = true;
			this.CRadio.Text = "Zone C";
			this.CRadio.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.CRadio.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CRadio_KeyDown);
			// 
			// ARadio
			// 
			this.ARadio.BackColor = System.Drawing.Color.Transparent;
			this.ARadio.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.ARadio.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.ARadio.ForeColor = System.Drawing.Color.Black;
			this.ARadio.Location = new System.Drawing.Point(94, 80);
			this.ARadio.Name = "ARadio";
			this.ARadio.TabIndex = 1;
			this.ARadio.TabStop = true;
			this.ARadio.Text = "Zone A";
			this.ARadio.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.ARadio.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ARadio_KeyDown);
			// 
			// SelectZoneLabel
			// 
			this.SelectZoneLabel.BackColor = System.Drawing.Color.Transparent;
			this.SelectZoneLabel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.SelectZoneLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.SelectZoneLabel.ForeColor = System.Drawing.Color.Black;
			this.SelectZoneLabel.Location = new System.Drawing.Point(18, 48);
			this.SelectZoneLabel.Name = "SelectZoneLabel";
			this.SelectZoneLabel.Size = new System.Drawing.Size(256, 23);
			this.SelectZoneLabel.TabIndex = 5;
			this.SelectZoneLabel.Text = "Select The Proper Hazard Zone";
			// 
			// shipNameLabel
			// 
			this.shipNameLabel.ForeColor = System.Drawing.Color.Blue;
			this.shipNameLabel.Location = new System.Drawing.Point(10, 8);
			this.shipNameLabel.Name = "shipNameLabel";
			this.shipNameLabel.Size = new System.Drawing.Size(272, 32);
			this.shipNameLabel.TabIndex = 7;
			this.shipNameLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// OK_
			// 
			this.OK_.BackColor = Color.FromArgb(0, 255, 0);
			this.OK_.Location = new System.Drawing.Point(105, 216);
			this.OK_.Name = "OK_";
			this.OK_.Size = new System.Drawing.Size(82, 48);
			this.OK_.TabIndex = 0;
			this.OK_.Click += new System.EventHandler(this.OK__Click);
			this.OK_.Load += new System.EventHandler(this.OK__Load);
			this.OK_.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OK__KeyDown);
			// 
			// SelectZoneDialogBox
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.AutoScroll = true;
			this.BackColor = System.Drawing.Color.Silver;
			this.ClientSize = new System.Drawing.Size(292, 266);
			this.Controls.Add(this.OK_);
			this.Controls.Add(this.shipNameLabel);
			this.Controls.Add(this.DRadio);
			this.Controls.Add(this.BRadio);
			this.Controls.Add(this.CRadio);
			this.Controls.Add(this.ARadio);
			this.Controls.Add(this.SelectZoneLabel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SelectZoneDialogBox";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Select The Proper Hazard Zone";
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.SelectZoneDialogBox_KeyDown);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.SelectZoneDialogBox_Closing);
			this.Load += new System.EventHandler(this.SelectZoneDialogBox_Load);
			this.ResumeLayout(false);
		}
		#endregion

		private void SelectZoneDialogBox_Load(object sender, System.EventArgs e)
		{
			if(shipping_name != null && shipping_name != "")
			{
				this.shipNameLabel.Text = shipping_name;
			}

			string temp;
			// Entries are matched by ToString(), so the int 1 and the string "1" both enable Zone
			// A. Unknown values are ignored, and duplicates do no harm.
			for(int i = 0; i < zoneList.Count; i++)
			{
				// For example, a list holding the int 2 and the string "4" enables Zones B and D,
				// and A and C stay disabled.
				temp = zoneList[i].ToString();
				if(temp == "1")
				{
					this.ARadio.Enabled = true;
				}
				else if(temp == "2")
				{
					BRadio.Enabled = true;
				}
				else if(temp == "3")
				{
					CRadio.Enabled = true;
				}
				else if(temp == "4")
				{
					DRadio.Enabled = true;
				}
			}

			Focus();
		}

		/// <summary>
		/// Letter keys A to D check the matching zone button.
		/// </summary>
		private void SelectZoneDialogBox_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// These are separate ifs, but a single key code can match at most one of them.
			if(e.KeyCode == System.Windows.Forms.Keys.A)
			{
				ARadio.Checked = true;
			}

			if(e.KeyCode == System.Windows.Forms.Keys.B)
			{
				BRadio.Checked = true;
			}

			if(e.KeyCode == System.Windows.Forms.Keys.C)
			{
				CRadio.Checked = true;
			}

			if(e.KeyCode == System.Windows.Forms.Keys.D)
			{
				DRadio.Checked = true;
			}
		}

		/// <summary>
		/// Despite its name, this is a setter only.
		/// </summary>
		public System.Collections.ArrayList GetZoneList
		{
			set
			{
				// The reference is stored, not copied, so changes the caller makes to the list
				// before Load are seen. The value must not be null, because Load reads Count.
				zoneList = value;
			}
		}

		public string GetZone
		{
			get 
			{
				return zone;
			}
		}

		public string SetShippingName
		{
			set
			{
                this.shipping_name = value;
			}
		}

		/// <summary>
		/// Shared by OK click and by Enter on OK or any zone button. The zone is recomputed on each
		/// call.
		/// </summary>
		public void OnSelect()
		{
			// Radio buttons on the same form uncheck one another, so at most one branch matches.
			// The A-to-D order only matters if that ever changes.
			if(ARadio.Checked)
			{
				zone = "1";
			}
			else if(BRadio.Checked)
			{
				zone = "2";
			}
			else if(CRadio.Checked)
			{
				zone = "3";
			}
			else if(DRadio.Checked)
			{
				zone = "4";
			}
			else
			{
				// Cleared so that an earlier selection never counts once nothing is checked.
				zone = null;
			}

			if(zone == null)
			{
				try
				{
					// If this custom dialog throws, the catch shows a standard MessageBox instead,
					// with the same text and a Warning icon.
					MessageDialog msgbox = new MessageDialog();

					msgbox.EXCLAMATION();
					msgbox.OK();
					msgbox.MSG = "Please select a zone" ;
					msgbox.ShowDialog();
					msgbox.Dispose();
				}
				catch
				{
					System.Windows.Forms.MessageBox.Show("Please select a zone", "EZHazmat", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning, System.Windows.Forms.MessageBoxDefaultButton.Button1);
				}
			}
			else
			{
				closeIt = true;
				// Setting DialogResult lets the ShowDialog caller see OK. Close then runs the
				// Closing handler, which now lets the close through.
				this.DialogResult = DialogResult.OK;
				// This must be true before Close(), or the Closing handler cancels the close.
				Close();
			}
		}

		/// <summary>
		/// The four zone KeyDown handlers are identical. Enter on a focused zone validates and
		/// closes at once, without moving focus to OK.
		/// </summary>
		private void ARadio_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == System.Windows.Forms.Keys.Enter)
			{
				OnSelect();
			}
		}

		private void BRadio_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == System.Windows.Forms.Keys.Enter)
			{
				OnSelect();
			}
		}

		private void CRadio_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == System.Windows.Forms.Keys.Enter)
			{
				OnSelect();
			}
		}

		private void DRadio_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == System.Windows.Forms.Keys.Enter)
			{
				OnSelect();
			}
		}

		/// <summary>
		/// Only a valid OnSelect sets closeIt, so every other close attempt is cancelled.
		/// </summary>
		private void SelectZoneDialogBox_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if(closeIt == false)
			{
				e.Cancel = true;
			}
		}

		private void OK__Load(object sender, System.EventArgs e)
		{
			OK_.setTipTxt = "OK";
			OK_.OK();
			// Load runs after the constructor, so the button background matches any colour read
			// from the registry.
			OK_.SetBackColor(this.BackColor);
		}

		private void OK__Click(object sender, System.EventArgs e)
		{
			OnSelect();
		}

		private void OK__KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == System.Windows.Forms.Keys.Enter)
			{
				OnSelect();
			}
		}
	}
}
