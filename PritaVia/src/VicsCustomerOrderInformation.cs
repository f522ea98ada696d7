/*
 * Provides a fixed-size dialog for entering VICS customer order details: order number, package
 * count, weight, a pallet/slip flag, commodity text and additional shipper information.
 * InitializeComponent builds and places every control. The ok and cancel buttons are styled only
 * when their own Load events fire. Callers read the result through GetCommodity.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using EZ_BUTTON;
namespace PritaVia
{
	/// <summary>
	/// Summary description for VicsCustomerOrderInformation.
	/// </summary>
	public partial class VicsCustomerOrderInformation : Form
    {
        private EZ_BUTTON.EZBUTTON cancel;
        private EZ_BUTTON.EZBUTTON ok;
        private EZ_BUTTON.EZBUTTON ezbutton1;
        private EZ_BUTTON.EZBUTTON ezbutton2;
        private Label CommodityLabel;
        private TextBox CommodityTextBox;
        private EZ_BUTTON.EZBUTTON ezbutton3;
        private EZ_BUTTON.EZBUTTON ezbutton4;
        private Label CustomerOrderNumberLabel;
        private TextBox CustomerOrderNumberTextBox;
        private TextBox NumOfPackTextBox;
        private Label NumOfPckgLabel;
        private TextBox WeightTextBox;
        private Label WeightLabel;
        private CheckBox PalletSlipCheckBox;
        private Label AddShipperInfoLabel;
        private TextBox AddShipperInfoTextBox;

		///<summary>
		/// Required designer variable.
		///</summary>
		private System.ComponentModel.Container components = null;
        /// <summary>
        /// Holds the object that GetCommodity hands back. Nothing in this class assigns it, so it
        /// stays null until some other code sets it.
        /// </summary>
        private VicsCustOrderInfo customer;

		public VicsCustomerOrderInformation()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		///<summary>
		/// Clean up any resources being used.
		///</summary>
		protected override void Dispose( bool disposing )
		{
			// Only managed components are released on the disposing path, and base.Dispose runs in
			// both cases.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		///<summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		///</summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(VicsCustomerOrderInformation));
            this.cancel = new EZ_BUTTON.EZBUTTON();
            this.ok = new EZ_BUTTON.EZBUTTON();
            this.ezbutton1 = new EZ_BUTTON.EZBUTTON();
            this.ezbutton2 = new EZ_BUTTON.EZBUTTON();
            this.CommodityLabel = new Label();
            this.CommodityTextBox = new TextBox();
            this.ezbutton3 = new EZ_BUTTON.EZBUTTON();
            this.ezbutton4 = new EZ_BUTTON.EZBUTTON();
            this.CustomerOrderNumberLabel = new Label();
            this.CustomerOrderNumberTextBox = new TextBox();
            this.NumOfPackTextBox = new TextBox();
            this.NumOfPckgLabel = new Label();
            this.WeightTextBox = new TextBox();
            this.WeightLabel = new Label();
            this.PalletSlipCheckBox = new CheckBox();
            this.AddShipperInfoLabel = new Label();
            this.AddShipperInfoTextBox = new TextBox();
			this.SuspendLayout();
			// 
			// cancel
			// 
			this.cancel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(255)), ((System.Byte)(0)));
			this.cancel.Location = new System.Drawing.Point(382, 192);
			this.cancel.Name = "cancel";
			this.cancel.Size = new System.Drawing.Size(112, 48);
			this.cancel.TabIndex = 86;
			this.cancel.Click += new System.EventHandler(this.cancel_Click);
			this.cancel.Load += new System.EventHandler(this.cancel_Load);
			// 
			// ok
			// 
			this.ok.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(255)), ((System.Byte)(0)));
			this.ok.Location = new System.Drawing.Point(291, 192);
			this.ok.Name = "ok";
			this.ok.Size = new System.Drawing.Size(88, 48);
			this.ok.TabIndex = 85;
			this.ok.Click += new System.EventHandler(this.ok_Click);
			this.ok.Load += new System.EventHandler(this.ok_Load);
			// 
			// ezbutton1
			// 
			this.ezbutton1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(255)), ((System.Byte)(0)));
			this.ezbutton1.Location = new System.Drawing.Point(379, 293);
			this.ezbutton1.Name = "ezbutton1";
			this.ezbutton1.Size = new System.Drawing.Size(112, 48);
			this.ezbutton1.TabIndex = 90;
			// 
			// ezbutton2
			// 
			this.ezbutton2.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(255)), ((System.Byte)(0)));
			this.ezbutton2.Location = new System.Drawing.Point(288, 293);
			this.ezbutton2.Name = "ezbutton2";
			this.ezbutton2.Size = new System.Drawing.Size(88, 48);
			this.ezbutton2.TabIndex = 89;
			// 
			// CommodityLabel
			// 
			this.CommodityLabel.Font = new Font("Arial", 10F, FontStyle.Bold, GraphicsUnit.Point, ((System.Byte)(0)));
			this.CommodityLabel.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
			this.CommodityLabel.Location = new System.Drawing.Point(28, -79);
			this.CommodityLabel.Name = "CommodityLabel";
			this.CommodityLabel.Size = new System.Drawing.Size(88, 24);
			this.CommodityLabel.TabIndex = 88;
			this.CommodityLabel.Text = "Commodity:";
			// 
			// CommodityTextBox
			// 
			this.CommodityTextBox.Font = new Font("Tahoma", 10F, FontStyle.Bold, GraphicsUnit.Point, ((System.Byte)(0)));
			this.CommodityTextBox.Location = new System.Drawing.Point(140, -79);
			this.CommodityTextBox.MaxLength = 80;
			this.CommodityTextBox.Name = "CommodityTextBox";
			this.CommodityTextBox.Size = new System.Drawing.Size(616, 24);
			this.CommodityTextBox.TabIndex = 87;
			this.CommodityTextBox.Text = "";
			// 
			// ezbutton3
			// 
			this.ezbutton3.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(255)), ((System.Byte)(0)));
			this.ezbutton3.Location = new System.Drawing.Point(368, 416);
			this.ezbutton3.Name = "ezbutton3";
			this.ezbutton3.Size = new System.Drawing.Size(112, 48);
			this.ezbutton3.TabIndex = 94;
			// 
			// ezbutton4
			// 
			this.ezbutton4.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(255)), ((System.Byte)(0)));
			this.ezbutton4.Location = new System.Drawing.Point(280, 416);
			this.ezbutton4.Name = "ezbutton4";
			this.ezbutton4.Size = new System.Drawing.Size(88, 48);
			this.ezbutton4.TabIndex = 93;
			// 
			// CustomerOrderNumberLabel
			// 
			this.CustomerOrderNumberLabel.Font = new Font("Arial", 10F, FontStyle.Bold, GraphicsUnit.Point, ((System.Byte)(0)));
			this.CustomerOrderNumberLabel.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
			this.CustomerOrderNumberLabel.Location = new System.Drawing.Point(16, 40);
			this.CustomerOrderNumberLabel.Name = "CustomerOrderNumberLabel";
			this.CustomerOrderNumberLabel.Size = new System.Drawing.Size(176, 24);
			this.CustomerOrderNumberLabel.TabIndex = 92;
			this.CustomerOrderNumberLabel.Text = "Customer Order Number:";
			// 
			// CustomerOrderNumberTextBox
			// 
			this.CustomerOrderNumberTextBox.Font = new Font("Tahoma", 10F, FontStyle.Bold, GraphicsUnit.Point, ((System.Byte)(0)));
			this.CustomerOrderNumberTextBox.Location = new System.Drawing.Point(240, 40);
			this.CustomerOrderNumberTextBox.MaxLength = 30;
			this.CustomerOrderNumberTextBox.Name = "CustomerOrderNumberTextBox";
			this.CustomerOrderNumberTextBox.Size = new System.Drawing.Size(504, 24);
			this.CustomerOrderNumberTextBox.TabIndex = 91;
			this.CustomerOrderNumberTextBox.Text = "";
			// 
			// NumOfPackTextBox
			// 
			this.NumOfPackTextBox.Font = new Font("Tahoma", 10F, FontStyle.Bold, GraphicsUnit.Point, ((System.Byte)(0)));
			this.NumOfPackTextBox.Location = new System.Drawing.Point(88, 72);
			this.NumOfPackTextBox.MaxLength = 6;
			this.NumOfPackTextBox.Name = "NumOfPackTextBox";
			this.NumOfPackTextBox.Size = new System.Drawing.Size(56, 24);
			this.NumOfPackTextBox.TabIndex = 95;
			this.NumOfPackTextBox.Text = "";
			// 
			// NumOfPckgLabel
			// 
			this.NumOfPckgLabel.Font = new Font("Arial", 10F, FontStyle.Bold, GraphicsUnit.Point, ((System.Byte)(0)));
			this.NumOfPckgLabel.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
			this.NumOfPckgLabel.Location = new System.Drawing.Point(16, 72);
			this.NumOfPckgLabel.Name = "NumOfPckgLabel";
			this.NumOfPckgLabel.Size = new System.Drawing.Size(72, 24);
			this.NumOfPckgLabel.TabIndex = 96;
			this.NumOfPckgLabel.Text = "# PKGS:";
			// 
			// WeightTextBox
			// 
			this.WeightTextBox.Font = new Font("Tahoma", 10F, FontStyle.Bold, GraphicsUnit.Point, ((System.Byte)(0)));
			this.WeightTextBox.Location = new System.Drawing.Point(256, 72);
			this.WeightTextBox.MaxLength = 6;
			this.WeightTextBox.Name = "WeightTextBox";
			this.WeightTextBox.Size = new System.Drawing.Size(56, 24);
			this.WeightTextBox.TabIndex = 97;
			this.WeightTextBox.Text = "";
			// 
			// WeightLabel
			// 
			this.WeightLabel.Font = new Font("Arial", 10F, FontStyle.Bold, GraphicsUnit.Point, ((System.Byte)(0)));
			this.WeightLabel.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
			this.WeightLabel.Location = new System.Drawing.Point(184, 72);
			this.WeightLabel.Name = "WeightLabel";
			this.WeightLabel.Size = new System.Drawing.Size(72, 24);
			this.WeightLabel.TabIndex = 98;
			this.WeightLabel.Text = "Weight:";
			// 
			// PalletSlipCheckBox
			// 
			this.PalletSlipCheckBox.Font = new Font("Arial", 10F, FontStyle.Bold, GraphicsUnit.Point, ((System.Byte)(0)));
			this.PalletSlipCheckBox.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
			this.PalletSlipCheckBox.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
			this.PalletSlipCheckBox.Location = new System.Drawing.Point(352, 64);
			this.PalletSlipCheckBox.Name = "PalletSlipCheckBox";
			this.PalletSlipCheckBox.RightToLeft = RightToLeft.Yes;
			this.PalletSlipCheckBox.Size = new System.Drawing.Size(96, 40);
			this.PalletSlipCheckBox.TabIndex = 99;
			this.PalletSlipCheckBox.Text = "Palllet/Slip";
			// 
			// AddShipperInfoLabel
			// 
			this.AddShipperInfoLabel.Font = new Font("Arial", 10F, FontStyle.Bold, GraphicsUnit.Point, ((System.Byte)(0)));
			this.AddShipperInfoLabel.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
			this.AddShipperInfoLabel.Location = new System.Drawing.Point(16, 119);
			this.AddShipperInfoLabel.Name = "AddShipperInfoLabel";
			this.AddShipperInfoLabel.Size = new System.Drawing.Size(216, 24);
			this.AddShipperInfoLabel.TabIndex = 101;
			this.AddShipperInfoLabel.Text = "Additional Shipper Information:";
			// 
			// AddShipperInfoTextBox
			// 
			this.AddShipperInfoTextBox.Font = new Font("Tahoma", 10F, FontStyle.Bold, GraphicsUnit.Point, ((System.Byte)(0)));
			this.AddShipperInfoTextBox.Location = new System.Drawing.Point(240, 119);
			this.AddShipperInfoTextBox.MaxLength = 50;
			this.AddShipperInfoTextBox.Name = "AddShipperInfoTextBox";
			this.AddShipperInfoTextBox.Size = new System.Drawing.Size(504, 24);
			this.AddShipperInfoTextBox.TabIndex = 100;
			this.AddShipperInfoTextBox.Text = "";
			// 
			// VicsCustomerOrderInformation
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(784, 262);
			this.Controls.Add(this.AddShipperInfoLabel);
			this.Controls.Add(this.AddShipperInfoTextBox);
			this.Controls.Add(this.PalletSlipCheckBox);
			this.Controls.Add(this.WeightTextBox);
			this.Controls.Add(this.WeightLabel);
			this.Controls.Add(this.NumOfPackTextBox);
			this.Controls.Add(this.NumOfPckgLabel);
			this.Controls.Add(this.ezbutton3);
			this.Controls.Add(this.ezbutton4);
			this.Controls.Add(this.CustomerOrderNumberLabel);
			this.Controls.Add(this.CustomerOrderNumberTextBox);
			this.Controls.Add(this.ezbutton1);
			this.Controls.Add(this.ezbutton2);
			this.Controls.Add(this.CommodityLabel);
			this.Controls.Add(this.CommodityTextBox);
			this.Controls.Add(this.cancel);
			this.Controls.Add(this.ok);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "VicsCustomerOrderInformation";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "VICS Customer Order Information";
			this.Load += new System.EventHandler(this.VicsCustomerOrderInformation_Load);
			this.ResumeLayout(false);
		}
		
		#endregion

        /// <summary>
        /// Styles the button as OK, matches its background to the form's BackColor and sets its
        /// tooltip text. This runs in the button's Load event, not in InitializeComponent.
        /// </summary>
        void ok_Load(object sender, EventArgs e)
        {
            this.ok.OK();
            this.ok.SetBackColor(this.BackColor);
            this.ok.setTipTxt = "OK";

        }
        #region Cancel
        void cancel_Load(object sender, EventArgs e)
        {
            this.cancel.CANCEL();
            this.cancel.SetBackColor(this.BackColor);
            this.cancel.setTipTxt = "Cancel";
        }
        private void cancel_Click(object sender, EventArgs e)
        {
            // Setting DialogResult on a form shown with ShowDialog closes it, and ShowDialog then
            // returns Cancel.
            this.DialogResult = DialogResult.Cancel;
        }
        #endregion


        private void VicsCustomerOrderInformation_Load(object sender, EventArgs e)
        {

        }
	
        /// <summary>
        /// This is read-only and returns the customer field as it stands, which may be null.
        /// </summary>
        public VicsCustOrderInfo GetCommodity
        {
            get { return customer; }
        }
		


    }

}
