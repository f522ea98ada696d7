/*
 * Shows a small modal dialog that asks for a material reference number, fetches that material
 * through the hazmat service object and hands the result back through the GetMaterial property.
 * Clicking OK or pressing Enter on it reads a user name and password from the second line of a
 * local data file, calls RetrieveMaterial with the trimmed reference and closes with
 * DialogResult.OK; Cancel closes with DialogResult.Cancel. The Closing handler refuses to close
 * until oktoclose is set, so every exit path sets that flag before calling Close. An on-screen
 * keyboard form can be toggled below the dialog, follows the dialog when it moves, and is closed
 * along with it.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.ComponentModel;

namespace PritaVia
{
	public class GetMaterialFromServer : System.Windows.Forms.Form
	{
		// keyboard
		private bool kebInit = false;
		private VirtualKey keyb = new VirtualKey();
		/// <summary>
		/// Window message and reply value that WndProc uses to stop a mouse click from activating
		/// this form.
		/// </summary>
		private const int WM_MOUSEACTIVATE = 0x0021;
		private const int MA_NOACTIVATE = 0x0003;

		private System.Windows.Forms.Button OKButton;
		private System.Windows.Forms.TextBox RefTextBox;
		private System.Windows.Forms.PictureBox pictureBox1;


		private System.ComponentModel.IContainer components;

		private System.Windows.Forms.Button kbButton;
		private EZ_BUTTON.EZBUTTON Cancel_;
		private EZ_BUTTON.EZBUTTON OK_;
		private EZ_BUTTON.EZBUTTON kb1;

		/// <summary>
		/// Answers WM_MOUSEACTIVATE with MA_NOACTIVATE, so a click on the dialog does not make it
		/// the active window. Every other message goes to the base handler.
		/// </summary>
		protected override void WndProc(ref System.Windows.Forms.Message m)
		{
			if (m.Msg == WM_MOUSEACTIVATE)

				m.Result = (IntPtr)MA_NOACTIVATE;
			else
				base.WndProc(ref m);
		}

		/// <summary>
		/// Checked by GetMaterialFromServer_Closing; while it is false, any close attempt is
		/// cancelled, including the title bar close box. Set it before each Close call.
		/// </summary>
		private bool oktoclose = false;
		/// <summary>
		/// Scratch holder for the selected text in the keyboard handlers.
		/// </summary>
		private string str = null;

		/// <summary>
		/// Holds the value returned by RetrieveMaterial. It stays null if the service call threw or
		/// was never reached.
		/// </summary>
		private string material_ = null;
		public GetMaterialFromServer()
		{
			InitializeComponent();

			// Because components is null after this, Dispose skips components.Dispose().
			components = null;
		}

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

		[System.Diagnostics.DebuggerStepThrough()]
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(GetMaterialFromServer));
			this.OKButton = new System.Windows.Forms.Button();
			this.RefTextBox = new System.Windows.Forms.TextBox();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.kbButton = new System.Windows.Forms.Button();
			this.Cancel_ = new EZ_BUTTON.EZBUTTON();
			this.OK_ = new EZ_BUTTON.EZBUTTON();
			this.kb1 = new EZ_BUTTON.EZBUTTON();
			this.SuspendLayout();
			// 
			// OKButton
			// 
			this.OKButton.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.OKButton.Location = new System.Drawing.Point(24, 80);
			this.OKButton.Name = "OKButton";
			this.OKButton.Size = new System.Drawing.Size(75, 32);
			this.OKButton.TabIndex = 2;
			this.OKButton.Text = "OK";
			this.OKButton.Visible = false;
			this.OKButton.Click += new System.EventHandler(this.OKButton_Click);
			// 
			// RefTextBox
			// 
			this.RefTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.RefTextBox.Cursor = System.Windows.Forms.Cursors.Default;
			this.RefTextBox.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.RefTextBox.ForeColor = System.Drawing.SystemColors.HotTrack;
			this.RefTextBox.Location = new System.Drawing.Point(86, 24);
			this.RefTextBox.MaxLength = 25;
			this.RefTextBox.Name = "RefTextBox";
			this.RefTextBox.Size = new System.Drawing.Size(436, 29);
			this.RefTextBox.TabIndex = 1;
			this.RefTextBox.Text = "";
			// 
			// pictureBox1
			// 
			this.pictureBox1.Location = new System.Drawing.Point(16, 120);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(256, 16);
			this.pictureBox1.TabIndex = 0;
			this.pictureBox1.TabStop = false;
			// 
			// kbButton
			// 
			this.kbButton.BackColor = System.Drawing.SystemColors.ActiveBorder;
			this.kbButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.kbButton.Font = new System.Drawing.Font("Wingdings", 27.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(2)));
			this.kbButton.ForeColor = System.Drawing.Color.Blue;
			this.kbButton.Location = new System.Drawing.Point(104, 80);
			this.kbButton.Name = "kbButton";
			this.kbButton.Size = new System.Drawing.Size(75, 40);
			this.kbButton.TabIndex = 47;
			this.kbButton.Text = "7";
			this.kbButton.Visible = false;
			this.kbButton.Click += new System.EventHandler(this.kbButton_Click);
			// 
			// Cancel_
			// 
			this.Cancel_.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(255)), ((System.Byte)(0)));
			this.Cancel_.Location = new System.Drawing.Point(282, 72);
			this.Cancel_.Name = "Cancel_";
			this.Cancel_.Size = new System.Drawing.Size(165, 48);
			this.Cancel_.TabIndex = 49;
			this.Cancel_.Click += new System.EventHandler(this.Cancel__Click);
			this.Cancel_.Load += new System.EventHandler(this.Cancel__Load);
			this.Cancel_.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Cancel__KeyDown);
			// 
			// OK_
			// 
			this.OK_.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(255)), ((System.Byte)(0)));
			this.OK_.Location = new System.Drawing.Point(194, 72);
			this.OK_.Name = "OK_";
			this.OK_.Size = new System.Drawing.Size(88, 48);
			this.OK_.TabIndex = 48;
			this.OK_.Click += new System.EventHandler(this.OK__Click);
			this.OK_.Load += new System.EventHandler(this.OK__Load);
			this.OK_.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OK__KeyDown);
			// 
			// kb1
			// 
			this.kb1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(255)), ((System.Byte)(0)));
			this.kb1.Location = new System.Drawing.Point(536, 24);
			this.kb1.Name = "kb1";
			this.kb1.Size = new System.Drawing.Size(96, 48);
			this.kb1.TabIndex = 50;
			this.kb1.Click += new System.EventHandler(this.kb1_Click);
			this.kb1.Load += new System.EventHandler(this.kb1_Load);
			// 
			// GetMaterialFromServer
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(640, 126);
			this.Controls.Add(this.kb1);
			this.Controls.Add(this.Cancel_);
			this.Controls.Add(this.OK_);
			this.Controls.Add(this.kbButton);
			this.Controls.Add(this.RefTextBox);
			this.Controls.Add(this.OKButton);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "GetMaterialFromServer";
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Retrieve Material ";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.GetMaterialFromServer_Closing);
			this.Load += new System.EventHandler(this.GetMaterialFromServer_Load);
			this.LocationChanged += new System.EventHandler(this.GetMaterialFromServer_LocationChanged);
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.GetMaterialFromServer_Paint);
			this.ResumeLayout(false);

		}

		private void OKButton_Click(object sender, System.EventArgs e)
		{
			GetMaterials();
		}

		/// <summary>
		/// Loads credentials, validates the reference box and calls the service. It closes the
		/// dialog on a credential read failure and after any service attempt, but leaves it open
		/// when the reference is empty.
		/// </summary>
		private void GetMaterials()
		{
			string userName = null;
			string password = null;
			string line = null;
			string[] strArray = null;
			string strReadDatFile = "C://ezhazmat_customer_database_DO_NOT_DELETE.dat";
			try
			{
				line = null;
				strArray = null;

				// Reads only the first two lines of the file. The first line is read and ignored,
				// and the second is split on '|'.
				StreamReader myFile = new StreamReader(strReadDatFile);
				string str1 = myFile.ReadLine();
				line = myFile.ReadLine();
				strArray = line.Split('|');
				// Only an exact two-part split fills the credentials. For example, "user|pass"
				// gives both values, while "a|b|c" or a line with no '|' leaves both null and the
				// service is still called with nulls.
				if (strArray.Length == 2)
				{
					userName = strArray[0];
					password = strArray[1];
				}
				myFile.Close();
			}
			catch
			{
				// Reached on any failure opening or reading the file, including a file with fewer
				// than two lines, where line is null and Split throws. The dialog closes with
				// Cancel.
				System.Windows.Forms.MessageBox.Show("Unable to retrieve user name and password", "EZHazmat", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				this.DialogResult = DialogResult.Cancel;
				oktoclose = true;
				this.Close();
				return;
			}

			// The null and empty branches show the same prompt and keep the dialog open for
			// another try.
			if (RefTextBox.Text != null)
			{
				if (RefTextBox.Text != "")
				{
					// variable containing material reference number
					string str1 = null;

					// Trimming happens after the empty check, so whitespace-only input such as "
					// " passes and sends an empty reference.
					str1 = RefTextBox.Text.Trim();

					PritaVia.hazmat.hazmat hm1 = new PritaVia.hazmat.hazmat();

					try
					{
						material_ = hm1.RetrieveMaterial(userName, password, str1);
					}
					catch (System.Exception es1)
					{
						// Service errors are only displayed. Execution then falls through, so the
						// dialog still closes with OK while material_ may be null, and callers
						// should check GetMaterial.
						System.Windows.Forms.MessageBox.Show(es1.Message, "EZHazmat", MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
					oktoclose = true;
					this.DialogResult = DialogResult.OK;
					this.Close();
				}
				else
				{
					MessageBox.Show("Please type or scan reference number", "EZHazmat", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
			else
			{
				MessageBox.Show("Please type or scan reference number", "EZHazmat", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		private void GetMaterialFromServer_Load(object sender, System.EventArgs e)
		{
			// Puts the caret in the reference box on open, so a scanner or typed input goes there
			// directly.
			RefTextBox.Focus();
			this.Refresh();
		}
		#region "keyboard"

		/// <summary>
		/// Every character handler from here on uses this pattern: if the whole text is selected,
		/// or the box is empty so the empty selection equals the text, the box is cleared first.
		/// The character is then appended at the end whatever the caret position. For example,
		/// "AB12" fully selected plus "q" gives "q", while only "12" selected gives "AB12q".
		/// </summary>
		private void button12_Click(object sender, System.EventArgs e)
		{
			str = RefTextBox.SelectedText;
			if (str == RefTextBox.Text)
			{
				RefTextBox.Text = "";
			}
			RefTextBox.Text = RefTextBox.Text + "q";
		}

		private void button11_Click(object sender, System.EventArgs e)
		{
			str = RefTextBox.SelectedText;
			if (str == RefTextBox.Text)
			{
				RefTextBox.Text = "";
			}
			RefTextBox.Text = RefTextBox.Text + "w";
		}

		private void button13_Click(object sender, System.EventArgs e)
		{
			str = RefTextBox.SelectedText;
			if (str == RefTextBox.Text)
			{
				RefTextBox.Text = "";
			}
			RefTextBox.Text = RefTextBox.Text + "e";
		}

		private void button14_Click(object sender, System.EventArgs e)
		{
			str = RefTextBox.SelectedText;
			if (str == RefTextBox.Text)
			{
				RefTextBox.Text = "";
			}
			RefTextBox.Text = RefTextBox.Text + "r";
		}

		private void button15_Click(object sender, System.EventArgs e)
		{
			str = RefTextBox.SelectedText;
			if (str == RefTextBox.Text)
			{
				RefTextBox.Text = "";
			}
			RefTextBox.Text = RefTextBox.Text + "t";
		}

		private void button16_Click(object sender, System.EventArgs e)
		{
			str = RefTextBox.SelectedText;
			if (str == RefTextBox.Text)
			{
				RefTextBox.Text = "";
			}
			RefTextBox.Text = RefTextBox.Text + "y";
		}

		private void button17_Click(object sender, System.EventArgs e)
		{
			str = RefTextBox.SelectedText;
			if (str == RefTextBox.Text)
			{
				RefTextBox.Text = "";
			}
			RefTextBox.Text = RefTextBox.Text + "u";
		}

		private void button18_Click(object sender, System.EventArgs e)
		{
			str = RefTextBox.SelectedText;
			if (str == RefTextBox.Text)
			{
				RefTextBox.Text = "";
			}
			RefTextBox.Text = RefTextBox.Text + "i";
		}

		private void button19_Click(object sender, System.EventArgs e)
		{
			str = RefTextBox.SelectedText;
			if (str == RefTextBox.Text)
			{
				RefTextBox.Text = "";
			}
			RefTextBox.Text = RefTextBox.Text + "o";
		}

		private void button20_Click(object sender, System.EventArgs e)
		{
			str = RefTextBox.SelectedText;
			if (str == RefTextBox.Text)
			{
				RefTextBox.Text = "";
			}
			RefTextBox.Text = RefTextBox.Text + "p";
		}

		private void button1_Click(object sender, System.EventArgs e)
		{
			str = RefTextBox.SelectedText;
			if (str == RefTextBox.Text)
			{
				RefTextBox.Text = "";
			}
			RefTextBox.Text = RefTextBox.Text + "a";
		}

		private void button21_Click(object sender, System.EventArgs e)
		{
			str = RefTextBox.SelectedText;
			if (str == RefTextBox.Text)
			{
				RefTextBox.Text = "";
			}
			RefTextBox.Text = RefTextBox.Text + "s";
		}

		private void button22_Click(object sender, System.EventArgs e)
		{
			str = RefTextBox.SelectedText;
			if (str == RefTextBox.Text)
			{
				RefTextBox.Text = "";
			}
			RefTextBox.Text = RefTextBox.Text + "d";
		}

		private void button23_Click(object sender, System.EventArgs e)
		{
			str = RefTextBox.SelectedText;
			if (str == RefTextBox.Text)
			{
				RefTextBox.Text = "";
			}
			RefTextBox.Text = RefTextBox.Text + "f";
		}

		private void button24_Click(object sender, System.EventArgs e)
		{
			str = RefTextBox.SelectedText;
			if (str == RefTextBox.Text)
			{
				RefTextBox.Text = "";
			}
			RefTextBox.Text = RefTextBox.Text + "g";
		}

		private void button25_Click(object sender, System.EventArgs e)
		{
			str = RefTextBox.SelectedText;
			if (str == RefTextBox.Text)
			{
				RefTextBox.Text = "";
			}
			RefTextBox.Text = RefTextBox.Text + "h";
		}

		private void button26_Click(object sender, System.EventArgs e)
		{
			str = RefTextBox.SelectedText;
			if (str == RefTextBox.Text)
			{
				RefTextBox.Text = "";
			}
			RefTextBox.Text = RefTextBox.Text + "j";
		}

		private void button27_Click(object sender, System.EventArgs e)
		{
			str = RefTextBox.SelectedText;
			if (str == RefTextBox.Text)
			{
				RefTextBox.Text = "";
			}
			RefTextBox.Text = RefTextBox.Text + "k";
		}

		private void button28_Click(object sender, System.EventArgs e)
		{
			str = RefTextBox.SelectedText;
			if (str == RefTextBox.Text)
			{
				RefTextBox.Text = "";
			}
			RefTextBox.Text = RefTextBox.Text + "l";
		}

		private void button29_Click(object sender, System.EventArgs e)
		{
			str = RefTextBox.SelectedText;
			if (str == RefTextBox.Text)
			{
				RefTextBox.Text = "";
			}
			RefTextBox.Text = RefTextBox.Text + "z";
		}

		private void button30_Click(object sender, System.EventArgs e)
		{
			str = RefTextBox.SelectedText;
			if (str == RefTextBox.Text)
			{
				RefTextBox.Text = "";
			}
			RefTextBox.Text = RefTextBox.Text + "x";
		}

		private void button31_Click(object sender, System.EventArgs e)
		{
			str = RefTextBox.SelectedText;
			if (str == RefTextBox.Text)
			{
				RefTextBox.Text = "";
			}
			RefTextBox.Text = RefTextBox.Text + "c";
		}

		private void button32_Click(object sender, System.EventArgs e)
		{
			str = RefTextBox.SelectedText;
			if (str == RefTextBox.Text)
			{
				RefTextBox.Text = "";
			}
			RefTextBox.Text = RefTextBox.Text + "v";
		}

		private void button33_Click(object sender, System.EventArgs e)
		{
			str = RefTextBox.SelectedText;
			if (str == RefTextBox.Text)
			{
				RefTextBox.Text = "";
			}
			RefTextBox.Text = RefTextBox.Text + "b";
		}

		private void button34_Click(object sender, System.EventArgs e)
		{
			str = RefTextBox.SelectedText;
			if (str == RefTextBox.Text)
			{
				RefTextBox.Text = "";
			}
			RefTextBox.Text = RefTextBox.Text + "n";
		}

		private void button35_Click(object sender, System.EventArgs e)
		{
			str = RefTextBox.SelectedText;
			if (str == RefTextBox.Text)
			{
				RefTextBox.Text = "";
			}
			RefTextBox.Text = RefTextBox.Text + "m";
		}

		/// <summary>
		/// Removes the last character. The single-character branch gives the same empty result that
		/// Remove would, and an empty box is left unchanged.
		/// </summary>
		private void BackSpaceButton_Click(object sender, System.EventArgs e)
		{
			if (RefTextBox.Text.Length > 0)
			{
				if (RefTextBox.Text.Length > 1)
				{
					RefTextBox.Text = RefTextBox.Text.Remove(RefTextBox.Text.Length - 1, 1);
				}
				else
				{
					if (RefTextBox.Text.Length == 1)
					{
						RefTextBox.Text = "";
					}
				}
			}
		}

		private void button7_Click(object sender, System.EventArgs e)
		{
			str = RefTextBox.SelectedText;
			if (str == RefTextBox.Text)
			{
				RefTextBox.Text = "";
			}
			RefTextBox.Text = RefTextBox.Text + "7";
		}

		private void button8_Click(object sender, System.EventArgs e)
		{
			str = RefTextBox.SelectedText;
			if (str == RefTextBox.Text)
			{
				RefTextBox.Text = "";
			}
			RefTextBox.Text = RefTextBox.Text + "8";
		}

		private void button9_Click(object sender, System.EventArgs e)
		{
			str = RefTextBox.SelectedText;
			if (str == RefTextBox.Text)
			{
				RefTextBox.Text = "";
			}
			RefTextBox.Text = RefTextBox.Text + "9";
		}

		private void button4_Click(object sender, System.EventArgs e)
		{
			str = RefTextBox.SelectedText;
			if (str == RefTextBox.Text)
			{
				RefTextBox.Text = "";
			}
			RefTextBox.Text = RefTextBox.Text + "4";
		}

		private void button5_Click(object sender, System.EventArgs e)
		{
			str = RefTextBox.SelectedText;
			if (str == RefTextBox.Text)
			{
				RefTextBox.Text = "";
			}
			RefTextBox.Text = RefTextBox.Text + "5";
		}

		private void button6_Click(object sender, System.EventArgs e)
		{
			str = RefTextBox.SelectedText;
			if (str == RefTextBox.Text)
			{
				RefTextBox.Text = "";
			}
			RefTextBox.Text = RefTextBox.Text + "6";
		}

		private void button10_Click(object sender, System.EventArgs e)
		{
			str = RefTextBox.SelectedText;
			if (str == RefTextBox.Text)
			{
				RefTextBox.Text = "";
			}
			RefTextBox.Text = RefTextBox.Text + "1";
		}

		private void button2_Click(object sender, System.EventArgs e)
		{
			str = RefTextBox.SelectedText;
			if (str == RefTextBox.Text)
			{
				RefTextBox.Text = "";
			}
			RefTextBox.Text = RefTextBox.Text + "2";
		}

		private void button3_Click(object sender, System.EventArgs e)
		{
			str = RefTextBox.SelectedText;
			if (str == RefTextBox.Text)
			{
				RefTextBox.Text = "";
			}
			RefTextBox.Text = RefTextBox.Text + "3";
		}

		private void button0_Click(object sender, System.EventArgs e)
		{
			str = RefTextBox.SelectedText;
			if (str == RefTextBox.Text)
			{
				RefTextBox.Text = "";
			}
			RefTextBox.Text = RefTextBox.Text + "0";
		}

		private void hyphenButton_Click(object sender, System.EventArgs e)
		{
			str = RefTextBox.SelectedText;
			if (str == RefTextBox.Text)
			{
				RefTextBox.Text = "";
			}
			RefTextBox.Text = RefTextBox.Text + "-";
		}

		/// <summary>
		/// Toggles the keyboard. If Close throws, kebInit stays true. When showing, it keeps the
		/// keyboard's current X and puts its top at the dialog's bottom edge.
		/// </summary>
		private void kbButton_Click(object sender, System.EventArgs e)
		{
			if (kebInit == true)
			{
				try
				{
					keyb.Close();
					kebInit = false;
				}
				catch
				{
				}
			}
			else if (kebInit == false)
			{
				keyb.Show();
				keyb.WindowState = FormWindowState.Normal;
				keyb.Location = new Point(keyb.Location.X, this.Location.Y + this.Height);
				kebInit = true;
				RefTextBox.Focus();
			}
		}
		#endregion

		/// <summary>
		/// Cancels the close unless oktoclose is set. When closing is allowed, it also shuts the
		/// keyboard, and errors from keyb are swallowed so they cannot block the dialog from
		/// closing.
		/// </summary>
		private void GetMaterialFromServer_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if (!oktoclose)
				e.Cancel = true;
			else
			{
				//close keyboard
				try
				{
					keyb.End = true;
					keyb.Close();
				}
				catch
				{
				}
			}
		}

		/// <summary>
		/// When the custom OK button loads, it is configured through its own methods and given the
		/// form's back colour and a tooltip text. Cancel__Load and kb1_Load do the same for their
		/// buttons.
		/// </summary>
		private void OK__Load(object sender, System.EventArgs e)
		{
			OK_.OK();
			OK_.SetBackColor(this.BackColor);
			OK_.setTipTxt = "OK";
		}

		private void Cancel__Load(object sender, System.EventArgs e)
		{
			Cancel_.CANCEL();
			Cancel_.SetBackColor(this.BackColor);
			Cancel_.setTipTxt = "Cancel";
		}

		/// <summary>
		/// Minimizes the keyboard rather than closing it, then runs GetMaterials. If the dialog
		/// closes, the Closing handler closes the keyboard.
		/// </summary>
		private void OK__Click(object sender, System.EventArgs e)
		{
			//close keyboard
			try
			{
				keyb.WindowState = FormWindowState.Minimized;
			}
			catch
			{
			}
			GetMaterials();
		}

		private void kb1_Load(object sender, System.EventArgs e)
		{
			kb1.KEYBOARD();
			kb1.SetBackColor(this.BackColor);
			kb1.setTipTxt = "Keyboard";
		}

		/// <summary>
		/// Same toggle as kbButton_Click, but it centres the keyboard horizontally under the
		/// dialog.
		/// </summary>
		private void kb1_Click(object sender, System.EventArgs e)
		{
			if (kebInit == true)
			{
				try
				{
					keyb.Close();
					kebInit = false;
				}
				catch
				{
				}
			}
			else if (kebInit == false)
			{
				keyb.Show();
				keyb.WindowState = FormWindowState.Normal;
				try
				{
					// Centring uses integer division. For example, a dialog Width of 646 at X 100
					// has its centre at 423; with a keyboard Width of 400 the keyboard X is 223. Y
					// equals the dialog top plus its height, so the keyboard sits just under the
					// dialog.
					keyb.Location = new Point(((this.Width / 2 + this.Location.X) - keyb.Width / 2), this.Location.Y + this.Height);
				}
				catch
				{
				}
				kebInit = true;
				RefTextBox.Focus();
			}
		}

		/// <summary>
		/// Sets the gate first; without it the Closing handler would cancel this Close.
		/// </summary>
		private void Cancel__Click(object sender, System.EventArgs e)
		{
			oktoclose = true;
			this.DialogResult = DialogResult.Cancel;
			this.Close();
		}

		/// <summary>
		/// Draws a soft shadow behind the reference box using translucent black rectangles offset 1
		/// to 2 pixels right and down. Only their bottom and right edges show past the box. Any
		/// drawing error is ignored.
		/// </summary>
		private void GetMaterialFromServer_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			try
			{
				Point p1 = new Point();
				Brush b1 = new SolidBrush(Color.FromArgb(50, Color.Black));//dark
				Brush b2 = new SolidBrush(Color.FromArgb(20, Color.Black));//light

				p1.X = this.RefTextBox.Location.X;
				p1.Y = this.RefTextBox.Location.Y;

				e.Graphics.FillRectangle(b1, p1.X, p1.Y + 1, this.RefTextBox.Width, this.RefTextBox.Height);
				e.Graphics.FillRectangle(b1, p1.X + 1, p1.Y, this.RefTextBox.Width, this.RefTextBox.Height);
				e.Graphics.FillRectangle(b2, p1.X, p1.Y + 1, this.RefTextBox.Width, this.RefTextBox.Height);
				e.Graphics.FillRectangle(b2, p1.X, p1.Y + 2, this.RefTextBox.Width, this.RefTextBox.Height);
				e.Graphics.FillRectangle(b2, p1.X + 2, p1.Y, this.RefTextBox.Width, this.RefTextBox.Height);

				b1.Dispose();
				b2.Dispose();

			}
			catch
			{
			}
		}

		/// <summary>
		/// Re-centres the keyboard under the dialog with the same formula as kb1_Click. A minimized
		/// keyboard, such as after OK, is not moved.
		/// </summary>
		private void GetMaterialFromServer_LocationChanged(object sender, System.EventArgs e)
		{
			try
			{
				//move keyboard in synch
				if (kebInit == true && keyb.WindowState == FormWindowState.Normal)
				{
					keyb.Location = new Point(((this.Width / 2 + this.Location.X) - keyb.Width / 2), this.Location.Y + this.Height);
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Enter on the focused Cancel button closes the dialog the same way a click does.
		/// </summary>
		private void Cancel__KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Enter)
			{
				oktoclose = true;
				this.DialogResult = DialogResult.Cancel;
				this.Close();
			}
		}

		/// <summary>
		/// Enter on the focused OK button does the same as OK__Click.
		/// </summary>
		private void OK__KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Enter)
			{
				//close keyboard
				try
				{
					keyb.WindowState = FormWindowState.Minimized;
				}
				catch
				{
				}
				GetMaterials();
			}
		}

		//getter
		public string GetMaterial
		{
			// Returns the material text stored by GetMaterials. Read it after the dialog returns
			// OK; it may still be null.
			get { return material_; }
		}
	}
}
