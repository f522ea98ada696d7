/*
 * Shows a small fixed dialog where the user must pick solid or liquid for a shipping name supplied
 * by the caller. The caller sets SetShippingName before the form loads, shows the dialog, and
 * reads GetState once it returns. The form cancels its own closing until the OK button, by click
 * or by Enter, confirms a choice; both paths share the state and closeIt fields.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace PritaVia
{
	public class SelectSolidOrLiquidDialogBox : System.Windows.Forms.Form
	{
        private System.Windows.Forms.RadioButton SolidRadioButton;
		private System.Windows.Forms.RadioButton LiquidRadioButton;
		private System.Windows.Forms.Label SelectSolidOrLiquidLabel;
		/// <summary>
		/// Stays null until OK or Enter sees a checked radio button, then holds "solid" or
		/// "liquid".
		/// </summary>
		private string state;
        private System.Windows.Forms.Label shipNameLabel;
        private string shipping_name = null;
        /// <summary>
        /// Gate read by the Closing handler; only a confirmed choice sets it to true.
        /// </summary>
        private bool closeIt = false;
		private System.ComponentModel.Container components = null;
        private EZ_BUTTON.EZBUTTON OK_;

		public SelectSolidOrLiquidDialogBox()
		{
			InitializeComponent();

			try
			{
				// Any failure here, such as a missing value or one that is not an int, is
				// swallowed and the designer's Silver background stays.
				Microsoft.Win32.RegistryKey softwareKeyReadWrite = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("Software\\zalbero_DialogBoxesColorPref");  
				if (softwareKeyReadWrite != null)
				{
					this.BackColor = Color.FromArgb((int) softwareKeyReadWrite.GetValue("Software\\zalbero_DialogBoxesColorPref", true));
					softwareKeyReadWrite.Close();
				}
			}
			catch
			{
			}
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(SelectSolidOrLiquidDialogBox));
			this.SolidRadioButton = new System.Windows.Forms.RadioButton();
			this.LiquidRadioButton = new System.Windows.Forms.RadioButton();
			this.SelectSolidOrLiquidLabel = new System.Windows.Forms.Label();
			this.shipNameLabel = new System.Windows.Forms.Label();
            this.OK_ = new EZ_BUTTON.EZBUTTON();
			this.SuspendLayout();
			// 
			// SolidRadioButton
			// 
			this.SolidRadioButton.BackColor = System.Drawing.Color.Transparent;
			this.SolidRadioButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.SolidRadioButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.SolidRadioButton.ForeColor = System.Drawing.Color.Black;
			this.SolidRadioButton.Location = new System.Drawing.Point(109, 88);
			this.SolidRadioButton.Name = "SolidRadioButton";
			this.SolidRadioButton.Size = new System.Drawing.Size(74, 24);
			this.SolidRadioButton.TabIndex = 0;
			this.SolidRadioButton.Text = "Solid";
			this.SolidRadioButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// LiquidRadioButton
			// 
			this.LiquidRadioButton.BackColor = System.Drawing.Color.Transparent;
			this.LiquidRadioButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.LiquidRadioButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.LiquidRadioButton.ForeColor = System.Drawing.Color.Black;
			this.LiquidRadioButton.Location = new System.Drawing.Point(109, 128);
			this.LiquidRadioButton.Name = "LiquidRadioButton";
			this.LiquidRadioButton.Size = new System.Drawing.Size(83, 24);
			this.LiquidRadioButton.TabIndex = 1;
			this.LiquidRadioButton.Text = "Liquid";
			this.LiquidRadioButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// SelectSolidOrLiquidLabel
			// 
			this.SelectSolidOrLiquidLabel.BackColor = System.Drawing.Color.Transparent;
			this.SelectSolidOrLiquidLabel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.SelectSolidOrLiquidLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.SelectSolidOrLiquidLabel.ForeColor = System.Drawing.Color.Black;
			this.SelectSolidOrLiquidLabel.Location = new System.Drawing.Point(117, 56);
			this.SelectSolidOrLiquidLabel.Name = "SelectSolidOrLiquidLabel";
			this.SelectSolidOrLiquidLabel.Size = new System.Drawing.Size(58, 23);
			this.SelectSolidOrLiquidLabel.TabIndex = 7;
			this.SelectSolidOrLiquidLabel.Text = "Select:";
			this.SelectSolidOrLiquidLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// shipNameLabel
			// 
			this.shipNameLabel.ForeColor = System.Drawing.Color.Blue;
			this.shipNameLabel.Location = new System.Drawing.Point(10, 8);
			this.shipNameLabel.Name = "shipNameLabel";
			this.shipNameLabel.Size = new System.Drawing.Size(272, 32);
			this.shipNameLabel.TabIndex = 34;
			this.shipNameLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// OK_
			// 
			this.OK_.BackColor = Color.FromArgb(0, 255, 0);
			this.OK_.Location = new System.Drawing.Point(105, 168);
			this.OK_.Name = "OK_";
			this.OK_.Size = new System.Drawing.Size(82, 48);
			this.OK_.TabIndex = 2;
			this.OK_.Click += new System.EventHandler(this.OK__Click);
			this.OK_.Load += new System.EventHandler(this.OK__Load);
			this.OK_.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OK__KeyDown);
			// 
			// SelectSolidOrLiquidDialogBox
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.AutoScroll = true;
			this.BackColor = System.Drawing.Color.Silver;
			this.ClientSize = new System.Drawing.Size(292, 224);
			this.Controls.Add(this.OK_);
			this.Controls.Add(this.shipNameLabel);
			this.Controls.Add(this.SolidRadioButton);
			this.Controls.Add(this.LiquidRadioButton);
			this.Controls.Add(this.SelectSolidOrLiquidLabel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SelectSolidOrLiquidDialogBox";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Select Solid Or Liquid";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.SelectSolidOrLiquidDialogBox_Closing);
			this.Load += new System.EventHandler(this.SelectSolidOrLiquidDialogBox_Load);
			this.ResumeLayout(false);
		}
		#endregion

        /// <summary>
        /// Holds "solid" or "liquid" after the dialog ends with DialogResult.OK.
        /// </summary>
        public string GetState
        {
            get 
		    {
			    return state;
		    }
        }

		/// <summary>
		/// Must be set before the form loads, because Load copies it into the label; null or empty
		/// leaves the label blank.
		/// </summary>
		public string SetShippingName
		{
			set
			{
                this.shipping_name = value;
			}
		}

		private void SelectSolidOrLiquidDialogBox_Load(object sender, System.EventArgs e)
		{
			if( shipping_name != null && shipping_name != "")
			{
				this.shipNameLabel.Text = shipping_name;
			}
		}

		private void SelectSolidOrLiquidDialogBox_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Cancels every close request, the title-bar close button included, until a choice has
			// been confirmed.
			if(closeIt == false)
			{
				e.Cancel = true;
			}
		}

		private void OK__Click(object sender, System.EventArgs e)
		{
			if(SolidRadioButton.Checked == true)
			{
				state = "solid";
			}
			else if(LiquidRadioButton.Checked == true)
			{
				state = "liquid";
			}

			// Neither radio button starts checked, so state is null until the user picks one.
			if(state == null)
			{
				try
				{
					// Falls back to a standard MessageBox with the same text if the custom dialog
					// throws.
					MessageDialog msgbox = new MessageDialog();

					msgbox.EXCLAMATION();
					msgbox.OK();
					msgbox.MSG = "Please select solid or liquid" ;
					msgbox.ShowDialog();
					msgbox.Dispose();
				}
				catch
				{
					System.Windows.Forms.MessageBox.Show("Please select solid or liquid", "EZHazmat", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information, System.Windows.Forms.MessageBoxDefaultButton.Button1);
				}
			}
			else
			{
				// Must be set before Close(), or the Closing handler would cancel the close.
				closeIt = true;
				this.DialogResult = DialogResult.OK;
				Close();
			}
		}

		private void OK__Load(object sender, System.EventArgs e)
		{
			OK_.setTipTxt = "OK";
			OK_.OK();
			// Runs when the button loads, after the constructor has applied any registry color, so
			// the button matches the form.
			OK_.SetBackColor(this.BackColor);
		}

		private void OK__KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Enter on the focused OK button follows the same path as a click.
			if (e.KeyCode == System.Windows.Forms.Keys.Enter)
			{
				if (SolidRadioButton.Checked == true)
				{
					state = "solid";
				}
				else if (LiquidRadioButton.Checked == true)
				{
					state = "liquid";
				}

				if (state == null)
				{
					try
					{
						MessageDialog msgbox = new MessageDialog();

						msgbox.EXCLAMATION();
						msgbox.OK();
						msgbox.MSG = "Please select solid or liquid";
						msgbox.ShowDialog();
						msgbox.Dispose();
					}
					catch
					{
						System.Windows.Forms.MessageBox.Show("Please select solid or liquid", "EZHazmat", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information, System.Windows.Forms.MessageBoxDefaultButton.Button1);
					}
				}
				else
				{
					closeIt = true;
					this.DialogResult = DialogResult.OK;
					Close();
				}
			}
		}		
	}
}
