/*
 * Collects the extra shipping-paper choices for one hazardous material: six checkboxes and a
 * tracking reference, read back through the Get properties. The caller sets hm and the flags. Load
 * disables or colours options by class, PG and flags, and the Bulk and Limited Quantity boxes lock
 * each other. OnOK copies the boxes into the result fields and rejects some characters in the
 * reference. The Closing handler cancels every close that OK_ or Cancel_ has not approved. Help
 * links show regulation text or open lookup dialogs, and an on-screen keyboard is toggled, kept
 * under the dialog and closed with it.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using Microsoft.Win32;
using EZ_BUTTON;

namespace PritaVia {
	/// <summary>
	/// Dialog for extra shipping-paper attributes of one hazardous material. Before showing it, the
	/// caller must set SetHM, because Load reads hm outside any try. Values are read back through
	/// the Get properties after a DialogResult of OK.
	/// </summary>
	public class AdditionalInfo : System.Windows.Forms.Form {
		/// <summary>
		/// WndProc answers this Win32 message, which arrives when the window is clicked while
		/// inactive, with MA_NOACTIVATE.
		/// </summary>
		private const int WM_MOUSEACTIVATE = 0x21;
		private const int MA_NOACTIVATE = 0x03;
		
		/// <summary>
		/// There is one result flag per checkbox. Each mirrors its box's Checked value at the last
		/// OnOK run.
		/// </summary>
		private bool MarinePollutant = false;
		private bool Bulk = false;
		private bool RQ = false;
		private bool LastContained = false;
		private bool LimitedQuantity = false;
		private bool Water = false;
		/// <summary>
		/// Set by SetPIH. Load reads it only when the material is not a PG "I" poison, and then
		/// locks out Limited Quantity.
		/// </summary>
		private bool pih = false;
		private bool tableI = false;
		private bool oktoclose = false;
		/// <summary>
		/// Starts true. Load sets it false for a PG "I" poison or a PIH. Unticking Bulk re-enables
		/// Limited Quantity only while it is true, so Load's lock survives Bulk being toggled.
		/// </summary>
		private bool limited = true;
		/// <summary>
		/// These two are set by SetRQFlag and SetMarineFlag. Load reads them once.
		/// </summary>
		private bool rqFlag = false;
		private bool marineFlag = false;
		private string reference = "";
		private System.Windows.Forms.Label CheckAppropriateLabel;
		private System.Windows.Forms.Button CancelButton;
		private System.Windows.Forms.CheckBox MarinePollutantCheckBox;
		private System.Windows.Forms.CheckBox LastContainedCheckBox;
		private System.Windows.Forms.CheckBox RQCheckBox;
		private System.Windows.Forms.CheckBox BulkCheckBox;
		private System.Windows.Forms.Button OKButton;
		/// <summary>
		/// The material itself. Load, LTDCheckBox_CheckedChanged and every link handler that needs
		/// a class, ID or shipping name read it without a null check.
		/// </summary>
		private HM hm; private System.Windows.Forms.CheckBox LTDCheckBox;
		private System.Windows.Forms.CheckBox WaterCheckBox; 
		private System.Windows.Forms.LinkLabel bulkMoreLink;
		private System.Windows.Forms.LinkLabel RQLink;
		private System.Windows.Forms.Label shipLabel;
		private System.Windows.Forms.LinkLabel MarineLink;
		private System.Windows.Forms.LinkLabel WaterLink;
		private System.Windows.Forms.LinkLabel LTDLink;
		private System.Windows.Forms.LinkLabel LastContainedLink;
		private System.Windows.Forms.Label RefLabel;
		private System.Windows.Forms.TextBox RefTextBox;
		private System.Windows.Forms.Button kbButton;
		private EZ_BUTTON.EZBUTTON Cancel_;
		private EZ_BUTTON.EZBUTTON OK_;
		private EZ_BUTTON.EZBUTTON kb1;
		private System.Windows.Forms.LinkLabel bulkLinkedLabel;
		private System.Windows.Forms.LinkLabel RQLInkedLabel;
		private System.Windows.Forms.LinkLabel lastContainedLinkLabel;
		private System.Windows.Forms.LinkLabel marinePollutantLinkLabel;
		private System.Windows.Forms.LinkLabel LTDLinkLabel;
		private System.Windows.Forms.LinkLabel waterLinkLabel;
		private System.ComponentModel.IContainer components;
        System.Collections.ArrayList ListOfSubstance = new ArrayList();
        /// <summary>
        /// True from the moment this dialog shows keyb until a Close call on it succeeds. kb1,
        /// kbButton and LocationChanged read it.
        /// </summary>
        private bool kebInit = false;
        /// <summary>
        /// Only one keyboard instance exists per dialog. The help links minimize it before opening
        /// modal windows, and Closing closes it.
        /// </summary>
        VirtualKey keyb = new VirtualKey();
		/// <summary>
		/// InitializeComponent must run first. It sets BackColor to Silver, which the registry
		/// value then replaces when it can be read.
		/// </summary>
		public AdditionalInfo() {
			InitializeComponent();
			try{
				// The key is opened writable. Any failure, such as a missing key or a value that
				// is not an int, is ignored, and the designer colour Silver is kept.
				RegistryKey rk= Registry.LocalMachine.OpenSubKey("Software\\zalbero_DialogBoxesColorPref");
				if(rk!=null) {
					(this).BackColor = Color.FromArgb(((int)rk.GetValue("Software\\zalbero_DialogBoxesColorPref",true)));
					rk.Close();
				}
			}catch{}
		}
		protected override void Dispose(bool disposing) {
			if (disposing) {
				if(components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		protected override void WndProc(ref Message m) {
			// Answering WM_MOUSEACTIVATE with MA_NOACTIVATE means a mouse click does not activate
			// this window. Returning early skips the default handling for that message only.
			if (m.Msg == WM_MOUSEACTIVATE) {
				m.Result = (IntPtr)MA_NOACTIVATE;  
				return;  
			}
			base.WndProc(ref m); 
		}
		#region Windows Form Designer generated code
		/// <summary>
		/// OKButton, CancelButton, kbButton and the six text link labels all start hidden, so the
		/// visible commands are OK_, Cancel_, kb1 and the "?" links. KeyPreview lets the form's
		/// KeyDown see Escape before the focused control does.
		/// </summary>
		private void InitializeComponent() {
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(AdditionalInfo));
			this.CheckAppropriateLabel = new System.Windows.Forms.Label();
			this.CancelButton = new System.Windows.Forms.Button();
			this.MarinePollutantCheckBox = new System.Windows.Forms.CheckBox();
			this.LastContainedCheckBox = new System.Windows.Forms.CheckBox();
			this.RQCheckBox = new System.Windows.Forms.CheckBox();
			this.BulkCheckBox = new System.Windows.Forms.CheckBox();
			this.OKButton = new System.Windows.Forms.Button();
			this.LTDCheckBox = new System.Windows.Forms.CheckBox();
			this.WaterCheckBox = new System.Windows.Forms.CheckBox();
			this.bulkMoreLink = new System.Windows.Forms.LinkLabel();
			this.RQLink = new System.Windows.Forms.LinkLabel();
			this.shipLabel = new System.Windows.Forms.Label();
			this.MarineLink = new System.Windows.Forms.LinkLabel();
			this.WaterLink = new System.Windows.Forms.LinkLabel();
			this.LTDLink = new System.Windows.Forms.LinkLabel();
			this.LastContainedLink = new System.Windows.Forms.LinkLabel();
			this.RefTextBox = new System.Windows.Forms.TextBox();
			this.RefLabel = new System.Windows.Forms.Label();
			this.kbButton = new System.Windows.Forms.Button();
			this.Cancel_ = new EZ_BUTTON.EZBUTTON();
			this.OK_ = new EZ_BUTTON.EZBUTTON();
			this.kb1 = new EZ_BUTTON.EZBUTTON();
			this.bulkLinkedLabel = new System.Windows.Forms.LinkLabel();
			this.RQLInkedLabel = new System.Windows.Forms.LinkLabel();
			this.lastContainedLinkLabel = new System.Windows.Forms.LinkLabel();
			this.marinePollutantLinkLabel = new System.Windows.Forms.LinkLabel();
			this.LTDLinkLabel = new System.Windows.Forms.LinkLabel();
			this.waterLinkLabel = new System.Windows.Forms.LinkLabel();
			this.SuspendLayout();
			// 
			// CheckAppropriateLabel
			// 
			this.CheckAppropriateLabel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.CheckAppropriateLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Bold)), System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.CheckAppropriateLabel.ForeColor = System.Drawing.Color.Black;
			this.CheckAppropriateLabel.Location = new System.Drawing.Point(32, 64);
			this.CheckAppropriateLabel.Name = "CheckAppropriateLabel";
			this.CheckAppropriateLabel.Size = new System.Drawing.Size(170, 27);
			this.CheckAppropriateLabel.TabIndex = 10;
			this.CheckAppropriateLabel.Text = "Check Appropriate:";
			// 
			// CancelButton
			// 
			this.CancelButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 24F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Bold)), System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.CancelButton.ForeColor = System.Drawing.Color.Black;
			this.CancelButton.Location = new System.Drawing.Point(128, 384);
			this.CancelButton.Name = "CancelButton";
			this.CancelButton.Size = new System.Drawing.Size(138, 40);
			this.CancelButton.TabIndex = 12;
			this.CancelButton.Text = "Cancel";
			this.CancelButton.Visible = false;
			this.CancelButton.Click += new System.EventHandler(this.CancelButton_Click);
			// 
			// MarinePollutantCheckBox
			// 
			this.MarinePollutantCheckBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.MarinePollutantCheckBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Bold)), System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.MarinePollutantCheckBox.ForeColor = System.Drawing.Color.Black;
			this.MarinePollutantCheckBox.Location = new System.Drawing.Point(32, 192);
			this.MarinePollutantCheckBox.Name = "MarinePollutantCheckBox";
			this.MarinePollutantCheckBox.Size = new System.Drawing.Size(152, 20);
			this.MarinePollutantCheckBox.TabIndex = 6;
			this.MarinePollutantCheckBox.Text = "Marine Pollutant";
			this.MarinePollutantCheckBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.MarinePollutantCheckBox_KeyPress);
			this.MarinePollutantCheckBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MarinePollutantCheckBox_KeyDown);
			// 
			// LastContainedCheckBox
			// 
			this.LastContainedCheckBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.LastContainedCheckBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Bold)), System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.LastContainedCheckBox.ForeColor = System.Drawing.Color.Black;
			this.LastContainedCheckBox.Location = new System.Drawing.Point(32, 160);
			this.LastContainedCheckBox.Name = "LastContainedCheckBox";
			this.LastContainedCheckBox.Size = new System.Drawing.Size(144, 20);
			this.LastContainedCheckBox.TabIndex = 4;
			this.LastContainedCheckBox.Text = "Last Contained";
			this.LastContainedCheckBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.LastContainedCheckBox_KeyPress);
			this.LastContainedCheckBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.LastContainedCheckBox_KeyDown);
			// 
			// RQCheckBox
			// 
			this.RQCheckBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.RQCheckBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Bold)), System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.RQCheckBox.ForeColor = System.Drawing.Color.Black;
			this.RQCheckBox.Location = new System.Drawing.Point(32, 128);
			this.RQCheckBox.Name = "RQCheckBox";
			this.RQCheckBox.Size = new System.Drawing.Size(48, 24);
			this.RQCheckBox.TabIndex = 2;
			this.RQCheckBox.Text = "RQ";
			this.RQCheckBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.RQCheckBox_KeyPress);
			this.RQCheckBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.RQCheckBox_KeyDown);
			// 
			// BulkCheckBox
			// 
			this.BulkCheckBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.BulkCheckBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Bold)), System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.BulkCheckBox.ForeColor = System.Drawing.Color.Black;
			this.BulkCheckBox.Location = new System.Drawing.Point(32, 96);
			this.BulkCheckBox.Name = "BulkCheckBox";
			this.BulkCheckBox.Size = new System.Drawing.Size(56, 24);
			this.BulkCheckBox.TabIndex = 0;
			this.BulkCheckBox.Text = "Bulk";
			this.BulkCheckBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.BulkCheckBox_KeyPress);
			this.BulkCheckBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.BulkCheckBox_KeyDown);
			this.BulkCheckBox.CheckedChanged += new System.EventHandler(this.BulkCheckBox_CheckedChanged);
			// 
			// OKButton
			// 
			this.OKButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 24F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Bold)), System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.OKButton.ForeColor = System.Drawing.Color.Black;
			this.OKButton.Location = new System.Drawing.Point(40, 384);
			this.OKButton.Name = "OKButton";
			this.OKButton.Size = new System.Drawing.Size(82, 40);
			this.OKButton.TabIndex = 11;
			this.OKButton.Text = "OK";
			this.OKButton.Visible = false;
			this.OKButton.Click += new System.EventHandler(this.OKButton_Click);
			// 
			// LTDCheckBox
			// 
			this.LTDCheckBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.LTDCheckBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Bold)), System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.LTDCheckBox.ForeColor = System.Drawing.Color.Black;
			this.LTDCheckBox.Location = new System.Drawing.Point(32, 224);
			this.LTDCheckBox.Name = "LTDCheckBox";
			this.LTDCheckBox.Size = new System.Drawing.Size(160, 20);
			this.LTDCheckBox.TabIndex = 8;
			this.LTDCheckBox.Text = "Limited Quantity";
			this.LTDCheckBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.LTDCheckBox_KeyPress);
			this.LTDCheckBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.LTDCheckBox_KeyDown);
			this.LTDCheckBox.CheckedChanged += new System.EventHandler(this.LTDCheckBox_CheckedChanged);
			// 
			// WaterCheckBox
			// 
			this.WaterCheckBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.WaterCheckBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Bold)), System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.WaterCheckBox.ForeColor = System.Drawing.Color.Black;
			this.WaterCheckBox.Location = new System.Drawing.Point(32, 256);
			this.WaterCheckBox.Name = "WaterCheckBox";
			this.WaterCheckBox.Size = new System.Drawing.Size(152, 20);
			this.WaterCheckBox.TabIndex = 10;
			this.WaterCheckBox.Text = "Water Shipment";
			this.WaterCheckBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.WaterCheckBox_KeyPress);
			this.WaterCheckBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.WaterCheckBox_KeyDown);
			// 
			// bulkMoreLink
			// 
			this.bulkMoreLink.Font = new System.Drawing.Font("Arial", 15F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Bold)), System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.bulkMoreLink.LinkColor = System.Drawing.Color.Blue;
			this.bulkMoreLink.Location = new System.Drawing.Point(88, 96);
			this.bulkMoreLink.Name = "bulkMoreLink";
			this.bulkMoreLink.Size = new System.Drawing.Size(16, 24);
			this.bulkMoreLink.TabIndex = 1;
			this.bulkMoreLink.TabStop = true;
			this.bulkMoreLink.Text = "?";
			this.bulkMoreLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.bulkMoreLink_LinkClicked);
			// 
			// RQLink
			// 
			this.RQLink.Font = new System.Drawing.Font("Microsoft Sans Serif", 15F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Bold)), System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.RQLink.LinkColor = System.Drawing.Color.Blue;
			this.RQLink.Location = new System.Drawing.Point(80, 128);
			this.RQLink.Name = "RQLink";
			this.RQLink.Size = new System.Drawing.Size(16, 24);
			this.RQLink.TabIndex = 3;
			this.RQLink.TabStop = true;
			this.RQLink.Text = "?";
			this.RQLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.RQLink_LinkClicked);
			// 
			// shipLabel
			// 
			this.shipLabel.ForeColor = System.Drawing.Color.Blue;
			this.shipLabel.Location = new System.Drawing.Point(5, 16);
			this.shipLabel.Name = "shipLabel";
			this.shipLabel.Size = new System.Drawing.Size(280, 40);
			this.shipLabel.TabIndex = 12;
			this.shipLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// MarineLink
			// 
			this.MarineLink.Font = new System.Drawing.Font("Microsoft Sans Serif", 15F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Bold)), System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.MarineLink.LinkColor = System.Drawing.Color.Blue;
			this.MarineLink.Location = new System.Drawing.Point(184, 192);
			this.MarineLink.Name = "MarineLink";
			this.MarineLink.Size = new System.Drawing.Size(16, 24);
			this.MarineLink.TabIndex = 7;
			this.MarineLink.TabStop = true;
			this.MarineLink.Text = "?";
			this.MarineLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.MarineLink_LinkClicked);
			// 
			// WaterLink
			// 
			this.WaterLink.Font = new System.Drawing.Font("Microsoft Sans Serif", 15F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Bold)), System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.WaterLink.LinkColor = System.Drawing.Color.Blue;
			this.WaterLink.Location = new System.Drawing.Point(184, 256);
			this.WaterLink.Name = "WaterLink";
			this.WaterLink.Size = new System.Drawing.Size(16, 24);
			this.WaterLink.TabIndex = 11;
			this.WaterLink.TabStop = true;
			this.WaterLink.Text = "?";
			this.WaterLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.WaterLink_LinkClicked);
			// 
			// LTDLink
			// 
			this.LTDLink.Font = new System.Drawing.Font("Microsoft Sans Serif", 15F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Bold)), System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.LTDLink.LinkColor = System.Drawing.Color.Blue;
			this.LTDLink.Location = new System.Drawing.Point(184, 224);
			this.LTDLink.Name = "LTDLink";
			this.LTDLink.Size = new System.Drawing.Size(16, 24);
			this.LTDLink.TabIndex = 9;
			this.LTDLink.TabStop = true;
			this.LTDLink.Text = "?";
			this.LTDLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LTDLink_LinkClicked);
			// 
			// LastContainedLink
			// 
			this.LastContainedLink.Font = new System.Drawing.Font("Microsoft Sans Serif", 15F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Bold)), System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.LastContainedLink.LinkColor = System.Drawing.Color.Blue;
			this.LastContainedLink.Location = new System.Drawing.Point(176, 160);
			this.LastContainedLink.Name = "LastContainedLink";
			this.LastContainedLink.Size = new System.Drawing.Size(16, 24);
			this.LastContainedLink.TabIndex = 5;
			this.LastContainedLink.TabStop = true;
			this.LastContainedLink.Text = "?";
			this.LastContainedLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LastContainedLink_LinkClicked);
			// 
			// RefTextBox
			// 
			this.RefTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.RefTextBox.Font = new System.Drawing.Font("Arial", 20.25F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Bold)), System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.RefTextBox.ForeColor = System.Drawing.SystemColors.HotTrack;
			this.RefTextBox.Location = new System.Drawing.Point(21, 336);
			this.RefTextBox.MaxLength = 25;
			this.RefTextBox.Name = "RefTextBox";
			this.RefTextBox.Size = new System.Drawing.Size(248, 39);
			this.RefTextBox.TabIndex = 12;
			this.RefTextBox.Text = "";
			// 
			// RefLabel
			// 
			this.RefLabel.ForeColor = System.Drawing.Color.Chocolate;
			this.RefLabel.Location = new System.Drawing.Point(16, 304);
			this.RefLabel.Name = "RefLabel";
			this.RefLabel.Size = new System.Drawing.Size(96, 32);
			this.RefLabel.TabIndex = 17;
			this.RefLabel.Text = "Tracking Number:";
			this.RefLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// kbButton
			// 
			this.kbButton.BackColor = System.Drawing.SystemColors.ActiveBorder;
			this.kbButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.kbButton.Font = new System.Drawing.Font("Wingdings", 27.75F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Regular)), System.Drawing.GraphicsUnit.Point, ((System.Byte)(2)));
			this.kbButton.ForeColor = System.Drawing.Color.Blue;
			this.kbButton.Location = new System.Drawing.Point(200, 288);
			this.kbButton.Name = "kbButton";
			this.kbButton.Size = new System.Drawing.Size(75, 40);
			this.kbButton.TabIndex = 46;
			this.kbButton.Text = "7";
			this.kbButton.Visible = false;
			this.kbButton.Click += new System.EventHandler(this.kbButton_Click);
			// 
			// Cancel_
			// 
			this.Cancel_.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(255)), ((System.Byte)(0)));
			this.Cancel_.ForeColor = System.Drawing.Color.Black;
			this.Cancel_.Location = new System.Drawing.Point(109, 384);
			this.Cancel_.Name = "Cancel_";
			this.Cancel_.Size = new System.Drawing.Size(165, 48);
			this.Cancel_.TabIndex = 14;
			this.Cancel_.Click += new System.EventHandler(this.Cancel__Click);
			this.Cancel_.Load += new System.EventHandler(this.Cancel__Load);
			this.Cancel_.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Cancel__KeyDown);
			// 
			// OK_
			// 
			this.OK_.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(255)), ((System.Byte)(0)));
			this.OK_.ForeColor = System.Drawing.Color.Black;
			this.OK_.Location = new System.Drawing.Point(24, 384);
			this.OK_.Name = "OK_";
			this.OK_.Size = new System.Drawing.Size(88, 48);
			this.OK_.TabIndex = 13;
			this.OK_.Click += new System.EventHandler(this.OK__Click);
			this.OK_.Load += new System.EventHandler(this.OK__Load);
			this.OK_.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OK__KeyDown);
			// 
			// kb1
			// 
			this.kb1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(255)), ((System.Byte)(0)));
			this.kb1.Location = new System.Drawing.Point(192, 288);
			this.kb1.Name = "kb1";
			this.kb1.Size = new System.Drawing.Size(96, 48);
			this.kb1.TabIndex = 15;
			this.kb1.Click += new System.EventHandler(this.kb1_Click);
			this.kb1.Load += new System.EventHandler(this.kb1_Load);
			this.kb1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.kb1_KeyDown);
			// 
			// bulkLinkedLabel
			// 
			this.bulkLinkedLabel.ActiveLinkColor = System.Drawing.Color.Magenta;
			this.bulkLinkedLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Bold)), System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.bulkLinkedLabel.Location = new System.Drawing.Point(216, 96);
			this.bulkLinkedLabel.Name = "bulkLinkedLabel";
			this.bulkLinkedLabel.Size = new System.Drawing.Size(160, 23);
			this.bulkLinkedLabel.TabIndex = 47;
			this.bulkLinkedLabel.TabStop = true;
			this.bulkLinkedLabel.Text = "Bulk";
			this.bulkLinkedLabel.Visible = false;
			this.bulkLinkedLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.bulkLinkedLabel_LinkClicked);
			// 
			// RQLInkedLabel
			// 
			this.RQLInkedLabel.ActiveLinkColor = System.Drawing.Color.Magenta;
			this.RQLInkedLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Bold)), System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.RQLInkedLabel.Location = new System.Drawing.Point(208, 128);
			this.RQLInkedLabel.Name = "RQLInkedLabel";
			this.RQLInkedLabel.Size = new System.Drawing.Size(160, 23);
			this.RQLInkedLabel.TabIndex = 48;
			this.RQLInkedLabel.TabStop = true;
			this.RQLInkedLabel.Text = "Reportable Quantity";
			this.RQLInkedLabel.Visible = false;
			this.RQLInkedLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.RQLInkedLabel_LinkClicked);
			// 
			// lastContainedLinkLabel
			// 
			this.lastContainedLinkLabel.ActiveLinkColor = System.Drawing.Color.Magenta;
			this.lastContainedLinkLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Bold)), System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lastContainedLinkLabel.Location = new System.Drawing.Point(216, 160);
			this.lastContainedLinkLabel.Name = "lastContainedLinkLabel";
			this.lastContainedLinkLabel.Size = new System.Drawing.Size(160, 23);
			this.lastContainedLinkLabel.TabIndex = 49;
			this.lastContainedLinkLabel.TabStop = true;
			this.lastContainedLinkLabel.Text = "Last Contained";
			this.lastContainedLinkLabel.Visible = false;
			this.lastContainedLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lastContainedLinkLabel_LinkClicked);
			// 
			// marinePollutantLinkLabel
			// 
			this.marinePollutantLinkLabel.ActiveLinkColor = System.Drawing.Color.Magenta;
			this.marinePollutantLinkLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Bold)), System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.marinePollutantLinkLabel.Location = new System.Drawing.Point(224, 192);
			this.marinePollutantLinkLabel.Name = "marinePollutantLinkLabel";
			this.marinePollutantLinkLabel.Size = new System.Drawing.Size(160, 23);
			this.marinePollutantLinkLabel.TabIndex = 50;
			this.marinePollutantLinkLabel.TabStop = true;
			this.marinePollutantLinkLabel.Text = "Marine Pollutant";
			this.marinePollutantLinkLabel.Visible = false;
			this.marinePollutantLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.marinePollutantLinkLabel_LinkClicked);
			// 
			// LTDLinkLabel
			// 
			this.LTDLinkLabel.ActiveLinkColor = System.Drawing.Color.Magenta;
			this.LTDLinkLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Bold)), System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.LTDLinkLabel.Location = new System.Drawing.Point(224, 224);
			this.LTDLinkLabel.Name = "LTDLinkLabel";
			this.LTDLinkLabel.Size = new System.Drawing.Size(160, 23);
			this.LTDLinkLabel.TabIndex = 51;
			this.LTDLinkLabel.TabStop = true;
			this.LTDLinkLabel.Text = "Limited Quantity";
			this.LTDLinkLabel.Visible = false;
			this.LTDLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LTDLinkLabel_LinkClicked);
			// 
			// waterLinkLabel
			// 
			this.waterLinkLabel.ActiveLinkColor = System.Drawing.Color.Magenta;
			this.waterLinkLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Bold)), System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.waterLinkLabel.Location = new System.Drawing.Point(232, 256);
			this.waterLinkLabel.Name = "waterLinkLabel";
			this.waterLinkLabel.Size = new System.Drawing.Size(160, 23);
			this.waterLinkLabel.TabIndex = 52;
			this.waterLinkLabel.TabStop = true;
			this.waterLinkLabel.Text = "Water Shipment";
			this.waterLinkLabel.Visible = false;
			this.waterLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.waterLinkLabel_LinkClicked);
			// 
			// AdditionalInfo
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.Silver;
			this.ClientSize = new System.Drawing.Size(290, 440);
			this.Controls.Add(this.waterLinkLabel);
			this.Controls.Add(this.LTDLinkLabel);
			this.Controls.Add(this.marinePollutantLinkLabel);
			this.Controls.Add(this.lastContainedLinkLabel);
			this.Controls.Add(this.RQLInkedLabel);
			this.Controls.Add(this.bulkLinkedLabel);
			this.Controls.Add(this.kb1);
			this.Controls.Add(this.Cancel_);
			this.Controls.Add(this.OK_);
			this.Controls.Add(this.kbButton);
			this.Controls.Add(this.RefLabel);
			this.Controls.Add(this.RefTextBox);
			this.Controls.Add(this.LastContainedLink);
			this.Controls.Add(this.LTDLink);
			this.Controls.Add(this.WaterLink);
			this.Controls.Add(this.MarineLink);
			this.Controls.Add(this.shipLabel);
			this.Controls.Add(this.RQLink);
			this.Controls.Add(this.bulkMoreLink);
			this.Controls.Add(this.WaterCheckBox);
			this.Controls.Add(this.LTDCheckBox);
			this.Controls.Add(this.CheckAppropriateLabel);
			this.Controls.Add(this.CancelButton);
			this.Controls.Add(this.MarinePollutantCheckBox);
			this.Controls.Add(this.LastContainedCheckBox);
			this.Controls.Add(this.RQCheckBox);
			this.Controls.Add(this.BulkCheckBox);
			this.Controls.Add(this.OKButton);
			this.ForeColor = System.Drawing.Color.Black;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "AdditionalInfo";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Check Appropriate";
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.AdditionalInfo_KeyDown);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.AdditionalInfo_Closing);
			this.Load += new System.EventHandler(this.AdditionalInfo_Load);
			this.LocationChanged += new System.EventHandler(this.AdditionalInfo_LocationChanged);
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.AdditionalInfo_Paint);
			this.ResumeLayout(false);

		}
		#endregion
		
		private void OKButton_Click(object sender, System.EventArgs e) {
			if(this.OnOK()) {
				DialogResult = DialogResult.OK;
				this.Close();
			}
		}
		/// <summary>
		/// Copies every checkbox into its result field and validates the reference. The fields and
		/// reference are overwritten even when validation fails and false is returned.
		/// </summary>
		private bool OnOK() {
			// A disabled box keeps its Checked value. A box that Load disabled was never ticked,
			// so it reports false.
			if(this.BulkCheckBox.Checked) {
				Bulk = true;
			}else{
				Bulk = false;
			}
			if(this.RQCheckBox.Checked) {
				RQ = true;
			}else{
				RQ = false;
			}
			if(this.LastContainedCheckBox.Checked) {
				LastContained = true;
			}else{
				LastContained = false;
			}
			if(this.MarinePollutantCheckBox.Checked) {
				MarinePollutant = true;
			}else{
				MarinePollutant = false;
			}
			if(this.LTDCheckBox.Checked) {
				LimitedQuantity = true;
			}else{
				LimitedQuantity = false;
			}
			if(this.WaterCheckBox.Checked) {
				Water = true;
			}else{
				Water = false;
			}
			// The tracking number is trimmed before checking, so " AB12 " is stored as "AB12", but
			// an inner space, as in "AB 12", is rejected. Only the ten listed characters are
			// rejected. Digits, hyphens and an empty string all pass.
			reference = this.RefTextBox.Text.Trim();
			char[] characters = null;
			characters = reference.ToCharArray();
			// The loop stops at the first rejected character. "A.B/C" reports only '.', and the
			// message shows that single character.
			foreach(char x in characters) {
				if(x=='|' || x=='*' || x=='/' || x=='\'' || x=='%' || x=='@' || x =='~' || x=='_' || x==' ' || x=='.') {
					try {
						// The keyboard is minimized before the modal message is shown. If keyb
						// cannot be minimized, the error is ignored.
						keyb.WindowState = FormWindowState.Minimized;
					}catch{}
					// MessageDialog is tried first. If it throws, a standard MessageBox shows the
					// same text instead.
					try{
						MessageDialog msg = new MessageDialog();
						msg.OK();
						msg.MSG = "Invalid character: "+x+" please only letters, no spaces.";
						msg.ERROR();
						msg.ShowDialog();
						msg.Dispose();
					}catch{
						MessageBox.Show("Invalid character: "+x+" please only letters, no spaces.","ZalbeRo",MessageBoxButtons.OK,MessageBoxIcon.Hand,MessageBoxDefaultButton.Button1);
					}
					// Returning false leaves the dialog open. The flags and the trimmed reference
					// are already stored at this point.
					return false;
				}
			}
			return true;
		}
		private void CancelButton_Click(object sender, System.EventArgs e) {this.Close();}
		/// <summary>
		/// Runs once, before the dialog first appears. Any message shown here therefore comes up
		/// before the dialog is on screen. The class rules disable boxes while they are still
		/// unticked, so no CheckedChanged handler fires during Load.
		/// </summary>
		private void AdditionalInfo_Load(object sender, System.EventArgs e) {
			// Shifts the dialog 58 px up from where CenterParent placed it.
			this.Location = new Point(this.Location.X,this.Location.Y - 58);
			try{
				// If GetProper throws or returns an empty list, the error is swallowed and the
				// header label stays blank.
				shipLabel.Text = hm.ID+" "+(string)(Utilites.GetProper(hm.ShippingName)[0]);
			}catch{}
			// Class 6.2 disables Limited Quantity, Bulk and Last Contained, along with their help
			// links.
			if(hm.ClassID.Equals("6.2")) {
				LTDCheckBox.Enabled = false;
				LTDLink.Enabled = false;
				BulkCheckBox.Enabled = false;
				bulkMoreLink.Enabled = false;
				LastContainedCheckBox.Enabled = false;
				LastContainedLink.Enabled = false;
			}
			// Any ClassID starting with "1", such as "1.4G", and class "7" disable Bulk and its
			// help link.
			if(hm.ClassID.StartsWith("1") || hm.ClassID.Equals("7")) {
				BulkCheckBox.Enabled = false;
				bulkMoreLink.Enabled = false;
			}
            // PG must equal "I" exactly, so a poison with PG "II" keeps Limited Quantity. Because
            // the PIH test is an else-if, a PG "I" poison that is also a PIH shows only the poison
            // message.
            if (Utilites.IsPoison(hm) == true && hm.PG.Equals("I"))
            {
				limited = false;
				LTDCheckBox.Enabled = false;
				LTDLink.Enabled = false;
				try{
					MessageDialog msg = new MessageDialog();
					msg.MSG = "6.1 Poisons (PGI) won't be shipped as Limited Quantity";
					msg.SetColor(Color.Red);
					msg.OK();
					msg.INFORMATION();
					msg.ShowDialog();
					msg.Dispose();
				}catch{
					MessageBox.Show("6.1 Poisons (PGI) won't be shipped as Limited Quantity","Message",MessageBoxButtons.OK,MessageBoxIcon.Information,MessageBoxDefaultButton.Button1);
				}
			}else if(pih == true) {
				limited = false;
				LTDCheckBox.Enabled = false;
				LTDLink.Enabled = false;
				MessageDialog msg = new MessageDialog();
				msg.MSG = "PIH's won't be shipped as Limited Quantity";
				msg.OK();
				msg.EXCLAMATION();
				msg.ShowDialog();
				msg.Dispose();
			}
			// Flags set by the caller only colour these options red. They do not tick or lock
			// anything.
			if(rqFlag==true) {
				RQLInkedLabel.ForeColor = Color.Red;
				RQCheckBox.ForeColor = Color.Red;
			}
			if(marineFlag==true) {
				MarinePollutantCheckBox.ForeColor = Color.Red;
				marinePollutantLinkLabel.ForeColor = Color.Red;
			}
			BulkCheckBox.Focus();
		}
		/// <summary>
		/// Enter can only tick a checkbox, never untick it, and does nothing while the box is
		/// disabled.
		/// </summary>
		private void BulkCheckBox_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e) {
			string ret = e.KeyChar.ToString();
			if(ret.Equals("\r") && BulkCheckBox.Enabled){
				BulkCheckBox.Checked = true;
			}
		}
		private void RQCheckBox_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e) {
			string ret = e.KeyChar.ToString();
			if(ret.Equals("\r") && RQCheckBox.Enabled){
				RQCheckBox.Checked = true;
			}
		}
		private void LastContainedCheckBox_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e) {
			string ret = e.KeyChar.ToString();
			if(ret.Equals("\r") && LastContainedCheckBox.Enabled){
				LastContainedCheckBox.Checked = true;
			}
		}
		private void MarinePollutantCheckBox_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e) {
			string ret = e.KeyChar.ToString();
			if(ret.Equals("\r") && MarinePollutantCheckBox.Enabled){
				MarinePollutantCheckBox.Checked = true;
			}
		}
		private void LTDCheckBox_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e) {
			string ret = e.KeyChar.ToString();
			if(ret.Equals("\r") && LTDCheckBox.Enabled){
				LTDCheckBox.Checked = true;
			}
		}
		private void WaterCheckBox_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e) {
			string ret = e.KeyChar.ToString();
			if(ret.Equals("\r") && WaterCheckBox.Enabled){
				WaterCheckBox.Checked = true;
			}
		}
		/// <summary>
		/// Bulk and Limited Quantity exclude each other. LTD is re-enabled here only while limited
		/// is still true.
		/// </summary>
		private void BulkCheckBox_CheckedChanged(object sender, System.EventArgs e) {
			if(BulkCheckBox.Checked) {
				LTDCheckBox.Enabled = false;
			}else if(BulkCheckBox.Checked == false && limited){
				LTDCheckBox.Enabled = true;
			}
		}
		/// <summary>
		/// The blocking tests repeat Load's class rules. For class "1.4G", unticking Limited
		/// Quantity leaves Bulk disabled, while for class "3" it re-enables Bulk.
		/// </summary>
		private void LTDCheckBox_CheckedChanged(object sender, System.EventArgs e) {
			if(LTDCheckBox.Checked) {
				BulkCheckBox.Enabled = false;
			}else if(LTDCheckBox.Checked == false && !(hm.ClassID.Equals("6.2") || hm.ClassID.StartsWith("1") || hm.ClassID.Equals("7"))) {
				BulkCheckBox.Enabled = true;
			}
		}
		/// <summary>
		/// As in the other "?" links, the keyboard is minimized before the modal window opens. The
		/// fixed regulation text is shown in MessageDialog, and if MessageDialog throws, it appears
		/// in a MessageBox with its own title.
		/// </summary>
		private void bulkMoreLink_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e) {
			try {
				keyb.WindowState = FormWindowState.Minimized;
			}catch{}
			try{
				MessageDialog msg = new MessageDialog();
				msg.OK();
				msg.INFORMATION();
				msg.MSG = " Bulk packaging means a packaging, other than a vessel or a barge, including a transport vehicle or freight container, in which hazardous materials are loaded with no intermediate form of containment and which has: (1) A maximum capacity greater than 450 L (119 gallons) as a receptacle for a liquid;(2) A maximum net mass greater than 400 kg (882 pounds) and a maximum capacity greater than 450 L (119 gallons) as a receptacle for a solid; or(3) A water capacity greater than 454 kg (1000 pounds) as a receptacle for a gas as defined in §173.115.";
				msg.ShowDialog();
				msg.Dispose();
			}catch{
				MessageBox.Show(" Bulk packaging means a packaging, other than a vessel or a barge, including a transport vehicle or freight container, in which hazardous materials are loaded with no intermediate form of containment and which has: (1) A maximum capacity greater than 450 L (119 gallons) as a receptacle for a liquid;(2) A maximum net mass greater than 400 kg (882 pounds) and a maximum capacity greater than 450 L (119 gallons) as a receptacle for a solid; or(3) A water capacity greater than 454 kg (1000 pounds) as a receptacle for a gas as defined in §173.115.","Bulk Information",MessageBoxButtons.OK,MessageBoxIcon.Information);
			}
		}
		/// <summary>
		/// The RQ lookup gets both the raw shipping name and the first proper name returned by
		/// GetProper. The same pair is passed from RQLInkedLabel and both marine-pollutant links.
		/// </summary>
		private void RQLink_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e) {
			try {
				keyb.WindowState = FormWindowState.Minimized;
			}catch{}
			rqForm rq = new rqForm();
			rq.SetSubstance = hm.ShippingName;
			rq.SetShippingName = (string)(Utilites.GetProper(hm.ShippingName)[0]);
			rq.ShowDialog();
		}
		private void MarineLink_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e) {
			try {
				keyb.WindowState = FormWindowState.Minimized;
			}catch{}
			marine_pollutant mp = new marine_pollutant();
			mp.SetSubstance = hm.ShippingName;
			mp.SetShippingName = (string)(Utilites.GetProper(hm.ShippingName)[0]);
			mp.ShowDialog();
		}
		/// <summary>
		/// Enter runs OnOK and stores the current ticks and reference. The result is discarded, so
		/// the dialog stays open.
		/// </summary>
		private void BulkCheckBox_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e) {
			// KeyDown fires before KeyPress. On Enter, OnOK stores the states before the KeyPress
			// handler ticks the box. Pressing Enter on an unticked Bulk box stores Bulk as false
			// and then ticks it. A rejected reference also brings up the error message from here.
			if(e.KeyCode == Keys.Enter) {
				this.OnOK();
			}
		}
		private void RQCheckBox_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e) {
			if(e.KeyCode == Keys.Enter) {
				this.OnOK();
			}
		}
		private void LastContainedCheckBox_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e) {
			if(e.KeyCode == Keys.Enter) {
				this.OnOK();
			}
		}
		private void MarinePollutantCheckBox_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e) {
			if(e.KeyCode == Keys.Enter) {
				this.OnOK();
			}
		}
		private void LTDCheckBox_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e) {
			if(e.KeyCode == Keys.Enter) {
				this.OnOK();
			}
		}
		private void WaterCheckBox_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e) {
			if(e.KeyCode == Keys.Enter) {
				this.OnOK();
			}
		}
		/// <summary>
		/// KeyPreview routes Escape here from any focused control. The Close it calls is still
		/// subject to the Closing handler.
		/// </summary>
		private void AdditionalInfo_KeyDown(object sender,KeyEventArgs e) {
			if(e.KeyCode == Keys.Escape) {
				this.Close();
			}
		}
		/// <summary>
		/// Same pattern as the other help links. Only the regulation text and the fallback title
		/// differ.
		/// </summary>
		private void WaterLink_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e) {
			try {
				keyb.WindowState = FormWindowState.Minimized;
			}catch{}
			try{
				MessageDialog msg = new MessageDialog();
				msg.OK();
				msg.INFORMATION();
				msg.MSG = "172.203(i) Transportation by water. Each shipment by water must have the following additional shipping paper entries: (1) The name of the shipper. (2) Minimum flash point if 60 °C (140 °F) or below (in °C closed cup (c.c.)) in association with the basic description. (3) For a hazardous material consigned under an “n.o.s.” entry not included in the segregation groups listed in section 3.1.4 of the IMDG Code but belonging, in the opinion of the consignor, to one of these groups, the appropriate segregation group must be shown in association with the basic description (for example, IMDG Code segregation group—1 Acids). When no segregation group is applicable, there is no requirement to indicate that condition. ";
				msg.ShowDialog();
				msg.Dispose();
			}catch{
				MessageBox.Show("172.203(i) Transportation by water. Each shipment by water must have the following additional shipping paper entries: (1) The name of the shipper. (2) Minimum flash point if 60 °C (140 °F) or below (in °C closed cup (c.c.)) in association with the basic description. (3) For a hazardous material consigned under an “n.o.s.” entry not included in the segregation groups listed in section 3.1.4 of the IMDG Code but belonging, in the opinion of the consignor, to one of these groups, the appropriate segregation group must be shown in association with the basic description (for example, IMDG Code segregation group—1 Acids). When no segregation group is applicable, there is no requirement to indicate that condition. ","Water Shipment Information",MessageBoxButtons.OK,MessageBoxIcon.Information);
			}
		}
		private void LTDLink_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e) {
			try {
				keyb.WindowState = FormWindowState.Minimized;
			}catch{}
			try{
				MessageDialog msg = new MessageDialog();
				msg.OK();
				msg.INFORMATION();
				msg.MSG = " 172.500(b)(3) Applicability of placarding requirements...[does not apply to:]  Hazardous materials authorized...to be offered for transportation as Limited Quantities when identified as such on shipping papers in accordance with §172.203(b)172.200(a) Description of hazardous materials required. Except as otherwise provided in this subpart, each person who offers a hazardous material for transportation shall describe the hazardous material on the shipping paper in the manner required by this subpart.(b) This subpart does not apply to any material, other than a hazardous substance, hazardous waste or marine pollutant, that is—(3) A limited quantity package unless the material is offered for transportation by aircraft or vessel...";
				msg.ShowDialog();
				msg.Dispose();
			}catch{
				MessageBox.Show(" 172.500(b)(3) Applicability of placarding requirements...[does not apply to:]  Hazardous materials authorized...to be offered for transportation as Limited Quantities when identified as such on shipping papers in accordance with §172.203(b)172.200(a) Description of hazardous materials required. Except as otherwise provided in this subpart, each person who offers a hazardous material for transportation shall describe the hazardous material on the shipping paper in the manner required by this subpart.(b) This subpart does not apply to any material, other than a hazardous substance, hazardous waste or marine pollutant, that is—(3) A limited quantity package unless the material is offered for transportation by aircraft or vessel...","Limited Quantity Information",MessageBoxButtons.OK,MessageBoxIcon.Information);
			}
		}
		private void LastContainedLink_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e) {
			try {
				keyb.WindowState = FormWindowState.Minimized;
			}catch{}
			try{
				MessageDialog msg = new MessageDialog();
				msg.OK();
				msg.INFORMATION();
				msg.MSG = "172.203(e)(1) The description on the shipping paper for a packaging containing the residue of a hazardous material may include the words “RESIDUE: Last Contained  *  *  *” in association with the basic description of the hazardous material last contained in the packaging.";
				msg.ShowDialog();
				msg.Dispose();
			}catch{
				MessageBox.Show("172.203(e)(1) The description on the shipping paper for a packaging containing the residue of a hazardous material may include the words “RESIDUE: Last Contained  *  *  *” in association with the basic description of the hazardous material last contained in the packaging.","Last Contained Information",MessageBoxButtons.OK,MessageBoxIcon.Information);
			}
		}
		/// <summary>
		/// Unlike kb1_Click, this handler keeps the keyboard's current X and moves only its top to
		/// the dialog's bottom edge, and the placement is not inside a try.
		/// </summary>
		private void kbButton_Click(object sender, System.EventArgs e) {
			// kebInit records whether this dialog has shown the keyboard. If Close throws, kebInit
			// stays true.
			if(kebInit == true) {
				try {
					keyb.Close();
					kebInit = false;
				}catch{}
			}else if(kebInit == false) {
				keyb.Show();
				keyb.WindowState = FormWindowState.Normal;
				keyb.Location = new Point(keyb.Location.X,this.Location.Y+this.Height);
				kebInit = true;
				// Focus moves to the tracking-number box, the only text field in the dialog.
				RefTextBox.Focus();
			}
		}
		/// <summary>
		/// This is the only gate on closing. Every close is cancelled unless oktoclose was set
		/// first, and only the OK_ and Cancel_ handlers set it. Escape, the title-bar close button,
		/// OKButton_Click and CancelButton_Click all reach here with it still false.
		/// </summary>
		private void AdditionalInfo_Closing(object sender, System.ComponentModel.CancelEventArgs e) {
			if(this.oktoclose == false) {
				e.Cancel = true;
			}else{
				try {
					// The on-screen keyboard is closed together with the dialog. Failures here are
					// ignored so that they cannot block closing.
					keyb.End = true;
					keyb.Close();
				}catch{}
			}
		}
		/// <summary>
		/// oktoclose must be set before Close, or Closing cancels it. It is set only after OnOK
		/// succeeds, so a rejected reference leaves both the dialog and the gate unchanged.
		/// </summary>
		private void OK__Click(object sender, System.EventArgs e) {
			if(this.OnOK()) {
				this.oktoclose = true;
				DialogResult = DialogResult.OK;
				this.Close();
			}
		}
		/// <summary>
		/// Enter on the OK_ button takes the same path as a click.
		/// </summary>
		private void OK__KeyDown(object sender, System.Windows.Forms.KeyEventArgs e) {
			if(e.KeyCode == Keys.Enter) {
				if(this.OnOK()) {
					this.oktoclose = true;
					DialogResult = DialogResult.OK;
					this.Close();
				}
			}
		}
		/// <summary>
		/// Cancel skips OnOK. The Get properties keep their defaults, or whatever an earlier Enter
		/// key OnOK run stored.
		/// </summary>
		private void Cancel__KeyDown(object sender, System.Windows.Forms.KeyEventArgs e) {
			if(e.KeyCode == Keys.Enter) {
				this.oktoclose = true;
				DialogResult = DialogResult.Cancel;
				this.Close();
			}
		}
		private void Cancel__Click(object sender, System.EventArgs e) {
			this.oktoclose = true;
			DialogResult = DialogResult.Cancel;
			this.Close();
		}
		/// <summary>
		/// Toggles the keyboard. The first press shows it centred under the dialog, and the next
		/// press closes it. Only a successful Close clears kebInit.
		/// </summary>
		private void kb1_Click(object sender, System.EventArgs e) {
			if(kebInit == true) {
				try {
					keyb.Close();
					kebInit = false;
				}catch{}
			}else if(kebInit == false) {
				keyb.Show();
				keyb.WindowState = FormWindowState.Normal;
				try{
					// Centres the keyboard under the dialog. For example, a dialog at X=400 that
					// is 296 wide, with a keyboard 200 wide, puts the keyboard at X = 400 + 148 -
					// 100 = 448, with its top at the dialog's bottom edge.
					keyb.Location = new Point((this.Width/2+this.Location.X)-(keyb.Width/2),this.Location.Y+this.Height);
				}catch{}
				kebInit = true;
				RefTextBox.Focus();
			}
		}
		/// <summary>
		/// Enter on kb1 repeats kb1_Click exactly.
		/// </summary>
		private void kb1_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e) {
			if(e.KeyCode == Keys.Enter) {
				if(kebInit == true) {
					try {
						keyb.Close();
						kebInit = false;
					}catch{}
				}else if(kebInit == false) {
					keyb.Show();
					keyb.WindowState = FormWindowState.Normal;
					try{
						keyb.Location = new Point((this.Width/2+this.Location.X)-(keyb.Width/2),this.Location.Y+this.Height);
					}catch{}
					kebInit = true;
					RefTextBox.Focus();
				}
			}
		}
		/// <summary>
		/// The button takes the form's current BackColor. This may be the registry colour, because
		/// the constructor runs before Load.
		/// </summary>
		private void OK__Load(object sender, System.EventArgs e) {
			OK_.setTipTxt = "OK";
			OK_.OK();
			OK_.SetBackColor(this.BackColor);
		}
		/// <summary>
		/// Cancel_ gets the same treatment as OK_: tooltip, its own icon call, and the form's
		/// current BackColor.
		/// </summary>
		private void Cancel__Load(object sender, System.EventArgs e) {
			Cancel_.setTipTxt = "CANCEL";
			Cancel_.CANCEL();
			Cancel_.SetBackColor(this.BackColor);
		}
		/// <summary>
		/// The keyboard button is styled the same way as OK_ and Cancel_.
		/// </summary>
		private void kb1_Load(object sender, System.EventArgs e) {
			kb1.setTipTxt = "Virtual keyboard";
			kb1.KEYBOARD();
			kb1.SetBackColor(this.BackColor);
		}
		/// <summary>
		/// Draws a soft shadow behind the tracking-number box. Translucent black rectangles at
		/// alpha 50 and 20 are offset 1 to 2 px right and down. The brushes are disposed on every
		/// paint.
		/// </summary>
		private void AdditionalInfo_Paint(object sender, System.Windows.Forms.PaintEventArgs e) {
			try {
				// The text box covers its own rectangle. Of the shifted fills, only the 1 to 2 px
				// strips along its right and bottom edges stay visible, and they are darker where
				// fills overlap.
				Point px = new Point(this.RefTextBox.Location.X,this.RefTextBox.Location.Y);
				System.Drawing.Brush bb = new SolidBrush(Color.FromArgb(50,Color.Black));
				System.Drawing.Brush bb1 = new SolidBrush(Color.FromArgb(20,Color.Black));
				e.Graphics.FillRectangle(bb,px.X,px.Y+1,RefTextBox.Width,RefTextBox.Height);
				e.Graphics.FillRectangle(bb,px.X+1,px.Y,RefTextBox.Width,RefTextBox.Height);
				e.Graphics.FillRectangle(bb1,px.X,px.Y+1,RefTextBox.Width,RefTextBox.Height);
				e.Graphics.FillRectangle(bb1,px.X,px.Y+2,RefTextBox.Width,RefTextBox.Height);
				e.Graphics.FillRectangle(bb1,px.X+2,px.Y,RefTextBox.Width,RefTextBox.Height);
				bb.Dispose();
				bb1.Dispose();
			}catch{}
		}
		/// <summary>
		/// Keeps the keyboard attached below the dialog while the dialog moves, but only while the
		/// keyboard is shown in normal state.
		/// </summary>
		private void AdditionalInfo_LocationChanged(object sender, System.EventArgs e) {
			try {
				if(kebInit == true && keyb.WindowState == FormWindowState.Normal) {
					// Uses the same centring formula as kb1_Click. A Minimized keyboard is left
					// where it is.
					keyb.Location = new Point((this.Width/2+this.Location.X)-(keyb.Width/2),this.Location.Y+this.Height);
				}
			}catch{}
		}
		/// <summary>
		/// Builds the CFR search from the material. Class "2.3" gives "bulk AND 2.3". A class "9"
		/// material with ID "UN3257" gives "bulk AND elevated temperature". Both checks can append,
		/// so section lists and terms can stack.
		/// </summary>
		private void bulkLinkedLabel_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e) {
			string search = "";
			search = "bulk";
			CFR49 c1 = new CFR49();
			// These six sections are added for every material. The checks below can only append
			// more sections and terms.
			c1.SetSpecifiedSection.Add("§171.8 Definitions and abbreviations.");
			c1.SetSpecifiedSection.Add("§173.35 Hazardous materials in IBCs.");
			c1.SetSpecifiedSection.Add("§173.240 Bulk packaging for certain low hazard solid materials.");
			c1.SetSpecifiedSection.Add("§173.241 Bulk packagings for certain low hazard liquid and solid materials.");
			c1.SetSpecifiedSection.Add("§173.242 Bulk packagings for certain medium hazard liquids and solids, including solids with dual hazards.");
			c1.SetSpecifiedSection.Add("§173.243 Bulk packaging for certain high hazard liquids and dual hazard materials which pose a moderate hazard.");
			// Only these three classes add §173.244. The comparison is an exact string match, so
			// "6.1 " would not match.
			if(hm.ClassID=="4.2"||hm.ClassID=="4.3"||hm.ClassID=="6.1") {
				search = search + " AND "+hm.ClassID;
				c1.SetSpecifiedSection.Add("§173.244 Bulk packaging for certain pyrophoric liquids (Division 4.2), dangerous when wet (Division 4.3) materials, and poisonous liquids with inhalation hazards (Division 6.1).");
			}
			if(hm.ClassID=="2.3") {
				search = search+" AND "+hm.ClassID;
				c1.SetSpecifiedSection.Add("§173.245 Bulk packaging for extremely hazardous materials such as poisonous gases (Division 2.3).");
			}
			// The ID checks are exact matches. A class "4.3" material with ID "UN3256" gives "bulk
			// AND 4.3 AND elevated temperature", with §173.244 and §173.247 both added.
			if(hm.ID=="UN3256"||hm.ID=="UN3257"||hm.ID=="UN3258") {
				search = search+" AND elevated temperature";
				c1.SetSpecifiedSection.Add("§173.247 Bulk packaging for certain elevated temperature materials.");
			}
			c1.GetSearch = search;
			c1.GetParent = "Subpart A-APPLICABILITY, GENERAL REQUIREMENTS, AND NORTH AMERICAN SHIPMENTS";
			c1.GetTerm = "§171.8 Definitions and abbreviations.";
			c1.ShowDialog();
		}
		private void RQLInkedLabel_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e) {
			try {
				keyb.WindowState = FormWindowState.Minimized;
			}catch{}
			rqForm rq = new rqForm();
			rq.SetSubstance = hm.ShippingName;
			rq.SetShippingName = (string)(Utilites.GetProper(hm.ShippingName)[0]);
			rq.ShowDialog();
		}
		/// <summary>
		/// The search does not depend on the material. The quote characters are part of the search
		/// string, so the phrase is passed with its quotes.
		/// </summary>
		private void lastContainedLinkLabel_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e) {
			CFR49 c1 = new CFR49();
			c1.GetSearch = "\"RESIDUE: Last Contained * * *\"";
			c1.GetParent = null;
			c1.GetTerm = "SUBCHAPTER C—HAZARDOUS MATERIALS REGULATIONS";
			c1.ShowDialog();
		}
		private void marinePollutantLinkLabel_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e) {
			try {
				keyb.WindowState = FormWindowState.Minimized;
			}catch{}
			marine_pollutant mp = new marine_pollutant();
			mp.SetSubstance = hm.ShippingName;
			mp.SetShippingName = (string)(Utilites.GetProper(hm.ShippingName)[0]);
			mp.ShowDialog();
		}
		/// <summary>
		/// None of the CFR49 lookups in these text link handlers minimize the keyboard before
		/// opening their dialog.
		/// </summary>
		private void LTDLinkLabel_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e) {
			CFR49 c1 = new CFR49();
            // Class 1 searches are narrowed by division. "1.4G" has its own search. Other 1.3x and
            // 1.4x classes, such as "1.4S", share a search. Every other class 1 entry uses the
            // generic class 1 search. Classes outside class 1 append the ClassID itself.
            if (hm.ClassID.StartsWith("1"))
            {
                // "1.4G" is tested before the StartsWith("1.4") branch. Reversing the two would
                // send "1.4G" to the shared 1.3/1.4 search.
                if (hm.ClassID.Equals("1.4G"))
                {
                    c1.GetSearch = "limited quantity and 1.4G";
                }
                else if (hm.ClassID.StartsWith("1.3") || hm.ClassID.StartsWith("1.4"))
                {
                    c1.GetSearch = "limited quantity and 1.4 and 1.3";
                }
                else
                {
                    c1.GetSearch = "limited quantity and class 1";
                }
            }
            else
            {
                c1.GetSearch = "limited quantity and " + hm.ClassID;
            }
			c1.GetParent = null;
			c1.GetTerm = "SUBCHAPTER C—HAZARDOUS MATERIALS REGULATIONS";
			c1.ShowDialog();
		}
		/// <summary>
		/// The search does not depend on the material and covers the whole subchapter.
		/// </summary>
		private void waterLinkLabel_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e) {
			CFR49 c1 = new CFR49();
			c1.GetSearch = "water shipment";
			c1.GetParent = null;
			c1.GetTerm = "SUBCHAPTER C—HAZARDOUS MATERIALS REGULATIONS";
			c1.ShowDialog();
		}
		/// <summary>
		/// These values are filled only by OnOK. After a Cancel they keep false and "", or whatever
		/// an earlier OnOK run stored.
		/// </summary>
		public bool GetBulk{get{return this.Bulk;}}
		public bool GetRQ{get{return this.RQ;}}
		public bool GetLastContained{get{return this.LastContained;}}
		public bool GetMarinePollutant{get{return this.MarinePollutant;}}
		public bool GetLimitedQuantity{get{return this.LimitedQuantity;}}
		public bool GetWater{get{return this.Water;}}
		public string GetReferenceNumber{get{return this.reference;}}
		public HM SetHM{set{hm = value;}}
		/// <summary>
		/// Set before the dialog loads. Load reads pih, rqFlag and marineFlag only once, so later
		/// assignments change nothing on screen.
		/// </summary>
		public bool SetPIH{set{pih = value;}}
		public bool SetTableI{set{tableI = value;}}
		public bool SetRQFlag{set{rqFlag = value;}}
		public bool SetMarineFlag{set{marineFlag = value;}}
		public System.Collections.ArrayList SetListOfSubstance{set{ListOfSubstance = value;}}
	}
}
