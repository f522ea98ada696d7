/*
 * A picture button: a user control that fills itself with a docked PictureBox and swaps that
 * picture among up to four bitmaps embedded in the assembly. Each public image method passes a
 * resource base name to LoadImage, which rebuilds the ImageList and resizes the control to the
 * normal bitmap. The mouse and focus handlers then pick images from that list by index, but only
 * while the enabled flag is set. disable and enable change both the flag and the picture. Click
 * and hover on the PictureBox are raised again as the control's own events.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using System.Reflection;

namespace EZ_BUTTON
{
	/// <summary>
	/// Summary description for EZBUTTON.
	/// </summary>
	public class EZBUTTON : System.Windows.Forms.UserControl
	{
		#region button enum
		public enum button {YES, NO, CANCEL};
	
		#endregion

		#region button member
		private System.Windows.Forms.PictureBox EZ_IMAGE;
		/// <summary>
		/// Holds the loaded state images; its index order is what every handler relies on.
		/// </summary>
		private System.Windows.Forms.ImageList imageButtonList;
		
		private System.ComponentModel.IContainer components;

		#endregion
				
		#region ToolTip members
		private System.Windows.Forms.ToolTip tip;
		/// <summary>
		/// Read only when LoadImage runs, so setTipTxt must be set before an image method is called
		/// for the tip to take effect.
		/// </summary>
		private String tipStr = null;
		#endregion

		#region boolean and color
		/// <summary>
		/// The pixel at (1,1) of the last normal bitmap loaded, read before transparency is
		/// applied; exposed through GetColor.
		/// </summary>
		private Color color;
		/// <summary>
		/// Gates every picture change from the mouse and focus handlers.
		/// </summary>
		private bool enabled = true;
		private Color BkColor;
		#endregion
		public EZBUTTON()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			
			// Double buffering reduces flicker when the image is swapped on each mouse move.
			SetStyle(ControlStyles.DoubleBuffer, true);
			// Runs after InitializeComponent, so this lime replaces the designer's Control colour;
			// it is the same (0,255,0) that LoadImage makes transparent.
			this.BackColor = Color.FromArgb(0,255,0);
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
		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(EZBUTTON));
			this.EZ_IMAGE = new System.Windows.Forms.PictureBox();
			this.imageButtonList = new System.Windows.Forms.ImageList(components);
			this.tip = new System.Windows.Forms.ToolTip(components);
			this.SuspendLayout();
			// 
			// EZ_IMAGE
			// 
			this.EZ_IMAGE.BackColor = System.Drawing.Color.Transparent;
			this.EZ_IMAGE.Dock = System.Windows.Forms.DockStyle.Fill;
			this.EZ_IMAGE.Image = ((System.Drawing.Image)(resources.GetObject("EZ_IMAGE.Image")));
			this.EZ_IMAGE.Location = new System.Drawing.Point(0, 0);
			this.EZ_IMAGE.Name = "EZ_IMAGE";
			this.EZ_IMAGE.Size = new System.Drawing.Size(128, 144);
			this.EZ_IMAGE.TabIndex = 0;
			this.EZ_IMAGE.TabStop = false;
			this.EZ_IMAGE.Click += new System.EventHandler(this.EZ_IMAGE_Click);
			this.EZ_IMAGE.MouseHover += new System.EventHandler(this.EZ_IMAGE_MouseHover);
			this.EZ_IMAGE.MouseUp += new System.Windows.Forms.MouseEventHandler(this.EZ_IMAGE_MouseUp);
			this.EZ_IMAGE.MouseMove += new System.Windows.Forms.MouseEventHandler(this.EZ_IMAGE_MouseMove);
			this.EZ_IMAGE.MouseLeave += new System.EventHandler(this.EZ_IMAGE_MouseLeave);
			this.EZ_IMAGE.MouseDown += new System.Windows.Forms.MouseEventHandler(this.EZ_IMAGE_MouseDown);
			// 
			// imageButtonList
			// 
			this.imageButtonList.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
			this.imageButtonList.ImageSize = new System.Drawing.Size(16, 16);
			this.imageButtonList.TransparentColor = System.Drawing.Color.Lime;
			// 
			// EZBUTTON
			// 
			this.BackColor = System.Drawing.SystemColors.Control;
			this.Controls.Add(this.EZ_IMAGE);
			this.Name = "EZBUTTON";
			this.Size = new System.Drawing.Size(128, 144);
			this.Enter += new System.EventHandler(this.EZBUTTON_Enter);
			this.Leave += new System.EventHandler(this.EZBUTTON_Leave);
			this.ResumeLayout(false);

		}
		#endregion

		#region Load Button Images

		/// <summary>
		/// Each call clears the list and adds four images in a fixed order: normal, _OVER, _DOWN, _DISABLE. The
		/// mouse and enable handlers read them by index as 0 normal, 1 over, 2 down, 3 disabled.
		/// </summary>
		private void LoadImage(string imageName)
		{
			//the transparent area is (0,255,0)
			//Load image from embedded resources
			//tool tip
			tip.SetToolTip(this.EZ_IMAGE, tipStr);
			// Clearing first keeps indexes 0 to 3 meaning the same after a second image method is
			// called on the same control.
			imageButtonList.Images.Clear();

			Stream buttonStream;
			Bitmap buttonBitmap;

			//init
			try
			{
				buttonStream = null;
				buttonBitmap = null;

				string normalImage = null;
				// For example, LoadImage("OK") reads the resource "EZ_BUTTON.OK.bmp"; the later
				// blocks add _OVER, _DOWN and _DISABLE to the same base name.
				normalImage = "EZ_BUTTON." + imageName + ".bmp";

				Assembly thisExe = this.GetType().Assembly;
				buttonStream = thisExe.GetManifestResourceStream(normalImage);
				// If the resource is missing or unreadable, the exception ends this block inside
				// the empty catch and nothing is added, so any image loaded later takes a lower
				// index.
				buttonBitmap = new Bitmap(buttonStream);

				 /***GET COLOR*****/
				color = buttonBitmap.GetPixel(1, 1);


				// MakeTransparent runs after GetPixel, so the colour stored above is the original
				// pixel even if it was lime.
				buttonBitmap.MakeTransparent(System.Drawing.Color.FromArgb(0,255,0));
				// The control takes the bitmap's exact size; a 64 by 48 bitmap gives a 64 by 48
				// button.
				this.Size = new Size(buttonBitmap.Width, buttonBitmap.Height);

				// The list scales what it stores to ImageSize, so it is set to each bitmap's own
				// size before Add.
				imageButtonList.ImageSize = new Size(buttonBitmap.Width, buttonBitmap.Height);
				imageButtonList.Images.Add(buttonBitmap);
				
				
				// While disabled the shown picture is not replaced, so the button keeps its
				// current image until enable is called.
				if(enabled)
				{
					try
					{
						EZ_IMAGE.Image = imageButtonList.Images[0];
					}
					catch{}
				}
			}
			catch{}

			//image mouse over
			try
			{
				buttonStream = null;
				buttonBitmap = null;

				string mouseOverImage = null;
				mouseOverImage = "EZ_BUTTON." + imageName + "_OVER.bmp";

				Assembly thisExe = this.GetType().Assembly;
				buttonStream = thisExe.GetManifestResourceStream(mouseOverImage);
				buttonBitmap = new Bitmap(buttonStream);

				buttonBitmap.MakeTransparent(System.Drawing.Color.FromArgb(0,255,0));

				imageButtonList.ImageSize = new Size(buttonBitmap.Width, buttonBitmap.Height);
				imageButtonList.Images.Add(buttonBitmap);
	
			}
			catch{}

			//image mouse down
			try
			{
				buttonStream = null;
				buttonBitmap = null;

				string mouseDownImage = null;
				mouseDownImage = "EZ_BUTTON." + imageName + "_DOWN.bmp";

				Assembly thisExe = this.GetType().Assembly;
				buttonStream = thisExe.GetManifestResourceStream(mouseDownImage);
				buttonBitmap = new Bitmap(buttonStream);

				buttonBitmap.MakeTransparent(System.Drawing.Color.FromArgb(0,255,0));

				imageButtonList.ImageSize = new Size(buttonBitmap.Width, buttonBitmap.Height);
				imageButtonList.Images.Add(buttonBitmap);
				
			}
			catch{}

			//image disable
			try
			{
				buttonStream = null;
				buttonBitmap = null;
				
				string disableImage = null;
				disableImage = "EZ_BUTTON." + imageName + "_DISABLE.bmp";

				Assembly thisExe = this.GetType().Assembly;
				buttonStream = thisExe.GetManifestResourceStream(disableImage);
				buttonBitmap = new Bitmap(buttonStream);

				buttonBitmap.MakeTransparent(System.Drawing.Color.FromArgb(0,255,0));

				imageButtonList.ImageSize = new Size(buttonBitmap.Width, buttonBitmap.Height);
				imageButtonList.Images.Add(buttonBitmap);
			}
			catch{}

		}
		#endregion
		public void OK()
		{
			LoadImage("OK");
		}
		public void CANCEL()
		{
			LoadImage("CANCEL");
		}
		public void NO()
		{
			LoadImage("NO");
		}
		public void YES()
		{
			LoadImage("YES");
		}
		public void SEARCH()
		{
			LoadImage("SEARCH");
		}
		public void KEYBOARD()
		{
			// The resource base name here differs from the method name, as it does in YP, TRY_OUT
			// and ORGANIC_PEROXIDE.
			LoadImage("kbButton");
		}
		public void EXCLAMATION()
		{
			LoadImage("EXCLAMATION");
		}
		public void QUESTION()
		{
			LoadImage("QUESTION");
		}
		public void ERROR()
		{
			LoadImage("ERROR");
		}
		public void INFORMATION()
		{
			LoadImage("INFORMATION");
		}
		public void CORROSIVE()
		{
			LoadImage("CORROSIVE");
		}
		public void DANGEROUS_WHEN_WET()
		{
			LoadImage("DANGEROUS_WHEN_WET");
		}
		public void FLAMMABLE_GAS()
		{
			LoadImage("FLAMMABLE_GAS");
		}
		public void FLAMMABLE()
		{
			LoadImage("FLAMMABLE");
		}
		public void NON_FLAMMABLE_GAS()
		{
			LoadImage("NON_FLAMMABLE_GAS");
		}
		public void EXPLOSIVE()
		{
			LoadImage("EXPLOSIVE");
		}

		public void PIH()
		{
			LoadImage("PIH");
		}
		public void ORGANIC_PEROXIDE()
		{
			LoadImage("ORGANIC_PEROXIDE_NEW");
		}
		public void OXIDIZER()
		{
			LoadImage("OXIDIZER");
		}
		public void POISON_6()
		{
			LoadImage("POISON_6");
		}
		public void SPONTANEOUSLY_COMBUSTIBLE()
		{
			LoadImage("SPONTANEOUSLY_COMBUSTIBLE");
		}
		public void FLAMMABLE_SOLID()
		{
			LoadImage("FLAMMABLE_SOLID");
		}
		public void RADIOACTIVE()
		{
			LoadImage("RADIOACTIVE");
		}
		public void POISON_6_PIH()
		{
			LoadImage("POISON_6_PIH");
		}
		public void CLASS_9()
		{
			LoadImage("CLASS_9");
		}
		public void INFECTIOUS()
		{
			LoadImage("INFECTIOUS");
		}
		public void ARROW_LEFT_GRAY()
		{
			LoadImage("ARROW_LEFT_GRAY");
		}
		public void ARROW_LEFT()
		{
			LoadImage("ARROW_LEFT");
		}
		public void ARROW_RIGHT()
		{
			LoadImage("ARROW_RIGHT");
		}
		public void ARROW_RIGHT_GRAY()
		{
			LoadImage("ARROW_RIGHT_GRAY");
		}
		public void ROTATE()
		{
			LoadImage("ROTATE");
		}
		public void RESET()
		{
			LoadImage("RESET");
		}
		public void SEARCH_BY_NAME()
		{
			LoadImage("SEARCH_BY_NAME");
		}
		public void SEARCH_BY_PAGE()
		{
			LoadImage("SEARCH_BY_PAGE");
		}
		public void SEARCH_BY_ID()
		{
			LoadImage("SEARCH_BY_ID");
		}
		public void SetBackColor(Color color)
		{
			this.BackColor = color;			
		}
		public void TRY_OUT()
		{
			LoadImage("try_out");
		}
		public void OPEN()
		{
			LoadImage("OPEN");
		}
		public void SAVE()
		{
			LoadImage("SAVE");
		}
		public void ADOBE_LABELS()
		{
			LoadImage("ADOBE_LABELS");
		}
		public void WINDOWS_LABELS()
		{
			LoadImage("WINDOWS_LABELS");
		}
		public void ADOBE_BOL()
		{
			LoadImage("ADOBE_BOL");
		}
		public void WINDOWS_BOL()
		{
			LoadImage("WINDOWS_BOL");
		}
		public void SAVE_OUTLOOK()
		{
			LoadImage("SAVE_OUTLOOK");
		}
		public void IMPORT_OUTLOOK()
		{
			LoadImage("IMPORT_OUTLOOK");
		}
		public void SAVE_CONSIGNEE()
		{
			LoadImage("SAVE_CONSIGNEE");
		}
		public void OPEN_CONSIGNEE()
		{
			LoadImage("OPEN_CONSIGNEE");
		}
		public void BING()
		{
			LoadImage("BING");
		}
		public void YP()
		{
			LoadImage("yellowPages");
		}
		public void CITY_STATE_SEARCH()
		{
			LoadImage("CITY_STATE_SEARCH");
		}
		public void ADD_COMMODITY()
		{
			LoadImage("ADD_COMMODITY");
		}
		public void DELETE_COMMODITY()
		{
			LoadImage("DELETE_COMMODITY");
		}
		public void SAVE_TEMPLATE()
		{
			LoadImage("SAVE_TEMPLATE");
		}
		public void OPEN_TEMPLATE()
		{
			LoadImage("OPEN_TEMPLATE");
		}
		public void IMPORT_MATERIALS()
		{
			LoadImage("IMPORT_MATERIALS");
		}
		public void NEW_FOLDER()
		{
			LoadImage("NEW_FOLDER");
		}
		public void DELETE_FOLDER()
		{
			LoadImage("DELETE_FOLDER");
		}
		public void A()
		{
			LoadImage("A");
		}
		public void B()
		{
			LoadImage("B");
		}
		public void C()
		{
			LoadImage("C");
		}
		public void D()
		{
			LoadImage("D");
		}
		public void E()
		{
			LoadImage("E");
		}
		public void F()
		{
			LoadImage("F");
		}
		public void G()
		{
			LoadImage("G");
		}
		public void H()
		{
			LoadImage("H");
		}
		public void I()
		{
			LoadImage("I");
		}
		#region Common Events
		/// <summary>
		/// Leaving the picture returns it to the normal image at index 0.
		/// </summary>
		private void EZ_IMAGE_MouseLeave(object sender, System.EventArgs e)
		{
			if(enabled)
			{
				try
				{
					EZ_IMAGE.Image = imageButtonList.Images[0];
				}
				catch{}
			}
		}

		/// <summary>
		/// Runs on every move over the picture and sets the over image at index 1 each time.
		/// </summary>
		private void EZ_IMAGE_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if(enabled)
			{
				try
				{
					EZ_IMAGE.Image = imageButtonList.Images[1];
				}
				catch{}
			}
		}

		/// <summary>
		/// Releasing the mouse restores index 0, not the over image, even though the pointer is
		/// still on the button.
		/// </summary>
		private void EZ_IMAGE_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if(enabled)
			{
				try
				{
					EZ_IMAGE.Image = imageButtonList.Images[0];
				}
				catch{}
			}
		}

		/// <summary>
		/// Pressing shows the down image at index 2; if fewer images loaded, the index error is
		/// swallowed and the picture stays as it was.
		/// </summary>
		private void EZ_IMAGE_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if(enabled)
			{
				try
				{
					EZ_IMAGE.Image = imageButtonList.Images[2];
				}
				catch{}
			}
		}

		/// <summary>
		/// Keyboard focus entering the control shows the over image, matching the mouse hover look.
		/// </summary>
		private void EZBUTTON_Enter(object sender, System.EventArgs e)
		{
			if(enabled)
			{
				try
				{
					EZ_IMAGE.Image = imageButtonList.Images[1];
				}
				catch{}
			}
		}

		private void EZBUTTON_Leave(object sender, System.EventArgs e)
		{
			if(enabled)
			{
				try
				{
					EZ_IMAGE.Image = imageButtonList.Images[0];
				}
				catch{}
			}
		}
		#endregion

		#region Common Method
		/// <summary>
		/// The image is set before the flag, so if index 3 does not exist the exception skips the
		/// flag change and the button stays enabled.
		/// </summary>
		public void disable()
		{
			try
			{
				EZ_IMAGE.Image = imageButtonList.Images[3];
				enabled = false;
			}
			catch{}
		}

		/// <summary>
		/// Same order as disable: without a normal image at index 0, the flag stays false.
		/// </summary>
		public void enable()
		{
			try
			{
				EZ_IMAGE.Image = imageButtonList.Images[0];
				enabled = true;
			}
			catch{}
		}

		/// <summary>
		/// The PictureBox covers the whole control, so hover is raised again here for the control's
		/// own MouseHover subscribers.
		/// </summary>
		private void EZ_IMAGE_MouseHover(object sender, System.EventArgs e)
		{
			OnMouseHover(e);

		}

		/// <summary>
		/// Clicks are raised as the control's Click whether or not the button is enabled.
		/// </summary>
		private void EZ_IMAGE_Click(object sender, System.EventArgs e)
		{
			OnClick(e);

		}
		/// <summary>
		/// Reflects only the last successful enable or disable call, not the base control's Enabled
		/// property.
		/// </summary>
		public bool isEnabled
		{
			get
			{
				return enabled;
			}
		}
		/// <summary>
		/// Same effect as SetBackColor, with any exception from setting BackColor ignored.
		/// </summary>
		public void SetBk(Color backGround)
		{
			try
			{
				BackColor = backGround;
			}
			catch{}

		}
		public String setTipTxt
		{
			set
			{
				this.tipStr = value;
			}
		}
		/// <summary>
		/// Default Color until a normal bitmap has been loaded successfully.
		/// </summary>
		public Color GetColor
		{
			get
			{
				return this.color;
			}
		}
		public Color GetBkColor
		{
			set
			{
				this.BkColor = value;
			}
		}

		#endregion


	}
}
