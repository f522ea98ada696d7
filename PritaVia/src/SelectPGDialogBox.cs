/*
 * Shows a modal dialog in which the user must pick one packing group, I, II or III, for a
 * material. The caller sets the allowed groups, the material and the shipping name through the
 * write-only properties, then shows the dialog. Load enables only the allowed radio buttons and
 * fills the name label. Each confirm path (Enter on a checked radio button, or a click or Enter on
 * OK) writes the numeral to pg, sets closeIt and closes with DialogResult.OK, after which the
 * caller reads GetPG. The Closing handler cancels any other close, and the link labels open
 * regulation text searched by the material's class.
 */
namespace PritaVia
{
	using System;
	using System.Drawing;
	using System.Collections;
	using System.Windows.Forms;
	using System.ComponentModel;
	using Microsoft.Win32;

	public class SelectPGDialogBox : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button OK;
		private System.Windows.Forms.Label ChoosePGLabel;
		private System.Windows.Forms.RadioButton PG3;
		private System.Windows.Forms.RadioButton PG2;
		private System.Windows.Forms.RadioButton PG1;
		/// <summary>
		/// Starts empty, so if GetPGList is never set, Load enables no radio button and no group
		/// can be confirmed.
		/// </summary>
		private ArrayList pgList = new ArrayList();
		
		/// <summary>
		/// Null until GetMaterial is set; only the three link handlers read it.
		/// </summary>
		private HM material;
		/// <summary>
		/// Holds "I", "II" or "III" once a group is confirmed, and null when OK is pressed with
		/// nothing checked.
		/// </summary>
		private string pg;
		/// <summary>
		/// Copied into shipNameLabel in Load when it is neither null nor empty.
		/// </summary>
		private string shipping_name = null;
		private System.Windows.Forms.Label shipNameLabel;
		/// <summary>
		/// Set only on the confirm paths, just before Close().
		/// </summary>
		private bool closeIt = false;

		private EZ_BUTTON.EZBUTTON OK_;
		private System.Windows.Forms.LinkLabel PG1LinkLabel;
		private System.Windows.Forms.LinkLabel PG2LinkLabel;
		private System.Windows.Forms.LinkLabel PG3LinkLabel;
		private System.ComponentModel.Container components = null;

		public SelectPGDialogBox()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			
			//Load background color from registry
			try
			{
				// If the key is missing or the read fails, the designer's Silver background stays.
				RegistryKey rkTemp = Registry.LocalMachine.OpenSubKey(
					@"Software\zalbero_DialogBoxesColorPref");
				if(rkTemp != null)
				{
					// The stored value is unboxed straight to int, so it must be a 32-bit value
					// with the packed ARGB colour; FromArgb with one int takes alpha from the top
					// byte, so 0xFF0000FF gives opaque blue.
					this.BackColor = Color.FromArgb( (int)rkTemp.GetValue(@"Software\zalbero_DialogBoxesColorPref",
						true));
					rkTemp.Close();
				}
			}
			catch
			{}

