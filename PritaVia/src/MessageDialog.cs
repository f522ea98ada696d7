/*
 * Shows a message window whose text, icon and buttons the caller chooses before it is shown. The
 * caller sets MSG, calls OK, CANCEL, YES or NO in the order the buttons should appear, sets an
 * icon flag and may call SetColor for the text brush. On Load the form reads a background colour
 * from the registry, sizes itself to the measured message, lays the requested buttons out below
 * the wrapped text and sets focus; Paint redraws the wrapped text each time. In the shown code
 * only the button click and Enter handlers set oktoclose, and Closing refuses to close until it is
 * set, then disposes the font and brush.
 */
namespace PritaVia
{
	using System;
	using System.Drawing;
	using System.Collections;
	using System.ComponentModel;
	using System.Windows.Forms;
	using EZ_BUTTON;



	/// <summary>
	/// Message box with an icon and OK, Cancel, Yes and No buttons.
	/// </summary>
	public class MessageDialog : System.Windows.Forms.Form
	{
		/// <summary>
		/// Requested buttons and icon; set by the public methods below and read in
		/// MessageDialog_Load.
		/// </summary>
		private bool ok = false;
		private bool cancel = false;
		private bool yes = false;
		private bool no = false;
		private bool question = false;
		private bool exclamation = false;
		private bool information = false;
		private string msg = null;
		/// <summary>
		/// Holds OK, CANCEL, YES and NO in the order they were called; MessageDialog_Load places
		/// buttons left to right and gives provisional tab indexes in this order.
		/// </summary>
		private ArrayList buttonList = new ArrayList();
		private System.Windows.Forms.Label msgLabel;
		private System.Windows.Forms.ImageList IconList;
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Text brush used by Paint; SetColor or MessageDialog_Load creates it, and
		/// MessageDialog_Closing disposes it.
		/// </summary>
		private SolidBrush brushColor;
		private Color color_;
		private EZBUTTON okButton;
		private EZBUTTON cancelButton;
		private EZBUTTON yesButton;
		private EZBUTTON noButton;
		private EZBUTTON icon;

		

