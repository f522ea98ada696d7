/*
 * Shows a fixed-size preferences dialog with colour swatches for message boxes, the main
 * background, the HM table, dialog boxes and a hidden CFR swatch, plus a checkbox for checking
 * updates at start-up. On load, each saved value is read from its own HKEY_LOCAL_MACHINE subkey
 * into a swatch and its backing field. Clicking a visible swatch opens a picker, and only a
 * confirmed pick updates both the swatch and the field. OK and Cancel, by click or by Enter, set
 * DialogResult and close the form. The caller then reads the Get properties and checkNewVersion.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using EZ_BUTTON;

using Microsoft.Win32;

namespace PritaVia
{
	public class UserColor : System.Windows.Forms.Form
	{
		/// <summary>
		/// Only the hidden CFR swatch uses this dialog. The visible swatches use UserColorSelection
		/// instead.
		/// </summary>
		private System.Windows.Forms.ColorDialog colorDialog;
		private System.Windows.Forms.Label MSGColorLabel;
		private System.Windows.Forms.Label msgLabel;
		/// <summary>
		/// Both buttons are styled in their Load handlers, which also give them the form's
		/// background colour.
		/// </summary>
		private EZBUTTON ok;
		private EZBUTTON cancel;
		/// <summary>
		/// These stay Color.Empty until a saved value loads or a pick is confirmed. The swatches'
		/// Silver default is not copied into them, so an untouched setting comes back as
		/// Color.Empty.
		/// </summary>
		private System.Drawing.Color Msgcolor;
		private System.Drawing.Color Maincolor;
		private System.Drawing.Color HMTableColor;
		private System.Drawing.Color DialogBoxesColor;
		private System.Drawing.Color CFRInfoColor;
		private System.Windows.Forms.Label MainColorLabel;
		private System.Windows.Forms.Label BackColorLabel;
		private System.Windows.Forms.Label HMTableBackgroundLabel;
		private System.Windows.Forms.Label HMTableColorBox;
		private System.Windows.Forms.Label DialogBoxesLabel;
		private System.Windows.Forms.Label DialogBoxColorBox;
		private System.Windows.Forms.Label CFRInfoLabel;
		private System.Windows.Forms.Label CFRInfoColorBox;
		/// <summary>
		/// RightToLeft puts the box to the right of its text.
		/// </summary>
		private System.Windows.Forms.CheckBox CheckNewVersionCheckBox;
		/// <summary>
		/// 1 means check at start-up and 0 means don't. It starts at 1 to match the checkbox, which
		/// is checked by default.
		/// </summary>
		private int checkNewVersionAtStartTime = 1;

		/// <summary>
		/// Nothing in this class assigns this, so it stays null and Dispose skips it.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public UserColor()
		{
			InitializeComponent();

		}

		/// <summary>
		/// The container is disposed only when disposing is true, before the base Form releases its
		/// own resources.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Every visible swatch starts Silver like the form, so a setting with no saved value shows
		/// the form colour. The CFR swatch starts Gainsboro and is hidden along with its label.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(UserColor));
			this.colorDialog = new System.Windows.Forms.ColorDialog();
			this.MSGColorLabel = new System.Windows.Forms.Label();
			this.msgLabel = new System.Windows.Forms.Label();
			this.ok = new EZ_BUTTON.EZBUTTON();
			this.cancel = new EZ_BUTTON.EZBUTTON();
			this.MainColorLabel = new System.Windows.Forms.Label();
			this.BackColorLabel = new System.Windows.Forms.Label();
			this.HMTableBackgroundLabel = new System.Windows.Forms.Label();
			this.HMTableColorBox = new System.Windows.Forms.Label();
			this.DialogBoxesLabel = new System.Windows.Forms.Label();
			this.DialogBoxColorBox = new System.Windows.Forms.Label();
			this.CFRInfoLabel = new System.Windows.Forms.Label();
			this.CFRInfoColorBox = new System.Windows.Forms.Label();
			this.CheckNewVersionCheckBox = new System.Windows.Forms.CheckBox();
			this.SuspendLayout();
			// 
			// MSGColorLabel
			// 
			this.MSGColorLabel.BackColor = System.Drawing.Color.Silver;
			this.MSGColorLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.MSGColorLabel.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.MSGColorLabel.Location = new System.Drawing.Point(184, 8);
			this.MSGColorLabel.Name = "MSGColorLabel";
			this.MSGColorLabel.Size = new System.Drawing.Size(32, 32);
			this.MSGColorLabel.TabIndex = 0;
			this.MSGColorLabel.Click += new System.EventHandler(this.MSGColorLabel_Click);
			// 
			// msgLabel
			// 
			this.msgLabel.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.msgLabel.Location = new System.Drawing.Point(16, 16);
			this.msgLabel.Name = "msgLabel";
			this.msgLabel.Size = new System.Drawing.Size(120, 23);
			this.msgLabel.TabIndex = 2;
			this.msgLabel.Text = "Message Box:";
			// 
			// ok
			// 
			this.ok.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(255)), ((System.Byte)(0)));
			this.ok.Location = new System.Drawing.Point(162, 144);
			this.ok.Name = "ok";
			this.ok.Size = new System.Drawing.Size(79, 56);
			this.ok.TabIndex = 3;
			this.ok.Click += new System.EventHandler(this.ok_Click);
			this.ok.Load += new System.EventHandler(this.ok_Load);
			this.ok.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ok_KeyDown);
			// 
			// cancel
			// 
			this.cancel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(255)), ((System.Byte)(0)));
			this.cancel.Location = new System.Drawing.Point(249, 144);
			this.cancel.Name = "cancel";
			this.cancel.Size = new System.Drawing.Size(128, 56);
			this.cancel.TabIndex = 6;
			this.cancel.Click += new System.EventHandler(this.cancel_Click);
			this.cancel.Load += new System.EventHandler(this.cancel_Load);
			this.cancel.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cancel_KeyDown);
			// 
			// MainColorLabel
			// 
			this.MainColorLabel.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.MainColorLabel.Location = new System.Drawing.Point(16, 56);
			this.MainColorLabel.Name = "MainColorLabel";
			this.MainColorLabel.Size = new System.Drawing.Size(152, 23);
			this.MainColorLabel.TabIndex = 6;
			this.MainColorLabel.Text = "Main Background:";
			// 
			// BackColorLabel
			// 
			this.BackColorLabel.BackColor = System.Drawing.Color.Silver;
			this.BackColorLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.BackColorLabel.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.BackColorLabel.Location = new System.Drawing.Point(184, 48);
			this.BackColorLabel.Name = "BackColorLabel";
			this.BackColorLabel.Size = new System.Drawing.Size(32, 32);
			this.BackColorLabel.TabIndex = 2;
			this.BackColorLabel.Click += new System.EventHandler(this.BackColorLabel_Click);
			// 
			// HMTableBackgroundLabel
			// 
			this.HMTableBackgroundLabel.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.HMTableBackgroundLabel.Location = new System.Drawing.Point(296, 16);
			this.HMTableBackgroundLabel.Name = "HMTableBackgroundLabel";
			this.HMTableBackgroundLabel.Size = new System.Drawing.Size(176, 23);
			this.HMTableBackgroundLabel.TabIndex = 8;
			this.HMTableBackgroundLabel.Text = "HM Table Background";
			// 
			// HMTableColorBox
			// 
			this.HMTableColorBox.BackColor = System.Drawing.Color.Silver;
			this.HMTableColorBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.HMTableColorBox.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.HMTableColorBox.Location = new System.Drawing.Point(480, 8);
			this.HMTableColorBox.Name = "HMTableColorBox";
			this.HMTableColorBox.Size = new System.Drawing.Size(32, 32);
			this.HMTableColorBox.TabIndex = 1;
			this.HMTableColorBox.Click += new System.EventHandler(this.HMTableColorBox_Click);
			// 
			// DialogBoxesLabel
			// 
			this.DialogBoxesLabel.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.DialogBoxesLabel.Location = new System.Drawing.Point(296, 56);
			this.DialogBoxesLabel.Name = "DialogBoxesLabel";
			this.DialogBoxesLabel.Size = new System.Drawing.Size(152, 23);
			this.DialogBoxesLabel.TabIndex = 10;
			this.DialogBoxesLabel.Text = "Dialog Boxes:";
			// 
			// DialogBoxColorBox
			// 
			this.DialogBoxColorBox.BackColor = System.Drawing.Color.Silver;
			this.DialogBoxColorBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.DialogBoxColorBox.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.DialogBoxColorBox.Location = new System.Drawing.Point(480, 48);
			this.DialogBoxColorBox.Name = "DialogBoxColorBox";
			this.DialogBoxColorBox.Size = new System.Drawing.Size(32, 32);
			this.DialogBoxColorBox.TabIndex = 3;
			this.DialogBoxColorBox.Click += new System.EventHandler(this.DialogBoxColorBox_Click);
			// 
			// CFRInfoLabel
			// 
			this.CFRInfoLabel.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.CFRInfoLabel.Location = new System.Drawing.Point(16, 160);
			this.CFRInfoLabel.Name = "CFRInfoLabel";
			this.CFRInfoLabel.Size = new System.Drawing.Size(152, 23);
			this.CFRInfoLabel.TabIndex = 12;
			this.CFRInfoLabel.Text = "CFR Info:";
			this.CFRInfoLabel.Visible = false;
			// 
			// CFRInfoColorBox
			// 
			this.CFRInfoColorBox.BackColor = System.Drawing.Color.Gainsboro;
			this.CFRInfoColorBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.CFRInfoColorBox.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.CFRInfoColorBox.Location = new System.Drawing.Point(176, 152);
			this.CFRInfoColorBox.Name = "CFRInfoColorBox";
			this.CFRInfoColorBox.Size = new System.Drawing.Size(32, 32);
			this.CFRInfoColorBox.TabIndex = 5;
			this.CFRInfoColorBox.Visible = false;
			this.CFRInfoColorBox.Click += new System.EventHandler(this.CFRInfoColorBox_Click);
			// 
			// CheckNewVersionCheckBox
			// 
			this.CheckNewVersionCheckBox.Checked = true;
			this.CheckNewVersionCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
			this.CheckNewVersionCheckBox.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.CheckNewVersionCheckBox.Location = new System.Drawing.Point(16, 96);
			this.CheckNewVersionCheckBox.Name = "CheckNewVersionCheckBox";
			this.CheckNewVersionCheckBox.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.CheckNewVersionCheckBox.Size = new System.Drawing.Size(256, 24);
			this.CheckNewVersionCheckBox.TabIndex = 4;
			this.CheckNewVersionCheckBox.Text = "Check updates at start time";
			this.CheckNewVersionCheckBox.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.CheckNewVersionCheckBox.CheckedChanged += new System.EventHandler(this.CheckNewVersionCheckBox_CheckedChanged);
			// 
			// UserColor
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.AutoScroll = true;
			this.BackColor = System.Drawing.Color.Silver;
			this.ClientSize = new System.Drawing.Size(538, 204);
			this.Controls.Add(this.CheckNewVersionCheckBox);
			this.Controls.Add(this.CFRInfoLabel);
			this.Controls.Add(this.CFRInfoColorBox);
			this.Controls.Add(this.DialogBoxesLabel);
			this.Controls.Add(this.DialogBoxColorBox);
			this.Controls.Add(this.HMTableBackgroundLabel);
			this.Controls.Add(this.HMTableColorBox);
			this.Controls.Add(this.MainColorLabel);
			this.Controls.Add(this.BackColorLabel);
			this.Controls.Add(this.cancel);
			this.Controls.Add(this.ok);
			this.Controls.Add(this.msgLabel);
			this.Controls.Add(this.MSGColorLabel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "UserColor";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "User Preferences";
			this.Load += new System.EventHandler(this.UserColor_Load);
			this.ResumeLayout(false);
		}

		private void MSGColorLabel_Click(object sender, System.EventArgs e)
		{
			DialogResult r;
			UserColorSelection colorSelection;

			colorSelection = new UserColorSelection();
			r = colorSelection.ShowDialog();	
		
			// Only a confirmed pick replaces the colour; cancelling the picker keeps the previous
			// one.
			if(r == DialogResult.OK)
			{								
				// The field and the swatch are set together so GetMsgColor and the visible swatch
				// agree.
				Msgcolor = colorSelection.GetColor;				
				MSGColorLabel.BackColor = Msgcolor;
			}
		}

		private void cancel_Click(object sender, System.EventArgs e)
		{
			// Cancel resets no fields, so a caller reading the Get properties after Cancel would
			// still see picks made in this session.
			DialogResult = DialogResult.Cancel;
			Close();			
		}

		/// <summary>
		/// This runs after InitializeComponent has set the form to Silver, so SetBackColor gives
		/// the button that background.
		/// </summary>
		private void cancel_Load(object sender, System.EventArgs e)
		{	
			cancel.setTipTxt = "Cancel";
			cancel.CANCEL();

			cancel.SetBackColor(this.BackColor);
		}

		private void cancel_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			
			// Pressing Enter while Cancel has focus cancels, just as a click does.
			if(e.KeyCode==Keys.Enter)
			{
				DialogResult = DialogResult.Cancel;				
				Close();			

			}
		}


		private void ok_Click(object sender, System.EventArgs e)
		{
			// Setting DialogResult lets the caller tell OK from Cancel before reading the Get
			// properties.
			DialogResult = DialogResult.OK;
			Close();
		}

		private void ok_Load(object sender, System.EventArgs e)
		{
			ok.setTipTxt = "OK";
			ok.OK();

			ok.SetBackColor(this.BackColor);
		}

		private void ok_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Pressing Enter while OK has focus confirms, just as a click does.
			if(e.KeyCode==Keys.Enter)
			{
				DialogResult = DialogResult.OK;
				Close();			
			}
		}



		/// <summary>
		/// Each setting is read in its own try/catch, so a missing or unreadable value leaves that
		/// swatch at its designer default and does not stop the reads after it. The key and the
		/// value share the same name.
		/// </summary>
		private void UserColor_Load(object sender, System.EventArgs e)
		{
			// CheckForNewVersion (1 or 0)
			try
			{	
				RegistryKey rkHead=Registry.LocalMachine.OpenSubKey("Software\\zalbero_checkNewVersionAtStartTime");
				if (rkHead!=null)
				{
					// A missing or non-integer value throws on the cast and is swallowed. A value
					// other than 0 or 1 leaves the box checked but stays in the field, and
					// checkNewVersion returns it unchanged.
					checkNewVersionAtStartTime = (int)rkHead.GetValue("Software\\zalbero_checkNewVersionAtStartTime");
					
					if(checkNewVersionAtStartTime == 0)
						CheckNewVersionCheckBox.Checked = false;
					else if(checkNewVersionAtStartTime == 1)
						CheckNewVersionCheckBox.Checked = true;
						
					rkHead.Close();
				}
			}
			catch{}
			
			// Smsg Color
			try
			{	
				RegistryKey rkHead=Registry.LocalMachine.OpenSubKey("Software\\zalbero_msgBoxColorPref");
				if (rkHead!=null)					
				{						
	
					// The value is a packed ARGB int, as made by Color.ToArgb. If it is missing,
					// GetValue returns the default true, the int cast throws, and the swatch stays
					// Silver.
					MSGColorLabel.BackColor = Color.FromArgb((int)rkHead.GetValue("Software\\zalbero_msgBoxColorPref",true));
					// Copying the loaded colour into the field lets GetMsgColor return it even
					// when the user makes no new pick. The three colour reads below follow the
					// same pattern.
					Msgcolor = MSGColorLabel.BackColor;

					rkHead.Close();
					
				}
			}
			catch{}			
	
			// Back Color
			try
			{	
				RegistryKey rkHead=Registry.LocalMachine.OpenSubKey("Software\\zalbero_MainColorPref");
				if (rkHead!=null)					
				{						
					
					BackColorLabel.BackColor = Color.FromArgb((int)rkHead.GetValue("Software\\zalbero_MainColorPref",true));					
					Maincolor = BackColorLabel.BackColor;
					
					rkHead.Close();
					
				}
			}
			catch{}

			// HMTable		
			try
			{	
				RegistryKey rkHead=Registry.LocalMachine.OpenSubKey("Software\\zalbero_HMTableColorPref");
				if (rkHead!=null)					
				{					
		
					HMTableColorBox.BackColor = Color.FromArgb((int)rkHead.GetValue("Software\\zalbero_HMTableColorPref",true));										
					HMTableColor = HMTableColorBox.BackColor;
					
					rkHead.Close();
					
				}
			}
			catch{}


			// Dialog Boxes Color		
			try
			{	
				RegistryKey rkHead=Registry.LocalMachine.OpenSubKey("Software\\zalbero_DialogBoxesColorPref");
				if (rkHead!=null)					
				{										
					DialogBoxColorBox.BackColor = Color.FromArgb((int)rkHead.GetValue("Software\\zalbero_DialogBoxesColorPref",true));
					DialogBoxesColor = DialogBoxColorBox.BackColor;

					rkHead.Close();
					
				}
			}
			catch{}
		}

		/// <summary>
		/// Same flow as MSGColorLabel_Click, for the main background colour returned by
		/// GetMainColor.
		/// </summary>
		private void BackColorLabel_Click(object sender, System.EventArgs e)
		{
			DialogResult r;
			UserColorSelection colorSelection;

			colorSelection = new UserColorSelection();
			r = colorSelection.ShowDialog();	
		
			if(r == DialogResult.OK)
			{								
				Maincolor = colorSelection.GetColor;				
				BackColorLabel.BackColor = Maincolor;
				
			}
		}

		/// <summary>
		/// Same flow for the HM table colour, so cancelling the picker leaves HMTableColor as it
		/// was.
		/// </summary>
		private void HMTableColorBox_Click(object sender, System.EventArgs e)
		{
			DialogResult r;
			UserColorSelection colorSelection;

			colorSelection = new UserColorSelection();
			r = colorSelection.ShowDialog();	
		
			if(r == DialogResult.OK)
			{								
				HMTableColor = colorSelection.GetColor;				
				HMTableColorBox.BackColor = HMTableColor;
				
				
			}
		}

		/// <summary>
		/// Same flow for the dialog box colour returned by GetDialogBoxesColor.
		/// </summary>
		private void DialogBoxColorBox_Click(object sender, System.EventArgs e)
		{
			DialogResult r;
			UserColorSelection colorSelection;

			colorSelection = new UserColorSelection();
			r = colorSelection.ShowDialog();	
		
			if(r == DialogResult.OK)
			{								
				DialogBoxesColor = colorSelection.GetColor;				
				DialogBoxColorBox.BackColor = DialogBoxesColor;
			}
		}


		/// <summary>
		/// This swatch is hidden, and CFRInfoColor is never loaded from the registry.
		/// </summary>
		private void CFRInfoColorBox_Click(object sender, System.EventArgs e)
		{
			// One colorDialog instance is kept, so each opening starts on the Color it held last
			// time.
			colorDialog.ShowDialog();
			CFRInfoColor = colorDialog.Color;
			CFRInfoColorBox.BackColor = CFRInfoColor;
		}



		/// <summary>
		/// This also fires when UserColor_Load changes Checked. A stored 0 sets the field to 0 and
		/// unchecks the box, and this handler then writes 0 again. A stored 1 leaves Checked
		/// unchanged, so the handler does not run.
		/// </summary>
		private void CheckNewVersionCheckBox_CheckedChanged(object sender, System.EventArgs e)
		{			
			if (CheckNewVersionCheckBox.Checked)				
				checkNewVersionAtStartTime = 1;

			else if(!CheckNewVersionCheckBox.Checked)			
				checkNewVersionAtStartTime = 0;				
			
		}


		/// <summary>
		/// 1 or 0 from the checkbox, or the raw registry value if the box was never toggled.
		/// </summary>
		public int checkNewVersion
		{
			get
			{
				return checkNewVersionAtStartTime;
			}
		}



		/// <summary>
		/// Read this after the dialog closes. It holds the later of the loaded setting and the last
		/// confirmed pick.
		/// </summary>
		public Color GetMsgColor
		{
			get			
			{
				return Msgcolor;	
			}
		}
		
		public Color GetMainColor
		{
			get
			{
				return Maincolor;
			}
		}
			
		public Color GetHMTableColor
		{
			get
			{
				return HMTableColor;
			}
		}

		public Color GetDialogBoxesColor
		{
			get
			{
				return DialogBoxesColor;
			}
		}

		public Color GetCFRInfoColor
		{
			get
			{
				return CFRInfoColor;
			}
		}
	}
}
