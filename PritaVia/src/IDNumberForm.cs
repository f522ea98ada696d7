/*
 * Dialog that lets the user type or pick an identification number of up to six characters, which
 * is read back through ID in upper case. On Load the combo box is filled from the embedded
 * IDNumbers.dat resource. Unless SetKey was given true before then, a random entry is selected,
 * the box is disabled and an UNLOCK link to BuyForm is shown. A VirtualKey window is toggled by
 * the keyboard button, kept centered under the form as it moves, and closed with the form. The
 * form refuses to close until the green OK_ or Cancel_ button sets oktoclose.
 */
namespace PritaVia
{
	using System;
	using System.IO;
	using System.Windows.Forms;
	using Microsoft.Win32;
	using System.Resources;
	using System.Drawing;
	using System.Reflection;
	using System.ComponentModel;
	using System.Runtime.InteropServices;
	using EZ_BUTTON;

	public class IDNumberForm : System.Windows.Forms.Form
	{
		#region declare buttons
		private System.Windows.Forms.ComboBox IDComboBox;
		private System.Windows.Forms.Button OKButton;
		private System.Windows.Forms.LinkLabel LockedLabel;
		private System.Windows.Forms.Button kbButton;
		private System.Windows.Forms.Button CancelButton;
		private EZ_BUTTON.EZBUTTON OK_;
		private EZ_BUTTON.EZBUTTON Cancel_;
		private EZ_BUTTON.EZBUTTON kb1;
		#endregion
		private System.Windows.Forms.ToolTip IDTip;
		/// <summary>
		/// Message and reply used by WndProc: answering WM_MOUSEACTIVATE with MA_NOACTIVATE tells
		/// Windows not to activate this window when it is clicked.
		/// </summary>
		private const int WM_MOUSEACTIVATE = 33;
		private const int MA_NOACTIVATE = 3;
		[DllImport("user32", CharSet=CharSet.Ansi, EntryPoint="keybd_event", 
			 ExactSpelling=true, SetLastError=true)] 
		public static extern long keybd_event( byte bVk, byte bScan, 
			 long dwFlags, long dwExtraInfo ); 
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Written only through SetKey and read once in LoadIDComboBox, so it must be set before
		/// the form loads to keep the list unlocked.
		/// </summary>
		private bool validKey = false;
		/// <summary>
		/// True while this form has the virtual keyboard shown; each keyboard button action flips
		/// it, and LocationChanged repositions the keyboard only while it is true.
		/// </summary>
		private bool kebInit = false;
		private VirtualKey keyb = new VirtualKey();
		/// <summary>
		/// IDNumberForm_Closing cancels every close until an OK_ or Cancel_ handler sets this.
		/// </summary>
		private bool oktoclose = false;
		public IDNumberForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			try
			{
				// change background to user color setting
				Microsoft.Win32.RegistryKey RegKey2 = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("Software\\zalbero_DialogBoxesColorPref");
				if(RegKey2!=null)
				{
					// When the value is missing, GetValue returns the boxed bool true, so the int
					// cast throws and the empty catch keeps the designer's Silver background.
					this.BackColor = System.Drawing.Color.FromArgb((int)RegKey2.GetValue("Software\\zalbero_DialogBoxesColorPref",true));
					RegKey2.Close();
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
		protected override void WndProc (ref Message m)
		{
			if (m.Msg == WM_MOUSEACTIVATE)
			{
				// Returning before base.WndProc skips the default handling, so the click does not
				// make this form active.
				m.Result = (IntPtr) MA_NOACTIVATE;
				return;
			}
			base.WndProc (ref m);
		}
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(IDNumberForm));
			this.IDComboBox = new System.Windows.Forms.ComboBox();
			this.OKButton = new System.Windows.Forms.Button();
			this.LockedLabel = new System.Windows.Forms.LinkLabel();
			this.kbButton = new System.Windows.Forms.Button();
			this.CancelButton = new System.Windows.Forms.Button();
			this.OK_ = new EZ_BUTTON.EZBUTTON();
			this.Cancel_ = new EZ_BUTTON.EZBUTTON();
			this.kb1 = new EZ_BUTTON.EZBUTTON();
			this.IDTip = new System.Windows.Forms.ToolTip(this.components);
			this.SuspendLayout();
			// 
			// IDComboBox
			// 
			this.IDComboBox.BackColor = System.Drawing.Color.White;
			this.IDComboBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 24F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.IDComboBox.ForeColor = System.Drawing.SystemColors.HotTrack;
			this.IDComboBox.Location = new System.Drawing.Point(98, 24);
			this.IDComboBox.MaxLength = 6;
			this.IDComboBox.Name = "IDComboBox";
			this.IDComboBox.Size = new System.Drawing.Size(150, 45);
			this.IDComboBox.TabIndex = 0;
			this.IDTip.SetToolTip(this.IDComboBox, "Select or type an Identification Number (i.e: UN , or NA).");
			this.IDComboBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.IDComboBox_KeyPress);
			// 
			// OKButton
			// 
			this.OKButton.BackColor = System.Drawing.Color.Transparent;
			this.OKButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 24F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.OKButton.ForeColor = System.Drawing.Color.Black;
			this.OKButton.Location = new System.Drawing.Point(61, 112);
			this.OKButton.Name = "OKButton";
			this.OKButton.Size = new System.Drawing.Size(80, 40);
			this.OKButton.TabIndex = 16;
			this.OKButton.Text = "OK";
			this.OKButton.Visible = false;
			this.OKButton.Click += new System.EventHandler(this.OKButton_Click);
			// 
			// LockedLabel
			// 
			this.LockedLabel.LinkColor = System.Drawing.Color.Red;
			this.LockedLabel.Location = new System.Drawing.Point(8, 8);
			this.LockedLabel.Name = "LockedLabel";
			this.LockedLabel.Size = new System.Drawing.Size(56, 23);
			this.LockedLabel.TabIndex = 18;
			this.LockedLabel.TabStop = true;
			this.LockedLabel.Text = "UNLOCK";
			this.LockedLabel.Visible = false;
			this.LockedLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LockedLabel_LinkClicked);
			// 
			// kbButton
			// 
			this.kbButton.BackColor = System.Drawing.Color.LightGray;
			this.kbButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.kbButton.Font = new System.Drawing.Font("Wingdings", 27.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(2)));
			this.kbButton.ForeColor = System.Drawing.Color.Blue;
			this.kbButton.Location = new System.Drawing.Point(8, 32);
			this.kbButton.Name = "kbButton";
			this.kbButton.Size = new System.Drawing.Size(75, 40);
			this.kbButton.TabIndex = 45;
			this.kbButton.Text = "7";
			this.kbButton.Visible = false;
			this.kbButton.Click += new System.EventHandler(this.kbButton_Click);
			// 
			// CancelButton
			// 
			this.CancelButton.BackColor = System.Drawing.Color.Transparent;
			this.CancelButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 24F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.CancelButton.ForeColor = System.Drawing.Color.Black;
			this.CancelButton.Location = new System.Drawing.Point(157, 112);
			this.CancelButton.Name = "CancelButton";
			this.CancelButton.Size = new System.Drawing.Size(128, 40);
			this.CancelButton.TabIndex = 46;
			this.CancelButton.Text = "Cancel";
			this.CancelButton.Visible = false;
			this.CancelButton.Click += new System.EventHandler(this.CancelButton_Click_1);
			// 
			// OK_
			// 
			this.OK_.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(255)), ((System.Byte)(0)));
			this.OK_.Location = new System.Drawing.Point(56, 96);
			this.OK_.Name = "OK_";
			this.OK_.Size = new System.Drawing.Size(88, 48);
			this.OK_.TabIndex = 1;
			this.OK_.Click += new System.EventHandler(this.OK__Click);
			this.OK_.Load += new System.EventHandler(this.OK__Load);
			this.OK_.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OK__KeyDown);
			// 
			// Cancel_
			// 
			this.Cancel_.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(255)), ((System.Byte)(0)));
			this.Cancel_.Location = new System.Drawing.Point(139, 96);
			this.Cancel_.Name = "Cancel_";
			this.Cancel_.Size = new System.Drawing.Size(165, 48);
			this.Cancel_.TabIndex = 2;
			this.Cancel_.Click += new System.EventHandler(this.Cancel__Click);
			this.Cancel_.Load += new System.EventHandler(this.Cancel__Load);
			this.Cancel_.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Cancel__KeyDown);
			// 
			// kb1
			// 
			this.kb1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(255)), ((System.Byte)(0)));
			this.kb1.Location = new System.Drawing.Point(256, 24);
			this.kb1.Name = "kb1";
			this.kb1.Size = new System.Drawing.Size(96, 48);
			this.kb1.TabIndex = 3;
			this.kb1.Click += new System.EventHandler(this.kb1_Click);
			this.kb1.Load += new System.EventHandler(this.kb1_Load);
			this.kb1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.kb1_KeyDown);
			// 
			// IDNumberForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.AutoScroll = true;
			this.BackColor = System.Drawing.Color.Silver;
			this.ClientSize = new System.Drawing.Size(354, 160);
			this.Controls.Add(this.kb1);
			this.Controls.Add(this.Cancel_);
			this.Controls.Add(this.OK_);
			this.Controls.Add(this.CancelButton);
			this.Controls.Add(this.kbButton);
			this.Controls.Add(this.LockedLabel);
			this.Controls.Add(this.OKButton);
			this.Controls.Add(this.IDComboBox);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MaximumSize = new System.Drawing.Size(500, 500);
			this.MinimizeBox = false;
			this.Name = "IDNumberForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Type An Identification Number, Or Choose From The Drop Down List";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.IDNumberForm_Closing);
			this.Load += new System.EventHandler(this.IDNumberForm_Load);
			this.LocationChanged += new System.EventHandler(this.IDNumberForm_LocationChanged);
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.IDNumberForm_Paint);
			this.ResumeLayout(false);

		}
		#endregion
		
		private void IDNumberForm_Load(object sender, System.EventArgs e)
		{
			// Focus starts on the green OK button so Enter, handled in OK__KeyDown, confirms the
			// dialog.
			this.OK_.Focus();
			try
			{
				// Errors escaping LoadIDComboBox, such as from the random selection on an empty
				// list, are swallowed here.
				LoadIDComboBox();
			}
			catch
			{}
		}
		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			try
			{
				IDComboBox.SelectionLength = 0;
				// Runs on every repaint. A blank box is reset to "UN", and in both branches the
				// caret moves to the end so typing appends.
				if(this.IDComboBox.Text.Trim() == ""||this.IDComboBox.Text == null)
				{
					this.IDComboBox.Text = "UN";
					IDComboBox.SelectionStart = IDComboBox.Text.Length;
				}
				else if(this.IDComboBox.Text.Trim() != ""&&this.IDComboBox.Text != null)
				{
					IDComboBox.SelectionStart = IDComboBox.Text.Length;
				}
			}
			catch
			{
				this.IDComboBox.Text = "UN";
			}
		}

		private void LoadIDComboBox()
		{
			int Index = 0;
			try
			{
				string	ItemString;
				Assembly thisExe;
				thisExe = this.GetType().Assembly;
				// Each line of the resource becomes one trimmed item; if the resource is absent,
				// the null stream makes the StreamReader constructor throw and the error path
				// below runs.
				Stream myStream =  thisExe.GetManifestResourceStream("PritaVia.IDNumbers.dat");
				StreamReader sr= new StreamReader(myStream);
				while((ItemString=sr.ReadLine())!=null)
				{
					ItemString = ItemString.Trim();
					IDComboBox.Items.Add( ItemString );
				}
				sr.Close();
				myStream.Close();
			}
			catch( System.Exception err )
			{
				try
				{
					try
					{
						// The keyboard is minimized before the modal error appears; if
						// MessageDialog fails, a plain MessageBox shows the same text.
						keyb.WindowState = System.Windows.Forms.FormWindowState.Minimized;
					}
					catch{}
					MessageDialog ez = new MessageDialog();
					ez.ERROR();
					ez.OK();
					ez.MSG = err.Message;
					ez.ShowDialog();
					ez.Dispose();
				}
				catch
				{
					System.Windows.Forms.MessageBox.Show(err.Message, "error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning, System.Windows.Forms.MessageBoxDefaultButton.Button1);
				}
			}
			if(!(validKey))
			{
				// Random.Next excludes its bound, so with 5 items Next(4) yields 0 to 3. With no
				// items Next(-1) throws before the box is disabled or the link shown.
				Index = IDComboBox.Items.Count;
				System.Random objRandom = new System.Random();
				int Index_ = objRandom.Next(Index - 1);
				this.IDComboBox.SelectedIndex = Index_;
				this.IDComboBox.Enabled = false;
				this.LockedLabel.Visible = true;
			}
		}
		public string ID
		{
			get
			{
				// Upper-cased so a typed "un123" reads back as "UN123".
				return this.IDComboBox.Text.ToUpper();
			}
		}

		private void IDComboBox_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			string ph = e.KeyChar.ToString();
			// Enter with exactly six characters, the MaxLength, requests a close that still passes
			// through IDNumberForm_Closing.
			if(ph=="\r"&&this.IDComboBox.Text.Length==6)
			{
				this.Close();
			}
		}

		private void CancelButton_Click(object sender, System.EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
		}

		private void OKButton_Click(object sender, System.EventArgs e)
		{
			DialogResult = DialogResult.OK;
		}

		private void LockedLabel_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			try
			{
				keyb.WindowState = System.Windows.Forms.FormWindowState.Minimized;
			}
			catch{}
			// Shown modally, so this form waits until BuyForm closes; validKey is not changed
			// here.
			BuyForm buy = new BuyForm();
			buy.ShowDialog() ;
		}

		private void kbButton_Click(object sender, System.EventArgs e)
		{
			// Same show/hide toggle as kb1_Click, but keeps the keyboard's current X and only
			// moves it to this form's bottom edge.
			if(this.kebInit)
			{
				try
				{
					this.keyb.Close();
					this.kebInit = false;
				}
				catch{}
			}
			else if(!this.kebInit)
			{
				this.keyb.Show();
				keyb.WindowState = System.Windows.Forms.FormWindowState.Normal;
				this.keyb.Location = new System.Drawing.Point(this.keyb.Location.X,this.Location.Y+this.Height);
				this.kebInit = true;
				this.IDComboBox.Focus();
			}
		}

		private void IDNumberForm_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Cancels any close not preceded by an OK_ or Cancel_ action, including the title-bar
			// box and Close() calls from other handlers.
			if(!(this.oktoclose))
			{
				e.Cancel = true;
			}
			else
			{
				try
				{
					// Once closing is allowed, the keyboard gets End set before it is closed.
					this.keyb.End = true;
					this.keyb.Close();
				}
				catch{}
			}
		}

		private void CancelButton_Click_1(object sender, System.EventArgs e)
		{
			this.Close();
		}

		private void OK__Click(object sender, System.EventArgs e)
		{
			// Setting DialogResult on a modal form starts the close, so oktoclose must be true
			// first or Closing would cancel it.
			this.oktoclose = true;
			DialogResult = DialogResult.OK;		
		}

		private void OK__KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if(e.KeyCode==System.Windows.Forms.Keys.Enter)
			{
				this.oktoclose = true;
				DialogResult = DialogResult.OK;	
			}
		}

		private void Cancel__Click(object sender, System.EventArgs e)
		{
			this.oktoclose = true;
			DialogResult = DialogResult.Cancel;	
		}

		private void Cancel__KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if(e.KeyCode==System.Windows.Forms.Keys.Enter)
			{
				this.oktoclose = true;
				DialogResult = DialogResult.Cancel;
			}
		}

		private void OK__Load(object sender, System.EventArgs e)
		{
			this.OK_.setTipTxt = "Clicking OK will load the material";
			this.OK_.OK();
			// These Load events run after the constructor, so SetBackColor picks up any registry
			// color applied there.
			this.OK_.SetBackColor(this.BackColor);
		}

		private void Cancel__Load(object sender, System.EventArgs e)
		{
			this.Cancel_.setTipTxt = "Cancel the operation";
			this.Cancel_.CANCEL();
			this.Cancel_.SetBackColor(this.BackColor);
		}

		private void kb1_Click(object sender, System.EventArgs e)
		{
			this.Invalidate();
			if(this.kebInit)
			{
				try
				{
					this.keyb.Close();
					this.kebInit = false;
				}
				catch{}
			}
			else if(!this.kebInit)
			{
				this.keyb.Show();
				keyb.WindowState = System.Windows.Forms.FormWindowState.Normal;
				try
				{
					// Centers the keyboard under the form. With the form at X=100 and Width=360
					// and a 600-wide keyboard, X = 180+100-300 = -20, and Y is the form's bottom
					// edge.
					this.keyb.Location = 
						new System.Drawing.Point( this.Width/2 + this.Location.X - this.keyb.Width/2 ,
						this.Location.Y + this.Height);
				}
				catch{}
				this.kebInit = true;
				this.IDComboBox.Focus();
			}
		}

		private void kb1_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Enter on the keyboard button runs the same toggle as a click.
			if(e.KeyCode==System.Windows.Forms.Keys.Enter)
			{
				this.Invalidate();
				if(this.kebInit)
				{
					try
					{
						this.keyb.Close();
						this.kebInit = false;
					}
					catch{}
				}
				else if(!this.kebInit)
				{
					this.keyb.Show();
					keyb.WindowState = System.Windows.Forms.FormWindowState.Normal;
					try
					{
						this.keyb.Location = 
							new System.Drawing.Point( this.Width/2 + this.Location.X - this.keyb.Width/2 ,
							this.Location.Y + this.Height);
					}
					catch{}
					this.kebInit = true;
					this.IDComboBox.Focus();
				}
			}
		}

		private void kb1_Load(object sender, System.EventArgs e)
		{
			this.kb1.setTipTxt = "Virtual keyboard";
			this.kb1.KEYBOARD();
			this.kb1.SetBackColor(this.BackColor);			
		}

		private void IDNumberForm_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			Point StarterPoint = new 
				Point(this.IDComboBox.Location.X, this.IDComboBox.Location.Y );
			// Black brushes at alpha 50 and 20 fill rectangles of the combo box's size behind it;
			// only the 1 to 2 pixel offsets below and to the right stay visible, giving a shadow.
			Brush b = new SolidBrush(Color.FromArgb(50,System.Drawing.Color.Black));
			Brush b_ = new SolidBrush(Color.FromArgb(20,System.Drawing.Color.Black));
			//bottom
			e.Graphics.FillRectangle( b
				,StarterPoint.X, StarterPoint.Y+1 , this.IDComboBox.Width , this.IDComboBox.Height );
			//right
			e.Graphics.FillRectangle( b
				,StarterPoint.X + 1, StarterPoint.Y , this.IDComboBox.Width , this.IDComboBox.Height );
			//radiant
			e.Graphics.FillRectangle( b_
				,StarterPoint.X, StarterPoint.Y + 1 , this.IDComboBox.Width , this.IDComboBox.Height );
			e.Graphics.FillRectangle( b_
				,StarterPoint.X, StarterPoint.Y + 2 , this.IDComboBox.Width , this.IDComboBox.Height );
			e.Graphics.FillRectangle( b_
				,StarterPoint.X + 2 , StarterPoint.Y, this.IDComboBox.Width , this.IDComboBox.Height );
			// dispose
			b.Dispose();
			b_.Dispose();
		}

		private void IDNumberForm_LocationChanged(object sender, System.EventArgs e)
		{
			try
			{
				// Keeps a shown keyboard centered under the moving form, using kb1_Click's
				// formula; skipped while it is minimized.
				if(this.kebInit && keyb.WindowState==System.Windows.Forms.FormWindowState.Normal)
				{
					this.keyb.Location = 
						new System.Drawing.Point( this.Width/2 + this.Location.X - this.keyb.Width/2 ,
						this.Location.Y + this.Height);
				}
			}
			catch{}
		}
		public bool SetKey
		{
			set
			{
				this.validKey = value;
			}
		}
	}
}