		public MessageDialog()
		{
			

			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// components owns the ImageList created in InitializeComponent.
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
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(MessageDialog));
			this.msgLabel = new System.Windows.Forms.Label();
			this.IconList = new System.Windows.Forms.ImageList(this.components);
			this.okButton = new EZ_BUTTON.EZBUTTON();
			this.cancelButton = new EZ_BUTTON.EZBUTTON();
			this.yesButton = new EZ_BUTTON.EZBUTTON();
			this.noButton = new EZ_BUTTON.EZBUTTON();
			this.icon = new EZ_BUTTON.EZBUTTON();
			this.SuspendLayout();
			// 
			// msgLabel
			// 
			this.msgLabel.BackColor = System.Drawing.Color.White;
			this.msgLabel.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((System.Byte)(0)));
			this.msgLabel.Location = new System.Drawing.Point(36, 24);
			this.msgLabel.Name = "msgLabel";
			this.msgLabel.Size = new System.Drawing.Size(616, 24);
			this.msgLabel.TabIndex = 0;
			this.msgLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
			this.msgLabel.Visible = false;
			// 
			// IconList
			// 
			this.IconList.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
			this.IconList.ImageSize = new System.Drawing.Size(64, 64);
			this.IconList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("IconList.ImageStream")));
			this.IconList.TransparentColor = System.Drawing.Color.WhiteSmoke;
			// 
			// okButton
			// 
			this.okButton.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(255)), ((System.Byte)(0)));
			this.okButton.Location = new System.Drawing.Point(96, 88);
			this.okButton.Name = "okButton";
			this.okButton.Size = new System.Drawing.Size(88, 56);
			this.okButton.TabIndex = 0;
			this.okButton.Visible = false;
			this.okButton.Click += new System.EventHandler(this.okButton_Click);
			this.okButton.Load += new System.EventHandler(this.okButton_Load);
			this.okButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.okButton_KeyDown);
			// 
			// cancelButton
			// 
			this.cancelButton.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(255)), ((System.Byte)(0)));
			this.cancelButton.Location = new System.Drawing.Point(200, 88);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new System.Drawing.Size(120, 56);
			this.cancelButton.TabIndex = 0;
			this.cancelButton.Visible = false;
			this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click_1);
			this.cancelButton.Load += new System.EventHandler(this.cancelButton_Load);
			this.cancelButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cancelButton_KeyDown);
			// 
			// yesButton
			// 
			this.yesButton.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(255)), ((System.Byte)(0)));
			this.yesButton.Location = new System.Drawing.Point(328, 88);
			this.yesButton.Name = "yesButton";
			this.yesButton.Size = new System.Drawing.Size(120, 56);
			this.yesButton.TabIndex = 0;
			this.yesButton.Visible = false;
			this.yesButton.Click += new System.EventHandler(this.yesButton_Click_1);
			this.yesButton.Load += new System.EventHandler(this.yesButton_Load);
			this.yesButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.yesButton_KeyDown);
			// 
			// noButton
			// 
			this.noButton.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(255)), ((System.Byte)(0)));
			this.noButton.Location = new System.Drawing.Point(456, 88);
			this.noButton.Name = "noButton";
			this.noButton.Size = new System.Drawing.Size(120, 56);
			this.noButton.TabIndex = 0;
			this.noButton.Visible = false;
			this.noButton.Click += new System.EventHandler(this.noButton_Click);
			this.noButton.Load += new System.EventHandler(this.noButton_Load);
			this.noButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.noButton_KeyDown_1);
			// 
			// icon
			// 
			this.icon.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(255)), ((System.Byte)(0)));
			this.icon.Location = new System.Drawing.Point(8, 16);
			this.icon.Name = "icon";
			this.icon.Size = new System.Drawing.Size(88, 56);
			this.icon.TabIndex = 9;
			this.icon.TabStop = false;
			// 
			// MessageDialog
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.Silver;
			this.ClientSize = new System.Drawing.Size(688, 152);
			this.Controls.Add(this.icon);
			this.Controls.Add(this.noButton);
			this.Controls.Add(this.yesButton);
			this.Controls.Add(this.cancelButton);
			this.Controls.Add(this.okButton);
			this.Controls.Add(this.msgLabel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "MessageDialog";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "EZHazmat Message";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.MessageDialog_Closing);
			this.Load += new System.EventHandler(this.MessageDialog_Load);
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.MessageDialog_Paint);
			this.ResumeLayout(false);

		}
		#endregion
		
		private void cancelButton_Click(object sender, System.EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
			Close();
		}

		private void yesButton_Click(object sender, System.EventArgs e)
		{
			DialogResult = DialogResult.Yes;
			Close();
		}

		//Accesors and Misc. Functions
		public string MSG
		{
			set
			{
				msg = value;
			}
		}
		/// <summary>
		/// Each button method sets its flag and appends its name to buttonList, so the call order
		/// becomes the on-screen order.
		/// </summary>
		public void OK()
		{
			ok = true;
			buttonList.Add("OK");
		}
		public void CANCEL()
		{
			cancel = true;
			buttonList.Add("CANCEL");
		}
		public void YES()
		{
			yes = true;
			buttonList.Add("YES");
		}
		public void NO()
		{
			no = true;
			buttonList.Add("NO");
		}
		/// <summary>
		/// Only one icon is shown; if several flags are set, MessageDialog_Load prefers
		/// exclamation, then question, then information, then error.
		/// </summary>
		public void QUESTION()
		{
			question = true;
		}
		public void EXCLAMATION()
		{
			exclamation = true;
		}
		public void INFORMATION()
		{
			information = true;
		}

		public void ERROR()
		{
			error = true;
		}

		
		/// <summary>
		/// A non-empty colour is kept in color_ and used for the text brush; an empty colour gives
		/// a blue brush but leaves color_ empty, so MessageDialog_Load makes a blue brush again.
		/// </summary>
		public void SetColor(Color color)
		{
			if(!color.IsEmpty)
			{
				try
				{
					color_ = color;
					brushColor = new SolidBrush(color_);
				}
				catch
				{
					
				}
			}
			else
			{
				try
				{
					brushColor = new SolidBrush(Color.Blue);
				}
				catch
				{
					
				}
			}
		}


		private void MessageDialog_Load(object sender, System.EventArgs e)
		{

			Microsoft.Win32.RegistryKey ezHazmatUser;

			try
			{


                // The background colour is read as an ARGB integer from a value under a read-only
                // LocalMachine subkey; if the key is absent the designer's Silver stays, and any
                // exception from opening, reading or casting is swallowed.
                ezHazmatUser = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("Software\\zalbero_msgBoxColorPref", false);
                if (ezHazmatUser != null)
                {

                    BackColor = Color.FromArgb((int)ezHazmatUser.GetValue("Software\\zalbero_msgBoxColorPref", true));

                    ezHazmatUser.Close();



                }


            }
            catch
            {

            }

            

			// Without an earlier SetColor call with a real colour, the text is drawn in blue.
			if(color_.IsEmpty)
			{
				brushColor = new SolidBrush(Color.Blue);
			}

			Graphics gfx = CreateGraphics();
			// The unwrapped message width sets the form width: for a 450-pixel message, Width =
			// 450 + 8 + 88 + 80 = 626. Above 900 pixels the line limit becomes 600, giving Width
			// 776, and Paint wraps the rest.
			SizeF size = gfx.MeasureString(msg, font);

			maxTextWidth = (int)size.Width;

			
					
			if(maxTextWidth >  900)
			{
				maxTextWidth = 600;
				Width = maxTextWidth + icon.Location.X + icon.Width + padding;
			}
			else
			{
				Width = maxTextWidth + icon.Location.X + icon.Width + padding;
			}

			gfx.Dispose();


			// buttonLength adds a fixed figure per requested button plus 20 per gap and is used
			// only to choose the starting x of the button row.
			int x = 0;
			int cnt = 0;
			int buttonLength = 0;
			if(ok)
			{
				buttonLength += 88;
				cnt++;
				okButton.Visible = true;
			}
			
			if(cancel)
			{
				buttonLength += 165;
				cnt++;
				cancelButton.Visible = true;
			}
			
			if(no)
			{
				buttonLength += 76;
				cnt++;
				noButton.Visible = true;
			}
			
			if(yes)
			{
				buttonLength += 76;
				cnt++;
				yesButton.Visible = true;
			}

			// Each icon branch also copies the form's background into the icon control, so it runs
			// after the registry colour has been applied.
			if(exclamation)
			{
				icon.EXCLAMATION();
				icon.SetBackColor(BackColor);
				icon.setTipTxt = "EXCLAMATION";
			}
			else if(question)
			{
				icon.QUESTION();
				icon.SetBackColor(BackColor);
				icon.setTipTxt = "QUESTION";
			}
			else if(information)
			{
				icon.INFORMATION();
				icon.SetBackColor(BackColor);
				icon.setTipTxt = "INFORMATION";
			}
			else if(error)
			{
				icon.ERROR();
				icon.SetBackColor(BackColor);
				icon.setTipTxt = "ERROR";
			}
			
			// For OK and CANCEL in a 626-wide form: 88 + 165 + 20 = 273, so the row starts at x =
			// (626 - 273) / 2 = 176.
			buttonLength += (cnt-1)*20;
			x = (Width - buttonLength)/2;
			
			// GetButtonYposition gives the top of the last wrapped line, so buttons sit 60 pixels
			// below it and the form extends 100 beyond that; an empty message puts them at y = 60.
			int y = GetButtonYposition()+60;
			
			Size = new Size(Width,y+100);
			
			CenterToScreen();
			
			// Buttons are placed in call order, each 15 pixels right of the previous button's
			// actual width, and take their list position as tab index.
			for(int i = 0; i < buttonList.Count; i++)
			{
				string temp = null;
				temp = (string)buttonList[i];

				if(temp == "OK")
				{
					okButton.Location = new Point(x, y);
					x = x + okButton.Width + 15;
					okButton.TabIndex = i;
				}
				if(temp == "CANCEL")
				{
					cancelButton.Location = new Point(x, y);
					x = x + cancelButton.Width + 15;
					cancelButton.TabIndex = i;
				}
				if(temp == "YES")
				{
					yesButton.Location = new Point(x, y);
					x = x + yesButton.Width + 15;
					yesButton.TabIndex = i;
				}
				if(temp == "NO")
				{
					noButton.Location = new Point(x, y);
					x = x + noButton.Width + 15;
					noButton.TabIndex = i;
				}
				
			}
			
			// CenterToScreen has set the vertical position; this recentres horizontally over the
			// virtual screen, which spans all monitors.
			Location = new Point((SystemInformation.VirtualScreen.Size.Width-Width)/2,Location.Y);
			
			
			// Common combinations override the call-order tab indexes: OK alone or OK with CANCEL
			// focuses OK, YES with NO focuses NO, and YES, NO and CANCEL together focus NO with
			// tab order NO, CANCEL, YES. Other combinations keep the call order.
			if(ok == true && buttonList.Count == 1)
			{
				okButton.Focus();
				okButton.TabIndex = 0;
			}
			else if(yes == true && no == true && cancel == true)
			{
				noButton.Focus();
				noButton.TabIndex = 0;
				cancelButton.TabIndex = 1;
				yesButton.TabIndex = 2;
			}
			else if(ok == true && cancel == true && buttonList.Count == 2)
			{
				
				okButton.Focus();
				okButton.TabIndex = 0;
				cancelButton.TabIndex = 1;
				
			}
			else if(yes == true && no == true && buttonList.Count == 2)
			{
				
				
				noButton.Focus();
				noButton.TabIndex = 0;
				yesButton.TabIndex = 1;
				
			}
		}

		private void noButton_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if(e.KeyCode == Keys.Enter)
			{
				oktoclose = true;
				DialogResult = DialogResult.No;
				Close();
			}
		}

		/// <summary>
		/// A close not preceded by a button handler setting oktoclose is cancelled, including the
		/// title-bar close button; a permitted close disposes the shared font and brush and shows
		/// any failure in a message box.
		/// </summary>
		private void MessageDialog_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			
			
			if(!oktoclose)
			{
				e.Cancel = true;
				return;
			}
			
			try
			{
				font.Dispose();
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
			
			try
			{
				brushColor.Dispose();
			}
			catch(Exception exx)
			{
				MessageBox.Show(exx.Message);
			}
			
		}

		/// <summary>
		/// Each button's Load handler gives the EZBUTTON its face, the form's current background
		/// and its tooltip.
		/// </summary>
		private void okButton_Load(object sender, System.EventArgs e)
		{
			okButton.OK();
			
			okButton.SetBackColor(BackColor);
			okButton.setTipTxt = "OK";
		}

		private void okButton_Click(object sender, System.EventArgs e)
		{
			oktoclose = true;
			DialogResult = DialogResult.OK;
			Close();
		}

		private void okButton_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if(e.KeyCode == Keys.Enter)
			{
				oktoclose = true;
				DialogResult = DialogResult.OK;
				Close();
			}
		}

		private void cancelButton_Load(object sender, System.EventArgs e)
		{
			cancelButton.CANCEL();
			cancelButton.SetBackColor(BackColor);
			cancelButton.setTipTxt = "CANCEL";
		}

		private void cancelButton_Click_1(object sender, System.EventArgs e)
		{
			oktoclose = true;
			DialogResult = DialogResult.Cancel;
			Close();
		}

		private void cancelButton_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if(e.KeyCode == Keys.Enter)
			{
				oktoclose = true;
				DialogResult = DialogResult.Cancel;
				Close();
			}
		}

		private void yesButton_Load(object sender, System.EventArgs e)
		{
			yesButton.YES();
			yesButton.SetBackColor(BackColor);
			yesButton.setTipTxt = "YES";
		}

		private void yesButton_Click_1(object sender, System.EventArgs e)
		{
			oktoclose = true;
			DialogResult = DialogResult.Yes;
			Close();
		}

		private void yesButton_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if(e.KeyCode == Keys.Enter)
			{
				oktoclose = true;
				DialogResult = DialogResult.Yes;
				Close();
			}
		}

		private void noButton_Load(object sender, System.EventArgs e)
		{
			noButton.NO();
			noButton.SetBackColor(BackColor);
			noButton.setTipTxt = "NO";
		}

		private void noButton_Click(object sender, System.EventArgs e)
		{
			oktoclose = true;
			DialogResult = DialogResult.No;
			Close();
		}

		private void noButton_KeyDown_1(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if(e.KeyCode == Keys.Enter)
			{
				oktoclose = true;
				DialogResult = DialogResult.No;
				Close();
			}
		}


		/// <summary>
		/// MessageDialog_Closing cancels every close while this is false.
		/// </summary>
		bool oktoclose = false;
		/// <summary>
		/// Last line's y, stored by Paint and GetButtonYposition.
		/// </summary>
		int y = 0;
		/// <summary>
		/// Line width limit for wrapping; MessageDialog_Load replaces it with the measured message
		/// width, capped at 600.
		/// </summary>
		int maxTextWidth = 200;
		Font font = new Font("arial",14);
		/// <summary>
		/// Extra width beyond the text and the icon that MessageDialog_Load adds to the form.
		/// </summary>
		int padding = 80;
		bool error = false;

		/// <summary>
		/// Wraps greedily: each word is added to a trial line, and once the trial is wider than
		/// maxTextWidth + 1 the previous words in temp are drawn and the overflowing word starts
		/// the next line. Split with no arguments breaks on any whitespace, so line breaks in msg
		/// become spaces.
		/// </summary>
		private void MessageDialog_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{


			if(msg != "" && msg != null)
			{
				

				
				SizeF sizef;
				
				int xx = 0;
				// The first line is centred vertically on the icon: 16 + 56 / 2 - font.Height / 2.
				int yy = icon.Location.Y+(icon.Height/2-font.Height/2);

				int height = (int)font.GetHeight();;

					
				
				string[] words = null;
				string temp = null;
				string drawstring = null;
				
				try
				{
					words = msg.Split();
				}
				catch
				{
					
				}
				
				Brush brushLOGO = new SolidBrush(Color.FromArgb(50,Color.Black));
				Brush brushShadow = new SolidBrush(Color.FromArgb(20, Color.Black));
				SizeF s = e.Graphics.MeasureString(msg,font);
				

				for(int i = 0; i < words.Length; ++i)
				{

					drawstring = drawstring + words[i] + " ";
					sizef = e.Graphics.MeasureString(drawstring, font);

					if(sizef.Width > maxTextWidth+1)
					{
						// Lines are centred in the area right of the icon. With Width 576 a
						// 300-wide line starts at (576 + 96 - 300) / 2 = 186.
						xx = (int)(Width+(icon.Location.X+icon.Width)-e.Graphics.MeasureString(temp, font).Width)/2;
						Point myPoint = new Point(xx,yy);
						e.Graphics.DrawString(temp,font,brushColor,xx,yy);
						yy = yy + height;
						drawstring = words[i] + " ";
						temp = words[i] + " ";
					}
					else
					{
						temp = temp + words[i] + " ";
					}
				}

				// Words left in temp after the loop form the last line.
				if(temp != "" && temp != null)
				{
					xx = (int)(Width+(icon.Location.X+icon.Width)-e.Graphics.MeasureString(temp, font).Width)/2;
					Point myPoint = new Point(xx,yy);
					e.Graphics.DrawString(temp,font,brushColor,xx,yy);
				}
												
				
				
				brushLOGO.Dispose();
				brushShadow.Dispose();
				y = yy;
							
				
			}
		}

		/// <summary>
		/// Repeats Paint's wrapping with yy starting at the icon's top, so it counts the same lines
		/// for the same maxTextWidth and font and returns the top of the last one; it also draws
		/// them through a temporary Graphics. A message that wraps to three lines returns 16 + 2 *
		/// height.
		/// </summary>
		private int GetButtonYposition()
		{
			if(msg != "" && msg != null)
			{

				Graphics e = CreateGraphics();
				
				SizeF sizef;
				
				int xx = 0;
				int yy = icon.Location.Y;

				int height = (int)font.GetHeight();;

					
				
				string[] words = null;
				string temp = null;
				string drawstring = null;



				words = msg.Split();
				
				SizeF s = e.MeasureString(msg,font);
				

				for(int i = 0; i < words.Length; ++i)
				{

					drawstring = drawstring + words[i] + " ";
					sizef = e.MeasureString(drawstring, font);

					if(sizef.Width > maxTextWidth+1)
					{
						xx = (int)(Width-(icon.Location.X+icon.Width)+padding-e.MeasureString(temp, font).Width)/2;
						Point myPoint = new Point(xx,yy);
						e.DrawString(temp,font,brushColor,xx,yy);
						yy = yy + height;
						drawstring = words[i] + " ";
						temp = words[i] + " ";
					}
					else
					{
						temp = temp + words[i] + " ";
					}
				}

				if(temp != "" && temp != null)
				{
					xx = (int)(Width-(icon.Location.X+icon.Width)+padding-e.MeasureString(temp, font).Width)/2;
					Point myPoint = new Point(xx,yy);
					e.DrawString(temp,font,brushColor,xx,yy);
				}
												
				
				
				e.Dispose();
				y = yy;

				return yy;
											
				
			}

			// A null or empty message has no lines, so the button row is placed from y 0.
			return 0;
		}
	}
}
