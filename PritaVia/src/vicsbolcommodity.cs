/*
 * A dialog for entering one bill-of-lading commodity line: handling-unit and package quantities
 * and types, NMFC number and class, weight, description, a hazardous-material checkbox, and extra
 * fields for technical, water and radioactive details. Callers fill the private fields through the
 * write-only set properties, then show the form. The Load handler is the only place those fields
 * are read, so every setter must run before the form is shown. Loading either restores a saved
 * entry (when LoadFromFile is true) or switches on the extra input fields that the flags call for.
 * The OK button, by click or Enter, hands off to onOK, and the cancel button closes the form with
 * DialogResult.Cancel.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace PritaVia
{
	public partial class vicsBolCommodity : System.Windows.Forms.Form
	{
		EZ_BUTTON.EZBUTTON ok;
		EZ_BUTTON.EZBUTTON cancel;
		/// <summary>
		/// 0 means no technical name is needed. 1 enables the technical box with a one-name prompt,
		/// 2 enables it with a two-name prompt, and any other value leaves it disabled.
		/// </summary>
		int TechText = 0;
		/// <summary>
		/// Has an effect only when WaterText is also true, in which case a flash point note is
		/// added to the water label.
		/// </summary>
		bool WaterFlammableText = false;
		bool WaterText = false;
		bool RadioactiveText = false;
		/// <summary>
		/// These strings stay null until a caller sets them. Load copies them into the matching
		/// controls.
		/// </summary>
		string Description = null;
		string Weight = null;
		string NumOfHM = null;
		string Type = null;
		string Quantity = null;
		string PackageType = null;
		string PackageQuantity	= null;
		string NMFC = null;
		string Class = null;
		string HM = null;
		/// <summary>
		/// Chooses which branch of vicsBolCommodity_Load runs: restoring every saved field, or
		/// setting up a new entry from the hazard flags.
		/// </summary>
		bool LoadFromFile = false;


		private VicsBolCommodity commodity;
		private System.Windows.Forms.Label CountLabel;
		private System.Windows.Forms.Button CancelButton;
		private System.Windows.Forms.CheckBox HMCheckBox;
		private System.Windows.Forms.TextBox QuantityTextBox;
		private System.Windows.Forms.Label QuantityLabel;
		private System.Windows.Forms.TextBox WeightTextBox;
		private System.Windows.Forms.Label WeightLabel;
		private System.Windows.Forms.ComboBox TypeComboBox;
		private System.Windows.Forms.Label TypeLabel;
		private System.Windows.Forms.Label CommodityLabel;
		private System.Windows.Forms.TextBox CommodityTextBox;
		private System.Windows.Forms.TextBox AdditinlTextBox;
		private System.Windows.Forms.Label AdditnlInfoLabel;
		private System.Windows.Forms.Label TechLabel;
		private System.Windows.Forms.Label WaterLabel;
		private System.Windows.Forms.Label RadioactiveLabel;
		private System.Windows.Forms.TextBox WaterTextBox;
		private System.Windows.Forms.TextBox RadioactiveTextBox;
		private System.Windows.Forms.TextBox TechTextBox;
		private System.Windows.Forms.GroupBox HUGroupBox;
		private System.Windows.Forms.GroupBox PackGroup;
		private System.Windows.Forms.TextBox PackQuantityTextBox;
		private System.Windows.Forms.Label PackQuantityLabel;
		private System.Windows.Forms.ComboBox packQuantityComboBox;
		private System.Windows.Forms.Label packQuantityLable;
		private System.Windows.Forms.GroupBox LTLOnlyGroup;
		private System.Windows.Forms.TextBox NMFCTextBox;
		private System.Windows.Forms.Label NMFCLabel;
		private System.Windows.Forms.Label ClassLabel;
		private System.Windows.Forms.TextBox ClassTextBox;
		private System.ComponentModel.Container components = null;

		public vicsBolCommodity()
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
			if( disposing )
			{
				if (components != null) 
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(vicsBolCommodity));
			this.CountLabel = new System.Windows.Forms.Label();
			this.CancelButton = new System.Windows.Forms.Button();
			this.HMCheckBox = new System.Windows.Forms.CheckBox();
			this.QuantityTextBox = new System.Windows.Forms.TextBox();
			this.QuantityLabel = new System.Windows.Forms.Label();
			this.WeightTextBox = new System.Windows.Forms.TextBox();
			this.WeightLabel = new System.Windows.Forms.Label();
			this.TypeComboBox = new System.Windows.Forms.ComboBox();
			this.TypeLabel = new System.Windows.Forms.Label();
			this.CommodityLabel = new System.Windows.Forms.Label();
			this.CommodityTextBox = new System.Windows.Forms.TextBox();
			this.AdditinlTextBox = new System.Windows.Forms.TextBox();
			this.AdditnlInfoLabel = new System.Windows.Forms.Label();
			this.TechLabel = new System.Windows.Forms.Label();
			this.WaterLabel = new System.Windows.Forms.Label();
			this.RadioactiveLabel = new System.Windows.Forms.Label();
			this.WaterTextBox = new System.Windows.Forms.TextBox();
			this.RadioactiveTextBox = new System.Windows.Forms.TextBox();
			this.TechTextBox = new System.Windows.Forms.TextBox();
			this.HUGroupBox = new System.Windows.Forms.GroupBox();
			this.PackGroup = new System.Windows.Forms.GroupBox();
			this.PackQuantityTextBox = new System.Windows.Forms.TextBox();
			this.PackQuantityLabel = new System.Windows.Forms.Label();
			this.packQuantityComboBox = new System.Windows.Forms.ComboBox();
			this.packQuantityLable = new System.Windows.Forms.Label();
			this.LTLOnlyGroup = new System.Windows.Forms.GroupBox();
			this.ClassTextBox = new System.Windows.Forms.TextBox();
			this.NMFCTextBox = new System.Windows.Forms.TextBox();
			this.NMFCLabel = new System.Windows.Forms.Label();
			this.ClassLabel = new System.Windows.Forms.Label();
			this.ok = new EZ_BUTTON.EZBUTTON();
			this.cancel = new EZ_BUTTON.EZBUTTON();
			this.HUGroupBox.SuspendLayout();
			this.PackGroup.SuspendLayout();
			this.LTLOnlyGroup.SuspendLayout();
			this.SuspendLayout();
			// 
			// CountLabel
			// 
			this.CountLabel.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.CountLabel.Location = new System.Drawing.Point(335, 12);
			this.CountLabel.Name = "CountLabel";
			this.CountLabel.Size = new System.Drawing.Size(100, 56);
			this.CountLabel.TabIndex = 76;
			// 
			// CancelButton
			// 
			this.CancelButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.CancelButton.Location = new System.Drawing.Point(688, 440);
			this.CancelButton.Name = "CancelButton";
			this.CancelButton.TabIndex = 70;
			this.CancelButton.Text = "Cancel";
			this.CancelButton.Visible = false;
			this.CancelButton.Click += new System.EventHandler(this.CancelButton_Click);
			// 
			// HMCheckBox
			// 
			this.HMCheckBox.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.HMCheckBox.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
			this.HMCheckBox.Location = new System.Drawing.Point(32, 168);
			this.HMCheckBox.Name = "HMCheckBox";
			this.HMCheckBox.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.HMCheckBox.Size = new System.Drawing.Size(48, 40);
			this.HMCheckBox.TabIndex = 73;
			this.HMCheckBox.Text = "HM";
			// 
			// QuantityTextBox
			// 
			this.QuantityTextBox.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.QuantityTextBox.Location = new System.Drawing.Point(80, 16);
			this.QuantityTextBox.MaxLength = 6;
			this.QuantityTextBox.Name = "QuantityTextBox";
			this.QuantityTextBox.Size = new System.Drawing.Size(56, 24);
			this.QuantityTextBox.TabIndex = 61;
			this.QuantityTextBox.Text = "";
			// 
			// QuantityLabel
			// 
			this.QuantityLabel.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.QuantityLabel.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
			this.QuantityLabel.Location = new System.Drawing.Point(8, 16);
			this.QuantityLabel.Name = "QuantityLabel";
			this.QuantityLabel.Size = new System.Drawing.Size(72, 24);
			this.QuantityLabel.TabIndex = 75;
			this.QuantityLabel.Text = "Quantity:";
			// 
			// WeightTextBox
			// 
			this.WeightTextBox.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.WeightTextBox.Location = new System.Drawing.Point(176, 176);
			this.WeightTextBox.MaxLength = 10;
			this.WeightTextBox.Name = "WeightTextBox";
			this.WeightTextBox.Size = new System.Drawing.Size(88, 24);
			this.WeightTextBox.TabIndex = 64;
			this.WeightTextBox.Text = "";
			// 
			// WeightLabel
			// 
			this.WeightLabel.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.WeightLabel.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
			this.WeightLabel.Location = new System.Drawing.Point(104, 176);
			this.WeightLabel.Name = "WeightLabel";
			this.WeightLabel.Size = new System.Drawing.Size(64, 24);
			this.WeightLabel.TabIndex = 74;
			this.WeightLabel.Text = "Weight:";
			// 
			// TypeComboBox
			// 
			this.TypeComboBox.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.TypeComboBox.Items.AddRange(new object[] {
															  "bx",
															  "bxs",
															  "cs",
															  "ctn",
															  "ctns",
															  "cyl",
															  "cyls",
															  "drum",
															  "drums",
															  "pail",
															  "pails",
															  "pck",
															  "pcks",
															  "plt",
															  "plts",
															  "tote",
															  "totes"});
			this.TypeComboBox.Location = new System.Drawing.Point(272, 16);
			this.TypeComboBox.MaxLength = 5;
			this.TypeComboBox.Name = "TypeComboBox";
			this.TypeComboBox.Size = new System.Drawing.Size(72, 24);
			this.TypeComboBox.Sorted = true;
			this.TypeComboBox.TabIndex = 62;
			// 
			// TypeLabel
			// 
			this.TypeLabel.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.TypeLabel.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
			this.TypeLabel.Location = new System.Drawing.Point(152, 16);
			this.TypeLabel.Name = "TypeLabel";
			this.TypeLabel.Size = new System.Drawing.Size(120, 24);
			this.TypeLabel.TabIndex = 72;
			this.TypeLabel.Text = "Type of package:";
			// 
			// CommodityLabel
			// 
			this.CommodityLabel.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.CommodityLabel.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
			this.CommodityLabel.Location = new System.Drawing.Point(24, 76);
			this.CommodityLabel.Name = "CommodityLabel";
			this.CommodityLabel.Size = new System.Drawing.Size(88, 24);
			this.CommodityLabel.TabIndex = 71;
			this.CommodityLabel.Text = "Commodity:";
			// 
			// CommodityTextBox
			// 
			this.CommodityTextBox.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.CommodityTextBox.Location = new System.Drawing.Point(136, 76);
			this.CommodityTextBox.MaxLength = 120;
			this.CommodityTextBox.Name = "CommodityTextBox";
			this.CommodityTextBox.Size = new System.Drawing.Size(616, 24);
			this.CommodityTextBox.TabIndex = 63;
			this.CommodityTextBox.Text = "";
			// 
			// AdditinlTextBox
			// 
			this.AdditinlTextBox.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.AdditinlTextBox.Location = new System.Drawing.Point(160, 256);
			this.AdditinlTextBox.MaxLength = 80;
			this.AdditinlTextBox.Name = "AdditinlTextBox";
			this.AdditinlTextBox.Size = new System.Drawing.Size(592, 24);
			this.AdditinlTextBox.TabIndex = 65;
			this.AdditinlTextBox.Text = "";
			// 
			// AdditnlInfoLabel
			// 
			this.AdditnlInfoLabel.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.AdditnlInfoLabel.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
			this.AdditnlInfoLabel.Location = new System.Drawing.Point(32, 256);
			this.AdditnlInfoLabel.Name = "AdditnlInfoLabel";
			this.AdditnlInfoLabel.Size = new System.Drawing.Size(112, 24);
			this.AdditnlInfoLabel.TabIndex = 79;
			this.AdditnlInfoLabel.Text = "Additional Info:";
			// 
			// TechLabel
			// 
			this.TechLabel.Enabled = false;
			this.TechLabel.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.TechLabel.ForeColor = System.Drawing.Color.Red;
			this.TechLabel.Location = new System.Drawing.Point(32, 416);
			this.TechLabel.Name = "TechLabel";
			this.TechLabel.Size = new System.Drawing.Size(272, 40);
			this.TechLabel.TabIndex = 80;
			this.TechLabel.Text = "Technical name required:";
			this.TechLabel.Visible = false;
			// 
			// WaterLabel
			// 
			this.WaterLabel.Enabled = false;
			this.WaterLabel.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.WaterLabel.ForeColor = System.Drawing.Color.Red;
			this.WaterLabel.Location = new System.Drawing.Point(32, 344);
			this.WaterLabel.Name = "WaterLabel";
			this.WaterLabel.Size = new System.Drawing.Size(280, 64);
			this.WaterLabel.TabIndex = 78;
			this.WaterLabel.Text = "gross weight of each type of package, or the individual gross weight of each pack" +
				"age required:";
			// 
			// RadioactiveLabel
			// 
			this.RadioactiveLabel.Enabled = false;
			this.RadioactiveLabel.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.RadioactiveLabel.ForeColor = System.Drawing.Color.Red;
			this.RadioactiveLabel.Location = new System.Drawing.Point(32, 296);
			this.RadioactiveLabel.Name = "RadioactiveLabel";
			this.RadioactiveLabel.Size = new System.Drawing.Size(168, 32);
			this.RadioactiveLabel.TabIndex = 77;
			this.RadioactiveLabel.Text = "Radioactive information required:";
			// 
			// WaterTextBox
			// 
			this.WaterTextBox.Enabled = false;
			this.WaterTextBox.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.WaterTextBox.Location = new System.Drawing.Point(320, 360);
			this.WaterTextBox.MaxLength = 80;
			this.WaterTextBox.Name = "WaterTextBox";
			this.WaterTextBox.Size = new System.Drawing.Size(304, 24);
			this.WaterTextBox.TabIndex = 67;
			this.WaterTextBox.Text = "";
			// 
			// RadioactiveTextBox
			// 
			this.RadioactiveTextBox.Enabled = false;
			this.RadioactiveTextBox.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.RadioactiveTextBox.Location = new System.Drawing.Point(256, 304);
			this.RadioactiveTextBox.MaxLength = 80;
			this.RadioactiveTextBox.Name = "RadioactiveTextBox";
			this.RadioactiveTextBox.Size = new System.Drawing.Size(368, 24);
			this.RadioactiveTextBox.TabIndex = 66;
			this.RadioactiveTextBox.Text = "";
			// 
			// TechTextBox
			// 
			this.TechTextBox.Enabled = false;
			this.TechTextBox.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.TechTextBox.Location = new System.Drawing.Point(320, 416);
			this.TechTextBox.MaxLength = 80;
			this.TechTextBox.Name = "TechTextBox";
			this.TechTextBox.Size = new System.Drawing.Size(304, 24);
			this.TechTextBox.TabIndex = 68;
			this.TechTextBox.Text = "";
			this.TechTextBox.Visible = false;
			// 
			// HUGroupBox
			// 
			this.HUGroupBox.Controls.AddRange(new System.Windows.Forms.Control[] {
																					 this.QuantityTextBox,
																					 this.QuantityLabel,
																					 this.TypeComboBox,
																					 this.TypeLabel});
			this.HUGroupBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.HUGroupBox.Location = new System.Drawing.Point(24, 112);
			this.HUGroupBox.Name = "HUGroupBox";
			this.HUGroupBox.Size = new System.Drawing.Size(360, 48);
			this.HUGroupBox.TabIndex = 81;
			this.HUGroupBox.TabStop = false;
			this.HUGroupBox.Text = "Handling Unit";
			// 
			// PackGroup
			// 
			this.PackGroup.Controls.AddRange(new System.Windows.Forms.Control[] {
																					this.PackQuantityTextBox,
																					this.PackQuantityLabel,
																					this.packQuantityComboBox,
																					this.packQuantityLable});
			this.PackGroup.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.PackGroup.Location = new System.Drawing.Point(392, 112);
			this.PackGroup.Name = "PackGroup";
			this.PackGroup.Size = new System.Drawing.Size(360, 48);
			this.PackGroup.TabIndex = 82;
			this.PackGroup.TabStop = false;
			this.PackGroup.Text = "Package";
			// 
			// PackQuantityTextBox
			// 
			this.PackQuantityTextBox.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.PackQuantityTextBox.Location = new System.Drawing.Point(80, 16);
			this.PackQuantityTextBox.MaxLength = 6;
			this.PackQuantityTextBox.Name = "PackQuantityTextBox";
			this.PackQuantityTextBox.Size = new System.Drawing.Size(56, 24);
			this.PackQuantityTextBox.TabIndex = 61;
			this.PackQuantityTextBox.Text = "";
			// 
			// PackQuantityLabel
			// 
			this.PackQuantityLabel.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.PackQuantityLabel.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
			this.PackQuantityLabel.Location = new System.Drawing.Point(8, 16);
			this.PackQuantityLabel.Name = "PackQuantityLabel";
			this.PackQuantityLabel.Size = new System.Drawing.Size(72, 24);
			this.PackQuantityLabel.TabIndex = 75;
			this.PackQuantityLabel.Text = "Quantity:";
			// 
			// packQuantityComboBox
			// 
			this.packQuantityComboBox.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.packQuantityComboBox.Items.AddRange(new object[] {
																	  "bx",
																	  "bxs",
																	  "cs",
																	  "ctn",
																	  "ctns",
																	  "cyl",
																	  "cyls",
																	  "drum",
																	  "drums",
																	  "pail",
																	  "pails",
																	  "pck",
																	  "pcks",
																	  "plt",
																	  "plts",
																	  "tote",
																	  "totes"});
			this.packQuantityComboBox.Location = new System.Drawing.Point(272, 16);
			this.packQuantityComboBox.MaxLength = 5;
			this.packQuantityComboBox.Name = "packQuantityComboBox";
			this.packQuantityComboBox.Size = new System.Drawing.Size(72, 24);
			this.packQuantityComboBox.Sorted = true;
			this.packQuantityComboBox.TabIndex = 62;
			// 
			// packQuantityLable
			// 
			this.packQuantityLable.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.packQuantityLable.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
			this.packQuantityLable.Location = new System.Drawing.Point(152, 16);
			this.packQuantityLable.Name = "packQuantityLable";
			this.packQuantityLable.Size = new System.Drawing.Size(120, 24);
			this.packQuantityLable.TabIndex = 72;
			this.packQuantityLable.Text = "Type of package:";
			// 
			// LTLOnlyGroup
			// 
			this.LTLOnlyGroup.Controls.AddRange(new System.Windows.Forms.Control[] {
																					   this.ClassTextBox,
																					   this.NMFCTextBox,
																					   this.NMFCLabel,
																					   this.ClassLabel});
			this.LTLOnlyGroup.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.LTLOnlyGroup.Location = new System.Drawing.Point(392, 160);
			this.LTLOnlyGroup.Name = "LTLOnlyGroup";
			this.LTLOnlyGroup.Size = new System.Drawing.Size(360, 48);
			this.LTLOnlyGroup.TabIndex = 82;
			this.LTLOnlyGroup.TabStop = false;
			this.LTLOnlyGroup.Text = "LTL Only";
			// 
			// ClassTextBox
			// 
			this.ClassTextBox.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.ClassTextBox.Location = new System.Drawing.Point(280, 12);
			this.ClassTextBox.MaxLength = 6;
			this.ClassTextBox.Name = "ClassTextBox";
			this.ClassTextBox.Size = new System.Drawing.Size(56, 24);
			this.ClassTextBox.TabIndex = 76;
			this.ClassTextBox.Text = "";
			// 
			// NMFCTextBox
			// 
			this.NMFCTextBox.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.NMFCTextBox.Location = new System.Drawing.Point(80, 16);
			this.NMFCTextBox.MaxLength = 6;
			this.NMFCTextBox.Name = "NMFCTextBox";
			this.NMFCTextBox.Size = new System.Drawing.Size(56, 24);
			this.NMFCTextBox.TabIndex = 61;
			this.NMFCTextBox.Text = "";
			// 
			// NMFCLabel
			// 
			this.NMFCLabel.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.NMFCLabel.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
			this.NMFCLabel.Location = new System.Drawing.Point(8, 16);
			this.NMFCLabel.Name = "NMFCLabel";
			this.NMFCLabel.Size = new System.Drawing.Size(72, 24);
			this.NMFCLabel.TabIndex = 75;
			this.NMFCLabel.Text = "NMFC#:";
			// 
			// ClassLabel
			// 
			this.ClassLabel.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.ClassLabel.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
			this.ClassLabel.Location = new System.Drawing.Point(160, 16);
			this.ClassLabel.Name = "ClassLabel";
			this.ClassLabel.Size = new System.Drawing.Size(64, 24);
			this.ClassLabel.TabIndex = 72;
			this.ClassLabel.Text = "Class:";
			// 
			// ok
			// 
			this.ok.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(255)), ((System.Byte)(0)));
			this.ok.Location = new System.Drawing.Point(284, 448);
			this.ok.Name = "ok";
			this.ok.Size = new System.Drawing.Size(88, 48);
			this.ok.TabIndex = 83;
			this.ok.Click += new System.EventHandler(this.ok_Click);
			this.ok.Load += new System.EventHandler(this.ok_Load);
			this.ok.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ok_KeyDown);
			// 
			// cancel
			// 
			this.cancel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(255)), ((System.Byte)(0)));
			this.cancel.Location = new System.Drawing.Point(375, 448);
			this.cancel.Name = "cancel";
			this.cancel.Size = new System.Drawing.Size(112, 48);
			this.cancel.TabIndex = 84;
			this.cancel.Click += new System.EventHandler(this.cancel_Click);
			this.cancel.Load += new System.EventHandler(this.cancel_Load);
			this.cancel.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cancel_KeyDown);
			// 
			// vicsBolCommodity
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.Gainsboro;
			this.ClientSize = new System.Drawing.Size(770, 508);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.cancel,
																		  this.ok,
																		  this.HUGroupBox,
																		  this.CountLabel,
																		  this.CancelButton,
																		  this.HMCheckBox,
																		  this.WeightTextBox,
																		  this.WeightLabel,
																		  this.CommodityLabel,
																		  this.CommodityTextBox,
																		  this.AdditinlTextBox,
																		  this.AdditnlInfoLabel,
																		  this.TechLabel,
																		  this.WaterLabel,
																		  this.RadioactiveLabel,
																		  this.WaterTextBox,
																		  this.RadioactiveTextBox,
																		  this.TechTextBox,
																		  this.PackGroup,
																		  this.LTLOnlyGroup});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "vicsBolCommodity";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "VICS Commodity Input";
			this.Load += new System.EventHandler(this.vicsBolCommodity_Load);
			this.HUGroupBox.ResumeLayout(false);
			this.PackGroup.ResumeLayout(false);
			this.LTLOnlyGroup.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Runs once when the form first loads. Values set through the properties after this point
		/// never reach the controls.
		/// </summary>
		private void vicsBolCommodity_Load(object sender, System.EventArgs e)
		{
			if(LoadFromFile)
			{
				TypeComboBox.Text = Type;
				this.QuantityTextBox.Text = Quantity;
				this.PackQuantityTextBox.Text = PackageQuantity;
				this.packQuantityComboBox.Text = PackageType;
				this.NMFCTextBox.Text = NMFC;
				this.ClassTextBox.Text = Class;

				// The comparison is exact and case-sensitive: "True", null or any other string
				// leaves the box unchecked.
				if(HM == "true")
				{
					this.HMCheckBox.Checked = true;
				}
				else
				{
					this.HMCheckBox.Checked = false;
				}

				WeightTextBox.Text = Weight;
				CommodityTextBox.Text = Description;
				CountLabel.Text = NumOfHM;
				QuantityTextBox.Focus();
			}
			else
			{
				// In this branch Type, Quantity, the package fields, NMFC, Class and HM are
				// ignored, and only the hazard flags, Description and Weight are used.
				CommodityTextBox.Focus();
				this.CountLabel.Text = this.NumOfHM;							//update the commodity count
			
				// For example, setTech = 2 enables TechTextBox and replaces the label text with
				// the two-name prompt.
				if(this.TechText == 1)								//tech text required
				{
					this.TechTextBox.Enabled = true;
					this.TechLabel.Enabled = true;
					this.TechLabel.Text = "Technical information required, parenthesis will be added";
				}
				else if(this.TechText == 2)							//2 tech names required
				{
					this.TechTextBox.Enabled = true;
					this.TechLabel.Enabled = true;
					this.TechLabel.Text = "At least two technical names are required. parenthesis will be added";
				}

				if(this.WaterText)									//water text required
				{
					this.WaterLabel.Enabled = true;
					this.WaterTextBox.Enabled = true;
					// WaterText is already true inside this block, so only WaterFlammableText
					// decides whether the note is added.
					if(this.WaterText && this.WaterFlammableText)
					{
						this.WaterLabel.Text = this.WaterLabel.Text + " .Flash point may be required";
					}
				}

				if(RadioactiveText)
				{
					this.RadioactiveTextBox.Enabled = true;
					this.RadioactiveLabel.Enabled = true;
				}

				// A non-empty preset description is copied into the box, and through the later
				// check it also ticks the HM checkbox.
				if(this.Description != null && this.Description != "")
				{
					this.CommodityTextBox.Enabled = true;
					this.CommodityTextBox.Text = this.Description;
				}

				// An empty or null weight leaves the weight box blank.
				if(this.Weight != null && this.Weight != "")
				{
					this.WeightLabel.Enabled = true;
					this.WeightTextBox.Text = this.Weight;
				}
			
				if(this.Description != null && this.Description != "")
				{
					this.HMCheckBox.Checked = true;
				}
			}
		}

		/// <summary>
		/// Styles the custom button once it loads: OK mode, the form's background colour, and an
		/// "OK" tooltip.
		/// </summary>
		private void ok_Load(object sender, System.EventArgs e)
		{
			this.ok.OK();
			this.ok.SetBackColor(this.BackColor);
			this.ok.setTipTxt = "OK";		
		}

		private void ok_Click(object sender, System.EventArgs e)		//ok
		{
            onOK();
		}

		/// <summary>
		/// Pressing Enter while the OK button has focus does the same as clicking it.
		/// </summary>
		private void ok_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
            if (e.KeyCode == Keys.Enter)				//ok
            {
                onOK();
            }
		}

		private void cancel_Load(object sender, System.EventArgs e)
		{
			this.cancel.CANCEL();
			this.cancel.SetBackColor(this.BackColor);
			this.cancel.setTipTxt = "Cancel";				
		}

		private void CancelButton_Click(object sender, System.EventArgs e)
		{
		
		}

		private void cancel_Click(object sender, System.EventArgs e)	//cancel button
		{
			// On a modal form, setting DialogResult closes the form and returns Cancel to the
			// caller of ShowDialog.
			DialogResult = DialogResult.Cancel;				
		}

		private void cancel_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Enter)										//cancel button
				DialogResult = DialogResult.Cancel;				
		}

		/// <summary>
		/// Returns the commodity field exactly as it stands when read.
		/// </summary>
		public VicsBolCommodity GetCommodity
		{
			get{return commodity;}
		}
		/// <summary>
		/// Write-only. The value is only read when the form loads.
		/// </summary>
		public int setTech
		{	
			set
			{
				this.TechText = value;
			}
		}
		public bool setWaterFlammable
		{
			set
			{
				this.WaterFlammableText = value;
			}
		}
		public bool setWater
		{
			set
			{
				this.WaterText = value;
			}
		}
		public bool setRadioactive
		{
			set
			{
				this.RadioactiveText = value;
			}
		}
		public string setDescripion
		{
			set
			{
				Description = value;
			}	
		}
		public string setWeight
		{
			set
			{
				Weight = value;
			}
		}
		public string setNumberOfHM
		{
			set
			{
				NumOfHM = value;
			}
		}
		public string setType
		{
			set
			{
				Type = value;
			}
		}
		public string setQuantity
		{
			set
			{
				Quantity = value;
			}
		}
		public string setPackageQuantity
		{
			set
			{
				PackageQuantity = value;
			}
		}
		public string setPackageType
		{
			set
			{
				PackageType = value;
			}
		}
		public string setNMFC
		{
			set
			{
				NMFC = value;
			}
		}
		public string setClass
		{
			set
			{
				Class = value;
			}
		}
		public string setHM
		{
			set
			{
				HM = value;
			}
		}

		/// <summary>
		/// Must be set before the form is shown, because Load reads it to choose between restore
		/// mode and new-entry mode.
		/// </summary>
		public bool setLoadFromFile
		{
			set
			{
				this.LoadFromFile = value;
			}

		}
	}
}
