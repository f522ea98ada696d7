/*
 * Collects a user name and password, checks them, and writes them as one "name|password" line
 * after a header line into a fixed file. On Load, if that file holds exactly two fields, it keeps
 * showing DataBasePasswordForm until the typed password matches the stored one, then fills both
 * boxes, or until the user cancels, which closes the form. The form refuses to close unless
 * oktoclose was set first, which the Cancel button, a successful save and a cancelled password
 * prompt all do. A separate VirtualKey window is shown or closed by the keyboard buttons, follows
 * the form when it moves, and is closed along with the form. WndProc keeps mouse clicks from
 * activating this form.
 */
namespace PritaVia {
  using System;
  using System.Drawing;
  using System.ComponentModel;
  using System.Windows.Forms;
  using System.IO;
  using Microsoft.Win32;

	public class MaterialDataBase : System.Windows.Forms.Form {
		private System.Windows.Forms.Label userNameLabel;
		private System.Windows.Forms.TextBox userNameTextBox;
		private System.Windows.Forms.TextBox passwordTextBox;
		private System.Windows.Forms.Label passwordLabel;
		private System.Windows.Forms.Button okButton;
		/// <summary>
		/// True while this form has shown keyb; the keyboard buttons use it to decide whether to
		/// close or show it.
		/// </summary>
		private bool kebInit = false;
		private System.Windows.Forms.Button kbButton;
		/// <summary>
		/// MaterialDataBase_Closing cancels every close while this is false, so each path that
		/// closes the form sets it right before calling Close.
		/// </summary>
		private bool oktoclose = false;
		/// <summary>
		/// A single keyboard window for the form's lifetime; every show, move and close goes
		/// through this instance.
		/// </summary>
		VirtualKey keyb = new VirtualKey();
		/// <summary>
		/// Scratch field for the append handlers: holds the target box's selected text for one
		/// comparison.
		/// </summary>
		string str = null;
		/// <summary>
		/// user and pass pick which text box the append and backspace handlers write to; user is
		/// checked first.
		/// </summary>
		private bool user = false;
		private bool pass = false;
		private EZ_BUTTON.EZBUTTON Cancel_;
		/// <summary>
		/// Win32 message sent when a mouse click would activate an inactive window.
		/// </summary>
		private const int WM_MOUSEACTIVATE = 0x0021;
		/// <summary>
		/// Reply to WM_MOUSEACTIVATE meaning "do not activate, but still deliver the mouse
		/// message".
		/// </summary>
		private const int MA_NOACTIVATE    = 0x0003;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private EZ_BUTTON.EZBUTTON OK_;
		private EZ_BUTTON.EZBUTTON kb1;

		public MaterialDataBase()		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

            // Same colour lookup as the other dialogs: a missing subkey leaves Silver, and a
            // missing value makes GetValue return the boxed true default, whose int cast throws
            // into the empty catch.
            try
            {
                Microsoft.Win32.RegistryKey TheKeys = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"Software\zalbero_DialogBoxesColorPref");

