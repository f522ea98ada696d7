/*
 * Implements an image button as a user control: a picture box filling the control shows one of up
 * to four bitmaps held in an image list, chosen by mouse, focus and enabled state. LoadImage, or
 * one of the named wrappers that call it, reads the bitmaps from the assembly's embedded
 * resources, while LoadInfo draws a single circle instead. Mouse and focus handlers swap the shown
 * image only while the enabled flag is set, and disable and enable toggle that flag. Click, hover
 * and enter events on the picture box are passed on as the control's own events.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;

namespace EZButton
{
	public class button : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.PictureBox buttonPic;
		private System.Windows.Forms.ImageList buttonList;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ToolTip tip;
		/// <summary>
		/// Pixel at (0,0) of the first loaded bitmap, read by LoadImage and exposed through
		/// GetColor.
		/// </summary>
		private Color color;
		private bool enabled = true;
		/// <summary>
		/// Tooltip text is applied only when LoadImage or LoadInfo runs, so setTipTxt must be
		/// called before them.
		/// </summary>
		private string tipStr = null;

		public button()
		{
			InitializeComponent();

			// The transparent-back-colour style must be set before assigning BackColor; this lime
			// replaces the Control colour set in InitializeComponent and equals the image list's
			// TransparentColor.
			SetStyle(ControlStyles.SupportsTransparentBackColor, true);
			this.BackColor = Color.FromArgb(0,255,0);
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// components owns the image list and tooltip, so disposing it releases both.
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.buttonPic = new System.Windows.Forms.PictureBox();
			this.buttonList = new System.Windows.Forms.ImageList(this.components);
			this.tip = new System.Windows.Forms.ToolTip(this.components);
			this.SuspendLayout();
			// 
			// buttonPic
			// 
			this.buttonPic.BackColor = System.Drawing.Color.Transparent;
			this.buttonPic.Dock = System.Windows.Forms.DockStyle.Fill;
			this.buttonPic.Location = new System.Drawing.Point(0, 0);
			this.buttonPic.Name = "buttonPic";
			this.buttonPic.Size = new System.Drawing.Size(55, 55);
			this.buttonPic.TabIndex = 0;
			this.buttonPic.TabStop = false;
			this.buttonPic.Click += new System.EventHandler(this.buttonPic_Click);
			this.buttonPic.MouseEnter += new System.EventHandler(this.buttonPic_MouseEnter);
			this.buttonPic.MouseHover += new System.EventHandler(this.buttonPic_MouseHover);
			this.buttonPic.MouseUp += new System.Windows.Forms.MouseEventHandler(this.buttonPic_MouseUp);
			this.buttonPic.MouseMove += new System.Windows.Forms.MouseEventHandler(this.buttonPic_MouseMove);
			this.buttonPic.MouseLeave += new System.EventHandler(this.buttonPic_MouseLeave);
			this.buttonPic.MouseDown += new System.Windows.Forms.MouseEventHandler(this.buttonPic_MouseDown);
			// 
			// buttonList
			// 
			this.buttonList.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
			this.buttonList.ImageSize = new System.Drawing.Size(55, 55);
			this.buttonList.TransparentColor = System.Drawing.Color.Lime;
			// 
			// button
			// 
			this.BackColor = System.Drawing.SystemColors.Control;
			this.Controls.Add(this.buttonPic);
			this.Name = "button";
			this.Size = new System.Drawing.Size(55, 55);
			this.Load += new System.EventHandler(this.button_Load);
			this.Enter += new System.EventHandler(this.button_Enter);
			this.Leave += new System.EventHandler(this.button_Leave);
			this.ResumeLayout(false);

		}
		#endregion

		private void buttonPic_MouseLeave(object sender, System.EventArgs e)
		{
			if(enabled == true)
			{
				try
				{
					// Index 0 is the normal image; the empty catch hides an out-of-range index
					// when fewer images were loaded.
					buttonPic.Image = buttonList.Images[0];
				}
				catch{}
			}
		}

		private void buttonPic_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if(enabled == true)
			{
				try
				{
					buttonPic.Image = buttonList.Images[1];
				}
				catch{}
			}
		}

		private void buttonPic_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if(enabled == true)
			{
				try
				{
					buttonPic.Image = buttonList.Images[0];
				}
				catch{}
			}
		}
		
		private void buttonPic_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if(enabled == true)
			{
				try
				{
					// Index 2 holds the pressed image, shown until MouseUp or the next MouseMove
					// replaces it.
					buttonPic.Image = buttonList.Images[2];
				}
				catch{}
			}
		}

		private void button_Enter(object sender, System.EventArgs e)
		{
			if(enabled == true)
			{
				try
				{
					// Keyboard focus shows the same hover image as the mouse does.
					buttonPic.Image = buttonList.Images[1];
				}
				catch{}
			}
		}

		private void button_Leave(object sender, System.EventArgs e)
		{
			if(enabled == true)
			{
				try
				{
					buttonPic.Image = buttonList.Images[0];
				}
				catch{}
			}
		}

		public void disable()
		{
		 	try
			{
				// If index 3 is missing, the exception skips the next line, so the button stays
				// enabled.
				buttonPic.Image = buttonList.Images[3];
				enabled = false;
			}
			catch{}
		}

		public void enable()
		{
		 	try
			{
				buttonPic.Image = buttonList.Images[0];
				enabled = true;
			}
			catch{}
		}

		/// <summary>
		/// Images are appended in the order normal, _OVER, _DOWN, _DISABLE, each in its own try so
		/// a missing resource is skipped; indices 0 to 3 match the states only when all four exist,
		/// and a second call without ClearButton appends after the first set.
		/// </summary>
		public void LoadImage(string imageName)
		{
		    tip.SetToolTip(buttonPic, tipStr);
			
			Stream s;
			Bitmap b;

			try
			{
				s = null;
				b = null;
				// For imageName KEY this looks up EZButton.KEY.bmp, then EZButton.KEY_OVER.bmp and
				// so on below.
				string strName = "EZButton." + imageName + ".bmp";
				System.Reflection.Assembly a = this.GetType().Assembly;
				s = a.GetManifestResourceStream(strName);
				b = new Bitmap(s);
				buttonList.Images.Add(b);
				color = b.GetPixel(0,0);
			}
			catch{}

			try
			{
				s = null;
				b = null;
				string strName = "EZButton." + imageName + "_OVER.bmp";
				System.Reflection.Assembly a = this.GetType().Assembly;
				s = a.GetManifestResourceStream(strName);
				b = new Bitmap(s);
				buttonList.Images.Add(b);
			}
			catch{}

			try
			{
				s = null;
				b = null;
				string strName = "EZButton." + imageName + "_DOWN.bmp";
				System.Reflection.Assembly a = this.GetType().Assembly;
				s = a.GetManifestResourceStream(strName);
				b = new Bitmap(s);
				buttonList.Images.Add(b);
			}
			catch{}

			try
			{
				s = null;
				b = null;
				string strName = "EZButton." + imageName + "_DISABLE.bmp";
				System.Reflection.Assembly a = this.GetType().Assembly;
				s = a.GetManifestResourceStream(strName);
				b = new Bitmap(s);
				buttonList.Images.Add(b);
			}
			catch{}

			s = null;
			b = null;

			try
			{
			// Shows the normal image, or nothing if the list is still empty.
			buttonPic.Image = buttonList.Images[0];
			}
			catch{}
		}

		public void LoadInfo()
		{
			tip.SetToolTip(this.buttonPic, tipStr);

			// Draws a 2-pixel blue anti-aliased circle on a 55 by 55 bitmap, the image list's
			// size; index 0 shows this circle only if the list was empty before.
			Bitmap b1 = new Bitmap(55,55);
			Graphics g = Graphics.FromImage(b1);
			SolidBrush sb = new SolidBrush(Color.Blue);
			Pen p = new Pen(sb, 2);
			g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
			g.DrawEllipse(p, 5, 5, 50, 50);
			g.Dispose();
			p.Dispose();
			sb.Dispose();
			buttonList.Images.Add(b1);
			b1 = null;
			buttonPic.Image = buttonList.Images[0];
		}

		private void button_Load(object sender, System.EventArgs e)
		{
			
		}

		private void buttonPic_MouseHover(object sender, System.EventArgs e)
		{
			// The picture box fills the control and receives the mouse, so its events are raised
			// again as the control's own.
			OnMouseHover(e);
		}

		public bool isEnabled{ get{return this.enabled;}}

		public string setTipTxt { set{tipStr = value;} }

		public void ADD_HM()
		{
			LoadImage("AddHM");
		}

		public void DELETE_HM()
		{
			LoadImage("DeleteHM");
		}

		public void TABLE()
		{
			LoadImage("TABLE");
		}

		public void OPEN_LOAD()
		{
			LoadImage("OPEN_LOAD");
		}

		public void SAVE_LOAD()
		{
			LoadImage("SAVE_LOAD");
		}

		public void NEW_LOAD()
		{
			LoadImage("NEW_LOAD");
		}

		public void DELETE_LOAD()
		{
			LoadImage("DELETE_LOAD");
		}

		public void INFO()
		{
			LoadImage("INFO");
		}

		public void INTERNET()
		{
			LoadImage("INTERNET");
		}

		public void HELP()
		{
			LoadImage("HELP");
		}

		public void ERG()
		{
			LoadImage("ERG");
		}

		public void EDIT()
		{
			LoadImage("EDIT");
		}

		public void DATA_BASE()
		{
			LoadImage("DATA_BASE");
		}

		public void DATA_BASE_RETRIEVE()
		{
			LoadImage("DATA_BASE_RETRIEVE");
		}

		public void DATA_BASE_DELETE()
		{
			LoadImage("DATA_BASE_DELETE");
		}

		public void DATA_BASE_SEND()
		{
			LoadImage("DATA_BASE_SEND");
		}

		public void GLOSSARY()
		{
			LoadImage("GLOSSARY");
		}

		public void BOL()
		{
			LoadImage("BOL");
		}

		public void CLIPBOARD()
		{
			LoadImage("CLIP");
		}

		public void KEY()
		{
			LoadImage("KEY");
		}

		public void COMP_TABLE()
		{
			LoadImage("COMP_TABLE");
		}

		public void ARROW_LEFT_WHITE()
		{
			LoadImage("ARROW_LEFT_WHITE");
		}

		public void ARROW_RIGHT_WHITE()
		{
			LoadImage("ARROW_RIGHT_WHITE");
		}

		public void SETTING()
		{
			LoadImage("SETTING");
		}

		public void REPORT()
		{
			LoadImage("REPORT");
		}

		private void buttonPic_Click(object sender, System.EventArgs e)
		{
			OnClick(e);
		}

		public System.Drawing.Color GetColor
		{
			get{return color;}
			set{color = value;}
		}
		public void SetBk(System.Drawing.Color backGround)
		{
		 try
			{
				this.BackColor = backGround;
			}
			catch{}
		}

		public void ClearButton()
		{
		 try
			{
				// Emptying the list lets a later LoadImage fill indices from 0 again.
				buttonList.Images.Clear();
			}
			catch{}
			try
			{
				// Throws if no image is shown; the catch then leaves Image as it was.
				buttonPic.Image.Dispose();
				buttonPic.Image = null;
			}
			catch{}
		}

		private void buttonPic_MouseEnter(object sender, System.EventArgs e)
		{
			OnMouseEnter(e);
		}
	}
}
