/*
 * Shows a modal dialog that collects a password, stores it trimmed and reports OK or Cancel
 * through DialogResult; the caller reads getPass after the dialog closes. Closing is vetoed unless
 * an image-button handler has set oktoclose first, so those handlers are the working exits. A
 * VirtualKey on-screen keyboard is toggled by kbButton or kb1, placed under the dialog and moved
 * with it. Mouse clicks do not activate the window.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace PritaVia {
	/// <summary>
	///  Window to enter a password for accesing the data of a Database Server.
	/// </summary>
	public class DataBasePasswordForm : System.Windows.Forms.Form {

		private System.Windows.Forms.TextBox passTextBox;
		private System.Windows.Forms.Button OKButton;
		private System.Windows.Forms.Button CancelButton;
		/// <summary>
		/// Stays null until an OK path copies the trimmed text, so after Cancel getPass returns
		/// null.
		/// </summary>
		private string pass=null;
		private System.Windows.Forms.Button kbButton;

		// To avoid stealing focus on mouse activation
		const int WM_MOUSEACTIVATE = 0x0021;
		const int MA_NOACTIVATE = 3;

		/// <summary>
		/// Checked in the Closing handler; OK_, cancelButton_ and the Enter-key handlers set it
		/// just before calling Close.
		/// </summary>
		private bool oktoclose=false;

		private EZ_BUTTON.EZBUTTON cancelButton_;
		private EZ_BUTTON.EZBUTTON OK_;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;


		private EZ_BUTTON.EZBUTTON kb1;
		/// <summary>
		/// True while the keyboard window is shown by a toggle; both toggle handlers and
		/// LocationChanged read it.
		/// </summary>
		private bool kebInit=false;
		private VirtualKey keyb=new VirtualKey();

		public DataBasePasswordForm(){


			InitializeComponent();

		} // end DataBasePasswordForm


		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		protected override void WndProc(ref System.Windows.Forms.Message m)
		{
			if ( m.Msg == WM_MOUSEACTIVATE ) {
				// Returning without calling base.WndProc makes this result the reply, so the
				// default activation handling never runs.
				m.Result = (IntPtr)MA_NOACTIVATE ;
				return ; }

			base.WndProc(ref m);
		}
	
		private void InitializeComponent() {
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(DataBasePasswordForm));
			this.passTextBox = new System.Windows.Forms.TextBox();
			this.OKButton = new System.Windows.Forms.Button();
			this.CancelButton = new System.Windows.Forms.Button();
			this.kbButton = new System.Windows.Forms.Button();
			this.cancelButton_ = new EZ_BUTTON.EZBUTTON();
			this.OK_ = new EZ_BUTTON.EZBUTTON();
			this.kb1 = new EZ_BUTTON.EZBUTTON();
			this.SuspendLayout();
			// 
			// passTextBox
			// 
			this.passTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.passTextBox.Font = new System.Drawing.Font("Arial", 24F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.passTextBox.ForeColor = System.Drawing.SystemColors.HotTrack;
			this.passTextBox.Location = new System.Drawing.Point(56, 16);
			this.passTextBox.MaxLength = 30;
			this.passTextBox.Name = "passTextBox";
			this.passTextBox.Size = new System.Drawing.Size(224, 44);
			this.passTextBox.TabIndex = 0;
			this.passTextBox.Text = "";
			// 
			// OKButton
			// 
			this.OKButton.BackColor = System.Drawing.Color.Silver;
			this.OKButton.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.OKButton.Location = new System.Drawing.Point(72, 64);
			this.OKButton.Name = "OKButton";
			this.OKButton.TabIndex = 1;
			this.OKButton.Text = "OK";
			this.OKButton.Visible = false;
			this.OKButton.Click += new System.EventHandler(this.OKButton_Click);
			// 
			// CancelButton
			// 
			this.CancelButton.BackColor = System.Drawing.Color.Silver;
			this.CancelButton.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.CancelButton.Location = new System.Drawing.Point(176, 64);
			this.CancelButton.Name = "CancelButton";
			this.CancelButton.Size = new System.Drawing.Size(88, 23);
			this.CancelButton.TabIndex = 2;
			this.CancelButton.Text = "CANCEL";
			this.CancelButton.Visible = false;
			this.CancelButton.Click += new System.EventHandler(this.CancelButton_Click);
			// 
			// kbButton
			// 
			this.kbButton.BackColor = System.Drawing.SystemColors.ActiveBorder;
			this.kbButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.kbButton.Font = new System.Drawing.Font("Wingdings", 27.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(2)));
			this.kbButton.ForeColor = System.Drawing.Color.Blue;
			this.kbButton.Location = new System.Drawing.Point(304, 8);
			this.kbButton.Name = "kbButton";
			this.kbButton.Size = new System.Drawing.Size(75, 40);
			this.kbButton.TabIndex = 49;
			this.kbButton.Text = "7";
			this.kbButton.Visible = false;
			this.kbButton.Click += new System.EventHandler(this.kbButton_Click);
			// 
			// cancelButton_
			// 
			this.cancelButton_.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(255)), ((System.Byte)(0)));
			this.cancelButton_.Location = new System.Drawing.Point(191, 72);
			this.cancelButton_.Name = "cancelButton_";
			this.cancelButton_.Size = new System.Drawing.Size(165, 48);
			this.cancelButton_.TabIndex = 51;
			this.cancelButton_.Click += new System.EventHandler(this.cancelButton__Click);
			this.cancelButton_.Load += new System.EventHandler(this.cancelButton__Load);
			this.cancelButton_.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cancelButton__KeyDown);
			// 
			// OK_
			// 
			this.OK_.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(255)), ((System.Byte)(0)));
			this.OK_.Location = new System.Drawing.Point(100, 72);
			this.OK_.Name = "OK_";
			this.OK_.Size = new System.Drawing.Size(88, 48);
			this.OK_.TabIndex = 50;
			this.OK_.Click += new System.EventHandler(this.OK__Click);
			this.OK_.Load += new System.EventHandler(this.OK__Load);
			this.OK_.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OK__KeyDown);
			// 
			// kb1
			// 
			this.kb1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(255)), ((System.Byte)(0)));
			this.kb1.Location = new System.Drawing.Point(304, 8);
			this.kb1.Name = "kb1";
			this.kb1.Size = new System.Drawing.Size(128, 48);
			this.kb1.TabIndex = 52;
			this.kb1.Click += new System.EventHandler(this.kb1_Click);
			this.kb1.Load += new System.EventHandler(this.kb1_Load);
			this.kb1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.kb1_KeyDown);
			// 
			// DataBasePasswordForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(456, 122);
			this.Controls.Add(this.kb1);
			this.Controls.Add(this.cancelButton_);
			this.Controls.Add(this.OK_);
			this.Controls.Add(this.kbButton);
			this.Controls.Add(this.CancelButton);
			this.Controls.Add(this.OKButton);
			this.Controls.Add(this.passTextBox);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "DataBasePasswordForm";
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Hazmat Data Sharing Password";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.DataBasePasswordForm_Closing);
			this.LocationChanged += new System.EventHandler(this.DataBasePasswordForm_LocationChanged);
			this.Closed += new System.EventHandler(this.DataBasePasswordForm_Closed);
			this.Paint += new System.Windows.Forms.PaintEventHandler(DataBasePasswordForm_Paint);
			this.ResumeLayout(false);

		}

		private void OKButton_Click(object sender, System.EventArgs e) {
			// Trim drops leading and trailing whitespace: "  abc " becomes "abc", and an all-space
			// entry becomes "".
			pass=passTextBox.Text.Trim();
			this.DialogResult=System.Windows.Forms.DialogResult.OK;
			this.Close();
		}
		
		private void CancelButton_Click(object sender, System.EventArgs e) {
			this.DialogResult=System.Windows.Forms.DialogResult.Cancel;
			this.Close();
		}

		private void DataBasePasswordForm_Closed(object sender, System.EventArgs e) {
		}

		private void DataBasePasswordForm_Closing(object sender, System.ComponentModel.CancelEventArgs e) {

			// Without oktoclose the close is cancelled, yet the keyboard below is still ended and
			// closed.
			if(!oktoclose)
				e.Cancel=true;
			try{
				keyb.End=true;
				keyb.Close();
			} catch{}

		}
	
	



		private void kbButton_Click(object sender, System.EventArgs e) {
			if(kebInit){
				// Any exception from closing the keyboard is swallowed, and kebInit then stays
				// true.
				try{keyb.Close(); kebInit=false;} catch{ }
			}
			else if (!kebInit){
				keyb.Show();
				keyb.WindowState=FormWindowState.Normal;
				// Keeps the keyboard's current X and puts its top edge at the dialog's bottom
				// edge.
				keyb.Location=new Point(keyb.Location.X,this.Location.Y+this.Height);

				kebInit=true;
				passTextBox.Focus();
			}
		}

		private void OK__Load(object sender, System.EventArgs e) {
			OK_.setTipTxt="OK";
			OK_.OK();
			OK_.SetBackColor(this.BackColor);
		}

		private void cancelButton__Load(object sender, System.EventArgs e) {
			cancelButton_.setTipTxt="Cancel";
			cancelButton_.CANCEL();
			cancelButton_.SetBackColor(this.BackColor);
		}

		private void OK__Click(object sender, System.EventArgs e) {
			try {
				// Minimizing first means LocationChanged no longer repositions the keyboard;
				// errors are ignored.
				keyb.WindowState=FormWindowState.Minimized;
			}catch{}
			pass=passTextBox.Text.Trim();
			oktoclose=true;
			this.DialogResult=System.Windows.Forms.DialogResult.OK;
			this.Close();
		
		}

		private void cancelButton__Click(object sender, System.EventArgs e) {
			oktoclose=true;
			this.DialogResult=System.Windows.Forms.DialogResult.Cancel;
			this.Close();
		}

		private void kb1_Load(object sender, System.EventArgs e) {
			kb1.setTipTxt="Keyboard";
			kb1.KEYBOARD();
			kb1.SetBackColor(this.BackColor);
		}

		private void kb1_Click(object sender, System.EventArgs e) {
			if(kebInit){
				try{keyb.Close(); kebInit=false;} catch{ }
			}
			else if (!kebInit){

				keyb.Show();
				keyb.WindowState=FormWindowState.Normal;
				// Centres the keyboard under the dialog: a dialog 464 wide at X=100 and a keyboard
				// 300 wide give X = 232+100-150 = 182.
				try{keyb.Location=new Point(this.Width/2+this.Location.X-keyb.Width/2,this.Location.Y+this.Height);
				} catch{}

				kebInit=true;
				passTextBox.Focus();
			}		
		}
  
		private void DataBasePasswordForm_LocationChanged(object sender, System.EventArgs e) {
			try{	
				// A minimized keyboard is left where it is; only a shown, Normal keyboard follows
				// the dialog.
				if(kebInit && keyb.WindowState==FormWindowState.Normal)
					keyb.Location=new Point(this.Width/2+this.Location.X-keyb.Width/2,this.Location.Y+this.Height);
			} catch{}
		}

		private void kb1_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e) {			
			if(e.KeyCode==Keys.Enter){
				// Do Cancel

				oktoclose=true;
				this.DialogResult=System.Windows.Forms.DialogResult.Cancel;
				this.Close();
			}	
		}

		private void OK__KeyDown(object sender, System.Windows.Forms.KeyEventArgs e) {
			if(e.KeyCode==Keys.Enter){
				// Do OK
				try {
					keyb.WindowState=FormWindowState.Minimized;
				}catch{}
				pass=passTextBox.Text.Trim();
				oktoclose=true;
				this.DialogResult=System.Windows.Forms.DialogResult.OK;
				this.Close();
			}			
		}

		private void cancelButton__KeyDown(object sender, System.Windows.Forms.KeyEventArgs e) {
			if(e.KeyCode==Keys.Enter){
				// Do Cancel

				oktoclose=true;
				this.DialogResult=System.Windows.Forms.DialogResult.Cancel;
				this.Close();
			}
		}

		private void DataBasePasswordForm_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			try {
				Point start = new Point(this.passTextBox.Location.X, this.passTextBox.Location.Y);
				// Alpha 50 and 20 give translucent black; these rectangles are painted on the form
				// behind the text box, so only their 1–2 pixel overhang to the right and below
				// shows, darker where fills overlap, as a drop shadow.
				Brush shadowBrush = new SolidBrush(Color.FromArgb(50, Color.Black));
				Brush shadowBrush2 = new SolidBrush(Color.FromArgb(20, Color.Black));

				e.Graphics.FillRectangle(shadowBrush, start.X, start.Y + 1, passTextBox.Width, passTextBox.Height);
				e.Graphics.FillRectangle(shadowBrush, start.X + 1, start.Y, passTextBox.Width, passTextBox.Height);
				e.Graphics.FillRectangle(shadowBrush2, start.X, start.Y + 1, passTextBox.Width, passTextBox.Height);
				e.Graphics.FillRectangle(shadowBrush2, start.X, start.Y + 2, passTextBox.Width, passTextBox.Height);
				e.Graphics.FillRectangle(shadowBrush2, start.X + 2, start.Y, passTextBox.Width, passTextBox.Height);

				// Brushes are disposed on every paint so GDI handles are not held between
				// repaints.
				shadowBrush.Dispose();
				shadowBrush2.Dispose();
			}
			catch {}
		}
		/// <summary>
		/// Read after the dialog returns; holds text only when an OK path ran.
		/// </summary>
		public string getPass {get{return pass;}}

	} // end DataBasePasswordForm
} // PritaVia