                if (TheKeys != null)
                {
                    this.BackColor = Color.FromArgb((int)TheKeys.GetValue(@"Software\zalbero_DialogBoxesColorPref", true)) ;
                    TheKeys.Close();
                }
            }
            catch
            {
            }
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			if( disposing ) {
				if(components != null) {
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

    protected override void WndProc(ref Message m)
    {
        // Answering MA_NOACTIVATE and skipping base handling keeps a click from activating this
        // window, while the click itself still reaches the control under it.
        if (m.Msg == WM_MOUSEACTIVATE)
        {
            m.Result = (IntPtr)MA_NOACTIVATE;
            return;
        }
        // Every other message gets normal form handling.
        base.WndProc(ref m);
    }

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(MaterialDataBase));
			this.userNameLabel = new System.Windows.Forms.Label();
			this.userNameTextBox = new System.Windows.Forms.TextBox();
			this.passwordTextBox = new System.Windows.Forms.TextBox();
			this.passwordLabel = new System.Windows.Forms.Label();
			this.okButton = new System.Windows.Forms.Button();
			this.kbButton = new System.Windows.Forms.Button();
			this.Cancel_ = new EZ_BUTTON.EZBUTTON();
			this.OK_ = new EZ_BUTTON.EZBUTTON();
			this.kb1 = new EZ_BUTTON.EZBUTTON();
			this.SuspendLayout();
			// 
			// userNameLabel
			// 
			this.userNameLabel.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.userNameLabel.ForeColor = System.Drawing.Color.Blue;
			this.userNameLabel.Location = new System.Drawing.Point(48, 16);
			this.userNameLabel.Name = "userNameLabel";
			this.userNameLabel.Size = new System.Drawing.Size(256, 24);
			this.userNameLabel.TabIndex = 2;
			this.userNameLabel.Text = "User Name:";
			// 
			// userNameTextBox
			// 
			this.userNameTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.userNameTextBox.Font = new System.Drawing.Font("Arial Black", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.userNameTextBox.ForeColor = System.Drawing.SystemColors.HotTrack;
			this.userNameTextBox.Location = new System.Drawing.Point(48, 48);
			this.userNameTextBox.Name = "userNameTextBox";
			this.userNameTextBox.Size = new System.Drawing.Size(256, 30);
			this.userNameTextBox.TabIndex = 0;
			this.userNameTextBox.Text = "";
			this.userNameTextBox.Leave += new System.EventHandler(this.userNameTextBox_Leave);
			this.userNameTextBox.Enter += new System.EventHandler(this.userNameTextBox_Enter);
			// 
			// passwordTextBox
			// 
			this.passwordTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.passwordTextBox.Font = new System.Drawing.Font("Arial Black", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.passwordTextBox.ForeColor = System.Drawing.SystemColors.HotTrack;
			this.passwordTextBox.Location = new System.Drawing.Point(344, 48);
			this.passwordTextBox.Name = "passwordTextBox";
			this.passwordTextBox.Size = new System.Drawing.Size(256, 30);
			this.passwordTextBox.TabIndex = 1;
			this.passwordTextBox.Text = "";
			this.passwordTextBox.Leave += new System.EventHandler(this.passwordTextBox_Leave);
			this.passwordTextBox.Enter += new System.EventHandler(this.passwordTextBox_Enter);
			// 
			// passwordLabel
			// 
			this.passwordLabel.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.passwordLabel.ForeColor = System.Drawing.Color.Blue;
			this.passwordLabel.Location = new System.Drawing.Point(344, 16);
			this.passwordLabel.Name = "passwordLabel";
			this.passwordLabel.Size = new System.Drawing.Size(256, 16);
			this.passwordLabel.TabIndex = 4;
			this.passwordLabel.Text = "Password:";
			// 
			// okButton
			// 
			this.okButton.BackColor = System.Drawing.Color.Silver;
			this.okButton.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.okButton.Location = new System.Drawing.Point(584, 8);
			this.okButton.Name = "okButton";
			this.okButton.Size = new System.Drawing.Size(75, 32);
			this.okButton.TabIndex = 6;
			this.okButton.Text = "OK";
			this.okButton.Visible = false;
			this.okButton.Click += new System.EventHandler(this.okButton_Click);
			// 
			// kbButton
			// 
			this.kbButton.BackColor = System.Drawing.SystemColors.ActiveBorder;
			this.kbButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.kbButton.Font = new System.Drawing.Font("Wingdings", 27.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(2)));
			this.kbButton.ForeColor = System.Drawing.Color.Blue;
			this.kbButton.Location = new System.Drawing.Point(16, 96);
			this.kbButton.Name = "kbButton";
			this.kbButton.Size = new System.Drawing.Size(75, 40);
			this.kbButton.TabIndex = 50;
			this.kbButton.Text = "7";
			this.kbButton.Visible = false;
			this.kbButton.Click += new System.EventHandler(this.kbButton_Click);
			// 
			// Cancel_
			// 
			this.Cancel_.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(255)), ((System.Byte)(0)));
			this.Cancel_.Location = new System.Drawing.Point(314, 104);
			this.Cancel_.Name = "Cancel_";
			this.Cancel_.Size = new System.Drawing.Size(165, 48);
			this.Cancel_.TabIndex = 3;
			this.Cancel_.Click += new System.EventHandler(this.Cancel__Click);
			this.Cancel_.Load += new System.EventHandler(this.Cancel__Load);
			// 
			// OK_
			// 
			this.OK_.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(255)), ((System.Byte)(0)));
			this.OK_.Location = new System.Drawing.Point(226, 104);
			this.OK_.Name = "OK_";
			this.OK_.Size = new System.Drawing.Size(88, 48);
			this.OK_.TabIndex = 2;
			this.OK_.Click += new System.EventHandler(this.OK__Click);
			this.OK_.Load += new System.EventHandler(this.OK__Load);
			this.OK_.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OK__KeyDown);
			// 
			// kb1
			// 
			this.kb1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(255)), ((System.Byte)(0)));
			this.kb1.Location = new System.Drawing.Point(608, 48);
			this.kb1.Name = "kb1";
			this.kb1.Size = new System.Drawing.Size(96, 48);
			this.kb1.TabIndex = 4;
			this.kb1.Click += new System.EventHandler(this.kb1_Click);
			this.kb1.Load += new System.EventHandler(this.kb1_Load);
			this.kb1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.kb1_KeyDown);
			// 
			// MaterialDataBase
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.AutoScroll = true;
			this.BackColor = System.Drawing.Color.Silver;
			this.ClientSize = new System.Drawing.Size(704, 158);
			this.Controls.Add(this.kb1);
			this.Controls.Add(this.Cancel_);
			this.Controls.Add(this.OK_);
			this.Controls.Add(this.kbButton);
			this.Controls.Add(this.okButton);
			this.Controls.Add(this.passwordTextBox);
			this.Controls.Add(this.passwordLabel);
			this.Controls.Add(this.userNameTextBox);
			this.Controls.Add(this.userNameLabel);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "MaterialDataBase";
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Hazmat Data Sharing Set Up";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.MaterialDataBase_Closing);
			this.Load += new System.EventHandler(this.MaterialDataBase_Load);
			this.LocationChanged += new System.EventHandler(this.MaterialDataBase_LocationChanged);
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.MaterialDataBase_Paint);
			this.ResumeLayout(false);

		}
		#endregion

		private void okButton_Click(object sender, System.EventArgs e) 
		{
			// CreateDataBase already reports its own errors, so a false result just leaves the
			// form open for another try.
			if(CreateDataBase())
			{
				MessageBox.Show("Database information created", "ZalbeRo", MessageBoxButtons.OK, MessageBoxIcon.Information);
				// Must be set before Close, or MaterialDataBase_Closing cancels the close.
				this.oktoclose = true;
				this.Close();
			}
			
		}

		/// <summary>
		/// Checks the two boxes and writes the file, returning true only after a successful write.
		/// Each failed check shows a message and returns false, while file errors are not caught
		/// here and reach the caller.
		/// </summary>
		private bool CreateDataBase() 
		{
			// Checks the untrimmed text, so a box holding only spaces passes here; the character
			// scan below then rejects it for its spaces.
			if(this.userNameTextBox.Text == "" || this.passwordTextBox.Text == "") 
			{
				MessageBox.Show("Please fill out the blank fields", "ZalbeRo", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return false;
			}

			string temp = null;

			// The reserved-name check is case-insensitive and ignores outer spaces, so "
			// hazmatDatabaseFile" is rejected too.
			temp = this.userNameTextBox.Text.Trim().ToUpper();

			if(temp == "HAZMATDATABASEFILE") 
			{
				MessageBox.Show("Cannot use " + temp + " as database name", "ZalbeRo", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return false;
			}

			// The character scan runs over both boxes at once. For example, "abc" and "x_y" fail
			// on '_', and the message names that character.
			temp = this.userNameTextBox.Text + this.passwordTextBox.Text;

			char [] temp2 = null;
			temp2 = temp.ToCharArray();
			char chrsing;

			for(int i=0; i<temp2.Length; i++) 
			{
				chrsing = temp2[i];
				// '|' has to be banned because it separates the two fields in the file, and Load's
				// Split('|') needs exactly two parts. Digits, '.' and '@' are not in this list and
				// pass, even though the message asks for letters only.
				if(chrsing == '|' || chrsing == '*' || chrsing == '/' || chrsing == '\'' || chrsing == '%' || chrsing == '~' || chrsing == '-' || chrsing == '_' || chrsing == ' ') 
				{
					MessageBox.Show("Invalid character: " + chrsing + " please only letters, no spaces.", "ZalbeRo", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					return false;
				}
			}


			string whole = null;
			string db_username = null;
			string db_password = null;
			db_username = this.userNameTextBox.Text.Trim();
			db_password = this.passwordTextBox.Text.Trim(); 
	
			// whole starts null, and concatenating null with strings yields just the strings, e.g.
			// "abc" and "xyz" give "abc|xyz".
			whole = whole + db_username + "|" + db_password;

			whole = whole.Trim();

			// "C://" is the drive root on Windows and the folder ./C: elsewhere: make sure it exists.
			Directory.CreateDirectory("C:");
			// The false argument overwrites the file, so it only ever holds the latest name and
			// password.
			StreamWriter textfile = new StreamWriter("C://ezhazmat_customer_database_DO_NOT_DELETE.dat",false);
			// A fixed first line; MaterialDataBase_Load skips it with its first ReadLine.
			textfile.WriteLine("DO NOT DELETE THIS FILE");
			textfile.WriteLine(whole);
			textfile.Close();

			return true;

		}

		private void MaterialDataBase_Load(object sender, System.EventArgs e) 
		{
			// Every failure in this block, including a missing file or a file with no second line
			// (ReadLine returns null and Split then throws), ends in the single message below.
			try 
			{

				string temp1 = null;

				string [] temp2 = null;

				StreamReader textfile = new StreamReader("C://ezhazmat_customer_database_DO_NOT_DELETE.dat");

				// Discards the header line that CreateDataBase writes.
				textfile.ReadLine();

				temp1 = textfile.ReadLine();

				temp2 = temp1.Split('|');

				// Only a well-formed "name|password" line triggers the prompt; with no '|' or with
				// two of them, the boxes stay empty and the form opens for new input.
				if(temp2.Length == 2) 
				{
					bool btry = true;
					DialogResult result;
					string pass = null;
					string password = null;

					// Repeats until the password matches or the user cancels. A wrong password
					// shows a message and opens a fresh DataBasePasswordForm.
					while(btry) 
					{
						// The stored password is trimmed before comparing, and the comparison is
						// exact and case-sensitive.
						password = temp2[1].Trim();

						DataBasePasswordForm d = new DataBasePasswordForm();
						result = d.ShowDialog();

						if(result == DialogResult.OK) 
						{
							pass = d.getPass;

							if(pass == password) 
							{
								// The boxes get the stored fields as read, without trimming.
								this.userNameTextBox.Text = temp2[0];
								this.passwordTextBox.Text = temp2[1];
								btry = false;
							}
							else 
							{
								MessageBox.Show("Invalid password", "ZalbeRo", MessageBoxButtons.OK, MessageBoxIcon.Stop);
							}
						}

						// Cancelling the prompt closes this form too, with oktoclose set so
						// Closing lets it go.
						if(result == DialogResult.Cancel) 
						{
							btry = false;
							this.oktoclose = true;
							this.Close();
						}
					}
				}

				textfile.Close();
			}
			catch 
			{
				MessageBox.Show("Cannot open file, or file has not been created", "ZalbeRo", MessageBoxButtons.OK, MessageBoxIcon.Stop);
			}
		}

		private void DeleteDataBaseButton_Click(object sender, System.EventArgs e) 
		{
			RegistryKey RegKey = Registry.LocalMachine.OpenSubKey(@"Software\zalbero_data_base_file");

			if(RegKey != null) 
			{
				try 
				{
					RegKey.DeleteValue("dataBaseName");
					MessageBox.Show("DataBase deleted", "ZalbeRo", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				this.okButton.Visible = true;
					this.userNameTextBox.Text = "";
					this.passwordTextBox.Text = "";
				}
				catch(Exception err) 
				{
					MessageBox.Show(err.Message, "ZalbeRo", MessageBoxButtons.OK, MessageBoxIcon.Error);
					this.Close();
				}
			}
		}

		/// <summary>
		/// Appends one character, here "q", to the box chosen by user, or else by pass. When the
		/// box's selected text equals its whole text, the box is cleared first, so "ab" fully
		/// selected becomes "q". An empty box also matches, since both strings are "". The handlers
		/// that follow repeat this pattern with other characters.
		/// </summary>
		private void button12_Click(object sender, System.EventArgs e) 
		{
			if(this.user == true) 
			{
				str = this.userNameTextBox.SelectedText;
				if(str == this.userNameTextBox.Text) 
				{
					this.userNameTextBox.Text = "";
				}
				this.userNameTextBox.Text = this.userNameTextBox.Text + "q"; 
				return;
			}

			if(this.pass == true) 
			{
				str = this.passwordTextBox.SelectedText;
				if(str == this.passwordTextBox.Text) 
				{
					this.passwordTextBox.Text = "";
				}
				this.passwordTextBox.Text = this.passwordTextBox.Text + "q"; 	
			}
		
		}

		private void button11_Click(object sender, System.EventArgs e) 
		{	
			if(this.user == true) 
			{
				str = this.userNameTextBox.SelectedText;
				if(str == this.userNameTextBox.Text) 
				{
					this.userNameTextBox.Text = "";
				}
				this.userNameTextBox.Text = this.userNameTextBox.Text + "w"; 
				return;
			}

			if(this.pass == true) 
			{
				str = this.passwordTextBox.SelectedText;
				if(str == this.passwordTextBox.Text) 
				{
					this.passwordTextBox.Text = "";
				}
				this.passwordTextBox.Text = this.passwordTextBox.Text + "w"; 	
			}
									
		}

		private void button13_Click(object sender, System.EventArgs e) 
		{
			if(this.user == true) 
			{
				str = this.userNameTextBox.SelectedText;
				if(str == this.userNameTextBox.Text) 
				{
					this.userNameTextBox.Text = "";
				}
				this.userNameTextBox.Text = this.userNameTextBox.Text + "e"; 
				return;
			}

			if(this.pass == true) 
			{
				str = this.passwordTextBox.SelectedText;
				if(str == this.passwordTextBox.Text) 
				{
					this.passwordTextBox.Text = "";
				}
				this.passwordTextBox.Text = this.passwordTextBox.Text + "e"; 	
			}		
		}

		private void button14_Click(object sender, System.EventArgs e) 
		{
			if(this.user == true) 
			{
				str = this.userNameTextBox.SelectedText;
				if(str == this.userNameTextBox.Text) 
				{
					this.userNameTextBox.Text = "";
				}
				this.userNameTextBox.Text = this.userNameTextBox.Text + "r"; 
				return;
			}

			if(this.pass == true) 
			{
				str = this.passwordTextBox.SelectedText;
				if(str == this.passwordTextBox.Text) 
				{
					this.passwordTextBox.Text = "";
				}
				this.passwordTextBox.Text = this.passwordTextBox.Text + "r"; 	
			}		
		
		}

		private void button15_Click(object sender, System.EventArgs e) 
		{
			if(this.user == true) 
			{
				str = this.userNameTextBox.SelectedText;
				if(str == this.userNameTextBox.Text) 
				{
					this.userNameTextBox.Text = "";
				}
				this.userNameTextBox.Text = this.userNameTextBox.Text + "t"; 
				return;
			}

			if(this.pass == true) 
			{
				str = this.passwordTextBox.SelectedText;
				if(str == this.passwordTextBox.Text) 
				{
					this.passwordTextBox.Text = "";
				}
				this.passwordTextBox.Text = this.passwordTextBox.Text + "t"; 	
			}		
		
		}

		private void button16_Click(object sender, System.EventArgs e) 
		{
			if(this.user == true) 
			{
				str = this.userNameTextBox.SelectedText;
				if(str == this.userNameTextBox.Text) 
				{
					this.userNameTextBox.Text = "";
				}
				this.userNameTextBox.Text = this.userNameTextBox.Text + "y"; 
				return;
			}

			if(this.pass == true) 
			{
				str = this.passwordTextBox.SelectedText;
				if(str == this.passwordTextBox.Text) 
				{
					this.passwordTextBox.Text = "";
				}
				this.passwordTextBox.Text = this.passwordTextBox.Text + "y"; 	
			}		

		}

		private void button17_Click(object sender, System.EventArgs e) 
		{
			if(this.user == true) 
			{
				str = this.userNameTextBox.SelectedText;
				if(str == this.userNameTextBox.Text) 
				{
					this.userNameTextBox.Text = "";
				}
				this.userNameTextBox.Text = this.userNameTextBox.Text + "u"; 
				return;
			}

			if(this.pass == true) 
			{
				str = this.passwordTextBox.SelectedText;
				if(str == this.passwordTextBox.Text) 
				{
					this.passwordTextBox.Text = "";
				}
				this.passwordTextBox.Text = this.passwordTextBox.Text + "u"; 	
			}				

		}

		private void button18_Click(object sender, System.EventArgs e) 
		{
			if(this.user == true) 
			{
				str = this.userNameTextBox.SelectedText;
				if(str == this.userNameTextBox.Text) 
				{
					this.userNameTextBox.Text = "";
				}
				this.userNameTextBox.Text = this.userNameTextBox.Text + "i"; 
				return;
			}

			if(this.pass == true) 
			{
				str = this.passwordTextBox.SelectedText;
				if(str == this.passwordTextBox.Text) 
				{
					this.passwordTextBox.Text = "";
				}
				this.passwordTextBox.Text = this.passwordTextBox.Text + "i"; 	
			}										
		}

		private void button19_Click(object sender, System.EventArgs e) 
		{
			if(this.user == true) 
			{
				str = this.userNameTextBox.SelectedText;
				if(str == this.userNameTextBox.Text) 
				{
					this.userNameTextBox.Text = "";
				}
				this.userNameTextBox.Text = this.userNameTextBox.Text + "o"; 
				return;
			}

			if(this.pass == true) 
			{
				str = this.passwordTextBox.SelectedText;
				if(str == this.passwordTextBox.Text) 
				{
					this.passwordTextBox.Text = "";
				}
				this.passwordTextBox.Text = this.passwordTextBox.Text + "o"; 	
			}		
		}

		private void button20_Click(object sender, System.EventArgs e) 
		{
			if(this.user == true) 
			{
				str = this.userNameTextBox.SelectedText;
				if(str == this.userNameTextBox.Text) 
				{
					this.userNameTextBox.Text = "";
				}
				this.userNameTextBox.Text = this.userNameTextBox.Text + "p"; 
				return;
			}

			if(this.pass == true) 
			{
				str = this.passwordTextBox.SelectedText;
				if(str == this.passwordTextBox.Text) 
				{
					this.passwordTextBox.Text = "";
				}
				this.passwordTextBox.Text = this.passwordTextBox.Text + "p"; 	
			}		
		}

		private void button1_Click(object sender, System.EventArgs e) 
		{
			if(this.user == true) 
			{
				str = this.userNameTextBox.SelectedText;
				if(str == this.userNameTextBox.Text) 
				{
					this.userNameTextBox.Text = "";
				}
				this.userNameTextBox.Text = this.userNameTextBox.Text + "a"; 
				return;
			}

			if(this.pass == true) 
			{
				str = this.passwordTextBox.SelectedText;
				if(str == this.passwordTextBox.Text) 
				{
					this.passwordTextBox.Text = "";
				}
				this.passwordTextBox.Text = this.passwordTextBox.Text + "a"; 	
			}		
		}

		private void button21_Click(object sender, System.EventArgs e) 
		{	
			if(this.user == true) 
			{
				str = this.userNameTextBox.SelectedText;
				if(str == this.userNameTextBox.Text) 
				{
					this.userNameTextBox.Text = "";
				}
				this.userNameTextBox.Text = this.userNameTextBox.Text + "s"; 
				return;
			}

			if(this.pass == true) 
			{
				str = this.passwordTextBox.SelectedText;
				if(str == this.passwordTextBox.Text) 
				{
					this.passwordTextBox.Text = "";
				}
				this.passwordTextBox.Text = this.passwordTextBox.Text + "s"; 	
			}									
		}

		private void button22_Click(object sender, System.EventArgs e) 
		{
			if(this.user == true) 
			{
				str = this.userNameTextBox.SelectedText;
				if(str == this.userNameTextBox.Text) 
				{
					this.userNameTextBox.Text = "";
				}
				this.userNameTextBox.Text = this.userNameTextBox.Text + "d"; 
				return;
			}

			if(this.pass == true) 
			{
				str = this.passwordTextBox.SelectedText;
				if(str == this.passwordTextBox.Text) 
				{
					this.passwordTextBox.Text = "";
				}
				this.passwordTextBox.Text = this.passwordTextBox.Text + "d"; 	
			}		
		
		}

		private void button23_Click(object sender, System.EventArgs e) 
		{
			if(this.user == true) 
			{
				str = this.userNameTextBox.SelectedText;
				if(str == this.userNameTextBox.Text) 
				{
					this.userNameTextBox.Text = "";
				}
				this.userNameTextBox.Text = this.userNameTextBox.Text + "f"; 
				return;
			}

			if(this.pass == true) 
			{
				str = this.passwordTextBox.SelectedText;
				if(str == this.passwordTextBox.Text) 
				{
					this.passwordTextBox.Text = "";
				}
				this.passwordTextBox.Text = this.passwordTextBox.Text + "f"; 	
			}		
		}

		private void button24_Click(object sender, System.EventArgs e) 
		{
			if(this.user == true) 
			{
				str = this.userNameTextBox.SelectedText;
				if(str == this.userNameTextBox.Text) 
				{
					this.userNameTextBox.Text = "";
				}
				this.userNameTextBox.Text = this.userNameTextBox.Text + "g"; 
				return;
			}

			if(this.pass == true) 
			{
				str = this.passwordTextBox.SelectedText;
				if(str == this.passwordTextBox.Text) 
				{
					this.passwordTextBox.Text = "";
				}
				this.passwordTextBox.Text = this.passwordTextBox.Text + "g"; 	
			}				
		
		}

		private void button25_Click(object sender, System.EventArgs e) 
		{	
			if(this.user == true) 
			{
				str = this.userNameTextBox.SelectedText;
				if(str == this.userNameTextBox.Text) 
				{
					this.userNameTextBox.Text = "";
				}
				this.userNameTextBox.Text = this.userNameTextBox.Text + "h"; 
				return;
			}

			if(this.pass == true) 
			{
				str = this.passwordTextBox.SelectedText;
				if(str == this.passwordTextBox.Text) 
				{
					this.passwordTextBox.Text = "";
				}
				this.passwordTextBox.Text = this.passwordTextBox.Text + "h"; 	
			}					

		}

		private void button26_Click(object sender, System.EventArgs e) 
		{
			if(this.user == true) 
			{
				str = this.userNameTextBox.SelectedText;
				if(str == this.userNameTextBox.Text) 
				{
					this.userNameTextBox.Text = "";
				}
				this.userNameTextBox.Text = this.userNameTextBox.Text + "j"; 
				return;
			}

			if(this.pass == true) 
			{
				str = this.passwordTextBox.SelectedText;
				if(str == this.passwordTextBox.Text) 
				{
					this.passwordTextBox.Text = "";
				}
				this.passwordTextBox.Text = this.passwordTextBox.Text + "j"; 	
			}					
			
		}

		private void button27_Click(object sender, System.EventArgs e) 
		{
			if(this.user == true) 
			{
				str = this.userNameTextBox.SelectedText;
				if(str == this.userNameTextBox.Text) 
				{
					this.userNameTextBox.Text = "";
				}
				this.userNameTextBox.Text = this.userNameTextBox.Text + "k"; 
				return;
			}

			if(this.pass == true) 
			{
				str = this.passwordTextBox.SelectedText;
				if(str == this.passwordTextBox.Text) 
				{
					this.passwordTextBox.Text = "";
				}
				this.passwordTextBox.Text = this.passwordTextBox.Text + "k"; 	
			}					
		
		}

		private void button28_Click(object sender, System.EventArgs e) 
		{
			if(this.user == true) 
			{
				str = this.userNameTextBox.SelectedText;
				if(str == this.userNameTextBox.Text) 
				{
					this.userNameTextBox.Text = "";
				}
				this.userNameTextBox.Text = this.userNameTextBox.Text + "l"; 
				return;
			}

			if(this.pass == true) 
			{
				str = this.passwordTextBox.SelectedText;
				if(str == this.passwordTextBox.Text) 
				{
					this.passwordTextBox.Text = "";
				}
				this.passwordTextBox.Text = this.passwordTextBox.Text + "l"; 	
			}					
		
		}

		private void button29_Click(object sender, System.EventArgs e) 
		{
			if(this.user == true) 
			{
				str = this.userNameTextBox.SelectedText;
				if(str == this.userNameTextBox.Text) 
				{
					this.userNameTextBox.Text = "";
				}
				this.userNameTextBox.Text = this.userNameTextBox.Text + "z"; 
				return;
			}

			if(this.pass == true) 
			{
				str = this.passwordTextBox.SelectedText;
				if(str == this.passwordTextBox.Text) 
				{
					this.passwordTextBox.Text = "";
				}
				this.passwordTextBox.Text = this.passwordTextBox.Text + "z"; 	
			}					
		
		}

		private void button30_Click(object sender, System.EventArgs e) 
		{
			if(this.user == true) 
			{
				str = this.userNameTextBox.SelectedText;
				if(str == this.userNameTextBox.Text) 
				{
					this.userNameTextBox.Text = "";
				}
				this.userNameTextBox.Text = this.userNameTextBox.Text + "x"; 
				return;
			}

			if(this.pass == true) 
			{
				str = this.passwordTextBox.SelectedText;
				if(str == this.passwordTextBox.Text) 
				{
					this.passwordTextBox.Text = "";
				}
				this.passwordTextBox.Text = this.passwordTextBox.Text + "x"; 	
			}					

		}

		private void button31_Click(object sender, System.EventArgs e) 
		{
			if(this.user == true) 
			{
				str = this.userNameTextBox.SelectedText;
				if(str == this.userNameTextBox.Text) 
				{
					this.userNameTextBox.Text = "";
				}
				this.userNameTextBox.Text = this.userNameTextBox.Text + "c"; 
				return;
			}

			if(this.pass == true) 
			{
				str = this.passwordTextBox.SelectedText;
				if(str == this.passwordTextBox.Text) 
				{
					this.passwordTextBox.Text = "";
				}
				this.passwordTextBox.Text = this.passwordTextBox.Text + "c"; 	
			}					
		}

		private void button32_Click(object sender, System.EventArgs e) 
		{	
			if(this.user == true) 
			{
				str = this.userNameTextBox.SelectedText;
				if(str == this.userNameTextBox.Text) 
				{
					this.userNameTextBox.Text = "";
				}
				this.userNameTextBox.Text = this.userNameTextBox.Text + "v"; 
				return;
			}

			if(this.pass == true) 
			{
				str = this.passwordTextBox.SelectedText;
				if(str == this.passwordTextBox.Text) 
				{
					this.passwordTextBox.Text = "";
				}
				this.passwordTextBox.Text = this.passwordTextBox.Text + "v"; 	
			}					
		
		}

		private void button33_Click(object sender, System.EventArgs e) 
		{
			if(this.user == true) 
			{
				str = this.userNameTextBox.SelectedText;
				if(str == this.userNameTextBox.Text) 
				{
					this.userNameTextBox.Text = "";
				}
				this.userNameTextBox.Text = this.userNameTextBox.Text + "b"; 
				return;
			}

			if(this.pass == true) 
			{
				str = this.passwordTextBox.SelectedText;
				if(str == this.passwordTextBox.Text) 
				{
					this.passwordTextBox.Text = "";
				}
				this.passwordTextBox.Text = this.passwordTextBox.Text + "b"; 	
			}							
			
		}

		private void button34_Click(object sender, System.EventArgs e) 
		{
			if(this.user == true) 
			{
				str = this.userNameTextBox.SelectedText;
				if(str == this.userNameTextBox.Text) 
				{
					this.userNameTextBox.Text = "";
				}
				this.userNameTextBox.Text = this.userNameTextBox.Text + "n"; 
				return;
			}

			if(this.pass == true) 
			{
				str = this.passwordTextBox.SelectedText;
				if(str == this.passwordTextBox.Text) 
				{
					this.passwordTextBox.Text = "";
				}
				this.passwordTextBox.Text = this.passwordTextBox.Text + "n"; 	
			}					
					
		}

		private void button35_Click(object sender, System.EventArgs e) 
		{
			if(this.user == true) 
			{
				str = this.userNameTextBox.SelectedText;
				if(str == this.userNameTextBox.Text) 
				{
					this.userNameTextBox.Text = "";
				}
				this.userNameTextBox.Text = this.userNameTextBox.Text + "m"; 
				return;
			}

			if(this.pass == true) 
			{
				str = this.passwordTextBox.SelectedText;
				if(str == this.passwordTextBox.Text) 
				{
					this.passwordTextBox.Text = "";
				}
				this.passwordTextBox.Text = this.passwordTextBox.Text + "m"; 	
			}						
			
		}

		/// <summary>
		/// Removes the last character of the box chosen by user, or else by pass: "abc" becomes
		/// "ab" and "a" becomes "". An empty box is left alone.
		/// </summary>
		private void BackSpaceButton_Click(object sender, System.EventArgs e) 
		{
			if(this.user == true) 
			{
				if(this.userNameTextBox.Text.Length > 0) 
				{
					if(this.userNameTextBox.Text.Length > 1) 
					{
						this.userNameTextBox.Text = this.userNameTextBox.Text.Remove((this.userNameTextBox.Text.Length-1), 1);
						return;
					}
					if(this.userNameTextBox.Text.Length == 1) 
					{
						this.userNameTextBox.Text = "";
						return;
					}
				}
                // Once user is true, the password box is never touched, even when the user name
                // box was empty.
                return;
			}

			if(this.pass == true) 
			{
				if(this.passwordTextBox.Text.Length > 0) 
				{
					if(this.passwordTextBox.Text.Length > 1) 
					{
						this.passwordTextBox.Text = this.passwordTextBox.Text.Remove((this.passwordTextBox.Text.Length-1), 1);
						return;
					}
					if(this.passwordTextBox.Text.Length == 1) 
					{
						this.passwordTextBox.Text = "";
						return;
					}
				}
			}
		
		}

		/// <summary>
		/// Each of these four focus handlers leaves exactly one of user and pass true, so the
		/// append and backspace handlers always have a single target box.
		/// </summary>
		private void userNameTextBox_Leave(object sender, System.EventArgs e) 
		{
			this.user = true;
			this.pass = false;
		}

		private void passwordTextBox_Leave(object sender, System.EventArgs e) 
		{
			this.pass = true;
			this.user = false;		
		}

		private void userNameTextBox_Enter(object sender, System.EventArgs e) 
		{	
			this.user = false;
			this.pass = true;
		}

		private void passwordTextBox_Enter(object sender, System.EventArgs e) 
		{
			this.pass = false;
			this.user = true;
		}

		private void button10_Click(object sender, System.EventArgs e) 
		{	
			if(this.user == true) 
			{
				str = this.userNameTextBox.SelectedText;
				if(str == this.userNameTextBox.Text) 
				{
					this.userNameTextBox.Text = "";
				}
				this.userNameTextBox.Text = this.userNameTextBox.Text + "1"; 
				return;
			}

			if(this.pass == true) 
			{
				str = this.passwordTextBox.SelectedText;
				if(str == this.passwordTextBox.Text) 
				{
					this.passwordTextBox.Text = "";
				}
				this.passwordTextBox.Text = this.passwordTextBox.Text + "1"; 	
			}						
		}

		private void button2_Click(object sender, System.EventArgs e) 
		{
			if(this.user == true) 
			{
				str = this.userNameTextBox.SelectedText;
				if(str == this.userNameTextBox.Text) 
				{
					this.userNameTextBox.Text = "";
				}
				this.userNameTextBox.Text = this.userNameTextBox.Text + "2"; 
				return;
			}

			if(this.pass == true) 
			{
				str = this.passwordTextBox.SelectedText;
				if(str == this.passwordTextBox.Text) 
				{
					this.passwordTextBox.Text = "";
				}
				this.passwordTextBox.Text = this.passwordTextBox.Text + "2"; 	
			}							
		}

		private void button3_Click(object sender, System.EventArgs e) 
		{
			if(this.user == true) 
			{
				str = this.userNameTextBox.SelectedText;
				if(str == this.userNameTextBox.Text) 
				{
					this.userNameTextBox.Text = "";
				}
				this.userNameTextBox.Text = this.userNameTextBox.Text + "3"; 
				return;
			}

			if(this.pass == true) 
			{
				str = this.passwordTextBox.SelectedText;
				if(str == this.passwordTextBox.Text) 
				{
					this.passwordTextBox.Text = "";
				}
				this.passwordTextBox.Text = this.passwordTextBox.Text + "3"; 	
			}						
		}

		private void button4_Click(object sender, System.EventArgs e) 
		{
			if(this.user == true) 
			{
				str = this.userNameTextBox.SelectedText;
				if(str == this.userNameTextBox.Text) 
				{
					this.userNameTextBox.Text = "";
				}
				this.userNameTextBox.Text = this.userNameTextBox.Text + "4"; 
				return;
			}

			if(this.pass == true) 
			{
				str = this.passwordTextBox.SelectedText;
				if(str == this.passwordTextBox.Text) 
				{
					this.passwordTextBox.Text = "";
				}
				this.passwordTextBox.Text = this.passwordTextBox.Text + "4"; 	
			}						
		}

		private void button5_Click(object sender, System.EventArgs e) 
		{
			if(this.user == true) 
			{
				str = this.userNameTextBox.SelectedText;
				if(str == this.userNameTextBox.Text) 
				{
					this.userNameTextBox.Text = "";
				}
				this.userNameTextBox.Text = this.userNameTextBox.Text + "5"; 
				return;
			}

			if(this.pass == true) 
			{
				str = this.passwordTextBox.SelectedText;
				if(str == this.passwordTextBox.Text) 
				{
					this.passwordTextBox.Text = "";
				}
				this.passwordTextBox.Text = this.passwordTextBox.Text + "5"; 	
			}						
		}

		private void button6_Click(object sender, System.EventArgs e) 
		{
			if(this.user == true) 
			{
				str = this.userNameTextBox.SelectedText;
				if(str == this.userNameTextBox.Text) 
				{
					this.userNameTextBox.Text = "";
				}
				this.userNameTextBox.Text = this.userNameTextBox.Text + "6"; 
				return;
			}

			if(this.pass == true) 
			{
				str = this.passwordTextBox.SelectedText;
				if(str == this.passwordTextBox.Text) 
				{
					this.passwordTextBox.Text = "";
				}
				this.passwordTextBox.Text = this.passwordTextBox.Text + "6"; 	
			}						
			
		}

		private void button7_Click(object sender, System.EventArgs e) 
		{
			if(this.user == true) 
			{
				str = this.userNameTextBox.SelectedText;
				if(str == this.userNameTextBox.Text) 
				{
					this.userNameTextBox.Text = "";
				}
				this.userNameTextBox.Text = this.userNameTextBox.Text + "7"; 
				return;
			}

			if(this.pass == true) 
			{
				str = this.passwordTextBox.SelectedText;
				if(str == this.passwordTextBox.Text) 
				{
					this.passwordTextBox.Text = "";
				}
				this.passwordTextBox.Text = this.passwordTextBox.Text + "7"; 	
			}									
		}

		private void button8_Click(object sender, System.EventArgs e) 
		{
			if(this.user == true) 
			{
				str = this.userNameTextBox.SelectedText;
				if(str == this.userNameTextBox.Text) 
				{
					this.userNameTextBox.Text = "";
				}
				this.userNameTextBox.Text = this.userNameTextBox.Text + "8"; 
				return;
			}

			if(this.pass == true) 
			{
				str = this.passwordTextBox.SelectedText;
				if(str == this.passwordTextBox.Text) 
				{
					this.passwordTextBox.Text = "";
				}
				this.passwordTextBox.Text = this.passwordTextBox.Text + "8"; 	
			}									
		}

		private void button9_Click(object sender, System.EventArgs e) 
		{
			if(this.user == true) 
			{
				str = this.userNameTextBox.SelectedText;
				if(str == this.userNameTextBox.Text) 
				{
					this.userNameTextBox.Text = "";
				}
				this.userNameTextBox.Text = this.userNameTextBox.Text + "9"; 
				return;
			}

			if(this.pass == true) 
			{
				str = this.passwordTextBox.SelectedText;
				if(str == this.passwordTextBox.Text) 
				{
					this.passwordTextBox.Text = "";
				}
				this.passwordTextBox.Text = this.passwordTextBox.Text + "9"; 	
			}								
		}

		private void PointButton_Click(object sender, System.EventArgs e) 
		{
			if(this.user == true) 
			{
				str = this.userNameTextBox.SelectedText;
				if(str == this.userNameTextBox.Text) 
				{
					this.userNameTextBox.Text = "";
				}
				this.userNameTextBox.Text = this.userNameTextBox.Text + "."; 
				return;
			}

			if(this.pass == true) 
			{
				str = this.passwordTextBox.SelectedText;
				if(str == this.passwordTextBox.Text) 
				{
					this.passwordTextBox.Text = "";
				}
				this.passwordTextBox.Text = this.passwordTextBox.Text + "."; 	
			}					
			
		}

		private void button0_Click(object sender, System.EventArgs e) 
		{
			if(this.user == true) 
			{
				str = this.userNameTextBox.SelectedText;
				if(str == this.userNameTextBox.Text) 
				{
					this.userNameTextBox.Text = "";
				}
				this.userNameTextBox.Text = this.userNameTextBox.Text + "0"; 
				return;
			}

			if(this.pass == true) 
			{
				str = this.passwordTextBox.SelectedText;
				if(str == this.passwordTextBox.Text) 
				{
					this.passwordTextBox.Text = "";
				}
				this.passwordTextBox.Text = this.passwordTextBox.Text + "0"; 	
			}					
		
		}

		private void atButton_Click(object sender, System.EventArgs e) 
		{
			if(this.user == true) 
			{
				str = this.userNameTextBox.SelectedText;
				if(str == this.userNameTextBox.Text) 
				{
					this.userNameTextBox.Text = "";
				}
				this.userNameTextBox.Text = this.userNameTextBox.Text + "@"; 
				return;
			}

			if(this.pass == true) 
			{
				str = this.passwordTextBox.SelectedText;
				if(str == this.passwordTextBox.Text) 
				{
					this.passwordTextBox.Text = "";
				}
				this.passwordTextBox.Text = this.passwordTextBox.Text + "@"; 	
			}					
						
		}

		/// <summary>
		/// Toggles the on-screen keyboard. When showing it, the keyboard keeps its own X and moves
		/// its top edge to the form's bottom edge.
		/// </summary>
		private void kbButton_Click(object sender, System.EventArgs e)
		{
			if(this.kebInit == true)
			{
				try
				{
					keyb.Close();
					this.kebInit = false;
				}
				catch
				{
				}
			}
			else if(this.kebInit == false )
			{	
				keyb.Show();
				keyb.WindowState = FormWindowState.Normal;
				keyb.Location = new System.Drawing.Point( keyb.Location.X, (this.Location.Y + this.Height));
				this.kebInit = true;
                 // Focus choice: both boxes empty puts focus in the user name box; user name empty
                 // but password filled puts it in the password box; otherwise it goes to the user
                 // name box.
                 if(this.userNameTextBox.Text == "" || this.userNameTextBox.Text == null)
                 {
                     if(this.passwordTextBox.Text == "" || this.passwordTextBox.Text == null)
                     {
                         this.userNameTextBox.Focus();
                         return;
                     }
                 }
                 if(this.userNameTextBox.Text == "" || this.userNameTextBox.Text == null)
                 {
                     this.passwordTextBox.Focus();
                 }
                 else
                 {
                     this.userNameTextBox.Focus();
                 }
                 return;
            }
		}

		private void MaterialDataBase_Closing(object sender, System.ComponentModel.CancelEventArgs e) 
		{
            // Blocks every close, including the title-bar close button, until a handler has set
            // oktoclose.
            if(this.oktoclose == false)
            {
                e.Cancel = true;
                return;
            }
            // keyb.End is set before the keyboard closes, and both calls are wrapped so a keyboard
            // that fails to close doesn't stop this form closing.
            try
			{
					keyb.End = true;
					keyb.Close();
			}
			catch
			{
			}
		}

        /// <summary>
        /// Draws a soft shadow behind each text box: black rectangles at alpha 50 and 20 (of 255),
        /// shifted 1 to 2 pixels right and down. They are painted on the form, so only the strips
        /// beyond the boxes' right and bottom edges remain visible.
        /// </summary>
        private void MaterialDataBase_Paint(object sender, PaintEventArgs e)
		{
			try 
			{
				Point point1 = new Point(userNameTextBox.Location.X, userNameTextBox.Location.Y);

				Brush brush1 = new SolidBrush(Color.FromArgb(50, Color.Black));
				Brush brush2 = new SolidBrush(Color.FromArgb(20, Color.Black));

				e.Graphics.FillRectangle(brush1, point1.X, point1.Y + 1, this.userNameTextBox.Width, this.userNameTextBox.Height);
				e.Graphics.FillRectangle(brush1, point1.X + 1, point1.Y, this.userNameTextBox.Width, this.userNameTextBox.Height);					
         
				e.Graphics.FillRectangle(brush2, point1.X, point1.Y + 1, this.userNameTextBox.Width, this.userNameTextBox.Height);
				e.Graphics.FillRectangle(brush2, point1.X, point1.Y + 2, this.userNameTextBox.Width, this.userNameTextBox.Height);
				e.Graphics.FillRectangle(brush2, point1.X + 2, point1.Y, this.userNameTextBox.Width, this.userNameTextBox.Height);

				// The brushes are created on every paint, so they are disposed here; the empty
				// catches keep a drawing error from escaping the Paint event.
				brush1.Dispose();
				brush2.Dispose();
			}
			catch
			{
			}

			try 
			{
				Point point1 = new Point(passwordTextBox.Location.X, passwordTextBox.Location.Y);

				Brush brush1 = new SolidBrush(Color.FromArgb(50, Color.Black));
				Brush brush2 = new SolidBrush(Color.FromArgb(20, Color.Black));

				e.Graphics.FillRectangle(brush1, point1.X, point1.Y + 1, this.passwordTextBox.Width, this.passwordTextBox.Height);
				e.Graphics.FillRectangle(brush1, point1.X + 1, point1.Y, this.passwordTextBox.Width, this.passwordTextBox.Height);					
         
				e.Graphics.FillRectangle(brush2, point1.X, point1.Y + 1, this.passwordTextBox.Width, this.passwordTextBox.Height);
				e.Graphics.FillRectangle(brush2, point1.X, point1.Y + 2, this.passwordTextBox.Width, this.passwordTextBox.Height);
				e.Graphics.FillRectangle(brush2, point1.X + 2, point1.Y, this.passwordTextBox.Width, this.passwordTextBox.Height);

				brush1.Dispose();
				brush2.Dispose();
			}
			catch
			{
			}

		}

		/// <summary>
		/// The OK button takes the form's background, which may have come from the registry in the
		/// constructor.
		/// </summary>
		private void OK__Load(object sender, System.EventArgs e)
		{
			this.OK_.OK();
            this.OK_.SetBackColor(this.BackColor);
			this.OK_.setTipTxt = "OK";
		}

		private void OK__Click(object sender, System.EventArgs e)
		{

			try 
			{
				// The keyboard is minimized before any validation or success message appears.
				// kebInit stays true, so the next keyboard click closes the keyboard rather than
				// showing it.
				keyb.WindowState = FormWindowState.Minimized;
			}
			catch
			{
			}
		

			if(CreateDataBase())
			{
				try 
				{
					// Reports success through the program's own MessageDialog and falls back to a
					// standard MessageBox if that dialog throws.
					MessageDialog m = new MessageDialog();
					
					m.OK();
					m.INFORMATION();
					m.MSG = "Database information created";

					m.ShowDialog();

					m.Dispose();
				}
				catch 
				{
					MessageBox.Show("Database information created", "ZalbeRo", MessageBoxButtons.OK, MessageBoxIcon.Information);
				}

				// oktoclose must be set before Close for MaterialDataBase_Closing to allow it.
				this.oktoclose = true;
				this.Close();
			}

		}

		/// <summary>
		/// Pressing Enter on the OK button runs the same save path as a click, but the keyboard is
		/// not minimized first.
		/// </summary>
		private void OK__KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if(e.KeyCode == Keys.Enter) 
			{
				if(CreateDataBase())
				{
					try 
					{
						MessageDialog m = new MessageDialog();
					
						m.OK();
						m.INFORMATION();
						m.MSG = "Database information created";

						m.ShowDialog();

						m.Dispose();
					}
					catch 
					{
						MessageBox.Show("Database information created", "ZalbeRo", MessageBoxButtons.OK, MessageBoxIcon.Information);
					}

					this.oktoclose = true;
					this.Close();
				}
			}
		}

		private void Cancel__Load(object sender, System.EventArgs e)
		{
			// Same styling as OK: CANCEL() sets the look, then the form's background colour is
			// applied.
			this.Cancel_.CANCEL();
            this.Cancel_.SetBackColor(this.BackColor);
			this.Cancel_.setTipTxt = "Cancel";		}

		/// <summary>
		/// Styles the keyboard toggle button like the others, with the form's background colour.
		/// </summary>
		private void kb1_Load(object sender, System.EventArgs e)
		{
			this.kb1.KEYBOARD();
            kb1.SetBackColor(this.BackColor);
			this.kb1.setTipTxt = "Keyboard";		}

		/// <summary>
		/// Toggles the keyboard like kbButton_Click, but places it centred below the form and
		/// always puts focus in the user name box.
		/// </summary>
		private void kb1_Click(object sender, System.EventArgs e)
		{
			if(this.kebInit == true)
			{
				try
				{
					keyb.Close();
					this.kebInit = false;
				}
				catch
				{
				}
			}
			else if(this.kebInit == false )
			{	
				keyb.Show();
				keyb.WindowState = FormWindowState.Normal;
				try 
				{
					// Centre formula with integer division: a form at X 100 and 712 wide with a
					// 600-wide keyboard gives 356 + 100 - 300 = 156, and Y is the form's bottom
					// edge.
					keyb.Location = new System.Drawing.Point( (this.Width/2)+ this.Location.X - (keyb.Width/2), (this.Location.Y + this.Height));
				}
				catch 
				{
				}
				this.kebInit = true;
				this.userNameTextBox.Focus();
                return;
            }
		}

		/// <summary>
		/// Enter on the keyboard button toggles the keyboard as a click would, keeping the
		/// keyboard's current X and leaving focus where it is.
		/// </summary>
		private void kb1_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if(e.KeyCode == Keys.Enter) 
			{
				if(this.kebInit == true)
				{
					try
					{
						keyb.Close();
						this.kebInit = false;
					}
					catch
					{
					}
				}
				else if(this.kebInit == false )
				{	
					keyb.Show();
					keyb.WindowState = FormWindowState.Normal;
					keyb.Location = new System.Drawing.Point( keyb.Location.X, (this.Location.Y + this.Height));
					this.kebInit = true;
				}			
			}		
		}

		private void Cancel__Click(object sender, System.EventArgs e)
		{
            // Cancelling saves nothing; it only sets the flag that lets Closing go through.
            this.oktoclose = true;
			this.Close();		}

		/// <summary>
		/// Keeps the keyboard centred under the form while the form is dragged, using the same
		/// formula as kb1_Click.
		/// </summary>
		private void MaterialDataBase_LocationChanged(object sender, System.EventArgs e)
		{
			try 
			{
				// A minimized keyboard, such as after OK__Click, is not moved, and kebInit false
				// means it is not shown at all.
				if(kebInit == true && keyb.WindowState == FormWindowState.Normal) 
				{
					keyb.Location = new System.Drawing.Point( (this.Width/2)+ this.Location.X - (keyb.Width/2), (this.Location.Y + this.Height));
				}
			}
			catch 
			{
			}
		}
	}
}
