/*
 * Collects one bill of lading commodity line in a modal dialog and returns it as a BolCommodity.
 * The caller sets the set* properties before showing the form, and the load handler reads them. It
 * either restores a saved line or enables the extra-wording fields a material needs and prefills
 * its description and weight. OK, by click or Enter, validates the input, joins the enabled extra
 * wordings onto the description, builds the commodity and closes the dialog. Cancel closes it
 * without building one.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace PritaVia
{
	/// <summary>
	/// Asks for one commodity line of the bill of lading: package count and type, weight, the
	/// hazmat mark and the description, with the extra wording some materials need.
	/// </summary>
	public class bolCommodityForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// 1 asks for one technical name and 2 for at least two; any other value leaves the
		/// technical field disabled.
		/// </summary>
		int TechText = 0;
		bool WaterFlammableText = false;
		bool WaterText = false;
		bool RadioactiveText = false;
		string Description = null;
		string Weight = null;
		string NumOfHM = null;
		string Type = null;
		string Quantity = null;
		string HM = null;
		/// <summary>
		/// When true, the load handler restores the saved values and returns before any
		/// extra-wording field is enabled.
		/// </summary>
		bool LoadFromFile = false;

		private BolCommodity commodity;
		private System.Windows.Forms.Label CountLabel;
		private System.Windows.Forms.Label CommodityLabel;
		private System.Windows.Forms.TextBox CommodityTextBox;
		private System.Windows.Forms.Label QuantityLabel;
		private System.Windows.Forms.TextBox QuantityTextBox;
		private System.Windows.Forms.Label TypeLabel;
		private System.Windows.Forms.ComboBox TypeComboBox;
		private System.Windows.Forms.Label WeightLabel;
		private System.Windows.Forms.TextBox WeightTextBox;
		private System.Windows.Forms.CheckBox HMCheckBox;
		private System.Windows.Forms.Label AdditnlInfoLabel;
		private System.Windows.Forms.TextBox AdditinlTextBox;
		private System.Windows.Forms.Label RadioactiveLabel;
		private System.Windows.Forms.TextBox RadioactiveTextBox;
		private System.Windows.Forms.Label WaterLabel;
		private System.Windows.Forms.TextBox WaterTextBox;
		private System.Windows.Forms.Label TechLabel;
		private System.Windows.Forms.TextBox TechTextBox;
		private EZ_BUTTON.EZBUTTON ok;
		private EZ_BUTTON.EZBUTTON cancel;
		private System.ComponentModel.Container components = null;

		public bolCommodityForm()
		{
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(bolCommodityForm));
			this.CountLabel = new System.Windows.Forms.Label();
			this.CommodityLabel = new System.Windows.Forms.Label();
			this.CommodityTextBox = new System.Windows.Forms.TextBox();
			this.QuantityLabel = new System.Windows.Forms.Label();
			this.QuantityTextBox = new System.Windows.Forms.TextBox();
			this.TypeLabel = new System.Windows.Forms.Label();
			this.TypeComboBox = new System.Windows.Forms.ComboBox();
			this.WeightLabel = new System.Windows.Forms.Label();
			this.WeightTextBox = new System.Windows.Forms.TextBox();
			this.HMCheckBox = new System.Windows.Forms.CheckBox();
			this.AdditnlInfoLabel = new System.Windows.Forms.Label();
			this.AdditinlTextBox = new System.Windows.Forms.TextBox();
			this.RadioactiveLabel = new System.Windows.Forms.Label();
			this.RadioactiveTextBox = new System.Windows.Forms.TextBox();
			this.WaterLabel = new System.Windows.Forms.Label();
			this.WaterTextBox = new System.Windows.Forms.TextBox();
			this.TechLabel = new System.Windows.Forms.Label();
			this.TechTextBox = new System.Windows.Forms.TextBox();
			this.ok = new EZ_BUTTON.EZBUTTON();
			this.cancel = new EZ_BUTTON.EZBUTTON();
			this.SuspendLayout();
			// 
			// CountLabel
			// 
			this.CountLabel.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.CountLabel.Location = new System.Drawing.Point(16, 8);
			this.CountLabel.Name = "CountLabel";
			this.CountLabel.Size = new System.Drawing.Size(200, 24);
			this.CountLabel.TabIndex = 61;
			// 
			// CommodityLabel
			// 
			this.CommodityLabel.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.CommodityLabel.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
			this.CommodityLabel.Location = new System.Drawing.Point(16, 40);
			this.CommodityLabel.Name = "CommodityLabel";
			this.CommodityLabel.Size = new System.Drawing.Size(104, 24);
			this.CommodityLabel.TabIndex = 62;
			this.CommodityLabel.Text = "Commodity:";
			// 
			// CommodityTextBox
			// 
			this.CommodityTextBox.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.CommodityTextBox.Location = new System.Drawing.Point(120, 40);
			this.CommodityTextBox.MaxLength = 250;
			this.CommodityTextBox.Name = "CommodityTextBox";
			this.CommodityTextBox.Size = new System.Drawing.Size(632, 24);
			this.CommodityTextBox.TabIndex = 63;
			this.CommodityTextBox.Text = "";
			// 
			// QuantityLabel
			// 
			this.QuantityLabel.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.QuantityLabel.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
			this.QuantityLabel.Location = new System.Drawing.Point(16, 76);
			this.QuantityLabel.Name = "QuantityLabel";
			this.QuantityLabel.Size = new System.Drawing.Size(80, 24);
			this.QuantityLabel.TabIndex = 64;
			this.QuantityLabel.Text = "Quantity:";
			// 
			// QuantityTextBox
			// 
			this.QuantityTextBox.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.QuantityTextBox.Location = new System.Drawing.Point(96, 76);
			this.QuantityTextBox.MaxLength = 6;
			this.QuantityTextBox.Name = "QuantityTextBox";
			this.QuantityTextBox.Size = new System.Drawing.Size(64, 24);
			this.QuantityTextBox.TabIndex = 65;
			this.QuantityTextBox.Text = "";
			// 
			// TypeLabel
			// 
			this.TypeLabel.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.TypeLabel.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
			this.TypeLabel.Location = new System.Drawing.Point(176, 76);
			this.TypeLabel.Name = "TypeLabel";
			this.TypeLabel.Size = new System.Drawing.Size(120, 24);
			this.TypeLabel.TabIndex = 66;
			this.TypeLabel.Text = "Type of package:";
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
			this.TypeComboBox.Location = new System.Drawing.Point(296, 76);
			this.TypeComboBox.MaxLength = 5;
			this.TypeComboBox.Name = "TypeComboBox";
			this.TypeComboBox.Size = new System.Drawing.Size(80, 24);
			this.TypeComboBox.Sorted = true;
			this.TypeComboBox.TabIndex = 67;
			// 
			// WeightLabel
			// 
			this.WeightLabel.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.WeightLabel.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
			this.WeightLabel.Location = new System.Drawing.Point(392, 76);
			this.WeightLabel.Name = "WeightLabel";
			this.WeightLabel.Size = new System.Drawing.Size(64, 24);
			this.WeightLabel.TabIndex = 68;
			this.WeightLabel.Text = "Weight:";
			// 
			// WeightTextBox
			// 
			this.WeightTextBox.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.WeightTextBox.Location = new System.Drawing.Point(456, 76);
			this.WeightTextBox.MaxLength = 10;
			this.WeightTextBox.Name = "WeightTextBox";
			this.WeightTextBox.Size = new System.Drawing.Size(88, 24);
			this.WeightTextBox.TabIndex = 69;
			this.WeightTextBox.Text = "";
			// 
			// HMCheckBox
			// 
			this.HMCheckBox.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.HMCheckBox.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
			this.HMCheckBox.Location = new System.Drawing.Point(568, 74);
			this.HMCheckBox.Name = "HMCheckBox";
			this.HMCheckBox.Size = new System.Drawing.Size(64, 28);
			this.HMCheckBox.TabIndex = 70;
			this.HMCheckBox.Text = "HM";
			// 
			// AdditnlInfoLabel
			// 
			this.AdditnlInfoLabel.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.AdditnlInfoLabel.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
			this.AdditnlInfoLabel.Location = new System.Drawing.Point(16, 112);
			this.AdditnlInfoLabel.Name = "AdditnlInfoLabel";
			this.AdditnlInfoLabel.Size = new System.Drawing.Size(120, 24);
			this.AdditnlInfoLabel.TabIndex = 71;
			this.AdditnlInfoLabel.Text = "Additional Info:";
			// 
			// AdditinlTextBox
			// 
			this.AdditinlTextBox.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.AdditinlTextBox.Location = new System.Drawing.Point(136, 112);
			this.AdditinlTextBox.MaxLength = 80;
			this.AdditinlTextBox.Name = "AdditinlTextBox";
			this.AdditinlTextBox.Size = new System.Drawing.Size(616, 24);
			this.AdditinlTextBox.TabIndex = 72;
			this.AdditinlTextBox.Text = "";
			// 
			// RadioactiveLabel
			// 
			this.RadioactiveLabel.Enabled = false;
			this.RadioactiveLabel.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.RadioactiveLabel.ForeColor = System.Drawing.Color.Red;
			this.RadioactiveLabel.Location = new System.Drawing.Point(16, 148);
			this.RadioactiveLabel.Name = "RadioactiveLabel";
			this.RadioactiveLabel.Size = new System.Drawing.Size(216, 36);
			this.RadioactiveLabel.TabIndex = 73;
			this.RadioactiveLabel.Text = "Radioactive information required:";
			// 
			// RadioactiveTextBox
			// 
			this.RadioactiveTextBox.Enabled = false;
			this.RadioactiveTextBox.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.RadioactiveTextBox.Location = new System.Drawing.Point(240, 148);
			this.RadioactiveTextBox.MaxLength = 80;
			this.RadioactiveTextBox.Name = "RadioactiveTextBox";
			this.RadioactiveTextBox.Size = new System.Drawing.Size(512, 24);
			this.RadioactiveTextBox.TabIndex = 74;
			this.RadioactiveTextBox.Text = "";
			// 
			// WaterLabel
			// 
			this.WaterLabel.Enabled = false;
			this.WaterLabel.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.WaterLabel.ForeColor = System.Drawing.Color.Red;
			this.WaterLabel.Location = new System.Drawing.Point(16, 188);
			this.WaterLabel.Name = "WaterLabel";
			this.WaterLabel.Size = new System.Drawing.Size(216, 64);
			this.WaterLabel.TabIndex = 75;
			this.WaterLabel.Text = "gross weight of each type of package, or the individual gross weight of each pack" +
				"age required:";
			// 
			// WaterTextBox
			// 
			this.WaterTextBox.Enabled = false;
			this.WaterTextBox.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.WaterTextBox.Location = new System.Drawing.Point(240, 196);
			this.WaterTextBox.MaxLength = 80;
			this.WaterTextBox.Name = "WaterTextBox";
			this.WaterTextBox.Size = new System.Drawing.Size(512, 24);
			this.WaterTextBox.TabIndex = 76;
			this.WaterTextBox.Text = "";
			// 
			// TechLabel
			// 
			this.TechLabel.Enabled = false;
			this.TechLabel.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.TechLabel.ForeColor = System.Drawing.Color.Red;
			this.TechLabel.Location = new System.Drawing.Point(16, 256);
			this.TechLabel.Name = "TechLabel";
			this.TechLabel.Size = new System.Drawing.Size(216, 40);
			this.TechLabel.TabIndex = 77;
			this.TechLabel.Text = "Technical name required:";
			this.TechLabel.Visible = false;
			// 
			// TechTextBox
			// 
			this.TechTextBox.Enabled = false;
			this.TechTextBox.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.TechTextBox.Location = new System.Drawing.Point(240, 256);
			this.TechTextBox.MaxLength = 80;
			this.TechTextBox.Name = "TechTextBox";
			this.TechTextBox.Size = new System.Drawing.Size(512, 24);
			this.TechTextBox.TabIndex = 78;
			this.TechTextBox.Text = "";
			this.TechTextBox.Visible = false;
			// 
			// ok
			// 
			this.ok.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(255)), ((System.Byte)(0)));
			this.ok.Location = new System.Drawing.Point(288, 264);
			this.ok.Name = "ok";
			this.ok.Size = new System.Drawing.Size(88, 48);
			this.ok.TabIndex = 79;
			this.ok.Click += new System.EventHandler(this.ok_Click);
			this.ok.Load += new System.EventHandler(this.ok_Load);
			this.ok.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ok_KeyDown);
			// 
			// cancel
			// 
			this.cancel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(255)), ((System.Byte)(0)));
			this.cancel.Location = new System.Drawing.Point(384, 264);
			this.cancel.Name = "cancel";
			this.cancel.Size = new System.Drawing.Size(112, 48);
			this.cancel.TabIndex = 80;
			this.cancel.Click += new System.EventHandler(this.cancel_Click);
			this.cancel.Load += new System.EventHandler(this.cancel_Load);
			this.cancel.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cancel_KeyDown);
			// 
			// bolCommodityForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.Gainsboro;
			this.ClientSize = new System.Drawing.Size(770, 324);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
			this.cancel,
			this.ok,
			this.TechTextBox,
			this.TechLabel,
			this.WaterTextBox,
			this.WaterLabel,
			this.RadioactiveTextBox,
			this.RadioactiveLabel,
			this.AdditinlTextBox,
			this.AdditnlInfoLabel,
			this.HMCheckBox,
			this.WeightTextBox,
			this.WeightLabel,
			this.TypeComboBox,
			this.TypeLabel,
			this.QuantityTextBox,
			this.QuantityLabel,
			this.CommodityTextBox,
			this.CommodityLabel,
			this.CountLabel});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "bolCommodityForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Commodity Input";
			this.Load += new System.EventHandler(this.bolCommodityForm_Load);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// The set* properties are read here, so they must be given before ShowDialog. A line read
		/// from a template is restored as it was saved.
		/// </summary>
		private void bolCommodityForm_Load(object sender, System.EventArgs e)
		{
			CountLabel.Text = NumOfHM;
			if(LoadFromFile)
			{
				TypeComboBox.Text = Type;
				QuantityTextBox.Text = Quantity;
				// Only the exact string "true" checks the box, so null, "" or "True" leave it
				// unchecked.
				HMCheckBox.Checked = (HM == "true");
				WeightTextBox.Text = Weight;
				CommodityTextBox.Text = Description;
				QuantityTextBox.Focus();
				return;
			}

			if(TechText == 1)
			{
				TechTextBox.Enabled = true;
				TechLabel.Enabled = true;
				TechLabel.Text = "Technical information required, parenthesis will be added";
			}
			else if(TechText == 2)
			{
				TechTextBox.Enabled = true;
				TechLabel.Enabled = true;
				TechLabel.Text = "At least two technical names are required. parenthesis will be added";
			}

			// The flash point note is added only when the water fields are enabled, so
			// setWaterFlammable alone has no effect.
			if(WaterText)
			{
				WaterLabel.Enabled = true;
				WaterTextBox.Enabled = true;
				if(WaterFlammableText)
				{
					WaterLabel.Text = WaterLabel.Text + " .Flash point may be required";
				}
			}

			if(RadioactiveText)
			{
				RadioactiveTextBox.Enabled = true;
				RadioactiveLabel.Enabled = true;
			}

			// A description handed in comes from a loaded material, so the line is marked HM.
			if(Description != null && Description != "")
			{
				CommodityTextBox.Text = Description;
				HMCheckBox.Checked = true;
			}

			if(Weight != null && Weight != "")
			{
				WeightTextBox.Text = Weight;
			}
			QuantityTextBox.Focus();
		}

		/// <summary>
		/// Quantity and weight must be numbers and the description must not be empty. The extra
		/// wordings that are asked for are added to the description.
		/// </summary>
		private void onOK()
		{
			int quantity;
			float weight;
			// The description is trimmed, so a description of only spaces counts as empty and is
			// rejected below.
			string description = CommodityTextBox.Text.Trim();
			try
			{
				// Parse throws on empty, non-numeric or out-of-range text, and the single catch
				// turns every such case into one warning. For example, "12" and "450.5" pass, but
				// "12 bx" fails; Single.Parse follows the current culture's decimal separator.
				quantity = Int32.Parse(QuantityTextBox.Text.Trim());
				weight = Single.Parse(WeightTextBox.Text.Trim());
			}
			catch
			{
				Warn("Quantity and weight must be numbers!");
				return;
			}
			if(description == "")
			{
				Warn("Please provide a commodity description!");
				return;
			}
			// Only enabled fields count, so text in a disabled box never reaches the description.
			// The parts are joined in a fixed order: technical name in parentheses, then
			// radioactive, water and additional text, each after a space. For example, "Acetone"
			// with technical name "x" and additional text "y" gives "Acetone (x) y".
			if(TechTextBox.Enabled && TechTextBox.Text.Trim() != "")
			{
				description += " (" + TechTextBox.Text.Trim() + ")";
			}
			if(RadioactiveTextBox.Enabled && RadioactiveTextBox.Text.Trim() != "")
			{
				description += " " + RadioactiveTextBox.Text.Trim();
			}
			if(WaterTextBox.Enabled && WaterTextBox.Text.Trim() != "")
			{
				description += " " + WaterTextBox.Text.Trim();
			}
			if(AdditinlTextBox.Text.Trim() != "")
			{
				description += " " + AdditinlTextBox.Text.Trim();
			}
			commodity = new BolCommodity(quantity, TypeComboBox.Text.Trim(), weight, HMCheckBox.Checked, description);
			// Setting DialogResult closes the modal form. Every failed check returns before this
			// line, so the dialog stays open for correction.
			DialogResult = DialogResult.OK;
		}

		private void Warn(string text)
		{
			// If the custom dialog cannot be shown, the warning falls back to a standard message
			// box with the same text.
			try
			{
				MessageDialog msg = new MessageDialog();
				msg.OK();
				msg.EXCLAMATION();
				msg.MSG = text;
				msg.ShowDialog();
				msg.Dispose();
			}
			catch
			{
				MessageBox.Show(text, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
		}

		private void ok_Load(object sender, System.EventArgs e)
		{
			ok.OK();
			ok.SetBackColor(BackColor);
			ok.setTipTxt = "OK";
		}

		private void ok_Click(object sender, System.EventArgs e)
		{
			onOK();
		}

		private void ok_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Enter on the focused button acts like a click.
			if (e.KeyCode == Keys.Enter)
			{
				onOK();
			}
		}

		private void cancel_Load(object sender, System.EventArgs e)
		{
			cancel.CANCEL();
			cancel.SetBackColor(BackColor);
			cancel.setTipTxt = "Cancel";
		}

		private void cancel_Click(object sender, System.EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
		}

		private void cancel_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Enter)
			{
				DialogResult = DialogResult.Cancel;
			}
		}

		/// <summary>
		/// This returns null unless OK passed validation, for example after Cancel.
		/// </summary>
		public BolCommodity GetCommodity
		{
			get{return commodity;}
		}

		public int setTech
		{
			set{TechText = value;}
		}

		public bool setWaterFlammable
		{
			set{WaterFlammableText = value;}
		}

		public bool setWater
		{
			set{WaterText = value;}
		}

		public bool setRadioactive
		{
			set{RadioactiveText = value;}
		}

		public string setDescripion
		{
			set{Description = value;}
		}

		public string setWeight
		{
			set{Weight = value;}
		}

		/// <summary>
		/// This text is shown as-is in the top label.
		/// </summary>
		public string setNumberOfHM
		{
			set{NumOfHM = value;}
		}

		public string setType
		{
			set{Type = value;}
		}

		public string setQuantity
		{
			set{Quantity = value;}
		}

		public string setHM
		{
			set{HM = value;}
		}

		public bool setLoadFromFile
		{
			set{LoadFromFile = value;}
		}
	}
}
