/*
 * Shows a small modal dialog that asks for a weight and hands the parsed number back through
 * GetWeight. The caller sets SetShippingName before showing it, and the Load handler copies that
 * text into the header label. Every OK path parses the trimmed text box, sets oktoclose and
 * DialogResult.OK, and closes; if parsing fails it shows "Invalid entry!" and leaves the dialog
 * open. The Cancel_ paths set weight to 0, set oktoclose and close. The Closing handler refuses
 * any close while oktoclose is false, and the OK and Cancel paths also kill a calculator process
 * that was started from the menu.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Microsoft.Win32;
namespace PritaVia
{
	public class WeightBulk : System.Windows.Forms.Form {
        /// <summary>
        /// Win32 message and reply used by WndProc so that a mouse click on the dialog does not
        /// activate its window.
        /// </summary>
        private const int WM_MOUSEACTIVATE = 0x21;
        private const int MA_NOACTIVATE = 0x3;

        private System.Windows.Forms.TextBox WeightTextBox;
		System.Windows.Forms.Label WeightLabel;
		/// <summary>
		/// Result read through GetWeight; set only by a successful parse, or to 0 by the Cancel_
		/// handlers.
		/// </summary>
		double weight;
		/// <summary>
		/// Header text supplied through SetShippingName; it is only read in WeightBulk_Load, so it
		/// must be set before the form loads.
		/// </summary>
		string ShippingName;
		System.Windows.Forms.Label shipEnterWeightLabel;
		System.Windows.Forms.MainMenu Calculator;
		System.Windows.Forms.MenuItem CalculatorMenu;
		/// <summary>
		/// Null until the Calculator menu starts calc.exe. Calls to Kill on it are all wrapped in
		/// empty catches, so when no calculator was started the resulting exception is swallowed.
		/// </summary>
		System.Diagnostics.Process calcProcess;
		System.Windows.Forms.Button kbButton;
        EZ_BUTTON.EZBUTTON OK_;
        EZ_BUTTON.EZBUTTON Cancel_;
        EZ_BUTTON.EZBUTTON kb1;

        /// <summary>
        /// Releases the designer container if one exists, then lets the base form dispose its child
        /// controls.
        /// </summary>
        protected override void Dispose( bool disposing ) {
            if( disposing ) {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        private System.ComponentModel.Container components = null;

        /// <summary>
        /// True while the keyboard form is shown by kb1. It decides whether kb1 closes or shows
        /// that form, and whether LocationChanged moves it.
        /// </summary>
        bool kebInit = false;
        /// <summary>
        /// Keyboard form created together with this dialog; the kb1 handlers show it and close it,
        /// and WeightBulk_Closing closes it.
        /// </summary>
        VirtualKey keyb = new VirtualKey();
        /// <summary>
        /// Gate for WeightBulk_Closing: a close is cancelled until an OK or Cancel_ path sets this
        /// to true.
        /// </summary>
        bool oktoclose = false;

        /// <summary>
        /// Builds the controls, then optionally replaces the background color with a stored ARGB
        /// integer.
        /// </summary>
        public WeightBulk()
		{
			InitializeComponent();

			// Change the background color of the dialog box if we have color scheme.
			try
			{
				RegistryKey RootKey = Registry.LocalMachine;
				RegistryKey SubKey = RootKey.OpenSubKey("Software\\zalbero_DialogBoxesColorPref");
				if(SubKey != null)
				{
                    // The value is read under the same name as the key, with the default true. If
                    // the value is missing, that boxed bool makes the int cast throw, and the
                    // empty catch keeps the designer's Silver background.
                    this.BackColor = Color.FromArgb((int)SubKey.GetValue("Software\\zalbero_DialogBoxesColorPref", true));
                    SubKey.Close();
				}
				
			}
			catch
			{}
		}

        /// <summary>
        /// Answering WM_MOUSEACTIVATE with MA_NOACTIVATE and returning early skips base handling
        /// for that message only; every other message goes to the base form.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            if (m.Msg == WM_MOUSEACTIVATE)
            {
                m.Result = (IntPtr)MA_NOACTIVATE;
                return;
            }

            base.WndProc(ref m);
        }
		/// <summary>
		/// After each repaint this clears any selection in the text box. When the box is blank or
		/// whitespace only, it puts the caret at the end of the text. The failed-parse paths call
		/// Invalidate so that this runs again.
		/// </summary>
		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint (e);
            try
            {
                WeightTextBox.SelectionLength = 0;
                if (WeightTextBox.Text.Trim() == "" || WeightTextBox.Text == null)
                {
                    WeightTextBox.SelectionStart = WeightTextBox.Text.Length;
                }
            }
            catch { }
		}
		/// <summary>
		/// Designer layout. The form is a fixed-size dialog centered on its parent, kept out of the
		/// taskbar, with a single Calculator menu.
		/// </summary>
		private void InitializeComponent ()
		{
			System.Resources.ResourceManager resources =
				new System.Resources.ResourceManager (typeof ( WeightBulk ));
			this.WeightTextBox = new System.Windows.Forms.TextBox();
			this.WeightLabel = new System.Windows.Forms.Label();
			this.shipEnterWeightLabel = new System.Windows.Forms.Label();
			this.Calculator = new System.Windows.Forms.MainMenu();
			this.CalculatorMenu = new System.Windows.Forms.MenuItem();
			this.kbButton = new System.Windows.Forms.Button();
            this.OK_ = new EZ_BUTTON.EZBUTTON();
            this.Cancel_ = new EZ_BUTTON.EZBUTTON();
            this.kb1 = new EZ_BUTTON.EZBUTTON();
            this.SuspendLayout();
            // 
            // WeightTextBox
            // 
            this.WeightTextBox.BackColor = System.Drawing.Color.White;
            this.WeightTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.WeightTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.WeightTextBox.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.WeightTextBox.Location = new System.Drawing.Point(16, 88);
            this.WeightTextBox.Name = "WeightTextBox";
            this.WeightTextBox.Size = new System.Drawing.Size(120, 30);
            this.WeightTextBox.TabIndex = 0;
            this.WeightTextBox.Text = "";
            this.WeightTextBox.WordWrap = false;
            this.WeightTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.WeightTextBox_KeyDown);
            this.WeightTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.WeightTextBox_KeyPress);
            // 
            // WeightLabel
            // 
            this.WeightLabel.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.WeightLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.WeightLabel.ForeColor = System.Drawing.Color.Black;
            this.WeightLabel.Location = new System.Drawing.Point(16, 56);
            this.WeightLabel.Name = "WeightLabel";
            this.WeightLabel.Size = new System.Drawing.Size(110, 20);
            this.WeightLabel.TabIndex = 31;
            this.WeightLabel.Text = "Enter Weight:";
            // 
            // shipEnterWeightLabel
            // 
            this.shipEnterWeightLabel.BackColor = System.Drawing.Color.Silver;
            this.shipEnterWeightLabel.ForeColor = System.Drawing.Color.Blue;
            this.shipEnterWeightLabel.Location = new System.Drawing.Point(5, 8);
            this.shipEnterWeightLabel.Name = "shipEnterWeightLabel";
            this.shipEnterWeightLabel.Size = new System.Drawing.Size(296, 32);
            this.shipEnterWeightLabel.TabIndex = 32;
            this.shipEnterWeightLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // Calculator
            // 
            this.Calculator.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.CalculatorMenu});
            // 
            // CalculatorMenu
            // 
            this.CalculatorMenu.Index = 0;
            this.CalculatorMenu.Text = "Calculator";
            this.CalculatorMenu.Click += new System.EventHandler(this.CalculatorMenu_Click);
            // 
            // kbButton
            // 
            this.kbButton.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.kbButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.kbButton.Font = new System.Drawing.Font("Wingdings", 27.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
            this.kbButton.ForeColor = System.Drawing.Color.Blue;
            this.kbButton.Location = new System.Drawing.Point(179, 72);
            this.kbButton.Name = "kbButton";
            this.kbButton.Size = new System.Drawing.Size(75, 40);
            this.kbButton.TabIndex = 45;
            this.kbButton.Text = "7";
            // This kbButton stays hidden; the visible keyboard toggle is the EZBUTTON kb1, placed
            // near the same spot.
            this.kbButton.Visible = false;
            // 
            // OK_
            // 
            this.OK_.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(0)))));
            this.OK_.Location = new System.Drawing.Point(25, 144);
            this.OK_.Name = "OK_";
            this.OK_.Size = new System.Drawing.Size(88, 48);
            this.OK_.TabIndex = 1;
            this.OK_.Click += new System.EventHandler(this.OK__Click);
            this.OK_.Load += new System.EventHandler(this.OK__Load);
            this.OK_.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OK__KeyDown);
            // 
            // Cancel_
            // 
            this.Cancel_.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(0)))));
            this.Cancel_.Location = new System.Drawing.Point(117, 144);
            this.Cancel_.Name = "Cancel_";
            this.Cancel_.Size = new System.Drawing.Size(165, 48);
            this.Cancel_.TabIndex = 2;
            this.Cancel_.Click += new System.EventHandler(this.Cancel__Click);
            this.Cancel_.Load += new System.EventHandler(this.Cancel__Load);
            this.Cancel_.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Cancel__KeyDown);
            // 
            // kb1
            // 
            this.kb1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(0)))));
            this.kb1.Location = new System.Drawing.Point(184, 72);
            this.kb1.Name = "kb1";
            this.kb1.Size = new System.Drawing.Size(165, 48);
            this.kb1.TabIndex = 3;
            this.kb1.Click += new System.EventHandler(this.kb1_Click);
            this.kb1.Load += new System.EventHandler(this.kb1_Load);
            this.kb1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.kb1_KeyDown);
            // 
            // WeightBulk
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.BackColor = System.Drawing.Color.Silver;
            this.ClientSize = new System.Drawing.Size(306, 199);
            this.Controls.Add(this.kb1);
            this.Controls.Add(this.Cancel_);
            this.Controls.Add(this.OK_);
            this.Controls.Add(this.kbButton);
            this.Controls.Add(this.shipEnterWeightLabel);
            this.Controls.Add(this.WeightTextBox);
            this.Controls.Add(this.WeightLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(400, 440);
            this.Menu = this.Calculator;
            this.MinimizeBox = false;
            this.Name = "WeightBulk";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Enter Weight";
            // Every close, including the title-bar close box, passes through WeightBulk_Closing
            // and is refused until oktoclose is set.
            this.Closing += new System.ComponentModel.CancelEventHandler(this.WeightBulk_Closing);
            this.Load += new System.EventHandler(this.WeightBulk_Load);
            this.LocationChanged += new System.EventHandler(this.WeightBulk_LocationChanged);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.WeightBulk_Paint);
            this.ResumeLayout(false);

		}


		#region Event Handlers for 0 and clear buttons
		/// <summary>
		/// Appends "0" through add only when the box already holds something. On an empty box it
		/// shows "Invalid entry!" instead.
		/// </summary>
		private void button0_Click(object sender, System.EventArgs e)
		{
			string w = WeightTextBox.Text.Trim();
			if(w.Trim()=="" || w == null)
			{
                try
                {
                    MessageDialog msg = new MessageDialog();
                    msg.EXCLAMATION();
                    msg.OK();
                    msg.MSG = "Invalid entry!";
                    msg.ShowDialog();
                    msg.Dispose();
                }
                catch { MessageBox.Show("Invalid entry!", "EZHazmat", MessageBoxButtons.OK, MessageBoxIcon.Exclamation); }
			}
			else
			{
				add("0");
			}
		}


		private void buttonC_Click(object sender, System.EventArgs e)
		{
			WeightTextBox.Text = "";
		}

		#endregion
	
		/// <summary>
		/// Meaningful after the dialog returns OK; after a cancel it is 0.
		/// </summary>
		public double GetWeight
		{
			get{
                return this.weight;
				}
		}
		
		/// <summary>
		/// Always false here, whatever was entered.
		/// </summary>
		public bool GetBulk
		{
			get{
                return false;
				}
		}

		/// <summary>
		/// Used by the Enter key in the text box. It does the same parse-and-close as OK__Click but
		/// neither minimizes the keyboard form nor refocuses the text box after a failed parse.
		/// </summary>
		private void OK_Click(object sender, System.EventArgs e)
		{
			try
			{
				calcProcess.Kill();
				calcProcess.Close();
			}
			catch{}

			try
			{
				// Double.Parse uses the current culture, so "12.5" parses to 12.5 where '.' is the
				// decimal separator. Empty or non-numeric text throws, which takes the message
				// branch, and the dialog stays open.
				weight = Double.Parse(WeightTextBox.Text.Trim());
				oktoclose = true;
				this.DialogResult =  DialogResult.OK;
				this.Close();
			}
			catch
			{
                try
                {
                    MessageDialog msg = new MessageDialog();
                    msg.EXCLAMATION();
                    msg.OK();
                    msg.MSG = "Invalid entry!";
                    msg.ShowDialog();
                    msg.Dispose();
                }
                catch { MessageBox.Show("Invalid entry!", "EZHazmat", MessageBoxButtons.OK, MessageBoxIcon.Exclamation); }
			}
			
		}

		private void cancel_Click(object sender, System.EventArgs e)
		{
			weight = 0;
			try
			{
				calcProcess.Kill();
				calcProcess.Close();
			}
			catch{}
			this.Close();
		}
		/// <summary>
		/// Appends num unless the part after the first '.' already has exactly two characters. For
		/// example, "12.5" plus "0" gives "12.50", but "12.50" plus "0" is refused. A text with no
		/// '.' is never limited.
		/// </summary>
		private void add(string num)
		{
			bool decimal_  = false;
			if(WeightTextBox.Text.Length >= 1)
			{
				int p =  WeightTextBox.Text.IndexOf('.');
				if(p!=-1)
				{
					string[] t = WeightTextBox.Text.Split('.');
					// Split gives at least two parts whenever '.' is present. Only t[1], the text
					// between the first and second dots, is measured.
					if(t.Length > 1 && t[1].ToString().Length == 2)
					{
						decimal_ = true;
					}
				}
			}
			if(!decimal_)
				WeightTextBox.Text += num;
		}
		/// <summary>
		/// Runs once when the form loads. The labels copy the form's BackColor here because the
		/// constructor may have replaced it from the registry after the designer set Silver.
		/// </summary>
		private void WeightBulk_Load(object sender, System.EventArgs e)
		{
			this.shipEnterWeightLabel.Text = ShippingName;
			WeightTextBox.Text = "";
			WeightTextBox.Focus();
            this.shipEnterWeightLabel.BackColor = this.BackColor;
            this.WeightLabel.BackColor = this.BackColor;
		}
		/// <summary>
		/// Enter arrives as the carriage-return character, so pressing Enter in the text box
		/// submits just like OK.
		/// </summary>
		private void WeightTextBox_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			string pressedChar = e.KeyChar.ToString();
			if(pressedChar == "\r")
			{
				OK_Click(null,null);
			}
		}

		private void WeightTextBox_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
		}

		/// <summary>
		/// Keeps the started process in calcProcess so that the OK and Cancel_ paths can kill it
		/// later. If the start fails, a message is shown and calcProcess keeps its old value.
		/// </summary>
		private void CalculatorMenu_Click(object sender, System.EventArgs e)
		{
			try
			{
				calcProcess = System.Diagnostics.Process.Start("calc.exe");
			}
			catch
			{
                try
                {
                    MessageDialog msg = new MessageDialog();
                    msg.EXCLAMATION();
                    msg.OK();
                    msg.MSG = "Cannot open calculator";
                    msg.ShowDialog();
                    msg.Dispose();
                }
                catch { MessageBox.Show("Cannot open calculator", "EZHazmat", MessageBoxButtons.OK, MessageBoxIcon.Exclamation); }
				return;
			}
		}

        /// <summary>
        /// Cancelling here keeps the dialog open when no OK or Cancel_ path has run. Once closing
        /// is allowed, the keyboard form is ended and closed, with any error ignored.
        /// </summary>
        private void WeightBulk_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (!oktoclose)
            {
                e.Cancel = true;
                return;
            }
            try
            {
                keyb.End = true;
                keyb.Close();
            }
            catch { }
        }

        /// <summary>
        /// The OK button: it minimizes the keyboard form, kills any calculator, then parses. On
        /// failure it also puts focus back in the text box and repaints.
        /// </summary>
        private void OK__Click(object sender, System.EventArgs e)
        {
            try
            {
                keyb.WindowState = System.Windows.Forms.FormWindowState.Minimized;
            }
            catch { }
            try
            {
                calcProcess.Kill();
                calcProcess.Close();
            }
            catch { }

            try
            {
                // Setting oktoclose before Close matters: without it WeightBulk_Closing would
                // cancel the close even though DialogResult is already OK.
                weight = Double.Parse(WeightTextBox.Text.Trim());
                oktoclose = true;
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch
            {
                try
                {
                    MessageDialog msg = new MessageDialog();
                    msg.EXCLAMATION();
                    msg.OK();
                    msg.MSG = "Invalid entry!";
                    msg.ShowDialog();
                    msg.Dispose();
                }
                catch { MessageBox.Show("Invalid entry!", "EZHazmat", MessageBoxButtons.OK, MessageBoxIcon.Exclamation); }
                WeightTextBox.Focus();
                this.Invalidate();
            }

        }

        /// <summary>
        /// Does the same work as OK__Click when Enter is pressed while the OK button has focus;
        /// other keys are ignored.
        /// </summary>
        private void OK__KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                try
                {
                    keyb.WindowState = System.Windows.Forms.FormWindowState.Minimized;
                }
                catch { }
                try
                {
                    calcProcess.Kill();
                    calcProcess.Close();
                }
                catch { }

                try
                {
                    weight = Double.Parse(WeightTextBox.Text.Trim());
                    oktoclose = true;
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                }
                catch
                {
                    try
                    {
                        MessageDialog msg = new MessageDialog();
                        msg.EXCLAMATION();
                        msg.OK();
                        msg.MSG = "Invalid entry!";
                        msg.ShowDialog();
                        msg.Dispose();
                    }
                    catch { MessageBox.Show("Invalid entry!", "EZHazmat", MessageBoxButtons.OK, MessageBoxIcon.Exclamation); }
                    WeightTextBox.Focus();
                    this.Invalidate();
                }
            }
        }

        /// <summary>
        /// Sets weight to 0 and does not set DialogResult to OK, so callers can tell a cancel apart
        /// by the result. oktoclose must be true before Close, or Closing would block it.
        /// </summary>
        private void Cancel__Click(object sender, System.EventArgs e)
        {
            weight = 0;
            try
            {
                calcProcess.Kill();
                calcProcess.Close();
            }
            catch { }
            oktoclose = true;
            this.Close();
        }

        /// <summary>
        /// Does the same work as Cancel__Click when Enter is pressed on the Cancel button.
        /// </summary>
        private void Cancel__KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                weight = 0;
                try
                {
                    calcProcess.Kill();
                    calcProcess.Close();
                }
                catch { }
                oktoclose = true;
                this.Close();
            }
        }

        /// <summary>
        /// Toggles the keyboard form based on kebInit. kebInit becomes false only if Close
        /// succeeds, and it becomes true after the form is shown and positioned. Focus then goes
        /// back to the text box so that typed keys land there.
        /// </summary>
        private void kb1_Click(object sender, System.EventArgs e)
        {
            if (kebInit)
            {
                try
                {
                    keyb.Close();
                    kebInit = false;
                }
                catch { }
            }
            else if (!kebInit)
            {
                keyb.Show();
                keyb.WindowState = System.Windows.Forms.FormWindowState.Normal;
                try
                {
                    // Centers the keyboard horizontally under the dialog. For example, a dialog at
                    // X=100 with width 306 and a keyboard 400 wide gives X = 153 + 100 - 200 = 53,
                    // and Y = dialog top + dialog height.
                    keyb.Location = new Point(this.Width / 2 + this.Location.X - keyb.Width / 2, this.Location.Y + this.Height);
                }
                catch { }
                kebInit = true;
                this.WeightTextBox.Focus();
            }
        }

        /// <summary>
        /// Repeats the kb1_Click toggle when Enter is pressed while kb1 has focus.
        /// </summary>
        private void kb1_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                if (kebInit)
                {
                    try
                    {
                        keyb.Close();
                        kebInit = false;
                    }
                    catch { }
                }
                else if (!kebInit)
                {
                    keyb.Show();
                    keyb.WindowState = System.Windows.Forms.FormWindowState.Normal;
                    try
                    {
                        keyb.Location = new Point(this.Width / 2 + this.Location.X - keyb.Width / 2, this.Location.Y + this.Height);
                    }
                    catch { }
                    kebInit = true;
                    this.WeightTextBox.Focus();
                }
            }
        }

        /// <summary>
        /// The button Load handlers run after the constructor, so SetBackColor receives the
        /// registry color when one was applied. Each also sets its tip text and calls its own
        /// preset method.
        /// </summary>
        private void OK__Load(object sender, System.EventArgs e)
        {
            OK_.setTipTxt = "OK";
            OK_.OK();
            OK_.SetBackColor(this.BackColor);
        }

        private void Cancel__Load(object sender, System.EventArgs e)
        {
            Cancel_.setTipTxt = "Cancel";
            Cancel_.CANCEL();
            Cancel_.SetBackColor(this.BackColor);
        }

        private void kb1_Load(object sender, System.EventArgs e)
        {
            kb1.setTipTxt = "Virtual keyboard";
            kb1.KEYBOARD();
            kb1.SetBackColor(this.BackColor);
        }

        /// <summary>
        /// Draws translucent black rectangles offset 1–2 px to the right and down behind the text
        /// box. The box covers most of them, so only a soft shadow along its right and bottom edges
        /// shows. The alpha-50 and alpha-20 fills add up where they overlap.
        /// </summary>
        private void WeightBulk_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            try
            {
                Graphics grX = e.Graphics;
                Point p = new Point(WeightTextBox.Location.X, WeightTextBox.Location.Y);
                System.Drawing.Brush b = new SolidBrush(Color.FromArgb(50, Color.Black));
                System.Drawing.Brush b1 = new SolidBrush(Color.FromArgb(20, Color.Black));
                grX.FillRectangle(b, p.X, p.Y + 1, WeightTextBox.Width, WeightTextBox.Height);
                grX.FillRectangle(b, p.X + 1, p.Y, WeightTextBox.Width, WeightTextBox.Height);

                grX.FillRectangle(b1, p.X, p.Y + 1, WeightTextBox.Width, WeightTextBox.Height);
                grX.FillRectangle(b1, p.X, p.Y + 2, WeightTextBox.Width, WeightTextBox.Height);
                grX.FillRectangle(b1, p.X + 2, p.Y, WeightTextBox.Width, WeightTextBox.Height);
                b.Dispose();
                b1.Dispose();
            }
            catch { }
        }
        /// <summary>
        /// Keeps the keyboard form docked under the dialog while the dialog moves, using the same
        /// centering formula as kb1_Click. This applies only while the keyboard is shown and not
        /// minimized or maximized.
        /// </summary>
        private void WeightBulk_LocationChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (kebInit && keyb.WindowState == System.Windows.Forms.FormWindowState.Normal) keyb.Location = new Point(this.Width / 2 + this.Location.X - keyb.Width / 2, this.Location.Y + this.Height);
            }
            catch { }
        }

        /// <summary>
        /// Write-only. The value is shown only if it is set before the form's Load event.
        /// </summary>
        public string SetShippingName
        {
            set
            {
                this.ShippingName = value;
            }
        }

	}
}
