/*
 * Shows a small window that asks for a load number as text, and hands it back through DialogResult
 * and the TrailerNumber property. Closing is gated: the Closing handler cancels every close unless
 * oktoclose is already true, and only the OK_ and cancelButton_ handlers set it. An on-screen
 * VirtualKey keyboard is toggled by kb1 or kbButton, tracked by kebInit, kept centred below the
 * form as it moves, and closed with the form. WndProc stops mouse clicks from activating the
 * window, and the constructor loads a background colour from the registry.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using Microsoft.Win32;

namespace PritaVia
{
	public class TrailerNumberForm : System.Windows.Forms.Form
	{

		#region Win32

		/// <summary>
		/// WndProc answers this message with MA_NOACTIVATE, so clicking the form does not make it
		/// the active window.
		/// </summary>
		private const int WM_MOUSEACTIVATE = 0x0021;
		private const int MA_NOACTIVATE = 0x0003;

		#endregion
		private System.Windows.Forms.TextBox TrailerTextBox;
		private System.Windows.Forms.Button OK;
		private System.Windows.Forms.Button kbButton;
		private EZ_BUTTON.EZBUTTON OK_;
		private EZ_BUTTON.EZBUTTON cancelButton_;
		private EZ_BUTTON.EZBUTTON kb1;
		/// <summary>
		/// True while this form has shown keyb. The keyboard toggle handlers flip it, and the OK
		/// handlers and LocationChanged read it.
		/// </summary>
		private bool kebInit = false;
		/// <summary>
		/// Created once with the form and reused for every show and close toggle.
		/// </summary>
		private VirtualKey keyb = new VirtualKey();
		private System.Windows.Forms.Button CancelButton;
		/// <summary>
		/// The Closing handler cancels any close while this is false, so a handler must set it
		/// before calling Close.
		/// </summary>
		private bool oktoclose = false;

			private System.ComponentModel.Container components = null;

		public TrailerNumberForm()
		{
			InitializeComponent();

			// Load Last Used Colors

			try
			{
				// If the key is missing, RKey2 is null and the Silver colour from
				// InitializeComponent stays. If the value is missing, GetValue returns the bool
				// default true, the int cast throws, and the empty catch keeps Silver.
				RegistryKey RKey2 = Registry.LocalMachine.OpenSubKey(@"Software\zalbero_DialogBoxesColorPref");
				if (RKey2 != null)
				{
					this.BackColor =  Color.FromArgb((int)RKey2.GetValue(@"Software\zalbero_DialogBoxesColorPref",true));
					RKey2.Close();
				}
			}

			catch{}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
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

		/// <summary>
		/// Win32 Activation Messages
		/// </summary>
		#region WndProc

		protected override void WndProc(ref Message m)
		{
			
			// Every other message goes to the base handler unchanged.
			if ( m.Msg == WM_MOUSEACTIVATE) 
			{
				m.Result = (IntPtr)MA_NOACTIVATE;
			}
			else 
			{
				base.WndProc(ref m);
			}
		}

		#endregion

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(TrailerNumberForm));
			this.TrailerTextBox = new System.Windows.Forms.TextBox();
			this.OK = new System.Windows.Forms.Button();
			this.kbButton = new System.Windows.Forms.Button();
			this.CancelButton = new System.Windows.Forms.Button();
			this.OK_ = new EZ_BUTTON.EZBUTTON();
			this.cancelButton_ = new EZ_BUTTON.EZBUTTON();
			this.kb1 = new EZ_BUTTON.EZBUTTON();
			this.SuspendLayout();
			// 
			// TrailerTextBox
			// 
			this.TrailerTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.TrailerTextBox.Font = new System.Drawing.Font("Arial", 27.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.TrailerTextBox.ForeColor = System.Drawing.SystemColors.HotTrack;
			this.TrailerTextBox.Location = new System.Drawing.Point(101, 24);
			this.TrailerTextBox.MaxLength = 30;
			this.TrailerTextBox.Name = "TrailerTextBox";
			this.TrailerTextBox.Size = new System.Drawing.Size(408, 50);
			this.TrailerTextBox.TabIndex = 0;
			this.TrailerTextBox.Text = "";
			this.TrailerTextBox.WordWrap = false;
			this.TrailerTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TrailerTextBox_KeyDown);
			// 
			// OK
			// 
			this.OK.Font = new System.Drawing.Font("Microsoft Sans Serif", 24F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.OK.ForeColor = System.Drawing.Color.Black;
			this.OK.Location = new System.Drawing.Point(576, 112);
			this.OK.Name = "OK";
			this.OK.Size = new System.Drawing.Size(136, 40);
			this.OK.TabIndex = 4;
			this.OK.Text = "OK";
			this.OK.Visible = false;
			this.OK.Click += new System.EventHandler(this.OK_Click);
			// 
			// kbButton
			// 
			this.kbButton.BackColor = System.Drawing.SystemColors.ActiveBorder;
			this.kbButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.kbButton.Font = new System.Drawing.Font("Wingdings", 27.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(2)));
			this.kbButton.ForeColor = System.Drawing.Color.Blue;
			this.kbButton.Location = new System.Drawing.Point(560, 136);
			this.kbButton.Name = "kbButton";
			this.kbButton.Size = new System.Drawing.Size(112, 48);
			this.kbButton.TabIndex = 4;
			this.kbButton.Text = "7";
			this.kbButton.Visible = false;
			this.kbButton.Click += new System.EventHandler(this.kbButton_Click);
			// 
			// CancelButton
			// 
			this.CancelButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 24F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.CancelButton.ForeColor = System.Drawing.Color.Black;
			this.CancelButton.Location = new System.Drawing.Point(576, 72);
			this.CancelButton.Name = "CancelButton";
			this.CancelButton.Size = new System.Drawing.Size(136, 40);
			this.CancelButton.TabIndex = 5;
			this.CancelButton.Text = "Cancel";
			this.CancelButton.Visible = false;
			this.CancelButton.Click += new System.EventHandler(this.CancelButton_Click);
			// 
			// OK_
			// 
			this.OK_.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(255)), ((System.Byte)(0)));
			this.OK_.Location = new System.Drawing.Point(172, 88);
			this.OK_.Name = "OK_";
			this.OK_.Size = new System.Drawing.Size(88, 48);
			this.OK_.TabIndex = 1;
			this.OK_.Click += new System.EventHandler(this.OK__Click);
			this.OK_.Load += new System.EventHandler(this.OK__Load);
			this.OK_.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OK__KeyDown);
			// 
			// cancelButton_
			// 
			this.cancelButton_.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(255)), ((System.Byte)(0)));
			this.cancelButton_.Location = new System.Drawing.Point(263, 88);
			this.cancelButton_.Name = "cancelButton_";
			this.cancelButton_.Size = new System.Drawing.Size(165, 48);
			this.cancelButton_.TabIndex = 2;
			this.cancelButton_.Click += new System.EventHandler(this.cancelButton__Click);
			this.cancelButton_.Load += new System.EventHandler(this.cancelButton__Load);
			this.cancelButton_.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cancelButton__KeyDown);
			// 
			// kb1
			// 
			this.kb1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(255)), ((System.Byte)(0)));
			this.kb1.Location = new System.Drawing.Point(520, 24);
			this.kb1.Name = "kb1";
			this.kb1.Size = new System.Drawing.Size(128, 48);
			this.kb1.TabIndex = 3;
			this.kb1.Click += new System.EventHandler(this.kb1_Click);
			this.kb1.Load += new System.EventHandler(this.kb1_Load);
			this.kb1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.kb1_KeyDown);
			// 
			// TrailerNumberForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.AutoScroll = true;
			this.BackColor = System.Drawing.Color.Silver;
			this.ClientSize = new System.Drawing.Size(601, 138);
			this.Controls.Add(this.kb1);
			this.Controls.Add(this.cancelButton_);
			this.Controls.Add(this.OK_);
			this.Controls.Add(this.CancelButton);
			this.Controls.Add(this.kbButton);
			this.Controls.Add(this.OK);
			this.Controls.Add(this.TrailerTextBox);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "TrailerNumberForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Load Number";
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TrailerNumberForm_KeyDown);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.TrailerNumberForm_Closing);
			this.Load += new System.EventHandler(this.TrailerNumberForm_Load);
			this.LocationChanged += new System.EventHandler(this.TrailerNumberForm_LocationChanged);
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.TrailerNumberForm_Paint);
			this.ResumeLayout(false);

		}
		#endregion
		
		/// <summary>
		/// Each digit handler appends only while IsTooLong is false, so the text tops out at 30
		/// characters. For example, at 29 characters the digit is added, and at 30 it is ignored.
		/// </summary>
		private void button10_Click(object sender, System.EventArgs e)
		{
			if (IsTooLong() == false)
			{
				TrailerTextBox.Text = TrailerTextBox.Text + "1";
			}
		}

		private void button2_Click(object sender, System.EventArgs e)
		{
			if (IsTooLong() == false)
			{
				TrailerTextBox.Text = TrailerTextBox.Text + "2";
			}
		}

		private void button3_Click(object sender, System.EventArgs e)
		{
			if (IsTooLong() == false)
			{
				TrailerTextBox.Text = TrailerTextBox.Text + "3";
			}
		}

		private void button4_Click(object sender, System.EventArgs e)
		{
			if (IsTooLong() == false)
			{
				TrailerTextBox.Text = TrailerTextBox.Text + "4";
			}
		}

		private void button5_Click(object sender, System.EventArgs e)
		{
			if (IsTooLong() == false)
			{
				TrailerTextBox.Text = TrailerTextBox.Text + "5";
			}
		}

		private void button6_Click(object sender, System.EventArgs e)
		{
			if (IsTooLong() == false)
			{
				TrailerTextBox.Text = TrailerTextBox.Text + "6";
			}
		}

		private void button7_Click(object sender, System.EventArgs e)
		{
			if (IsTooLong() == false)
			{
				TrailerTextBox.Text = TrailerTextBox.Text + "7";
			}
		}

		private void button8_Click(object sender, System.EventArgs e)
		{
			if (IsTooLong() == false)
			{
				TrailerTextBox.Text = TrailerTextBox.Text + "8";
			}
		}

		private void button9_Click(object sender, System.EventArgs e)
		{
			if (IsTooLong() == false)
			{
				TrailerTextBox.Text = TrailerTextBox.Text + "9";
			}
		}

		private void button0_Click(object sender, System.EventArgs e)
		{
			if (IsTooLong() == false)
			{
				TrailerTextBox.Text = TrailerTextBox.Text + "0";
			}
		}

		/// <summary>
		/// Drops the last character. A one-character text is set straight to empty, and empty text
		/// is left unchanged.
		/// </summary>
		private void BackSpaceButton_Click(object sender, System.EventArgs e)
		{
			if (TrailerTextBox.Text.Length > 0)
			{
				if (TrailerTextBox.Text.Length > 1)
				{
					TrailerTextBox.Text = TrailerTextBox.Text.Remove((TrailerTextBox.Text.Length - 1), 1); 
				}
				else if (TrailerTextBox.Text.Length == 1)
				{
					TrailerTextBox.Text = "";
				}
			}
		}

		/// <summary>
		/// The 30 matches TrailerTextBox.MaxLength, so typed input and the digit handlers share one
		/// limit.
		/// </summary>
		public bool IsTooLong()
		{
			if (TrailerTextBox.Text.Length >= 30)
			{
				return true;
			}
			return false;
		}


		private void CancelButton_Click_1(object sender, System.EventArgs e)
		{
			this.Close();
		}

		private void OK_Click(object sender, System.EventArgs e)
		{
			// Text that is blank or only whitespace shows a warning and leaves the form open.
			if ((TrailerTextBox.Text.Trim()=="") || (TrailerTextBox.Text==null))
			{
				try
				{
					// If anything in the custom MessageDialog throws, the catch falls back to a
					// standard MessageBox with the same text.
					MessageDialog M = new MessageDialog();
					M.EXCLAMATION();
					M.OK();
					M.MSG="Please enter a load number";
					M.ShowDialog();
					M.Dispose();
				}
				catch
				{
					MessageBox.Show("Please enter a load number","ZalbeRo",MessageBoxButtons.OK,MessageBoxIcon.Warning,MessageBoxDefaultButton.Button1);
				}
			}
			else
			{
				// oktoclose is not set here, so the Closing handler decides whether this Close
				// goes ahead.
				DialogResult = DialogResult.OK;
				this.Close();
			}
		}


		#region Properties

		/// <summary>
		/// Callers get the text trimmed and upper-cased, so " ab12 " becomes "AB12".
		/// </summary>
		public string TrailerNumber
		{
			get
			{
				return TrailerTextBox.Text.ToUpper().Trim();
			}
		}

		#endregion

		private void TrailerNumberForm_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{		
		}

		private void TrailerTextBox_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
		}

		/// <summary>
		/// Shows the keyboard at its current X with its top at the form's bottom edge, or closes it
		/// if it is already shown. Focus then goes back to the text box.
		/// </summary>
		private void kbButton_Click(object sender, System.EventArgs e)
		{
			if(kebInit)
			{
				try
				{
					this.keyb.Close();
					this.kebInit = false;
				}
				catch{}
			}
			else if(kebInit == false)
			{
				keyb.Show();
				keyb.WindowState = FormWindowState.Normal;
				keyb.Location= new Point(keyb.Location.X, this.Location.Y+this.Height);
				kebInit = true;
				TrailerTextBox.Focus();
			}
		}


		/// <summary>
		/// A cancelled close returns before keyb is touched, so the keyboard stays open. On a real
		/// close, End is set and keyb closed, and any exception is swallowed so the form still
		/// closes.
		/// </summary>
		private void TrailerNumberForm_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if(!oktoclose)
			{
				e.Cancel = true;
				return;
			}
			
			try
			{
				this.keyb.End = true;
				this.keyb.Close();
			}
			catch{}
		}

		private void CancelButton_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		private void okButton_Click(object sender, System.EventArgs e)
		{
			DialogResult = DialogResult.OK;
			this.Close();
		}

		/// <summary>
		/// Minimizes the keyboard if it is shown, then validates. Blank input shows a message,
		/// refocuses the text box and keeps the form open.
		/// </summary>
		private void OK__Click(object sender, System.EventArgs e)
		{
			if(kebInit)
			{
				try
				{
					keyb.WindowState = FormWindowState.Minimized;
				}
				catch{}
			}

			if ((TrailerTextBox.Text.Trim()=="") || (TrailerTextBox.Text==null))
			{
				try
				{
					MessageDialog M = new MessageDialog();
					M.OK();
					M.INFORMATION();
					M.MSG="Please enter a load number";
					M.ShowDialog();
					M.Dispose();
				}
				catch
				{
					MessageBox.Show("Please enter a load number","Error!",MessageBoxButtons.OK,MessageBoxIcon.Warning,MessageBoxDefaultButton.Button1);
				}
				TrailerTextBox.Focus();
				return;
			}
			else
			{
				// Must be set before Close, or the Closing handler cancels the close.
				oktoclose = true;
				DialogResult = DialogResult.OK;
				this.Close();
			}
		}

		/// <summary>
		/// Pressing Enter while OK_ has focus runs the same steps as clicking it.
		/// </summary>
		private void OK__KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if(e.KeyCode == Keys.Enter)
			{
				if(kebInit)
				{
					try
					{
						keyb.WindowState = FormWindowState.Minimized;
					}
					catch{}
				}

				if ((TrailerTextBox.Text.Trim()=="") || (TrailerTextBox.Text==null))
				{
					try
					{
						MessageDialog M = new MessageDialog();
						M.OK();
						M.INFORMATION();
						M.MSG="Please enter a load number";
						M.ShowDialog();
						M.Dispose();
					}
					catch
					{
						MessageBox.Show("Please enter a load number","Error!",MessageBoxButtons.OK,MessageBoxIcon.Warning,MessageBoxDefaultButton.Button1);
					}
					TrailerTextBox.Focus();
					return;	
				}
				else
				{
					oktoclose = true;
					DialogResult = DialogResult.OK;
					this.Close();
				}
			}
		}

		/// <summary>
		/// Runs on the button's own Load event, after the constructor, so SetBackColor receives any
		/// colour already read from the registry.
		/// </summary>
		private void OK__Load(object sender, System.EventArgs e)
		{
			OK_.setTipTxt = "OK";
			OK_.OK();
			OK_.SetBackColor(this.BackColor);
		}

		/// <summary>
		/// Marks the form closable and returns Cancel, whatever the text holds.
		/// </summary>
		private void cancelButton__Click(object sender, System.EventArgs e)
		{
			oktoclose = true;
			DialogResult = DialogResult.Cancel;
			this.Close();
		}

		private void cancelButton__KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if(e.KeyCode == Keys.Enter)
			{
				oktoclose = true;
				DialogResult = DialogResult.Cancel;
				this.Close();
			}
		}

		private void cancelButton__Load(object sender, System.EventArgs e)
		{
			cancelButton_.setTipTxt = "Cancel";
			cancelButton_.CANCEL();
			cancelButton_.SetBackColor(this.BackColor);
		}

		private void kb1_Click(object sender, System.EventArgs e)
		{
			if(kebInit)
			{
				try
				{
					this.keyb.Close();
					this.kebInit = false;
				}
				catch{}
			}
			else if(kebInit == false)
			{
				keyb.Show();
				keyb.WindowState = FormWindowState.Normal;
				try
				{
					// Centres the keyboard under the form. For example, with X=100, Width=601 and
					// a keyboard 400 wide: 300+100-200 gives X=200, using integer division.
					keyb.Location= new Point((this.Width/2)+this.Location.X - (keyb.Width/2), this.Location.Y+this.Height);
				}
				catch{}
				kebInit = true;
				TrailerTextBox.Focus();
			}
		}

		/// <summary>
		/// Enter on kb1 toggles the keyboard exactly as a click does.
		/// </summary>
		private void kb1_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if(e.KeyCode == Keys.Enter)
			{
				if(kebInit)
				{
					try
					{
						this.keyb.Close();
						this.kebInit = false;
					}
					catch{}
				}
				else if(kebInit == false)
				{
					keyb.Show();
					keyb.WindowState = FormWindowState.Normal;
					try
					{
						keyb.Location= new Point((this.Width/2)+this.Location.X - (keyb.Width/2), this.Location.Y+this.Height);
					}
					catch{}
					kebInit = true;
					TrailerTextBox.Focus();
				}
			}
		}

		private void kb1_Load(object sender, System.EventArgs e)
		{
			kb1.setTipTxt = "Virtual keyboard";
			kb1.KEYBOARD();
			kb1.SetBackColor(this.BackColor);
		}

		/// <summary>
		/// Paints translucent black rectangles 1 to 2 pixels below and right of the text box,
		/// giving it a drop shadow. Overlapping layers at alpha 50 and 20 make the nearer edge
		/// darker.
		/// </summary>
		private void TrailerNumberForm_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			try
			{
				Point ptLocation =new Point(this.TrailerTextBox.Location.X, this.TrailerTextBox.Location.Y); 
				Brush b = new SolidBrush(Color.FromArgb(50,Color.Black));
				Brush c = new SolidBrush(Color.FromArgb(20,Color.Black));
				e.Graphics.FillRectangle(b,ptLocation.X-0, ptLocation.Y+1, this.TrailerTextBox.Width, this.TrailerTextBox.Height);
				e.Graphics.FillRectangle(b,ptLocation.X+1, ptLocation.Y-0, this.TrailerTextBox.Width, this.TrailerTextBox.Height);
				e.Graphics.FillRectangle(c,ptLocation.X-0, ptLocation.Y+1, this.TrailerTextBox.Width, this.TrailerTextBox.Height);
				e.Graphics.FillRectangle(c,ptLocation.X-0, ptLocation.Y+2, this.TrailerTextBox.Width, this.TrailerTextBox.Height);
				e.Graphics.FillRectangle(c,ptLocation.X+2, ptLocation.Y-0, this.TrailerTextBox.Width, this.TrailerTextBox.Height);
				b.Dispose();
				c.Dispose();
			}
			catch{}
		}

		/// <summary>
		/// Moves the keyboard along only while it is shown and in Normal state. After OK minimizes
		/// it, it stays where it is.
		/// </summary>
		private void TrailerNumberForm_LocationChanged(object sender, System.EventArgs e)
		{		
			try
			{
				if((this.kebInit)&&(this.keyb.WindowState == FormWindowState.Normal))
				{
					keyb.Location= new Point((this.Width/2) +this.Location.X - (keyb.Width/2), this.Location.Y+this.Height);
				}
			}
			catch{}
		}

		private void TrailerNumberForm_Load(object sender, System.EventArgs e)
		{
		}
	}
}
