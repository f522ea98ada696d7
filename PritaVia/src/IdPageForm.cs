/*
 * Shows a small dialog where the user types a short identifier, either an identification number or
 * a page. The caller sets setType before showing the form and reads EnteredId after it closes. In
 * Load, type 0 or 2 sets the title, the input length limit and the background colour. The form
 * cancels every close request until a button handler has set IsOKToClose, so the title-bar close
 * does nothing. A VirtualKey form can be toggled on and off, is kept centred below this dialog
 * while the dialog moves, and is closed when the dialog closes.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace PritaVia
{
	public class IdPageForm : System.Windows.Forms.Form
	{
		// http://rsdn.ru/forum/dotnet/258468.1.aspx
		private const int WM_MOUSEACTIVATE = 0x0021;
		/// <summary>
		/// Returning MA_NOACTIVATE for WM_MOUSEACTIVATE tells Windows not to activate the window
		/// that was clicked.
		/// </summary>
		private const int MA_NOACTIVATE = 3;
		private System.Windows.Forms.TextBox TextBox;
		/// <summary>
		/// True while keyb is shown. The toggle handlers flip it, and LocationChanged checks it
		/// before moving the keyboard.
		/// </summary>
		private bool kebInit = false;
		/// <summary>
		/// A single keyboard instance is created with the form and shared by every toggle handler
		/// and by Closing.
		/// </summary>
		VirtualKey keyb = new VirtualKey();
		private EZ_BUTTON.EZBUTTON ok;
		private EZ_BUTTON.EZBUTTON cancel;
		/// <summary>
		/// At -1, neither branch in Load matches, so the designer defaults stay: limit 4, silver
		/// background and the generic title.
		/// </summary>
		private int type = -1;
		/// <summary>
		/// Only the OK and Cancel click and Enter handlers set this. Closing cancels the close
		/// while it is false.
		/// </summary>
		private bool IsOKToClose = false;
		private EZ_BUTTON.EZBUTTON kb1;
		private System.ComponentModel.Container components = null;
		
		public IdPageForm()
		{
			InitializeComponent();
		}
		
		/// <summary>
		/// Пусть активация формы не выводит её на передний план:
		/// http://rsdn.ru/forum/dotnet/258468.1.aspx
		/// </summary>
		/// <param name="m">msg.</param>
		protected override void WndProc(ref Message m) 
		{ 
			// The method returns before calling base.WndProc, so the default activation never
			// happens for mouse clicks.
			if (m.Msg == WM_MOUSEACTIVATE) 
			{ 
				m.Result = (IntPtr)MA_NOACTIVATE; 
				return; 
			} 
			base.WndProc(ref m); 
		} 
		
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
		
		#region Windows Form Designer generated code
		
		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(IdPageForm));
			this.TextBox = new System.Windows.Forms.TextBox();
			this.ok = new EZ_BUTTON.EZBUTTON();
			this.cancel = new EZ_BUTTON.EZBUTTON();
			this.kb1 = new EZ_BUTTON.EZBUTTON();
			this.SuspendLayout();
			// 
			// TextBox
			// 
			this.TextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.TextBox.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.TextBox.ForeColor = System.Drawing.SystemColors.HotTrack;
			this.TextBox.Location = new System.Drawing.Point(118, 16);
			this.TextBox.MaxLength = 4;
			this.TextBox.Name = "TextBox";
			this.TextBox.Size = new System.Drawing.Size(150, 29);
			this.TextBox.TabIndex = 0;
			this.TextBox.Text = "";
			this.TextBox.WordWrap = false;
			// 
			// ok
			// 
			this.ok.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(255)), ((System.Byte)(0)));
			this.ok.Location = new System.Drawing.Point(68, 96);
			this.ok.Name = "ok";
			this.ok.Size = new System.Drawing.Size(88, 48);
			this.ok.TabIndex = 1;
			this.ok.Click += new System.EventHandler(this.ok_Click);
			this.ok.Load += new System.EventHandler(this.ok_Load);
			this.ok.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ok_KeyDown);
			// 
			// cancel
			// 
			this.cancel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(255)), ((System.Byte)(0)));
			this.cancel.Location = new System.Drawing.Point(154, 96);
			this.cancel.Name = "cancel";
			this.cancel.Size = new System.Drawing.Size(165, 48);
			this.cancel.TabIndex = 2;
			this.cancel.Click += new System.EventHandler(this.cancel_Click);
			this.cancel.Load += new System.EventHandler(this.cancel_Load);
			this.cancel.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cancel_KeyDown);
			// 
			// kb1
			// 
			this.kb1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(255)), ((System.Byte)(0)));
			this.kb1.Location = new System.Drawing.Point(280, 8);
			this.kb1.Name = "kb1";
			this.kb1.Size = new System.Drawing.Size(88, 48);
			this.kb1.TabIndex = 3;
			this.kb1.Click += new System.EventHandler(this.kb1_Click_1);
			this.kb1.Load += new System.EventHandler(this.kb1_Load);
			this.kb1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.kb1_KeyDown);
			// 
			// IdPageForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.AutoScroll = true;
			this.BackColor = System.Drawing.Color.Silver;
			this.ClientSize = new System.Drawing.Size(386, 152);
			this.Controls.Add(this.kb1);
			this.Controls.Add(this.cancel);
			this.Controls.Add(this.ok);
			this.Controls.Add(this.TextBox);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "IdPageForm";
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Emergency Response Guide ";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.IdPageForm_Closing);
			this.Load += new System.EventHandler(this.IdPageForm_Load);
			this.LocationChanged += new System.EventHandler(this.IdPageForm_LocationChanged);
			this.BackColorChanged += new System.EventHandler(this.IdPageForm_BackColorChanged);
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.IdPageForm_Paint);
			this.ResumeLayout(false);
		}
		
		#endregion
		
		private void IdPageForm_Load(object sender, System.EventArgs e)
		{
			// Load runs when the form is first shown, so setType must be called before that. For
			// example, type 2 gives "Select By Page", a limit of 3 characters and an orange
			// background.
			if (type==0)
			{
				this.Text = "Select By Identification Number";
				this.TextBox.MaxLength = 4;
				// Setting BackColor raises BackColorChanged, which recolours ok and cancel to
				// match.
				this.BackColor = Color.Yellow;
			}
			else if (type==2)
			{
				this.Text = "Select By Page";
				this.TextBox.MaxLength = 3;
				this.BackColor = Color.Orange;
			}
			
			this.TextBox.Focus();
		}
		private int ControlWidth(int space, int screenWidth, int num)
		{
			// Splits a width among num controls with equal gaps. For example, space 8, width 386
			// and num 3 give (386-32)/3 = 118, with integer division dropping any remainder.
			return (screenWidth - space * (num+1)) / num;
		}
		private void OK_Click(object sender, System.EventArgs e)
		{
			DialogResult = DialogResult.OK;
		}
		private void CancelButton_Click(object sender, System.EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
		}
		private void kbButton_Click(object sender, System.EventArgs e)
		{
			if (this.kebInit){
				try {
					this.keyb.Close();
					this.kebInit = false;
				}catch { }
			}
			else if (!this.kebInit){
				this.keyb.Show();
				this.keyb.WindowState = FormWindowState.Normal;
				// Keeps the keyboard's current X and puts its top 200 pixels below this form's
				// top.
				this.keyb.Location = new Point(this.keyb.Location.X, this.Location.Y + 200);
				this.kebInit = true;
				this.TextBox.Focus();
			}
		}
		private void IdPageForm_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// The keyboard is closed only after the close has been allowed. Any exception from
			// closing it is ignored.
			if (!this.IsOKToClose){
				e.Cancel = true;
				return;
			}

			try {
				this.keyb.End = true;
				this.keyb.Close();
			}
			catch {}
		}
		private void kb1_Click(object sender, System.EventArgs e)
		{
			if (this.kebInit){
				try {
					this.keyb.Close();
					this.kebInit = false;
				}catch { }
			}
			else if (!this.kebInit){
				this.keyb.Show();
				this.keyb.WindowState = FormWindowState.Normal;
				this.keyb.Location = new Point(this.keyb.Location.X, this.Location.Y + 200);
				this.kebInit = true;
				this.TextBox.Focus();
			}
		}
		private void userControl11_Click(object sender, System.EventArgs e)
		{
			this.IsOKToClose = true;
			DialogResult = DialogResult.OK;
		}
		private void userControl12_Click(object sender, System.EventArgs e)
		{
			this.IsOKToClose = true;
			DialogResult = DialogResult.Cancel;
		}
		private void ok_Load(object sender, System.EventArgs e)
		{
			ok.setTipTxt = "OK";
			ok.OK();
			ok.SetBackColor(this.BackColor);
		}
		private void ok_Click(object sender, System.EventArgs e)
		{
			this.IsOKToClose = true;
			DialogResult = DialogResult.OK;
		}
		private void cancel_Load(object sender, System.EventArgs e)
		{
			cancel.setTipTxt = "Cancel";
			cancel.CANCEL();
			cancel.SetBackColor(this.BackColor);
		}
		private void cancel_Click(object sender, System.EventArgs e)
		{
			this.IsOKToClose = true;
			DialogResult = DialogResult.Cancel;
		}
		private void kb1_Load(object sender, System.EventArgs e)
		{
			this.kb1.setTipTxt = "Keyboard";
			this.kb1.KEYBOARD();
			this.kb1.SetBackColor(this.BackColor);
		}
		/// <summary>
		/// This is the toggle wired to kb1. It centres the keyboard under the form: with the form
		/// at (100,50), size 392x180, and a keyboard 300 wide, it goes to (146,230).
		/// </summary>
		private void kb1_Click_1(object sender, System.EventArgs e)
		{
			if (this.kebInit){
				try {
					this.keyb.Close();
					this.kebInit = false;
				}catch { }
			}
			else if (!this.kebInit){
				this.keyb.Show();
				this.keyb.WindowState = FormWindowState.Normal;
				try {
					this.keyb.Location = new Point(this.Width/2 + this.Location.X - this.keyb.Width/2, this.Location.Y + this.Height);
				}
				catch {}
				this.kebInit = true;
				// Focus goes back to TextBox so that virtual keystrokes land in it.
				this.TextBox.Focus();
			}
		}
		private void kb1_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Enter on the keyboard button toggles the keyboard exactly as a click does.
			if (e.KeyCode == Keys.Enter){
				if (this.kebInit){
					try {
						this.keyb.Close();
						this.kebInit = false;
					}catch { }
				}
				else if (!this.kebInit){
					this.keyb.Show();
					this.keyb.WindowState = FormWindowState.Normal;
					try {
						this.keyb.Location = new Point(this.Width/2 + this.Location.X - this.keyb.Width/2, this.Location.Y + this.Height);
					}
					catch {}

					this.kebInit = true;
					this.TextBox.Focus();
				}
			}
		}
		private void ok_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Enter){
				this.IsOKToClose = true;
				DialogResult = DialogResult.OK;
			}
		}
		private void cancel_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Enter){
				this.IsOKToClose = true;
				DialogResult = DialogResult.Cancel;
			}
		}
		private void IdPageForm_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			try {

				// Fills copies of the TextBox rectangle shifted by 1-2 pixels. The TextBox covers
				// most of each copy, so only thin right and bottom edges show, layered at alpha 50
				// and 20 as a shadow.
				Point pt0 = new Point(TextBox.Location.X + 0, TextBox.Location.Y + 0);

				Brush blackBr = new SolidBrush(Color.FromArgb(50, Color.Black));
				Brush greyBr  = new SolidBrush(Color.FromArgb(20, Color.Black));

				e.Graphics.FillRectangle(blackBr, pt0.X, pt0.Y+1, TextBox.Width, TextBox.Height);
				e.Graphics.FillRectangle(blackBr, pt0.X+1, pt0.Y, TextBox.Width, TextBox.Height);

				e.Graphics.FillRectangle(greyBr, pt0.X, pt0.Y+1, TextBox.Width, TextBox.Height);
				e.Graphics.FillRectangle(greyBr, pt0.X, pt0.Y+2, TextBox.Width, TextBox.Height);
				e.Graphics.FillRectangle(greyBr, pt0.X+2, pt0.Y, TextBox.Width, TextBox.Height);

				blackBr.Dispose();
				greyBr.Dispose();

			}
			catch {
			}
		}
		private void IdPageForm_LocationChanged(object sender, System.EventArgs e)
		{
			try {
				// The keyboard is moved only while it is shown and in the Normal state. The
				// formula matches the one in kb1_Click_1.
				if (kebInit && this.keyb.WindowState == FormWindowState.Normal){
					this.keyb.Location = new Point(this.Width/2 + this.Location.X - this.keyb.Width/2, this.Location.Y + this.Height);
				}
			}
			catch {}
		}
		private void IdPageForm_BackColorChanged(object sender, System.EventArgs e)
		{
			this.ok.SetBackColor(this.BackColor);
			this.cancel.SetBackColor(this.BackColor);
		}
		public string EnteredId 
		{
			get
			{
				// Returns the raw text, which may be empty; no validation happens here.
				return TextBox.Text;
			}
		}
		
		public int setType 
		{
			set
			{
				// This setter is write-only; getType reads the same field.
				this.type = value;
			}
		}
		
		public int getType 
		{
			get
			{
				return this.type;
			}
		}
	}
}