			//Don't allow the users to check on the buttons
			try
			{
				// These stay disabled until SelectPGDialogBox_Load enables the groups allowed for
				// the material.
				PG1.Enabled = false;
				PG2.Enabled = false;
				PG3.Enabled = false;
			}
			catch{}

		}


		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only a disposing call releases the designer container; the base call runs in both
			// cases.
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(SelectPGDialogBox));
			this.OK = new System.Windows.Forms.Button();
			this.ChoosePGLabel = new System.Windows.Forms.Label();
			this.PG3 = new System.Windows.Forms.RadioButton();
			this.PG2 = new System.Windows.Forms.RadioButton();
			this.PG1 = new System.Windows.Forms.RadioButton();
			this.shipNameLabel = new System.Windows.Forms.Label();
			this.OK_ = new EZ_BUTTON.EZBUTTON();
			this.PG1LinkLabel = new System.Windows.Forms.LinkLabel();
			this.PG2LinkLabel = new System.Windows.Forms.LinkLabel();
			this.PG3LinkLabel = new System.Windows.Forms.LinkLabel();
			this.SuspendLayout();
			// 
			// OK
			// 
			this.OK.BackColor = System.Drawing.Color.Transparent;
			this.OK.Font = new System.Drawing.Font("Microsoft Sans Serif", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.OK.ForeColor = System.Drawing.Color.Black;
			this.OK.Location = new System.Drawing.Point(88, 208);
			this.OK.Name = "OK";
			this.OK.Size = new System.Drawing.Size(102, 48);
			this.OK.TabIndex = 5;
			this.OK.Text = "OK";
			this.OK.Visible = false;
			this.OK.Click += new System.EventHandler(this.OK_Click);
			// 
			// ChoosePGLabel
			// 
			this.ChoosePGLabel.BackColor = System.Drawing.Color.Transparent;
			this.ChoosePGLabel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.ChoosePGLabel.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.ChoosePGLabel.ForeColor = System.Drawing.Color.Black;
			this.ChoosePGLabel.Location = new System.Drawing.Point(1, 48);
			this.ChoosePGLabel.Name = "ChoosePGLabel";
			this.ChoosePGLabel.Size = new System.Drawing.Size(312, 32);
			this.ChoosePGLabel.TabIndex = 4;
			this.ChoosePGLabel.Text = "Select The Proper Packaging Group";
			this.ChoosePGLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// PG3
			// 
			this.PG3.BackColor = System.Drawing.Color.Transparent;
			this.PG3.Enabled = false;
			this.PG3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.PG3.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.PG3.ForeColor = System.Drawing.Color.Black;
			this.PG3.Location = new System.Drawing.Point(109, 173);
			this.PG3.Name = "PG3";
			this.PG3.Size = new System.Drawing.Size(99, 24);
			this.PG3.TabIndex = 3;
			this.PG3.TabStop = true;
			this.PG3.Text = "PG III";
			this.PG3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.PG3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.PG3_KeyPress);
			// 
			// PG2
			// 
			this.PG2.BackColor = System.Drawing.Color.Transparent;
			this.PG2.Enabled = false;
			this.PG2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.PG2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.PG2.ForeColor = System.Drawing.Color.Black;
			this.PG2.Location = new System.Drawing.Point(109, 133);
			this.PG2.Name = "PG2";
			this.PG2.Size = new System.Drawing.Size(96, 24);
			this.PG2.TabIndex = 2;
			this.PG2.TabStop = true;
			this.PG2.Text = "PG II";
			this.PG2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.PG2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.PG2_KeyPress);
			// 
			// PG1
			// 
			this.PG1.BackColor = System.Drawing.Color.Transparent;
			this.PG1.Enabled = false;
			this.PG1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.PG1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.PG1.ForeColor = System.Drawing.Color.Black;
			this.PG1.Location = new System.Drawing.Point(109, 93);
			this.PG1.Name = "PG1";
			this.PG1.Size = new System.Drawing.Size(96, 24);
			this.PG1.TabIndex = 1;
			this.PG1.TabStop = true;
			this.PG1.Text = "PG I";
			this.PG1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.PG1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.PG1_KeyPress);
			// 
			// shipNameLabel
			// 
			this.shipNameLabel.ForeColor = System.Drawing.Color.Blue;
			this.shipNameLabel.Location = new System.Drawing.Point(21, 8);
			this.shipNameLabel.Name = "shipNameLabel";
			this.shipNameLabel.Size = new System.Drawing.Size(272, 32);
			this.shipNameLabel.TabIndex = 6;
			this.shipNameLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.shipNameLabel.Click += new System.EventHandler(this.shipNameLabel_Click);
			// 
			// OK_
			// 
			this.OK_.BackColor = System.Drawing.Color.FromArgb(0, 255, 0);
			this.OK_.Location = new System.Drawing.Point(117, 208);
			this.OK_.Name = "OK_";
			this.OK_.Size = new System.Drawing.Size(80, 48);
			this.OK_.TabIndex = 0;
			this.OK_.Click += new System.EventHandler(this.OK__Click_1);
			this.OK_.Load += new System.EventHandler(this.OK__Load);
			this.OK_.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OK__KeyDown_1);
			// 
			// PG1LinkLabel
			// 
			this.PG1LinkLabel.ActiveLinkColor = System.Drawing.Color.Magenta;
			this.PG1LinkLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.PG1LinkLabel.Location = new System.Drawing.Point(32, 96);
			this.PG1LinkLabel.Name = "PG1LinkLabel";
			this.PG1LinkLabel.Size = new System.Drawing.Size(160, 23);
			this.PG1LinkLabel.TabIndex = 49;
			this.PG1LinkLabel.TabStop = true;
			this.PG1LinkLabel.Text = "Packing Group I";
			this.PG1LinkLabel.Visible = false;
			this.PG1LinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.PG1LinkLabel_LinkClicked);
			// 
			// PG2LinkLabel
			// 
			this.PG2LinkLabel.ActiveLinkColor = System.Drawing.Color.Magenta;
			this.PG2LinkLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.PG2LinkLabel.Location = new System.Drawing.Point(128, 136);
			this.PG2LinkLabel.Name = "PG2LinkLabel";
			this.PG2LinkLabel.Size = new System.Drawing.Size(160, 23);
			this.PG2LinkLabel.TabIndex = 50;
			this.PG2LinkLabel.TabStop = true;
			this.PG2LinkLabel.Text = "Packing Group II";
			this.PG2LinkLabel.Visible = false;
			this.PG2LinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.PG2LinkLabel_LinkClicked);
			// 
			// PG3LinkLabel
			// 
			this.PG3LinkLabel.ActiveLinkColor = System.Drawing.Color.Magenta;
			this.PG3LinkLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.PG3LinkLabel.Location = new System.Drawing.Point(128, 176);
			this.PG3LinkLabel.Name = "PG3LinkLabel";
			this.PG3LinkLabel.Size = new System.Drawing.Size(160, 23);
			this.PG3LinkLabel.TabIndex = 51;
			this.PG3LinkLabel.TabStop = true;
			this.PG3LinkLabel.Text = "Packing Group III";
			this.PG3LinkLabel.Visible = false;
			this.PG3LinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.PG3LinkLabel_LinkClicked);
			// 
			// SelectPGDialogBox
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.AutoScroll = true;
			this.BackColor = System.Drawing.Color.Silver;
			this.ClientSize = new System.Drawing.Size(314, 266);
			this.Controls.Add(this.PG3LinkLabel);
			this.Controls.Add(this.PG2LinkLabel);
			this.Controls.Add(this.PG1LinkLabel);
			this.Controls.Add(this.OK_);
			this.Controls.Add(this.shipNameLabel);
			this.Controls.Add(this.OK);
			this.Controls.Add(this.ChoosePGLabel);
			this.Controls.Add(this.PG3);
			this.Controls.Add(this.PG2);
			this.Controls.Add(this.PG1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SelectPGDialogBox";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Select The Proper Packaging Group";
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.SelectPGDialogBox_KeyDown);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.SelectPGDialogBox_Closing);
			this.Load += new System.EventHandler(this.SelectPGDialogBox_Load);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Handles the standard OK button, which the designer hides; it follows the same
		/// check-and-confirm rules as OK__Click_1.
		/// </summary>
		private void OK_Click(object sender, System.EventArgs e)
		{
			// Radio buttons in one parent uncheck each other, so normally only one branch matches;
			// otherwise the first checked group in this order wins.
			if(PG1.Checked)
			{
				pg = "I";
			}
			else if(PG2.Checked)
			{
				pg = "II";
			}
			else if(PG3.Checked)
			{
				pg = "III";
			}
			else
			{
				pg = null;
			}

			if(pg == null)
			{
				try
				{
					MessageDialog ez = new MessageDialog();
					ez.EXCLAMATION();
					ez.OK();
					ez.MSG = "Please select a packaging group";
					ez.ShowDialog();
					ez.Dispose();
				}
				catch
				{
					System.Windows.Forms.MessageBox.Show("Please select a packaging group", "ZalbeRo", System.Windows.Forms.MessageBoxButtons.OK, 
						System.Windows.Forms.MessageBoxIcon.Warning, System.Windows.Forms.MessageBoxDefaultButton.Button1);    
				}
			}
			else
			{
				closeIt = true;
				this.DialogResult = DialogResult.OK;
				this.Close();
			}

		}

		/// <summary>
		/// Radio buttons start disabled. Only the groups listed in pgList are enabled here, so an
		/// empty list leaves nothing to choose.
		/// </summary>
		private void SelectPGDialogBox_Load(object sender, System.EventArgs e)
		{
			// For a null or empty name, the label keeps its designer text, which is blank.
			if(shipping_name != null && shipping_name != "")
			{
				shipNameLabel.Text = shipping_name;
			}

			for(int i = 0; i < this.pgList.Count; i++)
			{
				// ToString means non-string items are compared by their text: a boxed int 2 gives
				// "2" and enables nothing, while the string "II" enables PG2. Duplicate entries
				// just enable the same button again.
				string s = pgList[i].ToString();

				// Entries must match "I", "II" or "III" exactly. Anything else is ignored.
				if(s == "I")
				{
					PG1.Enabled = true;
				}
				else if(s == "II")
				{
					PG2.Enabled = true;
				}
				else if(s == "III")
				{
					PG3.Enabled = true;
				}
			}

			this.Focus();
		}

		/// <summary>
		/// Enter on a checked radio button confirms it straight away, the same way OK does.
		/// </summary>
		private void PG1_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			string keyPressed = e.KeyChar.ToString();

			// Enter arrives in KeyPress as the carriage return character; on an unchecked button
			// the key is ignored and the dialog stays open.
			if(keyPressed == "\r" && PG1.Checked)
			{
				pg = "I";
				closeIt = true;
				this.DialogResult = DialogResult.OK;
				this.Close();
			}		
		}

		/// <summary>
		/// Same as PG1_KeyPress, for group II.
		/// </summary>
		private void PG2_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			string keyPressed = e.KeyChar.ToString();

			if(keyPressed == "\r" && PG2.Checked)
			{
				pg = "II";
				closeIt = true;
				this.DialogResult = DialogResult.OK;
				this.Close();
			}
		}

		/// <summary>
		/// Same as PG1_KeyPress, for group III.
		/// </summary>
		private void PG3_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			string keyPressed = e.KeyChar.ToString();

			if(keyPressed == "\r" && PG3.Checked)
			{
				pg = "III";
				closeIt = true;
				this.DialogResult = DialogResult.OK;
				this.Close();
			}
		}

		private void shipNameLabel_Click(object sender, System.EventArgs e)
		{
		
		}

		private void SelectPGDialogBox_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// NumPad1 only checks PG1; it does not confirm, so OK or Enter is still needed to
			// close the dialog.
			if(e.KeyCode == Keys.NumPad1)
			{
				PG1.Checked = true;
			}
		}

		/// <summary>
		/// Every close is cancelled unless closeIt was set first, so the title-bar close button and
		/// Alt+F4 cannot dismiss the dialog. It only closes after a packing group is confirmed.
		/// </summary>
		private void SelectPGDialogBox_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if(closeIt == false)
			{
				e.Cancel = true;
			}
		}

		/// <summary>
		/// This must be set before the dialog is shown, because the list is only read in Load.
		/// </summary>
		public System.Collections.ArrayList GetPGList
		{
			set
			{
				// The reference is stored, not copied, so changes made to the list before Load
				// still count.
				pgList = value;
			}
		}

		/// <summary>
		/// This must be set before any packing-group link is clicked, because the link handlers
		/// read ClassID from it.
		/// </summary>
		public HM GetMaterial
		{
			set
			{
				material = value;
			}
		}

		/// <summary>
		/// This is null until a group is confirmed. It is set only on the paths that also close the
		/// dialog.
		/// </summary>
		public string GetPG
		{
			get
			{
				// Read it after ShowDialog returns DialogResult.OK.
				return pg;
			}
		}

		public string SetShippingName
		{
			set
			{
				// Only read in Load, so set it before showing the dialog.
				shipping_name = value;
			}
		}

		/// <summary>
		/// Same selection and confirm logic as OK__Click_1.
		/// </summary>
		private void OK__Click(object sender, System.EventArgs e)
		{
			if(PG1.Checked)
			{
				pg = "I";
			}
			else if(PG2.Checked)
			{
				pg = "II";
			}
			else if(PG3.Checked)
			{
				pg = "III";
			}
			else
			{
				pg = null;
			}

			if(pg == null)
			{
				try
				{
					MessageDialog ez = new MessageDialog();
					ez.EXCLAMATION();
					ez.OK();
					ez.MSG = "Please select a packaging group";
					ez.ShowDialog();
					ez.Dispose();
				}
				catch
				{
					System.Windows.Forms.MessageBox.Show("Please select a packaging group", "ZalbeRo", System.Windows.Forms.MessageBoxButtons.OK, 
						System.Windows.Forms.MessageBoxIcon.Warning, System.Windows.Forms.MessageBoxDefaultButton.Button1);    
				}
			}
			else
			{
				closeIt = true;
				this.DialogResult = DialogResult.OK;
				this.Close();
			}
		}

		/// <summary>
		/// Enter runs the same check as a click on OK: confirm when a group is checked, warn
		/// otherwise.
		/// </summary>
		private void OK__KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if(e.KeyCode == Keys.Enter)
			{
				if(PG1.Checked)
				{
					pg = "I";
				}
				else if(PG2.Checked)
				{
					pg = "II";
				}
				else if(PG3.Checked)
				{
					pg = "III";
				}
				else
				{
					pg = null;
				}

				if(pg == null)
				{
					try
					{
						MessageDialog ez = new MessageDialog();
						ez.EXCLAMATION();
						ez.OK();
						ez.MSG = "Please select a packaging group";
						ez.ShowDialog();
						ez.Dispose();
					}
					catch
					{
						System.Windows.Forms.MessageBox.Show("Please select a packaging group", "ZalbeRo", System.Windows.Forms.MessageBoxButtons.OK, 
							System.Windows.Forms.MessageBoxIcon.Warning, System.Windows.Forms.MessageBoxDefaultButton.Button1);    
					}
				}
				else
				{
					closeIt = true;
					this.DialogResult = DialogResult.OK;
					this.Close();
				}
			}
		}

		private void OK__Load(object sender, System.EventArgs e)
		{
			OK_.setTipTxt = "OK";
			OK_.OK();
			// Child control Load runs after the constructor, so the button picks up any colour
			// read from the registry.
			OK_.SetBackColor(this.BackColor);
		}

		/// <summary>
		/// Handles Click on the visible custom OK button, the main confirm path for a mouse user.
		/// </summary>
		private void OK__Click_1(object sender, System.EventArgs e)
		{
			if(PG1.Checked)
			{
				pg = "I";
			}
			else if(PG2.Checked)
			{
				pg = "II";
			}
			else if(PG3.Checked)
			{
				pg = "III";
			}
			else
			{
				pg = null;
			}

			// With no group checked, pg stays null and the dialog stays open after the warning.
			if(pg == null)
			{
				try
				{
					MessageDialog ez = new MessageDialog();
					ez.EXCLAMATION();
					ez.OK();
					ez.MSG = "Please select a packaging group";
					ez.ShowDialog();
					ez.Dispose();
				}
				catch
				{
					// This runs only if MessageDialog throws, so the user is still warned.
					System.Windows.Forms.MessageBox.Show("Please select a packaging group", "ZalbeRo", System.Windows.Forms.MessageBoxButtons.OK, 
						System.Windows.Forms.MessageBoxIcon.Warning, System.Windows.Forms.MessageBoxDefaultButton.Button1);    
				}
			}
			else
			{
				// Setting DialogResult before closing makes ShowDialog return OK to the caller.
				closeIt = true;
				this.DialogResult = DialogResult.OK;
				// closeIt must be set before Close(); otherwise SelectPGDialogBox_Closing cancels
				// the close.
				this.Close();
			}
		}

		/// <summary>
		/// Handles KeyDown on the custom OK button, so Enter while it has focus confirms or warns
		/// just as a click does; other keys are ignored.
		/// </summary>
		private void OK__KeyDown_1(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if(e.KeyCode == Keys.Enter)
			{
				if(PG1.Checked)
				{
					pg = "I";
				}
				else if(PG2.Checked)
				{
					pg = "II";
				}
				else if(PG3.Checked)
				{
					pg = "III";
				}
				else
				{
					pg = null;
				}

				if(pg == null)
				{
					try
					{
						MessageDialog ez = new MessageDialog();
						ez.EXCLAMATION();
						ez.OK();
						ez.MSG = "Please select a packaging group";
						ez.ShowDialog();
						ez.Dispose();
					}
					catch
					{
						System.Windows.Forms.MessageBox.Show("Please select a packaging group", "ZalbeRo", System.Windows.Forms.MessageBoxButtons.OK, 
							System.Windows.Forms.MessageBoxIcon.Warning, System.Windows.Forms.MessageBoxDefaultButton.Button1);    
					}
				}
				else
				{
					closeIt = true;
					this.DialogResult = DialogResult.OK;
					this.Close();
				}
			}
		}

		/// <summary>
		/// Opens the regulation text for packing group assignments of the material's class. The PG2
		/// and PG3 handlers do the same search.
		/// </summary>
		private void PG1LinkLabel_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			string into_cfr = null;
			into_cfr = material.ClassID;

			// Only the first character of the class is searched, so "2.1" becomes "2" and "8"
			// stays "8".
			if(into_cfr.Length > 1)
			{
				into_cfr = into_cfr.Substring(0, 1);
			}

			CFR49 cfr = new CFR49();
			// With ClassID "3" the search text becomes "PACKING GROUP ASSIGNMENTS AND class 3"; an
			// empty ClassID is kept as is, leaving the text ending in "class ".
			cfr.GetSearch = "PACKING GROUP ASSIGNMENTS AND class " + into_cfr;
			cfr.GetParent = null;
			cfr.GetTerm = "SUBCHAPTER C—HAZARDOUS MATERIALS REGULATIONS";
			// ShowDialog is modal, so this dialog waits until the regulation viewer closes.
			cfr.ShowDialog();
		}

		/// <summary>
		/// Identical to PG1LinkLabel_LinkClicked; which link is clicked does not change the search.
		/// </summary>
		private void PG2LinkLabel_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			string into_cfr = null;
			into_cfr = material.ClassID;

			if(into_cfr.Length > 1)
			{
				into_cfr = into_cfr.Substring(0, 1);
			}

			CFR49 cfr = new CFR49();
			cfr.GetSearch = "PACKING GROUP ASSIGNMENTS AND class " + into_cfr;
			cfr.GetParent = null;
			cfr.GetTerm = "SUBCHAPTER C—HAZARDOUS MATERIALS REGULATIONS";
			cfr.ShowDialog();
		}

		/// <summary>
		/// Identical to PG1LinkLabel_LinkClicked, with the same search text.
		/// </summary>
		private void PG3LinkLabel_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			string into_cfr = null;
			into_cfr = material.ClassID;

			if(into_cfr.Length > 1)
			{
				into_cfr = into_cfr.Substring(0, 1);
			}

			CFR49 cfr = new CFR49();
			cfr.GetSearch = "PACKING GROUP ASSIGNMENTS AND class " + into_cfr;
			cfr.GetParent = null;
			cfr.GetTerm = "SUBCHAPTER C—HAZARDOUS MATERIALS REGULATIONS";
			cfr.ShowDialog();
		}
	}
}
