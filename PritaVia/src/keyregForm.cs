/*
 * Takes a registration key from the text box and sends it, with the machine's local addresses, to
 * a remote activation service. On the reply "change" it writes the key and a count into two
 * registry values under HKLM and closes with DialogResult.OK. Any other reply, or an exception
 * along the way, shows a message and closes with DialogResult.Cancel. Clicks and Enter presses on
 * the visible EZBUTTON controls and on the hidden standard buttons all lead to OnClick or to the
 * cancel path. A VirtualKey on-screen keyboard is toggled by kb1 or kbButton, tracked by kebInit,
 * and kept below the form as the form moves.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Net;
using Microsoft.Win32;
using EZ_BUTTON;


namespace PritaVia
{
	/// <summary>
	/// Dialog for entering and activating a registration key.
	/// </summary>
	public class keyregForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox textBox1;
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.Button button2;
		private System.Windows.Forms.Button kbButton;
		/// <summary>
		/// True while this form has shown the keyboard and not yet closed it; every toggle handler
		/// reads it to choose between Show and Close.
		/// </summary>
		bool kebInit=false;
		/// <summary>
		/// Set just before each Close the code makes itself; keyregForm_Closing cancels any close
		/// that finds it still false.
		/// </summary>
		bool oktoclose=false;
		/// <summary>
		/// One keyboard instance for the form's lifetime; it is minimized before message dialogs
		/// and closed from the Closing handler.
		/// </summary>
		VirtualKey keyb = new VirtualKey();

		private EZ_BUTTON.EZBUTTON kb1;
		private EZ_BUTTON.EZBUTTON cancelButton_;
		private EZ_BUTTON.EZBUTTON OK_;
		private System.Windows.Forms.LinkLabel NoKeyLink;
	
		private System.ComponentModel.Container components = null;
		bool registered=false;
		/// <summary>
		/// Win32 message sent when an inactive window is clicked, and the reply that lets the click
		/// through without activating the window.
		/// </summary>
		const int WM_MOUSEACTIVATE=0x0021;
		const int MA_NOACTIVATE=0x0003;



		public keyregForm()
		{
			//
			// Required for Win Form Designer support
			//
			InitializeComponent();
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

		/// <summary>
		/// Returning without calling base.WndProc keeps the MA_NOACTIVATE reply, so clicking the
		/// form does not activate it; all other messages take the default path.
		/// </summary>
		protected override void WndProc(ref Message m)
		{
			if(m.Msg==WM_MOUSEACTIVATE)
			{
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(keyregForm));
			this.label1 = new System.Windows.Forms.Label();
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.button1 = new System.Windows.Forms.Button();
			this.button2 = new System.Windows.Forms.Button();
			this.kbButton = new System.Windows.Forms.Button();
			this.kb1 = new EZ_BUTTON.EZBUTTON();
			this.cancelButton_ = new EZ_BUTTON.EZBUTTON();
			this.OK_ = new EZ_BUTTON.EZBUTTON();
            		this.NoKeyLink = new System.Windows.Forms.LinkLabel();
            this.SuspendLayout();
            this.NoKeyLink.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
           this.NoKeyLink.LinkColor = System.Drawing.Color.Red;
            this.NoKeyLink.Location = new System.Drawing.Point(80, 32);
            this.NoKeyLink.Name = "NoKeyLink";
            this.NoKeyLink.Size = new System.Drawing.Size(371, 24);
            this.NoKeyLink.TabIndex = 52;
            this.NoKeyLink.TabStop = true;
            this.NoKeyLink.Text = "Don\'t have a key! purchase license here";
            this.NoKeyLink.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            NoKeyLink.LinkClicked += new LinkLabelLinkClickedEventHandler(NoKeyLink_LinkClicked);
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.Blue;
            this.label1.Location = new System.Drawing.Point(81, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(399, 23);
            this.label1.TabIndex = 0;
            this.label1.Text = "Enter or paste your registration key and click OK";
            // 
            // textBox1
            // 
			this.textBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.textBox1.Font = new System.Drawing.Font("Arial", 24F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.textBox1.ForeColor = System.Drawing.Color.Blue;
            this.textBox1.Location = new System.Drawing.Point(13, 56);
			this.textBox1.MaxLength = 40;
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(552, 44);
            this.textBox1.TabIndex = 0;
            this.textBox1.Text = "";
			this.textBox1.TextChanged += new System.EventHandler(this.textBox1_TextChanged);
			// 
            // button1
            // 
			this.button1.Location = new System.Drawing.Point(24, 120);
            this.button1.Name = "button1";
            this.button1.TabIndex = 2;
            this.button1.Text = "OK";
            this.button1.Visible = false;
			this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // button2
            // 
			this.button2.Location = new System.Drawing.Point(72, 120);
            this.button2.Name = "button2";
            this.button2.TabIndex = 3;
            this.button2.Text = "Cancel";
			this.button2.Visible= false;
			this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // kbButton
            // 
			this.kbButton.BackColor = System.Drawing.SystemColors.ActiveBorder;
			this.kbButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.kbButton.Font = new System.Drawing.Font("Wingdings", 27.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(2)));
            this.kbButton.ForeColor = System.Drawing.Color.Blue;
            this.kbButton.Location = new System.Drawing.Point(488, 120);
            this.kbButton.Name = "kbButton";
            this.kbButton.Size = new System.Drawing.Size(75, 40);
            this.kbButton.TabIndex = 51;
            this.kbButton.Text = "7";
			this.kbButton.Visible = false;
			this.kbButton.Click += new System.EventHandler(this.kbButton_Click);
			// 
			// kb1
			// 
			this.kb1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(255)), ((System.Byte)(0)));
			this.kb1.Location = new System.Drawing.Point(488, 8);
			this.kb1.Name = "kb1";
			this.kb1.Size = new System.Drawing.Size(96, 48);
			this.kb1.TabIndex = 3;
			this.kb1.Click += new System.EventHandler(this.kb1_Click);
			this.kb1.Load += new System.EventHandler(this.kb1_Load);
			this.kb1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.kb1_KeyDown);
			// 
			// cancelButton_
			// 
			this.cancelButton_.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(255)), ((System.Byte)(0)));
			this.cancelButton_.Location = new System.Drawing.Point(259, 112);
			this.cancelButton_.Name = "cancelButton_";
			this.cancelButton_.Size = new System.Drawing.Size(165, 48);
			this.cancelButton_.TabIndex = 2;
			this.cancelButton_.Click += new System.EventHandler(this.cancelButton__Click);
			this.cancelButton_.Load += new System.EventHandler(this.cancelButton__Load);
			this.cancelButton_.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cancelButton__KeyDown);
			// 
			// OK_
			// 
			this.OK_.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(255)), ((System.Byte)(0)));
			this.OK_.Location = new System.Drawing.Point(163, 112);
			this.OK_.Name = "OK_";
			this.OK_.Size = new System.Drawing.Size(88, 48);
			this.OK_.TabIndex = 1;
			this.OK_.Click += new System.EventHandler(this.OK__Click);
			this.OK_.Load += new System.EventHandler(this.OK__Load);
			this.OK_.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OK__KeyDown);
			// 
			// keyregForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.AutoScroll = true;
			this.BackColor = System.Drawing.Color.Silver;
			this.ClientSize = new System.Drawing.Size(586, 172);
              this.Controls.Add(this.NoKeyLink);
			this.Controls.Add(this.kb1);
			this.Controls.Add(this.cancelButton_);
			this.Controls.Add(this.OK_);
			this.Controls.Add(this.textBox1);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.kbButton);
			this.Controls.Add(this.button2);
			this.Controls.Add(this.button1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "keyregForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Registration Form";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.keyregForm_Closing);
			this.Load += new System.EventHandler(this.keyregForm_Load);
			this.LocationChanged += new System.EventHandler(this.keyregForm_LocationChanged);
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.keyregForm_Paint);
			this.ResumeLayout(false);
		}
		#endregion

		private void keyregForm_Load(object sender, System.EventArgs e)
		{
		
		}


		public bool keyreg {get{return registered;}}
		private void button1_Click(object sender, System.EventArgs e)
		{
			OnClick();
		}
		/// <summary>
		/// Validates the input, normalizes the key, gathers local addresses, calls the service, and
		/// then either stores the key or reports the failure; every path except empty input ends by
		/// closing the form.
		/// </summary>
		void OnClick()
		{
			String strResult="";
			// Empty or whitespace-only input shows a message and returns with the form still open,
			// because oktoclose is not set on this path.
			if(textBox1.Text==null|| textBox1.Text.Trim()=="")
			{
				try{
					keyb.WindowState=FormWindowState.Minimized;
				}
				catch{}
				try{
					// The custom MessageDialog is tried first; if it throws, a standard MessageBox
					// shows the same text. The same pattern repeats for each message below.
					MessageDialog mess = new MessageDialog();
					mess.EXCLAMATION();
					mess.OK();
					mess.MSG="Please enter a valid key in the text box";
					mess.ShowDialog();
					mess.Dispose();
				}
				catch
				{
					MessageBox.Show("Please enter a valid key in the text box");
				}
				textBox1.Focus();
				return;
			}
			else
				button1.Enabled=false;
			button2.Enabled=false;
			try
			{
				string userkey=textBox1.Text.Trim();
				// Strips inner whitespace, so a pasted "AB12 CD34" becomes "AB12CD34".
				RemoveAllWhiteSpaces(ref userkey);
				// get server IP address
				String IPString=null;
				String hostName="";
				hostName=Dns.GetHostName();
				try
				{
					IPHostEntry localhostIPHostEntry = Dns.GetHostByName(hostName);
					IPAddress[] ipAddresses = localhostIPHostEntry.AddressList;
						for (int i1=0; i1<ipAddresses.Length; i1++)
						{
							IPString=IPString+" "+ipAddresses[i1].ToString();
						}

				}
				catch
				{
					IPString="";
				}

		
				// Uppercasing sends "ab12" and "AB12" to the service as the same key.
				userkey=userkey.ToUpper();
				
				PritaVia.validate.KeyValidationKeyService ClassX = new PritaVia.validate.KeyValidationKeyService();
				// A failure here, such as no network, jumps to the outer catch. Only the returned
				// string decides success.
				strResult=ClassX.ActivateCustomer("SERVICE_USER_PLACEHOLDER","SERVICE_PASSWORD_PLACEHOLDER","",userkey,IPString,"PritaVia",Application.ProductVersion,"3","","");

				// Only the exact reply "change" counts as activation; any other text is shown
				// inside the invalid-key message.
				if(strResult=="change")
				{
					try
					{
						// The subkey is opened writable and created if missing, and the value is
						// named after the subkey path. Registry exceptions are swallowed, so
						// activation still closes with OK even if the write fails.
						RegistryKey regkey=Registry.LocalMachine.OpenSubKey("Software\\SXDFSDSDF_123R",true);
						if (regkey==null) 
						{
							regkey=Registry.LocalMachine.CreateSubKey("Software\\SXDFSDSDF_123R");
							userkey=userkey.Trim().ToUpper();
							regkey.SetValue("Software\\SXDFSDSDF_123R",userkey);
							regkey.Close();
						}
						else
						{	
							userkey=userkey.Trim().ToUpper();
							regkey.SetValue("Software\\SXDFSDSDF_123R",userkey);
							regkey.Close();
						}
					}
					catch
					{}

					try
					{
						RegistryKey regkey=Registry.LocalMachine.OpenSubKey("Software\\RWERWEW_23423j_12290808",true);
						if (regkey==null) 
						{
							regkey=Registry.LocalMachine.CreateSubKey("Software\\RWERWEW_23423j_12290808");
							// Stores the integer 20 in the second key's value, using the same
							// create-if-missing pattern.
							regkey.SetValue("Software\\RWERWEW_23423j_12290808",20);
						}
						else
							regkey.SetValue("Software\\RWERWEW_23423j_12290808",20);

					}
					catch
					{}

					// oktoclose must be set before Close, or the Closing handler would cancel the
					// close.
					oktoclose=true;
					this.DialogResult=DialogResult.OK;
					this.Close();
				}
				else
				{
					try
						{
							keyb.WindowState=FormWindowState.Minimized;
						}
					catch{}
					try
					{
						MessageDialog mess = new MessageDialog();
						mess.EXCLAMATION();
						mess.OK();
						mess.MSG="Invalid key "+strResult+", contact info@keyvendor.example";
						mess.ShowDialog();
						mess.Dispose();
					}
					catch
					{
						MessageBox.Show("Invalid key "+strResult+", contact info@keyvendor.example","Error!",
							MessageBoxButtons.OK,
							MessageBoxIcon.Exclamation,
							MessageBoxDefaultButton.Button1);
					}
					oktoclose=true;
					this.DialogResult=DialogResult.Cancel;
					this.Close();
				}
			}
			catch
			{
					// Reached when any step from reading the key through the service call throws.
					// The message always blames the internet connection, whatever the cause.
					try
					{
						keyb.WindowState=FormWindowState.Minimized;
					}
					catch{}
					try
					{
						MessageDialog mess = new MessageDialog();
						mess.EXCLAMATION();
						mess.OK();
						mess.MSG="A connection to the internet could not be established, try again later (contact: info@keyvendor.example if problem persists)";
						mess.ShowDialog();
						mess.Dispose();
					}
					catch
					{
						MessageBox.Show("A connection to the internet could not be established, try again later (contact: info@keyvendor.example if problem persists)");
					}
				oktoclose=true;
				this.DialogResult=DialogResult.Cancel;
				this.Close();
			}


		}

		/// <summary>
		/// Handler of the hidden Cancel button; it follows the same path as cancelButton_.
		/// </summary>
		private void button2_Click(object sender, System.EventArgs e)
		{
			oktoclose=true;
			this.DialogResult=DialogResult.Cancel;
			this.Close();	
		}

		/// <summary>
		/// Toggles the keyboard. When showing it, this handler keeps the keyboard's own X and puts
		/// it just below the form, whereas kb1 centers it.
		/// </summary>
		private void kbButton_Click(object sender, System.EventArgs e)
		{
			if(kebInit)
			{
				try{
					// If Close throws, kebInit stays true and the next click tries Close again.
					keyb.Close();
					kebInit=false;
				}
				catch{}
			}
			else
			{
				if(!kebInit)
				{
					keyb.Show();
					keyb.WindowState=FormWindowState.Normal;
					keyb.Location=new Point(keyb.Location.X,
						this.Location.Y+this.Height);
					kebInit=true;
					textBox1.Focus();
				}
			}		
		}

		/// <summary>
		/// Closes started from the title bar or Alt+F4 are cancelled unless a button path set
		/// oktoclose first. The keyboard is left open when the close is cancelled.
		/// </summary>
		private void keyregForm_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if(!oktoclose)
			{
				e.Cancel=true;
				return;
			}
			// Exceptions from the keyboard are ignored so they cannot block the form from closing.
			try{
				keyb.End=true;
				keyb.Close();
			}
			catch
			{}
		}

		/// <summary>
		/// The button is given its tooltip and style and takes the form's background color, so it
		/// blends into the Silver form.
		/// </summary>
		private void OK__Load(object sender, System.EventArgs e)
		{
			OK_.setTipTxt = "OK";
			OK_.OK();
			OK_.SetBackColor(this.BackColor);
		}

		private void cancelButton__Load(object sender, System.EventArgs e)
		{
			cancelButton_.setTipTxt = "Cancel";
			cancelButton_.CANCEL();
			cancelButton_.SetBackColor(this.BackColor);
		}

		private void kb1_Load(object sender, System.EventArgs e)
		{
			kb1.setTipTxt = "Virtual keyboard";
			kb1.KEYBOARD();
			kb1.SetBackColor(this.BackColor);
		}

		/// <summary>
		/// Draws five translucent black rectangles behind the text box, offset 0 to 2 pixels right
		/// or down. The box covers most of them, so only thin strips show along its right and
		/// bottom edges, darkest where the alpha-50 and alpha-20 layers overlap.
		/// </summary>
		private void keyregForm_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			try
			{
			
				// get the location of the text box
				Point exitButtonPos=new Point(this.textBox1.Location.X,this.textBox1.Location.Y);		
			
				// Brushes used for the shadow
				Brush grayBrush1 = new SolidBrush( Color.FromArgb( 50, 
					Color.Black ) );
				Brush grayBrush2 = new SolidBrush( Color.FromArgb( 20, 
					Color.Black ) );

				// show shadow
				e.Graphics.FillRectangle( grayBrush1, 
                    exitButtonPos.X-0, 
                    exitButtonPos.Y+1, 
					textBox1.Width, 
					textBox1.Height );

				// show shadow 
				e.Graphics.FillRectangle( grayBrush1, 
                    exitButtonPos.X+1, 
                    exitButtonPos.Y, 
					textBox1.Width, 
					textBox1.Height );

				// show shadow
				e.Graphics.FillRectangle( grayBrush2, 
                    exitButtonPos.X, 
                    exitButtonPos.Y+1, 
					textBox1.Width, 
					textBox1.Height );

				// show shadow
				e.Graphics.FillRectangle( grayBrush2, 
                    exitButtonPos.X, 
                    exitButtonPos.Y+2, 
					textBox1.Width, 
					textBox1.Height );

				// show shadow
				e.Graphics.FillRectangle( grayBrush2, 
                    exitButtonPos.X +2, 
                    exitButtonPos.Y, 
					textBox1.Width, 
					textBox1.Height );

				// New brushes are created on every paint and released here.
				grayBrush1.Dispose();
				grayBrush2.Dispose();

			}
			catch{}	
		
		}

		private void OK__Click(object sender, System.EventArgs e)
		{
		OnClick();	
		}

		/// <summary>
		/// Enter on the focused OK button runs the same activation path as a click.
		/// </summary>
		private void OK__KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if(e.KeyCode==Keys.Enter)
				OnClick();
		}

		private void cancelButton__Click(object sender, System.EventArgs e)
		{
			oktoclose=true;
			this.DialogResult=DialogResult.Cancel;
			this.Close();	
		}

		/// <summary>
		/// Centers the keyboard under the form. For a form at X 100 that is 592 wide and a keyboard
		/// 400 wide: 296 + 100 - 200 = 196, with Y at the form's bottom edge.
		/// </summary>
		private void kb1_Click(object sender, System.EventArgs e)
		{
			if(kebInit)
			{
				try{
					keyb.Close();
					kebInit=false;
				}
				catch{}
			}
			else
			{
				if(!kebInit)
				{
					keyb.Show();
					keyb.WindowState=FormWindowState.Normal;
					try{
						keyb.Location=new Point(this.Width/2+this.Location.X-keyb.Width/2,
							this.Location.Y+this.Height);
					}
					catch{}
					kebInit=true;
					textBox1.Focus();
				}
			}		
		}
		/// <summary>
		/// Split with an empty separator array splits on whitespace, and the pieces are joined. "AB
		/// 12  CD" gives "AB", "12", "", "CD", and so "AB12CD", because empty pieces add nothing.
		/// The caller has already ruled out null.
		/// </summary>
		void RemoveAllWhiteSpaces(ref string str)
		{
			string _tmpstr = str.Trim();
			string _tmpstr1 =str.Trim();
			string[] _backup=_tmpstr1.Split(new char[0]);

			try
			{
				// Starting from null works because concatenating null with "AB" yields "AB".
				str = null;
				for(int i=0;i<_backup.Length;i++)
				{
					str=str+_backup[i];
				}
			}
			catch
			{
				// If joining fails, the trimmed original is restored.
				str = _tmpstr;
			}
			str.Trim();

		}

		/// <summary>
		/// Moves the keyboard only while it is shown and in the Normal state, keeping it centered
		/// below the form; a minimized keyboard is left where it is.
		/// </summary>
		private void keyregForm_LocationChanged(object sender, System.EventArgs e)
		{
			try{
				if(kebInit&&keyb.WindowState==FormWindowState.Normal)
					keyb.Location=new Point(this.Width/2+this.Location.X-keyb.Width/2,
						this.Location.Y+this.Height);
			}
			catch{}										
		}

		private void textBox1_TextChanged(object sender, System.EventArgs e)
		{
		
		}

		/// <summary>
		/// Enter on kb1 toggles the keyboard exactly as a click does.
		/// </summary>
		private void kb1_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if(e.KeyCode==Keys.Enter)
			{
				if(kebInit)
				{
					try{
						keyb.Close();
						kebInit=false;
					}
					catch{}
				}
				else
				{
					if(!kebInit)
					{
						keyb.Show();
						keyb.WindowState=FormWindowState.Normal;
						try{
							keyb.Location=new Point(this.Width/2+this.Location.X-keyb.Width/2,
								this.Location.Y+this.Height);
						}
						catch{}
						kebInit=true;
						textBox1.Focus();
					}
				}		
			}
		}

		/// <summary>
		/// Enter on the focused Cancel button closes with Cancel, like a click.
		/// </summary>
		private void cancelButton__KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if(e.KeyCode==Keys.Enter)
			{
				oktoclose=true;
				this.DialogResult=DialogResult.Cancel;
				this.Close();	
			}
		}

		/// <summary>
		/// Closes the keyboard, then opens the order page with the default handler. If starting the
		/// process throws, a message gives the address to type by hand. The form stays open either
		/// way.
		/// </summary>
		private void NoKeyLink_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			try{
				keyb.Close();
				kebInit=false;
			}
			catch{}
            try
            {
                System.Diagnostics.Process.Start("https://www.keyvendor.example/orderform.aspx");
            }
            catch
            {
                try
                {
                    MessageDialog mess = new MessageDialog();
                    mess.EXCLAMATION();
                    mess.OK();
                    mess.MSG = "Sorry you do not seem to have an internet connection, try later or type this line: https://www.keyvendor.example/orderform.aspx into your browser, and click go. This will redirect you to a secured page where you can purchase a key to unlock ZalbeRo";

                    mess.ShowDialog();
                    mess.Dispose();
                }
                catch
                {
                    MessageBox.Show("Sorry you do not seem to have an internet connection, try later or type this line: https://www.keyvendor.example/orderform.aspx into your browser, and click go. This will redirect you to a secured page where you can purchase a key to unlock ZalbeRo","zalbero",MessageBoxButtons.OK,
						MessageBoxIcon.Exclamation,MessageBoxDefaultButton.Button1);
                }
            }

		}

	}
}
