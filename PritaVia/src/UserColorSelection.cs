/*
 * Shows a fixed palette of forty named colours and returns the one the user clicks to the caller
 * that opened it with ShowDialog. The only state is the color field. A swatch Click handler writes
 * it from that swatch's BackColor, sets DialogResult to OK and closes the form, and the caller
 * then reads it through GetColor. The cancel button, Enter while it has focus, and the title-bar
 * close box all end the dialog with Cancel and never touch color. No stored preference is read, so
 * every instance opens with the same layout and background.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Web;
using System.Drawing.Printing;
using System.Drawing.Imaging;
using KeyB;
using Microsoft.VisualBasic;
using System.Xml.Schema;
using System.Net.Mail;
using System.Net.Mime;
using Neodynamic.WinControls.BarcodeProfessional;

namespace PritaVia
{
	/// <summary>
	/// Modal colour picker. Each of the forty swatches returns its own BackColor with OK, and the
	/// cancel button returns Cancel with no new colour. Callers should check the DialogResult
	/// before reading GetColor.
	/// </summary>
	public class UserColorSelection : System.Windows.Forms.Form
	{
        /// <summary>
        /// This is the only control the keyboard can reach. It sits centred under the grid: its
        /// left edge 205 plus half its 128 width gives 269, half the 538 client width. Its top 320
        /// plus its 56 height ends at 376, inside the 388 client height.
        /// </summary>
        private EZ_BUTTON.EZBUTTON cancel;
        /// <summary>
        /// Starts as Color.Empty and only a swatch click writes it. Cancel leaves it unchanged, so
        /// a reused instance still holds the last colour picked.
        /// </summary>
        private System.Drawing.Color color;
        /// <summary>
        /// For the first three swatches, declaration order is not grid order: whitePic holds the
        /// top-left cell at x=16, whiteSmokePic the second at x=80 and GainsboroPic the third at
        /// x=144. From lightGrayPic on, fields follow the grid left to right, row by row.
        /// </summary>
        private System.Windows.Forms.PictureBox GainsboroPic;
        private System.Windows.Forms.PictureBox whiteSmokePic;
        private System.Windows.Forms.PictureBox whitePic;
        private System.Windows.Forms.PictureBox lightGrayPic;
        private System.Windows.Forms.PictureBox silverPic;
        private System.Windows.Forms.PictureBox darkGrayPic;
        private System.Windows.Forms.PictureBox GrayPic;
        private System.Windows.Forms.PictureBox dimGrayPic;
        /// <summary>
        /// This starts the second row: y=80 gives row (80-24)/56 = 1, and x=16 is column 0.
        /// </summary>
        private System.Windows.Forms.PictureBox rosyBrownPic;
        private System.Windows.Forms.PictureBox indianRedPic;
        private System.Windows.Forms.PictureBox lightCoralPic;
        private System.Windows.Forms.PictureBox coralPic;
        private System.Windows.Forms.PictureBox lightSalmonPic;
        private System.Windows.Forms.PictureBox chocolatePic;
        private System.Windows.Forms.PictureBox sandyBrownPic;
        private System.Windows.Forms.PictureBox peachPuffPic;
        private System.Windows.Forms.PictureBox darkOrangePic;
        private System.Windows.Forms.PictureBox tanPic;
        private System.Windows.Forms.PictureBox goldenRodPic;
        private System.Windows.Forms.PictureBox goldPic;
        /// <summary>
        /// Its BackColor is Color.DarkKhaki, and the handler returns the BackColor, so the field
        /// name has no effect on what a click yields.
        /// </summary>
        private System.Windows.Forms.PictureBox darkKhadiPic;
        private System.Windows.Forms.PictureBox yellowGreenPic;
        private System.Windows.Forms.PictureBox darkSeaGreenPic;
        private System.Windows.Forms.PictureBox limeGreenPic;
        private System.Windows.Forms.PictureBox paleGreenPic;
        private System.Windows.Forms.PictureBox springGreenPic;
        private System.Windows.Forms.PictureBox aquamarinePic;
        private System.Windows.Forms.PictureBox lightSeaGreenPic;
        private System.Windows.Forms.PictureBox mediumTurquoisePic;
        private System.Windows.Forms.PictureBox lightSkyBluePic;
        private System.Windows.Forms.PictureBox aliceBluePic;
        private System.Windows.Forms.PictureBox lightSteelBluePic;
        /// <summary>
        /// This starts the last row at y=248. Its 50 px height ends at 298, leaving 22 px of form
        /// between the grid and the cancel button at y=320.
        /// </summary>
        private System.Windows.Forms.PictureBox lavenderPic;
        private System.Windows.Forms.PictureBox plumPic;
        private System.Windows.Forms.PictureBox violetPic;
        private System.Windows.Forms.PictureBox magentaPic;
        private System.Windows.Forms.PictureBox orchidPic;
        private System.Windows.Forms.PictureBox hotPinkPic;
        private System.Windows.Forms.PictureBox paleVioletRedPic;
        private System.Windows.Forms.PictureBox lightPinkPic;
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Unlike SelectProperNameDialogBox, the constructor reads no registry colour, so the form
		/// always opens with its designer WhiteSmoke background.
		/// </summary>
		public UserColorSelection()
		{
			InitializeComponent();
		}

		/// <summary>
		/// The swatches and the button are disposed by base.Dispose through the Controls
		/// collection. components stays null because InitializeComponent never assigns it.
		/// </summary>
		protected override void Dispose( bool disposing )
		{

			if (disposing)
			{

				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Swatches form five rows of eight. Columns are 64 px apart (56 wide plus an 8 gap) from
		/// x=16, and rows are 56 apart (50 tall plus 6) from y=24. The last column ends at
		/// 464+56=520, inside the 538 client width. Every swatch has a FixedSingle border, so the
		/// white and WhiteSmoke ones stay visible on the WhiteSmoke form. TabStop is false on all
		/// swatches, so the keyboard can only reach the cancel button.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(UserColorSelection));
			this.cancel = new EZ_BUTTON.EZBUTTON();
			this.GainsboroPic = new System.Windows.Forms.PictureBox();
			this.whiteSmokePic = new System.Windows.Forms.PictureBox();
			this.whitePic = new System.Windows.Forms.PictureBox();
			this.lightGrayPic = new System.Windows.Forms.PictureBox();
			this.silverPic = new System.Windows.Forms.PictureBox();
			this.darkGrayPic = new System.Windows.Forms.PictureBox();
			this.GrayPic = new System.Windows.Forms.PictureBox();
			this.dimGrayPic = new System.Windows.Forms.PictureBox();
			this.rosyBrownPic = new System.Windows.Forms.PictureBox();
			this.indianRedPic = new System.Windows.Forms.PictureBox();
			this.lightCoralPic = new System.Windows.Forms.PictureBox();
			this.coralPic = new System.Windows.Forms.PictureBox();
			this.lightSalmonPic = new System.Windows.Forms.PictureBox();
			this.chocolatePic = new System.Windows.Forms.PictureBox();
			this.sandyBrownPic = new System.Windows.Forms.PictureBox();
			this.peachPuffPic = new System.Windows.Forms.PictureBox();
			this.darkOrangePic = new System.Windows.Forms.PictureBox();
			this.tanPic = new System.Windows.Forms.PictureBox();
			this.goldenRodPic = new System.Windows.Forms.PictureBox();
			this.goldPic = new System.Windows.Forms.PictureBox();
			this.darkKhadiPic = new System.Windows.Forms.PictureBox();
			this.yellowGreenPic = new System.Windows.Forms.PictureBox();
			this.darkSeaGreenPic = new System.Windows.Forms.PictureBox();
			this.limeGreenPic = new System.Windows.Forms.PictureBox();
			this.paleGreenPic = new System.Windows.Forms.PictureBox();
			this.springGreenPic = new System.Windows.Forms.PictureBox();
			this.aquamarinePic = new System.Windows.Forms.PictureBox();
			this.lightSeaGreenPic = new System.Windows.Forms.PictureBox();
			this.mediumTurquoisePic = new System.Windows.Forms.PictureBox();
			this.lightSkyBluePic = new System.Windows.Forms.PictureBox();
			this.aliceBluePic = new System.Windows.Forms.PictureBox();
			this.lightSteelBluePic = new System.Windows.Forms.PictureBox();
			this.lavenderPic = new System.Windows.Forms.PictureBox();
			this.plumPic = new System.Windows.Forms.PictureBox();
			this.violetPic = new System.Windows.Forms.PictureBox();
			this.magentaPic = new System.Windows.Forms.PictureBox();
			this.orchidPic = new System.Windows.Forms.PictureBox();
			this.hotPinkPic = new System.Windows.Forms.PictureBox();
			this.paleVioletRedPic = new System.Windows.Forms.PictureBox();
			this.lightPinkPic = new System.Windows.Forms.PictureBox();
			this.SuspendLayout();
			// 
			// cancel
			// 
			this.cancel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(255)), ((System.Byte)(0)));
			this.cancel.Location = new System.Drawing.Point(205, 320);
			this.cancel.Name = "cancel";
			this.cancel.Size = new System.Drawing.Size(128, 56);
			this.cancel.TabIndex = 6;
			this.cancel.Click += new System.EventHandler(this.cancel_Click);
			this.cancel.Load += new System.EventHandler(this.cancel_Load);
			this.cancel.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cancel_KeyDown);
			// 
			// GainsboroPic
			// 
			this.GainsboroPic.BackColor = System.Drawing.Color.Gainsboro;
			this.GainsboroPic.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.GainsboroPic.Location = new System.Drawing.Point(144, 24);
			this.GainsboroPic.Name = "GainsboroPic";
			this.GainsboroPic.Size = new System.Drawing.Size(56, 50);
			this.GainsboroPic.TabIndex = 7;
			this.GainsboroPic.TabStop = false;
			this.GainsboroPic.Click += new System.EventHandler(this.GainsboroPic_Click);
			// 
			// whiteSmokePic
			// 
			this.whiteSmokePic.BackColor = System.Drawing.Color.WhiteSmoke;
			this.whiteSmokePic.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.whiteSmokePic.Location = new System.Drawing.Point(80, 24);
			this.whiteSmokePic.Name = "whiteSmokePic";
			this.whiteSmokePic.Size = new System.Drawing.Size(56, 50);
			this.whiteSmokePic.TabIndex = 8;
			this.whiteSmokePic.TabStop = false;
			this.whiteSmokePic.Click += new System.EventHandler(this.whiteSmokePic_Click);
			// 
			// whitePic
			// 
			this.whitePic.BackColor = System.Drawing.Color.White;
			this.whitePic.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.whitePic.Location = new System.Drawing.Point(16, 24);
			this.whitePic.Name = "whitePic";
			this.whitePic.Size = new System.Drawing.Size(56, 50);
			this.whitePic.TabIndex = 9;
			this.whitePic.TabStop = false;
			this.whitePic.Click += new System.EventHandler(this.whitePic_Click);
			// 
			// lightGrayPic
			// 
			this.lightGrayPic.BackColor = System.Drawing.Color.LightGray;
			this.lightGrayPic.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lightGrayPic.Location = new System.Drawing.Point(208, 24);
			this.lightGrayPic.Name = "lightGrayPic";
			this.lightGrayPic.Size = new System.Drawing.Size(56, 50);
			this.lightGrayPic.TabIndex = 10;
			this.lightGrayPic.TabStop = false;
			this.lightGrayPic.Click += new System.EventHandler(this.lightGrayPic_Click);
			// 
			// silverPic
			// 
			this.silverPic.BackColor = System.Drawing.Color.Silver;
			this.silverPic.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.silverPic.Location = new System.Drawing.Point(272, 24);
			this.silverPic.Name = "silverPic";
			this.silverPic.Size = new System.Drawing.Size(56, 50);
			this.silverPic.TabIndex = 11;
			this.silverPic.TabStop = false;
			this.silverPic.Click += new System.EventHandler(this.silverPic_Click);
			// 
			// darkGrayPic
			// 
			this.darkGrayPic.BackColor = System.Drawing.Color.DarkGray;
			this.darkGrayPic.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.darkGrayPic.Location = new System.Drawing.Point(336, 24);
			this.darkGrayPic.Name = "darkGrayPic";
			this.darkGrayPic.Size = new System.Drawing.Size(56, 50);
			this.darkGrayPic.TabIndex = 12;
			this.darkGrayPic.TabStop = false;
			this.darkGrayPic.Click += new System.EventHandler(this.darkGrayPic_Click);
			// 
			// GrayPic
			// 
			this.GrayPic.BackColor = System.Drawing.Color.Gray;
			this.GrayPic.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.GrayPic.Location = new System.Drawing.Point(400, 24);
			this.GrayPic.Name = "GrayPic";
			this.GrayPic.Size = new System.Drawing.Size(56, 50);
			this.GrayPic.TabIndex = 13;
			this.GrayPic.TabStop = false;
			this.GrayPic.Click += new System.EventHandler(this.GrayPic_Click);
			// 
			// dimGrayPic
			// 
			this.dimGrayPic.BackColor = System.Drawing.Color.DimGray;
			this.dimGrayPic.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.dimGrayPic.Location = new System.Drawing.Point(464, 24);
			this.dimGrayPic.Name = "dimGrayPic";
			this.dimGrayPic.Size = new System.Drawing.Size(56, 50);
			this.dimGrayPic.TabIndex = 14;
			this.dimGrayPic.TabStop = false;
			this.dimGrayPic.Click += new System.EventHandler(this.dimGrayPic_Click);
			// 
			// rosyBrownPic
			// 
			this.rosyBrownPic.BackColor = System.Drawing.Color.RosyBrown;
			this.rosyBrownPic.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.rosyBrownPic.Location = new System.Drawing.Point(16, 80);
			this.rosyBrownPic.Name = "rosyBrownPic";
			this.rosyBrownPic.Size = new System.Drawing.Size(56, 50);
			this.rosyBrownPic.TabIndex = 15;
			this.rosyBrownPic.TabStop = false;
			this.rosyBrownPic.Click += new System.EventHandler(this.rosyBrownPic_Click);
			// 
			// indianRedPic
			// 
			this.indianRedPic.BackColor = System.Drawing.Color.IndianRed;
			this.indianRedPic.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.indianRedPic.Location = new System.Drawing.Point(80, 80);
			this.indianRedPic.Name = "indianRedPic";
			this.indianRedPic.Size = new System.Drawing.Size(56, 50);
			this.indianRedPic.TabIndex = 16;
			this.indianRedPic.TabStop = false;
			this.indianRedPic.Click += new System.EventHandler(this.indianRedPic_Click);
			// 
			// lightCoralPic
			// 
			this.lightCoralPic.BackColor = System.Drawing.Color.LightCoral;
			this.lightCoralPic.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lightCoralPic.Location = new System.Drawing.Point(144, 80);
			this.lightCoralPic.Name = "lightCoralPic";
			this.lightCoralPic.Size = new System.Drawing.Size(56, 50);
			this.lightCoralPic.TabIndex = 17;
			this.lightCoralPic.TabStop = false;
			this.lightCoralPic.Click += new System.EventHandler(this.lightCoralPic_Click);
			// 
			// coralPic
			// 
			this.coralPic.BackColor = System.Drawing.Color.Coral;
			this.coralPic.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.coralPic.Location = new System.Drawing.Point(208, 80);
			this.coralPic.Name = "coralPic";
			this.coralPic.Size = new System.Drawing.Size(56, 50);
			this.coralPic.TabIndex = 18;
			this.coralPic.TabStop = false;
			this.coralPic.Click += new System.EventHandler(this.coralPic_Click);
			// 
			// lightSalmonPic
			// 
			this.lightSalmonPic.BackColor = System.Drawing.Color.LightSalmon;
			this.lightSalmonPic.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lightSalmonPic.Location = new System.Drawing.Point(272, 80);
			this.lightSalmonPic.Name = "lightSalmonPic";
			this.lightSalmonPic.Size = new System.Drawing.Size(56, 50);
			this.lightSalmonPic.TabIndex = 19;
			this.lightSalmonPic.TabStop = false;
			this.lightSalmonPic.Click += new System.EventHandler(this.lightSalmonPic_Click);
			// 
			// chocolatePic
			// 
			this.chocolatePic.BackColor = System.Drawing.Color.Chocolate;
			this.chocolatePic.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.chocolatePic.Location = new System.Drawing.Point(336, 80);
			this.chocolatePic.Name = "chocolatePic";
			this.chocolatePic.Size = new System.Drawing.Size(56, 50);
			this.chocolatePic.TabIndex = 20;
			this.chocolatePic.TabStop = false;
			this.chocolatePic.Click += new System.EventHandler(this.chocolatePic_Click);
			// 
			// sandyBrownPic
			// 
			this.sandyBrownPic.BackColor = System.Drawing.Color.SandyBrown;
			this.sandyBrownPic.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.sandyBrownPic.Location = new System.Drawing.Point(400, 80);
			this.sandyBrownPic.Name = "sandyBrownPic";
			this.sandyBrownPic.Size = new System.Drawing.Size(56, 50);
			this.sandyBrownPic.TabIndex = 21;
			this.sandyBrownPic.TabStop = false;
			this.sandyBrownPic.Click += new System.EventHandler(this.sandyBrownPic_Click);
			// 
			// peachPuffPic
			// 
			this.peachPuffPic.BackColor = System.Drawing.Color.PeachPuff;
			this.peachPuffPic.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.peachPuffPic.Location = new System.Drawing.Point(464, 80);
			this.peachPuffPic.Name = "peachPuffPic";
			this.peachPuffPic.Size = new System.Drawing.Size(56, 50);
			this.peachPuffPic.TabIndex = 22;
			this.peachPuffPic.TabStop = false;
			this.peachPuffPic.Click += new System.EventHandler(this.peachPuffPic_Click);
			// 
			// darkOrangePic
			// 
			this.darkOrangePic.BackColor = System.Drawing.Color.DarkOrange;
			this.darkOrangePic.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.darkOrangePic.Location = new System.Drawing.Point(16, 136);
			this.darkOrangePic.Name = "darkOrangePic";
			this.darkOrangePic.Size = new System.Drawing.Size(56, 50);
			this.darkOrangePic.TabIndex = 23;
			this.darkOrangePic.TabStop = false;
			this.darkOrangePic.Click += new System.EventHandler(this.darkOrangePic_Click);
			// 
			// tanPic
			// 
			this.tanPic.BackColor = System.Drawing.Color.Tan;
			this.tanPic.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.tanPic.Location = new System.Drawing.Point(80, 136);
			this.tanPic.Name = "tanPic";
			this.tanPic.Size = new System.Drawing.Size(56, 50);
			this.tanPic.TabIndex = 24;
			this.tanPic.TabStop = false;
			this.tanPic.Click += new System.EventHandler(this.tanPic_Click);
			// 
			// goldenRodPic
			// 
			this.goldenRodPic.BackColor = System.Drawing.Color.Goldenrod;
			this.goldenRodPic.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.goldenRodPic.Location = new System.Drawing.Point(144, 136);
			this.goldenRodPic.Name = "goldenRodPic";
			this.goldenRodPic.Size = new System.Drawing.Size(56, 50);
			this.goldenRodPic.TabIndex = 25;
			this.goldenRodPic.TabStop = false;
			this.goldenRodPic.Click += new System.EventHandler(this.goldenRodPic_Click);
			// 
			// goldPic
			// 
			this.goldPic.BackColor = System.Drawing.Color.Gold;
			this.goldPic.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.goldPic.Location = new System.Drawing.Point(208, 136);
			this.goldPic.Name = "goldPic";
			this.goldPic.Size = new System.Drawing.Size(56, 50);
			this.goldPic.TabIndex = 26;
			this.goldPic.TabStop = false;
			this.goldPic.Click += new System.EventHandler(this.goldPic_Click);
			// 
			// darkKhadiPic
			// 
			this.darkKhadiPic.BackColor = System.Drawing.Color.DarkKhaki;
			this.darkKhadiPic.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.darkKhadiPic.Location = new System.Drawing.Point(272, 136);
			this.darkKhadiPic.Name = "darkKhadiPic";
			this.darkKhadiPic.Size = new System.Drawing.Size(56, 50);
			this.darkKhadiPic.TabIndex = 27;
			this.darkKhadiPic.TabStop = false;
			this.darkKhadiPic.Click += new System.EventHandler(this.darkKhadiPic_Click);
			// 
			// yellowGreenPic
			// 
			this.yellowGreenPic.BackColor = System.Drawing.Color.YellowGreen;
			this.yellowGreenPic.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.yellowGreenPic.Location = new System.Drawing.Point(336, 136);
			this.yellowGreenPic.Name = "yellowGreenPic";
			this.yellowGreenPic.Size = new System.Drawing.Size(56, 50);
			this.yellowGreenPic.TabIndex = 28;
			this.yellowGreenPic.TabStop = false;
			this.yellowGreenPic.Click += new System.EventHandler(this.yellowGreenPic_Click);
			// 
			// darkSeaGreenPic
			// 
			this.darkSeaGreenPic.BackColor = System.Drawing.Color.DarkSeaGreen;
			this.darkSeaGreenPic.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.darkSeaGreenPic.Location = new System.Drawing.Point(400, 136);
			this.darkSeaGreenPic.Name = "darkSeaGreenPic";
			this.darkSeaGreenPic.Size = new System.Drawing.Size(56, 50);
			this.darkSeaGreenPic.TabIndex = 29;
			this.darkSeaGreenPic.TabStop = false;
			this.darkSeaGreenPic.Click += new System.EventHandler(this.darkSeaGreenPic_Click);
			// 
			// limeGreenPic
			// 
			this.limeGreenPic.BackColor = System.Drawing.Color.LimeGreen;
			this.limeGreenPic.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.limeGreenPic.Location = new System.Drawing.Point(464, 136);
			this.limeGreenPic.Name = "limeGreenPic";
			this.limeGreenPic.Size = new System.Drawing.Size(56, 50);
			this.limeGreenPic.TabIndex = 30;
			this.limeGreenPic.TabStop = false;
			this.limeGreenPic.Click += new System.EventHandler(this.limeGreenPic_Click);
			// 
			// paleGreenPic
			// 
			this.paleGreenPic.BackColor = System.Drawing.Color.PaleGreen;
			this.paleGreenPic.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.paleGreenPic.Location = new System.Drawing.Point(16, 192);
			this.paleGreenPic.Name = "paleGreenPic";
			this.paleGreenPic.Size = new System.Drawing.Size(56, 50);
			this.paleGreenPic.TabIndex = 31;
			this.paleGreenPic.TabStop = false;
			this.paleGreenPic.Click += new System.EventHandler(this.paleGreenPic_Click);
			// 
			// springGreenPic
			// 
			this.springGreenPic.BackColor = System.Drawing.Color.SpringGreen;
			this.springGreenPic.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.springGreenPic.Location = new System.Drawing.Point(80, 192);
			this.springGreenPic.Name = "springGreenPic";
			this.springGreenPic.Size = new System.Drawing.Size(56, 50);
			this.springGreenPic.TabIndex = 32;
			this.springGreenPic.TabStop = false;
			this.springGreenPic.Click += new System.EventHandler(this.springGreenPic_Click);
			// 
			// aquamarinePic
			// 
			this.aquamarinePic.BackColor = System.Drawing.Color.Aquamarine;
			this.aquamarinePic.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.aquamarinePic.Location = new System.Drawing.Point(144, 192);
			this.aquamarinePic.Name = "aquamarinePic";
			this.aquamarinePic.Size = new System.Drawing.Size(56, 50);
			this.aquamarinePic.TabIndex = 33;
			this.aquamarinePic.TabStop = false;
			this.aquamarinePic.Click += new System.EventHandler(this.aquamarinePic_Click);
			// 
			// lightSeaGreenPic
			// 
			this.lightSeaGreenPic.BackColor = System.Drawing.Color.LightSeaGreen;
			this.lightSeaGreenPic.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lightSeaGreenPic.Location = new System.Drawing.Point(208, 192);
			this.lightSeaGreenPic.Name = "lightSeaGreenPic";
			this.lightSeaGreenPic.Size = new System.Drawing.Size(56, 50);
			this.lightSeaGreenPic.TabIndex = 34;
			this.lightSeaGreenPic.TabStop = false;
			this.lightSeaGreenPic.Click += new System.EventHandler(this.lightSeaGreenPic_Click);
			// 
			// mediumTurquoisePic
			// 
			this.mediumTurquoisePic.BackColor = System.Drawing.Color.MediumTurquoise;
			this.mediumTurquoisePic.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.mediumTurquoisePic.Location = new System.Drawing.Point(272, 192);
			this.mediumTurquoisePic.Name = "mediumTurquoisePic";
			this.mediumTurquoisePic.Size = new System.Drawing.Size(56, 50);
			this.mediumTurquoisePic.TabIndex = 35;
			this.mediumTurquoisePic.TabStop = false;
			this.mediumTurquoisePic.Click += new System.EventHandler(this.mediumTurquoisePic_Click);
			// 
			// lightSkyBluePic
			// 
			this.lightSkyBluePic.BackColor = System.Drawing.Color.LightSkyBlue;
			this.lightSkyBluePic.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lightSkyBluePic.Location = new System.Drawing.Point(336, 192);
			this.lightSkyBluePic.Name = "lightSkyBluePic";
			this.lightSkyBluePic.Size = new System.Drawing.Size(56, 50);
			this.lightSkyBluePic.TabIndex = 36;
			this.lightSkyBluePic.TabStop = false;
			this.lightSkyBluePic.Click += new System.EventHandler(this.lightSkyBluePic_Click);
			// 
			// aliceBluePic
			// 
			this.aliceBluePic.BackColor = System.Drawing.Color.AliceBlue;
			this.aliceBluePic.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.aliceBluePic.Location = new System.Drawing.Point(400, 192);
			this.aliceBluePic.Name = "aliceBluePic";
			this.aliceBluePic.Size = new System.Drawing.Size(56, 50);
			this.aliceBluePic.TabIndex = 37;
			this.aliceBluePic.TabStop = false;
			this.aliceBluePic.Click += new System.EventHandler(this.aliceBluePic_Click);
			// 
			// lightSteelBluePic
			// 
			this.lightSteelBluePic.BackColor = System.Drawing.Color.LightSteelBlue;
			this.lightSteelBluePic.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lightSteelBluePic.Location = new System.Drawing.Point(464, 192);
			this.lightSteelBluePic.Name = "lightSteelBluePic";
			this.lightSteelBluePic.Size = new System.Drawing.Size(56, 50);
			this.lightSteelBluePic.TabIndex = 38;
			this.lightSteelBluePic.TabStop = false;
			this.lightSteelBluePic.Click += new System.EventHandler(this.lightSteelBluePic_Click);
			// 
			// lavenderPic
			// 
			this.lavenderPic.BackColor = System.Drawing.Color.Lavender;
			this.lavenderPic.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lavenderPic.Location = new System.Drawing.Point(16, 248);
			this.lavenderPic.Name = "lavenderPic";
			this.lavenderPic.Size = new System.Drawing.Size(56, 50);
			this.lavenderPic.TabIndex = 39;
			this.lavenderPic.TabStop = false;
			this.lavenderPic.Click += new System.EventHandler(this.lavenderPic_Click);
			// 
			// plumPic
			// 
			this.plumPic.BackColor = System.Drawing.Color.Plum;
			this.plumPic.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.plumPic.Location = new System.Drawing.Point(80, 248);
			this.plumPic.Name = "plumPic";
			this.plumPic.Size = new System.Drawing.Size(56, 50);
			this.plumPic.TabIndex = 40;
			this.plumPic.TabStop = false;
			this.plumPic.Click += new System.EventHandler(this.plumPic_Click);
			// 
			// violetPic
			// 
			this.violetPic.BackColor = System.Drawing.Color.Violet;
			this.violetPic.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.violetPic.Location = new System.Drawing.Point(144, 248);
			this.violetPic.Name = "violetPic";
			this.violetPic.Size = new System.Drawing.Size(56, 50);
			this.violetPic.TabIndex = 41;
			this.violetPic.TabStop = false;
			this.violetPic.Click += new System.EventHandler(this.violetPic_Click);
			// 
			// magentaPic
			// 
			this.magentaPic.BackColor = System.Drawing.Color.Magenta;
			this.magentaPic.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.magentaPic.Location = new System.Drawing.Point(208, 248);
			this.magentaPic.Name = "magentaPic";
			this.magentaPic.Size = new System.Drawing.Size(56, 50);
			this.magentaPic.TabIndex = 42;
			this.magentaPic.TabStop = false;
			this.magentaPic.Click += new System.EventHandler(this.magentaPic_Click);
			// 
			// orchidPic
			// 
			this.orchidPic.BackColor = System.Drawing.Color.Orchid;
			this.orchidPic.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.orchidPic.Location = new System.Drawing.Point(272, 248);
			this.orchidPic.Name = "orchidPic";
			this.orchidPic.Size = new System.Drawing.Size(56, 50);
			this.orchidPic.TabIndex = 43;
			this.orchidPic.TabStop = false;
			this.orchidPic.Click += new System.EventHandler(this.orchidPic_Click);
			// 
			// hotPinkPic
			// 
			this.hotPinkPic.BackColor = System.Drawing.Color.HotPink;
			this.hotPinkPic.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.hotPinkPic.Location = new System.Drawing.Point(336, 248);
			this.hotPinkPic.Name = "hotPinkPic";
			this.hotPinkPic.Size = new System.Drawing.Size(56, 50);
			this.hotPinkPic.TabIndex = 44;
			this.hotPinkPic.TabStop = false;
			this.hotPinkPic.Click += new System.EventHandler(this.hotPinkPic_Click);
			// 
			// paleVioletRedPic
			// 
			this.paleVioletRedPic.BackColor = System.Drawing.Color.PaleVioletRed;
			this.paleVioletRedPic.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.paleVioletRedPic.Location = new System.Drawing.Point(400, 248);
			this.paleVioletRedPic.Name = "paleVioletRedPic";
			this.paleVioletRedPic.Size = new System.Drawing.Size(56, 50);
			this.paleVioletRedPic.TabIndex = 45;
			this.paleVioletRedPic.TabStop = false;
			this.paleVioletRedPic.Click += new System.EventHandler(this.paleVioletRedPic_Click);
			// 
			// lightPinkPic
			// 
			this.lightPinkPic.BackColor = System.Drawing.Color.LightPink;
			this.lightPinkPic.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lightPinkPic.Location = new System.Drawing.Point(464, 248);
			this.lightPinkPic.Name = "lightPinkPic";
			this.lightPinkPic.Size = new System.Drawing.Size(56, 50);
			this.lightPinkPic.TabIndex = 46;
			this.lightPinkPic.TabStop = false;
			this.lightPinkPic.Click += new System.EventHandler(this.lightPinkPic_Click);
			// 
			// UserColorSelection
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.AutoScroll = true;
			this.BackColor = System.Drawing.Color.WhiteSmoke;
			this.ClientSize = new System.Drawing.Size(538, 388);
			this.Controls.Add(this.lightPinkPic);
			this.Controls.Add(this.paleVioletRedPic);
			this.Controls.Add(this.hotPinkPic);
			this.Controls.Add(this.orchidPic);
			this.Controls.Add(this.magentaPic);
			this.Controls.Add(this.violetPic);
			this.Controls.Add(this.plumPic);
			this.Controls.Add(this.lavenderPic);
			this.Controls.Add(this.lightSteelBluePic);
			this.Controls.Add(this.aliceBluePic);
			this.Controls.Add(this.lightSkyBluePic);
			this.Controls.Add(this.mediumTurquoisePic);
			this.Controls.Add(this.lightSeaGreenPic);
			this.Controls.Add(this.aquamarinePic);
			this.Controls.Add(this.springGreenPic);
			this.Controls.Add(this.paleGreenPic);
			this.Controls.Add(this.limeGreenPic);
			this.Controls.Add(this.darkSeaGreenPic);
			this.Controls.Add(this.yellowGreenPic);
			this.Controls.Add(this.darkKhadiPic);
			this.Controls.Add(this.goldPic);
			this.Controls.Add(this.goldenRodPic);
			this.Controls.Add(this.tanPic);
			this.Controls.Add(this.darkOrangePic);
			this.Controls.Add(this.peachPuffPic);
			this.Controls.Add(this.sandyBrownPic);
			this.Controls.Add(this.chocolatePic);
			this.Controls.Add(this.lightSalmonPic);
			this.Controls.Add(this.coralPic);
			this.Controls.Add(this.lightCoralPic);
			this.Controls.Add(this.indianRedPic);
			this.Controls.Add(this.rosyBrownPic);
			this.Controls.Add(this.dimGrayPic);
			this.Controls.Add(this.GrayPic);
			this.Controls.Add(this.darkGrayPic);
			this.Controls.Add(this.silverPic);
			this.Controls.Add(this.lightGrayPic);
			this.Controls.Add(this.whitePic);
			this.Controls.Add(this.whiteSmokePic);
			this.Controls.Add(this.GainsboroPic);
			this.Controls.Add(this.cancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "UserColorSelection";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Color Selection";
			this.ResumeLayout(false);
		}

		private void cancel_Click(object sender, System.EventArgs e)
		{
			// Close on a modal form whose DialogResult is still None reports Cancel. Setting it
			// explicitly keeps the result clear.
			this.DialogResult = DialogResult.Cancel;
			this.Close();
		}

		/// <summary>
		/// Runs on the button's own Load event. It replaces the green set in the designer with the
		/// form's WhiteSmoke background.
		/// </summary>
		private void cancel_Load(object sender, System.EventArgs e)
		{
			// The tip text is set before CANCEL() and SetBackColor, the same three-step order
			// OK__Load uses for the OK button in SelectProperNameDialogBox.
			cancel.setTipTxt = "CANCEL";
			cancel.CANCEL();
			cancel.SetBackColor(this.BackColor);						
		}

		/// <summary>
		/// Enter is handled only while the cancel button has focus, because this handler belongs to
		/// the button and not to the form.
		/// </summary>
		private void cancel_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if(e.KeyCode == Keys.Enter)
			{
				// This repeats cancel_Click instead of calling it. Both paths give the caller
				// Cancel and leave color as it was, so a change to one needs the same change in
				// the other to keep Enter and click alike.
				this.DialogResult = DialogResult.Cancel;
				this.Close();
			}
		}

		/// <summary>
		/// Only meaningful after ShowDialog returned OK. Otherwise it returns Color.Empty or a
		/// colour left from an earlier pick.
		/// </summary>
		public System.Drawing.Color GetColor
		{
			get
			{
				// Color is a struct, so the caller gets a copy. The value keeps its known-colour
				// name, so == against Color.FromArgb with the same channels gives false; ToArgb()
				// compares the channels alone. IsEmpty is true only if no swatch has been clicked
				// on this instance.
				return color;
			}
		}

		/// <summary>
		/// Every swatch handler follows this pattern: copy the box's BackColor, set OK, close. The
		/// returned colour comes from the swatch itself, so changing a swatch's BackColor in the
		/// designer also changes what is returned. A new swatch needs a field, a designer block, a
		/// Controls.Add and a handler like this one.
		/// </summary>
		private void GainsboroPic_Click(object sender, System.EventArgs e)
		{
			color = GainsboroPic.BackColor;
			// OK must be set before Close. If Close ran first with the result still None,
			// ShowDialog would return Cancel and the caller would ignore the chosen colour.
			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		/// <summary>
		/// This is the top-left cell at (16,24), column 0 and row 0. It returns Color.White, a
		/// different value from the form's WhiteSmoke background and from the whiteSmokePic swatch
		/// beside it.
		/// </summary>
		private void whitePic_Click(object sender, System.EventArgs e)
		{
			color = whitePic.BackColor;
			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		private void whiteSmokePic_Click(object sender, System.EventArgs e)
		{
			color = whiteSmokePic.BackColor;
			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		private void lightGrayPic_Click(object sender, System.EventArgs e)
		{
			color = lightGrayPic.BackColor;
			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		private void silverPic_Click(object sender, System.EventArgs e)
		{
			color = silverPic.BackColor;
			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		private void darkGrayPic_Click(object sender, System.EventArgs e)
		{
			color = darkGrayPic.BackColor;
			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		private void GrayPic_Click(object sender, System.EventArgs e)
		{
			color = GrayPic.BackColor;
			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		private void dimGrayPic_Click(object sender, System.EventArgs e)
		{
			color = dimGrayPic.BackColor;
			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		private void rosyBrownPic_Click(object sender, System.EventArgs e)
		{
			color = rosyBrownPic.BackColor;
			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		private void indianRedPic_Click(object sender, System.EventArgs e)
		{
			color = indianRedPic.BackColor;
			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		private void lightCoralPic_Click(object sender, System.EventArgs e)
		{
			color = lightCoralPic.BackColor;
			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		private void coralPic_Click(object sender, System.EventArgs e)
		{
			color = coralPic.BackColor;
			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		private void lightSalmonPic_Click(object sender, System.EventArgs e)
		{
			color = lightSalmonPic.BackColor;
			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		private void chocolatePic_Click(object sender, System.EventArgs e)
		{
			color = chocolatePic.BackColor;
			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		private void sandyBrownPic_Click(object sender, System.EventArgs e)
		{
			color = sandyBrownPic.BackColor;
			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		private void peachPuffPic_Click(object sender, System.EventArgs e)
		{
			color = peachPuffPic.BackColor;
			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		/// <summary>
		/// (16,136) gives column (16-16)/64 = 0 and row (136-24)/56 = 2. That makes this the first
		/// cell of the third row, the seventeenth swatch counting from the top-left.
		/// </summary>
		private void darkOrangePic_Click(object sender, System.EventArgs e)
		{
			color = darkOrangePic.BackColor;
			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		private void tanPic_Click(object sender, System.EventArgs e)
		{
			color = tanPic.BackColor;
			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		private void goldenRodPic_Click(object sender, System.EventArgs e)
		{
			color = goldenRodPic.BackColor;
			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		private void goldPic_Click(object sender, System.EventArgs e)
		{
			color = goldPic.BackColor;
			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		private void darkKhadiPic_Click(object sender, System.EventArgs e)
		{
			color = darkKhadiPic.BackColor;
			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		private void yellowGreenPic_Click(object sender, System.EventArgs e)
		{
			color = yellowGreenPic.BackColor;
			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		private void darkSeaGreenPic_Click(object sender, System.EventArgs e)
		{
			color = darkSeaGreenPic.BackColor;
			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		private void limeGreenPic_Click(object sender, System.EventArgs e)
		{
			color = limeGreenPic.BackColor;
			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		/// <summary>
		/// (16,192) gives row (192-24)/56 = 3, so this is the 25th swatch, after three full rows of
		/// eight.
		/// </summary>
		private void paleGreenPic_Click(object sender, System.EventArgs e)
		{
			color = paleGreenPic.BackColor;
			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		private void springGreenPic_Click(object sender, System.EventArgs e)
		{
			color = springGreenPic.BackColor;
			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		private void aquamarinePic_Click(object sender, System.EventArgs e)
		{
			color = aquamarinePic.BackColor;
			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		private void lightSeaGreenPic_Click(object sender, System.EventArgs e)
		{
			color = lightSeaGreenPic.BackColor;
			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		private void mediumTurquoisePic_Click(object sender, System.EventArgs e)
		{
			color = mediumTurquoisePic.BackColor;
			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		private void lightSkyBluePic_Click(object sender, System.EventArgs e)
		{
			color = lightSkyBluePic.BackColor;
			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		private void aliceBluePic_Click(object sender, System.EventArgs e)
		{
			color = aliceBluePic.BackColor;
			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		private void lightSteelBluePic_Click(object sender, System.EventArgs e)
		{
			color = lightSteelBluePic.BackColor;
			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		private void lavenderPic_Click(object sender, System.EventArgs e)
		{
			color = lavenderPic.BackColor;
			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		private void plumPic_Click(object sender, System.EventArgs e)
		{
			color = plumPic.BackColor;
			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		private void violetPic_Click(object sender, System.EventArgs e)
		{
			color = violetPic.BackColor;
			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		private void magentaPic_Click(object sender, System.EventArgs e)
		{
			color = magentaPic.BackColor;
			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		private void orchidPic_Click(object sender, System.EventArgs e)
		{
			color = orchidPic.BackColor;
			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		private void hotPinkPic_Click(object sender, System.EventArgs e)
		{
			color = hotPinkPic.BackColor;
			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		private void paleVioletRedPic_Click(object sender, System.EventArgs e)
		{
			color = paleVioletRedPic.BackColor;
			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		private void lightPinkPic_Click(object sender, System.EventArgs e)
		{
			// This is the last cell: (464,248) gives column (464-16)/64 = 7 and row (248-24)/56 =
			// 4, the 40th swatch. A ninth column at x=528 would end at 584, past the 538 client
			// width, and AutoScroll would then add a scroll bar. A sixth row at y=304 would end at
			// 354 and overlap the cancel button starting at y=320.
			color = lightPinkPic.BackColor;
			this.DialogResult = DialogResult.OK;
			this.Close();
		}
    }
}
