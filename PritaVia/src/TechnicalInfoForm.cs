/*
 * A modal dialog that asks for one or more technical names and returns them wrapped in
 * parentheses. Before showing it, a caller sets the shipping name and a mode of 1 or 2 through the
 * write-only properties; Load copies them into the two labels. OK (click or Enter) validates the
 * text box, stores the trimmed result, sets oktoclose and then DialogResult, while Cancel sets
 * oktoclose and closes. The Closing handler refuses to close until oktoclose is set. An optional
 * on-screen keyboard form is toggled by kb1, kept centred below the dialog while it moves, and
 * closed when the dialog closes.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using Microsoft.Win32;

namespace PritaVia
{
	public class TechnicalInfoForm : System.Windows.Forms.Form
	{
        /// <summary>
        /// True while the on-screen keyboard has been shown by kb1 and not yet closed by it; the
        /// toggle handlers and LocationChanged branch on it.
        /// </summary>
        bool kebInit = false;
        VirtualKey keyb = new VirtualKey();
        bool oktoclose = false;
        /// <summary>
        /// Mode read by Load: 1 asks for one name, 2 for colon-separated names, and any other value
        /// leaves label1 empty.
        /// </summary>
        int TechInfo = 0;
        string ShipName =null;
		private System.Windows.Forms.TextBox textBox1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.Label label2;
		private EZ_BUTTON.EZBUTTON OK_;
		private EZ_BUTTON.EZBUTTON kb1;
		private EZ_BUTTON.EZBUTTON cancelButton;
		private string tech = null;
		private string temp = null;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public TechnicalInfoForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
            try
            {
                Microsoft.Win32.RegistryKey key;
                // If the key is missing, the designer's Silver background stays; any failure
                // reading or converting the value is swallowed by the catch below.
                key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("Software\\zalbero_DialogBoxesColorPref");
                if (key != null)
                {
                    this.BackColor = Color.FromArgb((int)key.GetValue("Software\\zalbero_DialogBoxesColorPref", true));
                    key.Close();
                }
            }
            catch { }
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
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
		private void InitializeComponent() {
			System.Resources.ResourceManager Rm = new System.Resources.ResourceManager(typeof(TechnicalInfoForm));
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.button1 = new System.Windows.Forms.Button();
			this.label2 = new System.Windows.Forms.Label();
			this.OK_ = new EZ_BUTTON.EZBUTTON();
			this.kb1 = new EZ_BUTTON.EZBUTTON();
			this.cancelButton = new EZ_BUTTON.EZBUTTON();
			this.SuspendLayout();
			
			//
			// textBox1
			//
			this.textBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.textBox1.Font = new Font("Arial",24,FontStyle.Regular,GraphicsUnit.Point,((byte)(0)));
			this.textBox1.ForeColor = SystemColors.HotTrack;
			this.textBox1.Location = new System.Drawing.Point(19, 128);
			this.textBox1.MaxLength = 60;
			this.textBox1.Name = "textBox1";
			this.textBox1.Size = new System.Drawing.Size(490, 44);
            this.textBox1.TabIndex = 0;
			this.textBox1.Text = "";
			this.textBox1.TextChanged += new System.EventHandler(this.textBox1_TextChanged);
			
			//
			// label1
			//
			this.label1.Font = new Font("Arial",10,FontStyle.Regular,GraphicsUnit.Point,((byte)(0)));
			this.label1.ForeColor = Color.Red;
			this.label1.Location = new System.Drawing.Point(32, 64);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(464, 48);
			this.label1.TabIndex = 1;
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			
			//
			// button1
			//
			this.button1.Font = new Font("Arial",10,FontStyle.Bold,GraphicsUnit.Point,((byte)(0)));
			this.button1.Location = new System.Drawing.Point(24, 168);
			this.button1.Name = "button1";
			this.button1.TabIndex = 2;
			this.button1.Text = "OK";
			this.button1.Visible = false;
			this.button1.Click += new System.EventHandler(this.button1_Click);
			
			//
			// label2
			//
			this.label2.Font = new Font("Arial",10,FontStyle.Regular,GraphicsUnit.Point,((byte)(0)));
			this.label2.ForeColor = System.Drawing.Color.Blue;
			this.label2.Location = new System.Drawing.Point(32, 8);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(464, 48);
			this.label2.TabIndex = 3;
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			
			//
			// OK_
			//
			this.OK_.BackColor = Color.FromArgb(0,255,0);
			this.OK_.Location = new System.Drawing.Point(154, 192);
			this.OK_.Name = "OK_";
			this.OK_.Size = new Size(88, 48);
			this.OK_.TabIndex = 1;
			this.OK_.Click += new System.EventHandler(this.OK__Click);
			this.OK_.Load += new System.EventHandler(this.OK__Load);
			this.OK_.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OK__KeyDown);
			
			//
			// kb1
			//
			this.kb1.BackColor = Color.FromArgb(0,255,0);
			this.kb1.Location = new System.Drawing.Point(424, 200);
			this.kb1.Name = "kb1";
			this.kb1.Size = new System.Drawing.Size(75, 30);
			this.kb1.TabIndex = 3;
			this.kb1.Click += new System.EventHandler(this.kb1_Click);
			this.kb1.Load += new System.EventHandler(this.kb1_Load);
			this.kb1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.kb1_KeyDown);
			
			//
			// cancelButton
			//
			this.cancelButton.BackColor = System.Drawing.Color.FromArgb(0,255,0);
			this.cancelButton.Location = new System.Drawing.Point(246, 192);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new System.Drawing.Size(128, 48);
			this.cancelButton.TabIndex = 2;
			this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
			this.cancelButton.Load += new System.EventHandler(this.cancelButton_Load);
			this.cancelButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cancelButton_KeyDown);
			
			//
			// TechnicalInfoForm
			//
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.AutoScroll = true;
			this.BackColor = System.Drawing.Color.Silver;
			this.ClientSize = new System.Drawing.Size(528, 252);
			this.Controls.Add(this.kb1);
			this.Controls.Add(this.cancelButton);
			this.Controls.Add(this.OK_);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.button1);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.textBox1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(Rm.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "TechnicalInfoForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = @"Technical Name";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.TechnicalInfoForm_Closing);
			this.Load += new System.EventHandler(this.TechnicalInfoForm_Load);
			this.LocationChanged += new System.EventHandler(this.TechnicalInfoForm_LocationChanged);
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.TechnicalInfoForm_Paint);
			this.ResumeLayout(false);
            
        }
		#endregion

		private void button1_Click(object sender, System.EventArgs e) {
			// Only an empty box is rejected here; text of spaces alone passes and, after Trim,
			// yields "()".
			if(textBox1.Text == null || textBox1.Text == "") {
				try {
					MessageDialog msg = new MessageDialog();
					msg.OK();
					msg.EXCLAMATION();
					msg.MSG = "Please provide technical information";
					msg.ShowDialog();
					msg.Dispose();
				}
				catch { MessageBox.Show("Please provide technical information", "Error!", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1); }
			} else {
				temp = textBox1.Text.Trim();
				tech = "(" + temp + ")";
				this.DialogResult = System.Windows.Forms.DialogResult.OK;
			}
		}

        /// <summary>
        /// Runs after the properties are set, so setShippingName and setTechInfo only take effect
        /// if assigned before the form is shown.
        /// </summary>
        private void TechnicalInfoForm_Load(object sender, System.EventArgs e)
        {
            label2.Text = ShipName;
            if (TechInfo ==1)
                label1.Text =@"Provide 1 technical name, parenthesis will be added";
            else if (TechInfo ==2)
                label1.Text = @"Provide at least 2 technical names separated by colon(s), parenthesis will be added";
        }

        /// <summary>
        /// Every close request, including the title-bar close box and Alt+F4, is cancelled until OK
        /// with accepted text or Cancel sets oktoclose. Setting DialogResult on a modal form can start
        /// the close at once, so oktoclose is set first.
        /// </summary>
        private void TechnicalInfoForm_Closing(object sender, CancelEventArgs e)
        {
            if (!oktoclose)
            {
                e.Cancel = true;
                return;
            }
            try
            {
                // Reached only once closing is allowed; any error from the keyboard form is
                // ignored so the dialog still closes.
                keyb.End = true;
                keyb.Close();
            }
            catch { }
        }

		/// <summary>
		/// Null until OK accepts text; afterwards the trimmed entry in parentheses, e.g. " A:B "
		/// becomes "(A:B)". Cancel leaves it unchanged.
		/// </summary>
		public string getTechInfo {
			get { return tech; }
		}

        public int setTechInfo
        {
            set { TechInfo = value; }
        }

		private void textBox1_TextChanged(object sender, System.EventArgs e) {

		}

		private void OK__Load(object sender, System.EventArgs e) {
			OK_.setTipTxt="OK";
			OK_.OK();
			OK_.SetBackColor(BackColor);
		}

		private void OK__KeyDown(object sender, System.Windows.Forms.KeyEventArgs e) {
			if(e.KeyCode == Keys.Enter)
			{
				try {
					// The keyboard is minimized before validation; an exception, such as one from
					// a keyboard that cannot be shown, is ignored.
					keyb.WindowState = FormWindowState.Minimized;
				} catch { }
				if(textBox1.Text == null || textBox1.Text == "") {
					try {
						// If the custom dialog throws, the catch shows a standard MessageBox with
						// the same text instead.
						MessageDialog msg = new MessageDialog();
						msg.OK();
						msg.EXCLAMATION();
						msg.Text = "EZHazmat";
						msg.MSG = "Please provide technical information";
						msg.ShowDialog();
						msg.Dispose();
					}
					catch { MessageBox.Show("Please provide technical information", "Error!", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1); }
				} else {
					temp = textBox1.Text.Trim();
					tech = "(" + temp + ")";
					// oktoclose must be true before DialogResult is set, because that assignment
					// can start closing a modal form at once.
					oktoclose = true; this.DialogResult = System.Windows.Forms.DialogResult.OK;
				}
			}
		}

		private void OK__Click(object sender, System.EventArgs e) {
			try {
				keyb.WindowState = FormWindowState.Minimized;
			} catch { }
			if(textBox1.Text == null || textBox1.Text == "") {
				try {
					MessageDialog msg = new MessageDialog();
					msg.OK();
					msg.EXCLAMATION();
					msg.Text = "EZHazmat";
					msg.MSG = "Please provide technical information";
					msg.ShowDialog();
					msg.Dispose();
				}
				catch { MessageBox.Show("Please provide technical information", "Error!", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1); }
			} else {
				temp = textBox1.Text.Trim();
				tech = "(" + temp + ")";
				oktoclose = true; this.DialogResult = System.Windows.Forms.DialogResult.OK;
			}
		}

		private void TechnicalInfoForm_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			try {
				Point p = new Point(textBox1.Location.X,textBox1.Location.Y);
				// Translucent black rectangles (alpha 50 and 20) are painted on the form behind
				// the text box, shifted 1–2 pixels right and down, so only a thin shadow shows at
				// its right and bottom edges.
				Brush brush = new SolidBrush(Color.FromArgb(50, Color.Black));
				Brush brush2 = new SolidBrush(Color.FromArgb(20, Color.Black));
				e.Graphics.FillRectangle(brush, p.X, p.Y+1, textBox1.Width, textBox1.Height);
				e.Graphics.FillRectangle(brush, p.X+1, p.Y, textBox1.Width, textBox1.Height);
				e.Graphics.FillRectangle(brush2, p.X, p.Y+1, textBox1.Width, textBox1.Height);
				e.Graphics.FillRectangle(brush2, p.X, p.Y+2, textBox1.Width, textBox1.Height);
				e.Graphics.FillRectangle(brush2, p.X+2, p.Y, textBox1.Width, textBox1.Height);
				brush.Dispose();
				brush2.Dispose();
			}
			catch { }
		}

		private void cancelButton_Load(object sender, System.EventArgs e) {
			cancelButton.setTipTxt ="Cancel";
			cancelButton.CANCEL();
			cancelButton.SetBackColor(BackColor);
		}

		private void kb1_Load(object sender, System.EventArgs e) {
			kb1.setTipTxt ="Virtual keyboard";
			kb1.KEYBOARD();
			kb1.SetBackColor(BackColor);
		}

		private void kb1_Click(object sender, System.EventArgs e) {
			// Toggles the keyboard: a second press closes it and clears kebInit.
			if(kebInit) {
				try {
					keyb.Close();
					kebInit=false;
				}catch { }
			} else if(!kebInit) {
				keyb.Show();
				keyb.WindowState = FormWindowState.Normal;
				try {
					// Centres the keyboard horizontally under the dialog. For example, with
					// Location.X 100, Width 534 and keyb.Width 300, X = 267 + 100 − 150 = 217, and
					// Y is the dialog's bottom edge.
					keyb.Location = new Point((this.Width/2)+this.Location.X-(keyb.Width/2),this.Location.Y+this.Height);
				} catch { }
				kebInit=true;
				// Returns focus to the text box so keystrokes from the keyboard form land there.
				textBox1.Focus();
			}
		}

		private void kb1_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e) {
			// Enter on kb1 does the same toggle as a click.
			if(e.KeyCode == Keys.Enter) {
				if(kebInit) {
					try {
						keyb.Close();
						kebInit=false;
					}catch { }
				} else if(!kebInit) {
					keyb.Show();
					keyb.WindowState = FormWindowState.Normal;
					try {
						keyb.Location = new Point((this.Width/2)+this.Location.X-(keyb.Width/2),this.Location.Y+this.Height);
					} catch { }
					kebInit=true;
					textBox1.Focus();
				}
			}
		}

		private void cancelButton_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e) {
			if(e.KeyCode == Keys.Enter)
			{
				// oktoclose is set first so the Closing handler lets this close through;
				// getTechInfo keeps its previous value.
				oktoclose = true; this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
				this.Close();
			}
		}

		private void cancelButton_Click(object sender, System.EventArgs e) {
			oktoclose = true; this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.Close();
		}

		private void TechnicalInfoForm_LocationChanged(object sender, System.EventArgs e) {
			try {
				// Only a visible, non-minimized keyboard is moved, using the same centring formula
				// as kb1_Click.
				if(kebInit && keyb.WindowState == FormWindowState.Normal) {
					keyb.Location = new Point((this.Width/2)+this.Location.X-(keyb.Width/2),this.Location.Y+this.Height);
				}
			} catch { }
		}

        /// <summary>
        /// Shown in label2 at Load; must be set before the form is shown.
        /// </summary>
        public String setShippingName
        {
            set { ShipName = value; }
        }
	}
}
