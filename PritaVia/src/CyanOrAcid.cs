/*
 * Asks whether a technical name contains "cyan" or "acid" through two check boxes, of which at
 * most one can be ticked, and shows the shipping name above them. The caller sets SetShippingName
 * before the form loads and reads GetCyan and GetAcid once it closes. The visible OK and Cancel
 * controls are EZBUTTON instances, since the designer hides the standard NEXT and Cancel buttons.
 * Every handler that dismisses the form sets isOKToClose before calling Close, because
 * CyanOrAcid_Closing cancels any other close.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using EZ_BUTTON;
using Microsoft.Win32;

namespace PritaVia
{
	/// <summary>
	/// Summary description for CyanOrAcid.
	/// </summary>
	public class CyanOrAcid : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label SelectLabel;
		private System.Windows.Forms.Button OK;
		private System.Windows.Forms.CheckBox cyanCheckBox;
		private System.Windows.Forms.CheckBox acidCheckBox;
		private System.Windows.Forms.Label shipNameLabel;
		private System.Windows.Forms.Button CancelButton;
		private EZ_BUTTON.EZBUTTON Cancel_;
		private EZ_BUTTON.EZBUTTON OK_;

		/// <summary>
		/// Results reported through GetAcid and GetCyan; both stay false when the dialog is
		/// cancelled or no box is ticked.
		/// </summary>
		private bool acid = false;
		private bool cyan = false;
		private string shipping_name = null;
		/// <summary>
		/// Gate read by CyanOrAcid_Closing; the form can only close once this is true.
		/// </summary>
		private bool isOKToClose = false;

		private System.ComponentModel.Container components = null;

		public CyanOrAcid()
		{
			InitializeComponent();
			// Any registry failure, including a value that is not an int, is swallowed and keeps
			// the designer's Gainsboro background.
			try
			{
				//{1*******Gets the background color from the registry*******}
				RegistryKey localRegKey;
				localRegKey = Registry.LocalMachine.OpenSubKey("Software\\zalbero_DialogBoxesColorPref");
				if (localRegKey!=null)
				{
					// The value is cast straight to int and handed to FromArgb, so its alpha byte
					// comes through as well.
					BackColor = Color.FromArgb((int) localRegKey.GetValue("Software\\zalbero_DialogBoxesColorPref", true));
					localRegKey.Close();
				}
			}
			catch{}
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(CyanOrAcid));
			this.SelectLabel = new System.Windows.Forms.Label();
			this.OK = new System.Windows.Forms.Button();
			this.cyanCheckBox = new System.Windows.Forms.CheckBox();
			this.acidCheckBox = new System.Windows.Forms.CheckBox();
			this.shipNameLabel = new System.Windows.Forms.Label();
			this.CancelButton = new System.Windows.Forms.Button();
			this.Cancel_ = new EZ_BUTTON.EZBUTTON();
			this.OK_ = new EZ_BUTTON.EZBUTTON();
			this.SuspendLayout();
			// 
			// SelectLabel
			// 
			this.SelectLabel.BackColor = System.Drawing.Color.Transparent;
			this.SelectLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.SelectLabel.ForeColor = System.Drawing.Color.Black;
			this.SelectLabel.Location = new System.Drawing.Point(51, 56);
			this.SelectLabel.Name = "SelectLabel";
			this.SelectLabel.Size = new System.Drawing.Size(192, 112);
			this.SelectLabel.TabIndex = 4;
			this.SelectLabel.Text = "Does the technical name have the word \"cyan\" or \"acid\" within its description? Ch" +
				"eck appropriate box if it applies.";
			this.SelectLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// OK
			// 
			this.OK.BackColor = System.Drawing.Color.Transparent;
			this.OK.Font = new System.Drawing.Font("Microsoft Sans Serif", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.OK.ForeColor = System.Drawing.Color.Black;
			this.OK.Location = new System.Drawing.Point(13, 248);
			this.OK.Name = "OK";
			this.OK.Size = new System.Drawing.Size(118, 48);
			this.OK.TabIndex = 7;
			this.OK.Text = "NEXT";
			this.OK.Visible = false;
			this.OK.Click += new System.EventHandler(this.OK_Click);
			// 
			// cyanCheckBox
			// 
			this.cyanCheckBox.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cyanCheckBox.Location = new System.Drawing.Point(93, 176);
			this.cyanCheckBox.Name = "cyanCheckBox";
			this.cyanCheckBox.TabIndex = 0;
			this.cyanCheckBox.Text = "CYAN";
			this.cyanCheckBox.CheckedChanged += new System.EventHandler(this.cyanCheckBox_CheckedChanged);
			// 
			// acidCheckBox
			// 
			this.acidCheckBox.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.acidCheckBox.Location = new System.Drawing.Point(93, 208);
			this.acidCheckBox.Name = "acidCheckBox";
			this.acidCheckBox.TabIndex = 1;
			this.acidCheckBox.Text = "ACID";
			this.acidCheckBox.CheckedChanged += new System.EventHandler(this.acidCheckBox_CheckedChanged);
			// 
			// shipNameLabel
			// 
			this.shipNameLabel.ForeColor = System.Drawing.Color.Blue;
			this.shipNameLabel.Location = new System.Drawing.Point(17, 8);
			this.shipNameLabel.Name = "shipNameLabel";
			this.shipNameLabel.Size = new System.Drawing.Size(248, 32);
			this.shipNameLabel.TabIndex = 10;
			this.shipNameLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// CancelButton
			// 
			this.CancelButton.BackColor = System.Drawing.Color.Transparent;
			this.CancelButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.CancelButton.ForeColor = System.Drawing.Color.Black;
			this.CancelButton.Location = new System.Drawing.Point(141, 248);
			this.CancelButton.Name = "CancelButton";
			this.CancelButton.Size = new System.Drawing.Size(128, 48);
			this.CancelButton.TabIndex = 11;
			this.CancelButton.Text = "Cancel";
			this.CancelButton.Visible = false;
			this.CancelButton.Click += new System.EventHandler(this.CancelButton_Click);
			// 
			// Cancel_
			// 
			this.Cancel_.BackColor = System.Drawing.Color.FromArgb(0, 255, 0);
			this.Cancel_.Location = new System.Drawing.Point(103, 248);
			this.Cancel_.Name = "Cancel_";
			this.Cancel_.Size = new System.Drawing.Size(165, 48);
			this.Cancel_.TabIndex = 3;
			this.Cancel_.Click += new System.EventHandler(this.Cancel__Click);
			this.Cancel_.Load += new System.EventHandler(this.Cancel__Load);
			this.Cancel_.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Cancel__KeyDown);
			// 
			// OK_
			// 
			this.OK_.BackColor = System.Drawing.Color.FromArgb(0, 255, 0);
			this.OK_.Location = new System.Drawing.Point(15, 248);
			this.OK_.Name = "OK_";
			this.OK_.Size = new System.Drawing.Size(88, 48);
			this.OK_.TabIndex = 2;
			this.OK_.Click += new System.EventHandler(this.OK__Click_1);
			this.OK_.Load += new System.EventHandler(this.OK__Load);
			this.OK_.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OK__KeyDown);
			// 
			// CyanOrAcid
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.AutoScroll = true;
			this.BackColor = System.Drawing.Color.Gainsboro;
			this.ClientSize = new System.Drawing.Size(282, 304);
			this.Controls.Add(this.Cancel_);
			this.Controls.Add(this.OK_);
			this.Controls.Add(this.CancelButton);
			this.Controls.Add(this.shipNameLabel);
			this.Controls.Add(this.acidCheckBox);
			this.Controls.Add(this.cyanCheckBox);
			this.Controls.Add(this.OK);
			this.Controls.Add(this.SelectLabel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "CyanOrAcid";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Check Appropriate";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.CyanOrAcid_Closing);
			this.Load += new System.EventHandler(this.CyanOrAcid_Load);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Ticking one box clears the other, so at most one is checked, while both may be
		/// unchecked. Clearing raises the other box's handler, but it stops there because that box
		/// is now unchecked.
		/// </summary>
		private void cyanCheckBox_CheckedChanged(object sender, System.EventArgs e)
		{
			if(cyanCheckBox.Checked)
			{
				acidCheckBox.Checked = false;
			}
		}

		private void acidCheckBox_CheckedChanged(object sender, System.EventArgs e)
		{
			if(acidCheckBox.Checked)
			{
				cyanCheckBox.Checked = false;
			}
		}

		/// <summary>
		/// Runs once before the form is first shown, which is why the shipping name must already be
		/// set; focusing the cyan box lets Space toggle it at once.
		/// </summary>
		private void CyanOrAcid_Load(object sender, System.EventArgs e)
		{
			//{1*******Sets the ship name*******}
			if(shipping_name != null && shipping_name != "")
			{
				shipNameLabel.Text = shipping_name;
			}
			
			//{1*******Gives focus to cyanCheckBox*******}
			cyanCheckBox.Focus();
		}

		private void OK_Click(object sender, System.EventArgs e)
		{
			if(cyanCheckBox.Checked)
			{
				cyan = true;
			}
			else if(acidCheckBox.Checked)
			{
				acid = true;
			}
			// Setting DialogResult before Close lets the caller's ShowDialog return OK.
			this.DialogResult = DialogResult.OK;
			Close();
		}

		private void CancelButton_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		private void OK__Click(object sender, System.EventArgs e)
		{
			if(cyanCheckBox.Checked)
			{
				cyan = true;
			}
			else if(acidCheckBox.Checked)
			{
				acid = true;
			}
			// Must precede Close, or CyanOrAcid_Closing cancels the close.
			isOKToClose = true;
			this.DialogResult = DialogResult.OK;
			Close();
		}

		private void userControl11_Click(object sender, System.EventArgs e)
		{
			isOKToClose = true;
			this.DialogResult = DialogResult.Cancel;
			Close();
		}

		/// <summary>
		/// Closing is cancelled unless isOKToClose is set, so the title bar close box does nothing
		/// and only handlers that set the flag before calling Close can dismiss the form.
		/// </summary>
		private void CyanOrAcid_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if(isOKToClose==false)
			{
				e.Cancel = true;
			}
		}

		/// <summary>
		/// Meaningful only after the form has closed through one of the OK handlers.
		/// </summary>
		public bool GetCyan
		{
			get
			{
				return cyan;
			}
		}

		public bool GetAcid
		{
			get
			{
				return acid;
			}
		}

		/// <summary>
		/// Must be set before the form loads; a null or empty name leaves the label blank.
		/// </summary>
		public string SetShippingName
		{
			set
			{
				shipping_name = value;
			}
		}

		/// <summary>
		/// Cyan takes precedence over acid, and neither flag is set when no box is ticked. Flags
		/// are only ever set to true, never reset.
		/// </summary>
		private void OK__Click_1(object sender, System.EventArgs e)
		{
			if(cyanCheckBox.Checked)
			{
				cyan = true;
			}
			else if(acidCheckBox.Checked)
			{
				acid = true;
			}
			isOKToClose = true;
			this.DialogResult = DialogResult.OK;
			Close();
		}

		/// <summary>
		/// Leaves cyan and acid untouched, so a cancelled dialog reports false for both whatever
		/// boxes were ticked.
		/// </summary>
		private void Cancel__Click(object sender, System.EventArgs e)
		{
			isOKToClose = true;
			this.DialogResult = DialogResult.Cancel;
			Close();
		}

		/// <summary>
		/// Runs after the constructor, so the button picks up the registry color.
		/// </summary>
		private void OK__Load(object sender, System.EventArgs e)
		{
			OK_.setTipTxt = "OK";
			OK_.OK();
			OK_.SetBackColor(this.BackColor);
		}

		/// <summary>
		/// Same setup as OK__Load; the color copy picks up the registry color read in the
		/// constructor.
		/// </summary>
		private void Cancel__Load(object sender, System.EventArgs e)
		{
			Cancel_.setTipTxt = "Cancel";
			Cancel_.CANCEL();
			Cancel_.SetBackColor(this.BackColor);
		}

		/// <summary>
		/// Enter on this button does the same as clicking it.
		/// </summary>
		private void OK__KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if(e.KeyCode == Keys.Enter)
			{
				if(cyanCheckBox.Checked)
				{
					cyan = true;
				}
				else if(acidCheckBox.Checked)
				{
					acid = true;
				}
				isOKToClose = true;
				this.DialogResult = DialogResult.OK;
				Close();
			}
		}

		/// <summary>
		/// Enter cancels just as a click does; every other key is ignored.
		/// </summary>
		private void Cancel__KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if(e.KeyCode == Keys.Enter)
			{
				isOKToClose = true;
				this.DialogResult = DialogResult.Cancel;
				Close();
			}
		}
	}
}
