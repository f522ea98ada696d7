/*
 * Asks for a folder name in a dialog that can also show an on-screen VirtualKey keyboard. The
 * constructor may replace the background colour with one read from the registry, and the custom
 * buttons copy whatever colour the form has when they load. OK, by click or Enter, rejects empty
 * text and otherwise stores the trimmed name and returns DialogResult.OK. Cancel stores an empty
 * string and returns DialogResult.Cancel. Both paths set oktoclose first, because Closing cancels
 * every close without it and also shuts the keyboard. kebInit tracks whether the keyboard is
 * shown, and the LocationChanged handler uses it to keep the keyboard under the form.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using Microsoft.Win32;

namespace PritaVia
{
	// main class that implements new folder dialog.
	public class NewFolderForm : System.Windows.Forms.Form
	{
		private EZ_BUTTON.EZBUTTON kb1;
		private EZ_BUTTON.EZBUTTON cancelButton_;
		private EZ_BUTTON.EZBUTTON OK_;

		private System.Windows.Forms.TextBox newFolderTextBox;
		/// <summary>
		/// Null until OK or Cancel runs, the trimmed name after OK, and "" after Cancel. Callers
		/// should check DialogResult rather than test this for null.
		/// </summary>
		private string  newFolderPath = null;

		// flag condition
		private bool oktoclose = false;
		/// <summary>
		/// True while the keyboard has been shown by the toggle and not closed again. Minimizing it
		/// leaves this flag true.
		/// </summary>
		private bool kebInit = false;

		// keyboard
		private VirtualKey  keyb = new VirtualKey();
		private System.ComponentModel.Container components = null;
		// constructor
		public NewFolderForm()
		{
			InitializeComponent();
			try
			{
				// If the key is missing, or its value cannot be unboxed as an int, the empty catch
				// keeps the designer's Silver background.
				RegistryKey ColorKeyread = Registry.LocalMachine.OpenSubKey("Software\\zalbero_DialogBoxesColorPref");
				if(ColorKeyread != null)
				{
					this.BackColor = Color.FromArgb( (int) ColorKeyread.GetValue("Software\\zalbero_DialogBoxesColorPref",(object)true) );
					ColorKeyread.Close();
				}
			}
			catch
			{}
		}
		// dispose
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
					components.Dispose();
			}
			base.Dispose( disposing );
		}
        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(NewFolderForm));
            this.kb1 = new EZ_BUTTON.EZBUTTON();
            this.cancelButton_ = new EZ_BUTTON.EZBUTTON();
            this.OK_ = new EZ_BUTTON.EZBUTTON();
            this.newFolderTextBox = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // kb1
            // 
            this.kb1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(255)), ((System.Byte)(0)));
            this.kb1.Location = new System.Drawing.Point(456, 21);
            this.kb1.Name = "kb1";
            this.kb1.Size = new System.Drawing.Size(128, 48);
            this.kb1.TabIndex = 3;
            this.kb1.Load += new System.EventHandler(this.kb1_Load);
            this.kb1.Click += new System.EventHandler(this.kb1_Click);
            this.kb1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.kb1_KeyDown);
            // 
            // cancelButton_
            // 
            this.cancelButton_.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(255)), ((System.Byte)(0)));
            this.cancelButton_.Location = new System.Drawing.Point(255, 85);
            this.cancelButton_.Name = "cancelButton_";
            this.cancelButton_.Size = new System.Drawing.Size(165, 48);
            this.cancelButton_.TabIndex = 2;
            this.cancelButton_.Load += new System.EventHandler(this.cancelButton__Load);
            this.cancelButton_.Click += new System.EventHandler(this.cancelButton__Click);
            this.cancelButton_.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cancelButton__KeyDown);
            // 
            // OK_
            // 
            this.OK_.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(255)), ((System.Byte)(0)));
            this.OK_.Location = new System.Drawing.Point(167, 85);
            this.OK_.Name = "OK_";
            this.OK_.Size = new System.Drawing.Size(88, 48);
            this.OK_.TabIndex = 1;
            this.OK_.Load += new System.EventHandler(this.OK__Load);
            this.OK_.Click += new System.EventHandler(this.OK__Click);
            this.OK_.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OK__KeyDown);
            // 
            // newFolderTextBox
            // 
            this.newFolderTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.newFolderTextBox.Font = new System.Drawing.Font("Arial", 27.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.newFolderTextBox.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.newFolderTextBox.Location = new System.Drawing.Point(52, 21);
            this.newFolderTextBox.MaxLength = 30;
            this.newFolderTextBox.Name = "newFolderTextBox";
            this.newFolderTextBox.Size = new System.Drawing.Size(396, 50);
            this.newFolderTextBox.TabIndex = 0;
            this.newFolderTextBox.Text = "";
            this.newFolderTextBox.WordWrap = false;
            // 
            // NewFolderForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.Silver;
            this.ClientSize = new System.Drawing.Size(586, 154);
            this.Controls.Add(this.kb1);
            this.Controls.Add(this.cancelButton_);
            this.Controls.Add(this.OK_);
            this.Controls.Add(this.newFolderTextBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "NewFolderForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "New Folder";
            this.Closing += new System.ComponentModel.CancelEventHandler(this.NewFolderForm_Closing);
            this.LocationChanged += new System.EventHandler(this.NewFolderForm_LocationChanged);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.NewFolderForm_Paint);
            this.Load += new System.EventHandler(this.NewFolderForm_Load);
            this.ResumeLayout(false);
        }
        #endregion

		// load
		private void kb1_Load(object sender, System.EventArgs e)
		{
			kb1.setTipTxt = "Virtual keyboard";
			kb1.KEYBOARD();		
			kb1.SetBackColor(this.BackColor);
		}// kb1_Load

		// load
		private void OK__Load(object sender, System.EventArgs e)
		{
			OK_.setTipTxt = "OK";
			OK_.OK();		
			OK_.SetBackColor(this.BackColor);
		}// OK__Load

		// load
		private void cancelButton__Load(object sender, System.EventArgs e)
		{
			cancelButton_.setTipTxt = "Cancel";
			cancelButton_.CANCEL();		
			cancelButton_.SetBackColor(this.BackColor);
		}// cancelButton__Load

		// location changed
		private void NewFolderForm_LocationChanged(object sender, System.EventArgs e)
		{
			try
			{
				// Centres the keyboard under the form. For a form at (100,200) that is 592 wide
				// and 180 high, and a keyboard 400 wide: x = 296 + 100 - 200 = 196 and y = 380. A
				// minimized keyboard is left where it is.
				if(kebInit && keyb.WindowState == FormWindowState.Normal)
					keyb.Location = new Point(this.Width/2 + this.Location.X - keyb.Width/2,this.Location.Y + this.Height);
			}
			catch{}
		}// NewFolderForm_LocationChanged

		// closing
		private void NewFolderForm_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Without oktoclose every close is cancelled, so the title bar close button cannot
			// dismiss the dialog and the path value stays null.
			if(!oktoclose)
			{
				e.Cancel = true;
				return;
			}
			try
			{		
				// The keyboard is shut whenever the dialog really closes, and any exception from
				// doing so is swallowed.
				keyb.End = true;
				keyb.Close();
			}
			catch{}

		}// NewFolderForm_Closing

		// paint form
		private void NewFolderForm_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			try
			{
				// Paints translucent black rectangles, at alpha 50 and 20, shifted 1 to 2 pixels
				// down and right of the text box. The text box covers their centre, leaving a soft
				// shadow on its lower and right edges.
				Point p = new Point(newFolderTextBox.Location.X,newFolderTextBox.Location.Y);
				Brush b = new SolidBrush(Color.FromArgb(050,Color.Black));
				Brush b2 = new SolidBrush(Color.FromArgb(020,Color.Black));
				e.Graphics.FillRectangle(b,p.X,p.Y + 1,newFolderTextBox.Width,newFolderTextBox.Height);
				e.Graphics.FillRectangle(b,p.X + 1,p.Y,newFolderTextBox.Width,newFolderTextBox.Height);
				e.Graphics.FillRectangle(b2,p.X,p.Y + 1,newFolderTextBox.Width,newFolderTextBox.Height);
				e.Graphics.FillRectangle(b2,p.X,p.Y + 2,newFolderTextBox.Width,newFolderTextBox.Height);
				e.Graphics.FillRectangle(b2,p.X + 2,p.Y,newFolderTextBox.Width,newFolderTextBox.Height);
				b.Dispose();
				b2.Dispose();
			}
			catch{}
		}// NewFolderForm_Paint

		// kb1
		private void kb1_Click(object sender, System.EventArgs e)
		{
			// Toggles the keyboard: closes it if it is up, otherwise shows it, centres it under
			// the form and puts focus back in the text box.
			if(kebInit)
			{
				try
				{
					keyb.Close();
					kebInit = false;
				}
				catch{}
			}
			else if(!kebInit)
			{
				keyb.Show();
				keyb.WindowState = FormWindowState.Normal;
				try{keyb.Location = new Point(this.Width/2 + this.Location.X - keyb.Width/2,this.Location.Y + this.Height);}
				catch{}
				kebInit = true;
				newFolderTextBox.Focus();
			}
		}// kb1_Click

		// ok
		private void OK__Click(object sender, System.EventArgs e)
		{
			OnClick();
		}// OK__Click

		// ok
		private void OnClick()
		{
			// The keyboard is minimized rather than closed, and kebInit is not cleared.
			if(kebInit)
			{
				try
				{
					keyb.WindowState = FormWindowState.Minimized;
				}
				catch{}
			}
			// no name entered.
			if(newFolderTextBox.Text == "")
			{
				// Only exactly empty text is refused here. Text made of spaces passes, and the
				// Trim below turns it into an empty string.
				try
				{ 
					MessageDialog ezmsg = new MessageDialog();
					ezmsg.OK();
					ezmsg.EXCLAMATION();
					ezmsg.MSG = "Please enter a folder name";
					ezmsg.ShowDialog();
					ezmsg.Dispose();
				}
				catch
				{
					MessageBox.Show("Please enter a folder name", "Error!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
				newFolderTextBox.Focus();
				return;
			}
			// name entered.
			else
			{
				// The name is at most 30 characters, because of the text box's MaxLength.
				newFolderPath = newFolderTextBox.Text.Trim();
				// oktoclose must be set before DialogResult and Close, because either of them can
				// raise Closing, which would otherwise cancel.
				oktoclose		= true;
				DialogResult   = DialogResult.OK;
				Close();
			}
		}// OnClick

		// key pressed
		private void OK__KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Enter)
				OnClick();
		}// OK__KeyDown

		// cancel
		private void cancelButton__Click(object sender, System.EventArgs e)
		{
			// Cancel stores "" rather than leaving null and returns DialogResult.Cancel.
			newFolderPath  = "";
			oktoclose		= true;
			DialogResult		= DialogResult.Cancel;
			Close();
		}// cancelButton__Click

		// key pressed
		private void cancelButton__KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Enter)
			{	
				newFolderPath  = "";
				oktoclose		= true;
				DialogResult		= DialogResult.Cancel;
				Close();
			}
		}// cancelButton__KeyDown

		// key pressed
		private void kb1_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Enter on the keyboard button runs the same toggle as a click.
			if (e.KeyCode == Keys.Enter)
			{	
				if(kebInit)
				{
					try
					{
						keyb.Close();
						kebInit = false;
					}
					catch{}
				}
				else if(!kebInit)
				{
					keyb.Show();
					keyb.WindowState = FormWindowState.Normal;
					try{keyb.Location = new Point(this.Width/2 + this.Location.X - keyb.Width/2,this.Location.Y + this.Height);}
					catch{}
					kebInit = true;
					newFolderTextBox.Focus();
				}
			}
		}// kb1_KeyDown

		// load
		private void NewFolderForm_Load(object sender, System.EventArgs e)
		{
			// Focus goes to the text box when the form loads, so typing starts there without a
			// click.
			newFolderTextBox.Focus();
		}// NewFolderForm_Load

		// new folder path
		public string GetNewFolderPath
		{
			// Read-only view of newFolderPath, meaningful only after the dialog has closed.
			get{return newFolderPath;}
		}// GetNewFolderPath

	}// NewFolderForm : System.Windows.Forms.Form

}
