/*
 * Sets up a Windows Forms screen for filling in a bill of lading: shipper, consignee and
 * third-party billing blocks, carrier numbers, COD, special instructions and a commodities grid,
 * with menus and image buttons for templates, contact import and export, printing and PDF output.
 * The constructor builds the controls through InitializeComponent, fits the window to the primary
 * screen, and reads four per-user barcode preference strings. SeTBarCode turns such a string into
 * a Symbology value for one of the four barcode controls. The kb1 button toggles one on-screen
 * keyboard window, and keyb_SizeChanged moves that window under the form; both use kebInit to
 * track whether it is showing. Each image button's Load handler sets its tooltip, calls a setup
 * method on the button and passes it the form's background color.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Printing;
using Microsoft.VisualBasic;
using System.Runtime.Serialization.Formatters;
using System.Runtime.Serialization.Formatters.Binary;
using EZ_BUTTON;
using System.IO;
using Neodynamic.WinControls.BarcodeProfessional;
using KeyB;

namespace PritaVia
{
	/// <summary>
	/// Form for preparing a bill of lading.
	/// </summary>
	public partial class bol : System.Windows.Forms.Form
	{
		private System.Windows.Forms.DateTimePicker bolDateTimePicker;
		/// <summary>
		/// Starts as null, unlike ListOfCommodities, which always starts as an empty list.
		/// </summary>
		private ArrayList HMList;
		private ArrayList ListOfCommodities=new ArrayList();
		private int TechText=0;
		private bool WaterFlammableText=false;
		private bool WaterText=false;
		private bool RadioactiveText=false;
		private System.Windows.Forms.Label ShipLabel;
		private System.Windows.Forms.Label ConsigneeLabel;
		private System.Windows.Forms.Label ShipNameLabel;
		private System.Windows.Forms.Label ConsNameLabel;
		private System.Windows.Forms.Label ShipAddressLabel;
		private System.Windows.Forms.Label ConsAddressLabel;
		private System.Windows.Forms.Label ShipCityStateZipLabel;
		private System.Windows.Forms.Label ConCityStateZipLabel;
		private System.Windows.Forms.TextBox ShipNameTextBox;
		private System.Windows.Forms.TextBox ConsNameTextBox;
		private System.Windows.Forms.TextBox ShipAddressTextBox;
		private System.Windows.Forms.TextBox ConsAddressTextBox;
		private System.Windows.Forms.TextBox ShipCityStateZipTextBox;
		private System.Windows.Forms.TextBox ConsCityStateZipTextBox;
		private System.Windows.Forms.Label ThirdPartyBillingLabel;
		private System.Windows.Forms.TextBox ThirdPartyBillingCityTextBox;
		private System.Windows.Forms.TextBox ThirdPartyBillingAddressTextBox;
		private System.Windows.Forms.TextBox ThirdPartyBillingNameTextBox;
		private System.Windows.Forms.Label ThirdPartyBillingCityStateZipLabel;
		private System.Windows.Forms.Label ThirdPartyBillingAddressLabel;
		private System.Windows.Forms.Label ThirdPartyBillingNameLabel;
		private System.Windows.Forms.Label SpecialInstructionsLabel;
		private System.Windows.Forms.Label FreightChargesLabel;
		private System.Windows.Forms.RadioButton PrepaidRadioButton;
		private System.Windows.Forms.RadioButton CollectRadioButton;
		private System.Windows.Forms.RadioButton ThirdPartyRadioButton;
		private System.Windows.Forms.Button AddCommodityButton;
		private System.Windows.Forms.Button DeleteCommodity;
		private System.Windows.Forms.Label ERNumberLabel;
		private System.Windows.Forms.TextBox ERNumberTextBox;
		private System.Windows.Forms.Button PreviewPrintBOL;
		private System.Drawing.Printing.PrintDocument printBOL;
		private System.Windows.Forms.PrintPreviewDialog PrintPreviewBOLDialog;
		private System.Drawing.Pen pen;
		private System.Drawing.Font font;
		private System.Drawing.SolidBrush brush;
		private System.Windows.Forms.TextBox SpecialInstructionsTextBox;
		private System.Windows.Forms.Label CodLabel;
		private System.Windows.Forms.TextBox CodTextBox;
		private System.Windows.Forms.Button ConsAddressesButton;
		private System.Windows.Forms.OpenFileDialog OpenConsngAddrssDialog;
		private System.Windows.Forms.SaveFileDialog SaveConsngAddrssDialog;
		/// <summary>
		/// These are instance fields, so their values carry over from one printed page to the next.
		/// They start at zero, except pageIndex, which counts from 1.
		/// </summary>
		private bool morePage=false;
		private int numOfCommoditiesLeftToPrint	=0;
		private int index=0;
		private int numOfPage=0;
		private int pageIndex=1;
		private int PcTotal=0;
		private float WeightTotal=0;
		private int MaxCommodities=7;		
		private string technicalName=null;		
		private ArrayList carrierInfoLine=new ArrayList();
		private ArrayList customerInfoLine=new ArrayList();
		/// <summary>
		/// True while the keyboard has been shown by kb1_Click and not since closed or minimized;
		/// kb1_Click reads it to choose between showing and closing, and keyb_SizeChanged
		/// repositions the keyboard only while it is set.
		/// </summary>
		private bool kebInit=false;

		/// <summary>
		/// Created once with the form; kb1_Click and keyb_SizeChanged both work on this same
		/// instance, and the constructor wires its SizeChanged event.
		/// </summary>
		private VirtualKey keyb=new VirtualKey();


		private System.Windows.Forms.Control ctrl;
		private System.Drawing.Image imgBarcode=null;
		private string FileFullPath=null;
		private System.Windows.Forms.Button SaveConsButton;
		private System.Windows.Forms.Button SaveTemplateButton;
		private System.Windows.Forms.Button OpenTemplateButton;
		private System.Windows.Forms.Button button2;
		private System.Windows.Forms.Label CarrierLabel;
		private System.Windows.Forms.ComboBox CarrierComboBox;
		private System.Windows.Forms.Label ProLabel;
		private System.Windows.Forms.TextBox ProTextBox;
		private System.Windows.Forms.ComboBox SpecialInstructionsComboBox;
		private System.Windows.Forms.Button OulookImportButton;
		private System.Windows.Forms.Button SaveToOutlookButton;
		private System.Windows.Forms.Label DeclaredValueLabel;
		private System.Windows.Forms.TextBox DeclaredValueTextBox;
		private System.Windows.Forms.Label PerLabel;
		private System.Windows.Forms.TextBox PerTextBox;
		private System.Windows.Forms.Label ShipperPhoneLabel;
		private System.Windows.Forms.TextBox ShipperPhoneTextBox;
		private System.Windows.Forms.Label ConsPhoneLabel;
		private System.Windows.Forms.TextBox ThirdPartyPhoneTextBox;
		private System.Windows.Forms.Label ThirdPartyPhoneLabel;
		private System.Windows.Forms.Button LookUpCityStateButton;
		private System.Windows.Forms.Label bolNumberLable;
		private System.Windows.Forms.TextBox bolNumberTextBox;
		private System.Windows.Forms.TextBox scacTextBox;
		private System.Windows.Forms.Label scacLabel;
		private System.Windows.Forms.Button ThirdPartyImportOutlookButton;
		private System.Windows.Forms.Button ThirdPartySaveOutlookButton;
		private System.Windows.Forms.Button PrintShippingLabelsButton;
		private System.Drawing.Printing.PrintDocument printLabels;
		private System.Windows.Forms.TextBox POTextBox;
		private System.Windows.Forms.Label POLabel;
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.DataGrid bolDataGrid;
		private System.Windows.Forms.MenuItem MenuOpenTemplate;
		private System.Windows.Forms.MenuItem File;
		private System.Windows.Forms.MainMenu MainMenu;
		private System.Windows.Forms.MenuItem Import3rdParty;
		private System.Windows.Forms.MenuItem Save3rdParty;
		private System.Windows.Forms.MenuItem ImportConsignee;
		private System.Windows.Forms.MenuItem SaveConsignee;
		private System.Windows.Forms.MenuItem MenuOutlook;
		private System.Windows.Forms.MenuItem Address;
		private System.Windows.Forms.MenuItem AddressPDF;
		private System.Windows.Forms.MenuItem MenuSaveTemplate;
		private System.Windows.Forms.MenuItem MenuImportHazmats;
		private System.Windows.Forms.MenuItem MenuAddCommodity;
		private System.Windows.Forms.MenuItem MenuDeleteCommodity;
		private System.Windows.Forms.MenuItem MenuPrint;
		private System.Windows.Forms.MenuItem MenuBillofLading;
		private System.Windows.Forms.MenuItem MenuBillOfLadingPDF;
		private System.Windows.Forms.MenuItem MenuVicsBillOfLading;
		private System.Windows.Forms.MenuItem MenuSaveConsignee;
		private System.Windows.Forms.MenuItem MenuOpenConsignee;
		private System.Windows.Forms.MenuItem MenuLookUpCityState;
		private System.Windows.Forms.MenuItem BillOfLading;
		private System.Windows.Forms.MenuItem VicsBillOfLading;
		private System.Windows.Forms.GroupBox ShipGroupBox;
		private System.Windows.Forms.GroupBox ConsGroupBox;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.GroupBox ThirdPartyGroupBox;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.TextBox TrailerNumberTextBox;
		private System.Windows.Forms.Label TrailerNumberLabel;
		private System.Windows.Forms.TextBox LocationTextBox;
		private System.Windows.Forms.Label LocationLabel;
		private System.Windows.Forms.CheckBox ShipFOB;
		private System.Windows.Forms.CheckBox ConsFOB;
		private System.Windows.Forms.TextBox SealNumbersTextBox;
		private System.Windows.Forms.Label SealNumbersLabel;
		private System.Windows.Forms.Label SIDLabel;
		private System.Windows.Forms.TextBox SIDTextBox;
		private System.Windows.Forms.TextBox CIDTextBox;
		private System.Windows.Forms.Label CIDLabel;
		private System.Windows.Forms.Label CODFeeTermsLabel;
		private System.Windows.Forms.RadioButton CODFeeTermsPrepaidRadioButton;
		private System.Windows.Forms.RadioButton CODFeeTermsCollectRadioButton;
		private System.Windows.Forms.GroupBox CODGroupBox;
		private System.Windows.Forms.CheckBox CustomerCheckOKCheckBox;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.CheckBox MasterBOLCheckBox;
		private System.Windows.Forms.Button PrintBillOfLadingBol;
		private System.Windows.Forms.Button PrintShippingLabelsPDFButtton;
		private System.Windows.Forms.Button ConsigneeBingButton;
		private System.Windows.Forms.Button ThirdPartyBingButton;
		private EZ_BUTTON.EZBUTTON adobeLabelsButton;
		private EZ_BUTTON.EZBUTTON windowsLabelsButton;
		private EZ_BUTTON.EZBUTTON adobeBolButton;
		private EZ_BUTTON.EZBUTTON windowsBolButton;
		private EZ_BUTTON.EZBUTTON saveToOutlookConsigneeButton;
		private EZ_BUTTON.EZBUTTON SaveToOutlookThirdPartyButton;
		private EZ_BUTTON.EZBUTTON importOutlookButton;
		private EZ_BUTTON.EZBUTTON importOutlookThirdPartyButton;
		private EZ_BUTTON.EZBUTTON saveConsigneeButton;
		private EZ_BUTTON.EZBUTTON openConsigneeButton;
		private EZ_BUTTON.EZBUTTON bingThirdPartyButton;
		private EZ_BUTTON.EZBUTTON bingConsigneeButtton;
		private EZ_BUTTON.EZBUTTON cityStateSearchButton;
		private EZ_BUTTON.EZBUTTON addCommodityButton2;
		private EZ_BUTTON.EZBUTTON deleteCommodityButton;
		private EZ_BUTTON.EZBUTTON saveTemplateButton2;
		private EZ_BUTTON.EZBUTTON openTemplateButton2;
		private EZ_BUTTON.EZBUTTON importMaterialsButton;
		private EZ_BUTTON.EZBUTTON kb1;
		private System.Windows.Forms.ProgressBar progressBar;
		private System.Windows.Forms.Panel progressPanel;
		private System.Windows.Forms.Label ProgressLabel;
		private System.Windows.Forms.TextBox ConsPhoneTextBox;
		/// <summary>
		/// These four barcode controls are built by field initializers, which run before the
		/// constructor body, so the constructor can already set their Symbology.
		/// </summary>
		private Neodynamic.WinControls.BarcodeProfessional.BarcodeProfessional bcpPO = new BarcodeProfessional();
		private Neodynamic.WinControls.BarcodeProfessional.BarcodeProfessional bcpSCAC = new BarcodeProfessional();
		private Neodynamic.WinControls.BarcodeProfessional.BarcodeProfessional bcpPRO = new BarcodeProfessional();
		private Neodynamic.WinControls.BarcodeProfessional.BarcodeProfessional bcpBOL = new BarcodeProfessional();
		/// <summary>
		/// Defaults that stay in place when the matching *BarCodePref.txt file is absent or empty.
		/// </summary>
		private string POPref="Code 128";
		private string SCACPref="Code 128";
		private string PROPref="Code 128";
		private string BOLPref="Code 128";

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Builds the form, shrinks it on small screens, and loads each user's saved barcode
		/// choices for the PO, SCAC, PRO and BOL numbers.
		/// </summary>
		public bol()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// If the screen resolution of the computer that runs the BOL program is small, for example, 800*600 or smaller, the BOL window could be too large. This part of code is to make sure the BOL window will fit the display.
			if (this.Width >= System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width)
			{
				// Integer division runs before the multiply, so an 800 by 600 screen gives a width
				// of 800 / 10 * 9 = 720 and a height of 600 / 6 * 5 = 500. The height is set
				// whenever the width check passes, even if the form's height already fit.
				this.Width = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width / 10 * 9;
				this.Height = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height / 6 * 5;
			}
			// Subscribed once here, in the constructor, so the handler is attached only once for
			// this form instance.
			keyb.SizeChanged += new EventHandler(keyb_SizeChanged);

			// All four barcode controls start as DataMatrix. The *Pref strings read below are only
			// stored in fields and are not applied to these controls in this constructor.
			bcpPO.Symbology = Neodynamic.WinControls.BarcodeProfessional.Symbology.DataMatrix;
			bcpSCAC.Symbology = Neodynamic.WinControls.BarcodeProfessional.Symbology.DataMatrix;
			bcpPRO.Symbology = Neodynamic.WinControls.BarcodeProfessional.Symbology.DataMatrix;
			bcpBOL.Symbology = Neodynamic.WinControls.BarcodeProfessional.Symbology.DataMatrix;
   
			// Each preference file is read on its own, so a missing or unreadable file only leaves
			// that one field at its "Code 128" default. Only the first line is used, trimmed. An
			// empty file makes ReadLine return null, and Trim then throws before the field is
			// assigned, so the default stays. A line of only spaces gives an empty preference
			// string.
			try
			{
				// LocalUserAppDataPath is per Windows user and includes the company, product and
				// version, so each user keeps separate preferences. A different version of the
				// program reads from a different folder.
				string LocalPOFilePath = System.Windows.Forms.Application.LocalUserAppDataPath + "/POBarCodePref.txt";
				// When the file is absent, the StreamReader constructor throws
				// FileNotFoundException, and the empty catch below absorbs it before POPref is
				// touched.
				System.IO.StreamReader reader =new System.IO.StreamReader(LocalPOFilePath);
				string LocalPOFileBarCode;
				LocalPOFileBarCode = reader.ReadLine();
				// For example, a first line of "  Data Matrix  " becomes "Data Matrix", a form
				// that SeTBarCode can parse.
				LocalPOFileBarCode = LocalPOFileBarCode.Trim();
				POPref = LocalPOFileBarCode;
				reader.Close();
			}
			catch
			{

			}
			// Same steps as the PO block, reading SCACBarCodePref.txt into SCACPref.
			try
			{
				string LocalSCACFilePath = System.Windows.Forms.Application.LocalUserAppDataPath + "/SCACBarCodePref.txt";
				System.IO.StreamReader reader =new System.IO.StreamReader(LocalSCACFilePath);
				string LocalSCACFileBarCode;
				LocalSCACFileBarCode = reader.ReadLine();
				LocalSCACFileBarCode = LocalSCACFileBarCode.Trim();
				SCACPref = LocalSCACFileBarCode;
				reader.Close();
			}
			catch
			{

			}
			// Same steps again, reading PROBarCodePref.txt into PROPref.
			try
			{
				string LocalPROFilePath = System.Windows.Forms.Application.LocalUserAppDataPath + "/PROBarCodePref.txt";
				System.IO.StreamReader reader =new System.IO.StreamReader(LocalPROFilePath);
				string LocalPROFileBarCode;
				LocalPROFileBarCode = reader.ReadLine();
				LocalPROFileBarCode = LocalPROFileBarCode.Trim();
				PROPref = LocalPROFileBarCode;
				reader.Close();
			}
			catch
			{

			}
			// Same steps again, reading BOLBarCodePref.txt into BOLPref.
			try
			{
				string LocalBOLFilePath = System.Windows.Forms.Application.LocalUserAppDataPath + "/BOLBarCodePref.txt";
				System.IO.StreamReader reader =new System.IO.StreamReader(LocalBOLFilePath);
				string LocalBOLFileBarCode;
				LocalBOLFileBarCode = reader.ReadLine();
				LocalBOLFileBarCode = LocalBOLFileBarCode.Trim();
				BOLPref = LocalBOLFileBarCode;
				reader.Close();
			}
			catch
			{

			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Managed components are released only when disposing is true, meaning an explicit
			// Dispose call rather than finalization. components stays null when the designer
			// created no components, which is why it is checked.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			// The base call runs whether or not disposing is true, so the Form always gets to
			// release its own window and child controls.
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(bol));
			this.ShipLabel = new System.Windows.Forms.Label();
			this.ShipNameLabel = new System.Windows.Forms.Label();
			this.ShipNameTextBox = new System.Windows.Forms.TextBox();
			this.ShipAddressLabel = new System.Windows.Forms.Label();
			this.ShipAddressTextBox = new System.Windows.Forms.TextBox();
			this.ShipCityStateZipLabel = new System.Windows.Forms.Label();
			this.ShipCityStateZipTextBox = new System.Windows.Forms.TextBox();
			this.ShipperPhoneLabel = new System.Windows.Forms.Label();
			this.ShipperPhoneTextBox = new System.Windows.Forms.TextBox();
			this.SIDLabel = new System.Windows.Forms.Label();
			this.SIDTextBox = new System.Windows.Forms.TextBox();
			this.ShipFOB = new System.Windows.Forms.CheckBox();
			this.ThirdPartyBillingLabel = new System.Windows.Forms.Label();
			this.ThirdPartyBillingNameLabel = new System.Windows.Forms.Label();
			this.ThirdPartyBillingNameTextBox = new System.Windows.Forms.TextBox();
			this.ThirdPartyBillingAddressLabel = new System.Windows.Forms.Label();
			this.ThirdPartyBillingAddressTextBox = new System.Windows.Forms.TextBox();
			this.ThirdPartyBillingCityStateZipLabel = new System.Windows.Forms.Label();
			this.ThirdPartyBillingCityTextBox = new System.Windows.Forms.TextBox();
			this.ThirdPartyPhoneLabel = new System.Windows.Forms.Label();
			this.ThirdPartyPhoneTextBox = new System.Windows.Forms.TextBox();
			this.importOutlookThirdPartyButton = new EZ_BUTTON.EZBUTTON();
			this.SaveToOutlookThirdPartyButton = new EZ_BUTTON.EZBUTTON();
			this.bingThirdPartyButton = new EZ_BUTTON.EZBUTTON();
			this.ConsigneeLabel = new System.Windows.Forms.Label();
			this.ConsNameLabel = new System.Windows.Forms.Label();
			this.ConsNameTextBox = new System.Windows.Forms.TextBox();
			this.ConsAddressLabel = new System.Windows.Forms.Label();
			this.ConsAddressTextBox = new System.Windows.Forms.TextBox();
			this.ConCityStateZipLabel = new System.Windows.Forms.Label();
			this.ConsCityStateZipTextBox = new System.Windows.Forms.TextBox();
			this.ConsPhoneLabel = new System.Windows.Forms.Label();
			this.ConsPhoneTextBox = new System.Windows.Forms.TextBox();
			this.CIDLabel = new System.Windows.Forms.Label();
			this.CIDTextBox = new System.Windows.Forms.TextBox();
			this.ConsFOB = new System.Windows.Forms.CheckBox();
			this.LocationLabel = new System.Windows.Forms.Label();
			this.LocationTextBox = new System.Windows.Forms.TextBox();
			this.openConsigneeButton = new EZ_BUTTON.EZBUTTON();
			this.saveConsigneeButton = new EZ_BUTTON.EZBUTTON();
			this.cityStateSearchButton = new EZ_BUTTON.EZBUTTON();
			this.importOutlookButton = new EZ_BUTTON.EZBUTTON();
			this.saveToOutlookConsigneeButton = new EZ_BUTTON.EZBUTTON();
			this.bingConsigneeButtton = new EZ_BUTTON.EZBUTTON();
			this.FreightChargesLabel = new System.Windows.Forms.Label();
			this.PrepaidRadioButton = new System.Windows.Forms.RadioButton();
			this.CollectRadioButton = new System.Windows.Forms.RadioButton();
			this.ThirdPartyRadioButton = new System.Windows.Forms.RadioButton();
			this.MasterBOLCheckBox = new System.Windows.Forms.CheckBox();
			this.bolDateTimePicker = new System.Windows.Forms.DateTimePicker();
			this.CarrierLabel = new System.Windows.Forms.Label();
			this.CarrierComboBox = new System.Windows.Forms.ComboBox();
			this.ProLabel = new System.Windows.Forms.Label();
			this.ProTextBox = new System.Windows.Forms.TextBox();
			this.bolNumberLable = new System.Windows.Forms.Label();
			this.bolNumberTextBox = new System.Windows.Forms.TextBox();
			this.scacLabel = new System.Windows.Forms.Label();
			this.scacTextBox = new System.Windows.Forms.TextBox();
			this.POLabel = new System.Windows.Forms.Label();
			this.POTextBox = new System.Windows.Forms.TextBox();
			this.TrailerNumberLabel = new System.Windows.Forms.Label();
			this.TrailerNumberTextBox = new System.Windows.Forms.TextBox();
			this.SealNumbersLabel = new System.Windows.Forms.Label();
			this.SealNumbersTextBox = new System.Windows.Forms.TextBox();
			this.ERNumberLabel = new System.Windows.Forms.Label();
			this.ERNumberTextBox = new System.Windows.Forms.TextBox();
			this.CodLabel = new System.Windows.Forms.Label();
			this.CodTextBox = new System.Windows.Forms.TextBox();
			this.CODFeeTermsLabel = new System.Windows.Forms.Label();
			this.CODFeeTermsCollectRadioButton = new System.Windows.Forms.RadioButton();
			this.CODFeeTermsPrepaidRadioButton = new System.Windows.Forms.RadioButton();
			this.CustomerCheckOKCheckBox = new System.Windows.Forms.CheckBox();
			this.DeclaredValueLabel = new System.Windows.Forms.Label();
			this.DeclaredValueTextBox = new System.Windows.Forms.TextBox();
			this.PerLabel = new System.Windows.Forms.Label();
			this.PerTextBox = new System.Windows.Forms.TextBox();
			this.SpecialInstructionsLabel = new System.Windows.Forms.Label();
			this.SpecialInstructionsComboBox = new System.Windows.Forms.ComboBox();
			this.SpecialInstructionsTextBox = new System.Windows.Forms.TextBox();
			this.ShipGroupBox = new System.Windows.Forms.GroupBox();
			this.ThirdPartyGroupBox = new System.Windows.Forms.GroupBox();
			this.ConsGroupBox = new System.Windows.Forms.GroupBox();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.CODGroupBox = new System.Windows.Forms.GroupBox();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.bolDataGrid = new System.Windows.Forms.DataGrid();
			this.importMaterialsButton = new EZ_BUTTON.EZBUTTON();
			this.addCommodityButton2 = new EZ_BUTTON.EZBUTTON();
			this.deleteCommodityButton = new EZ_BUTTON.EZBUTTON();
			this.openTemplateButton2 = new EZ_BUTTON.EZBUTTON();
			this.saveTemplateButton2 = new EZ_BUTTON.EZBUTTON();
			this.windowsBolButton = new EZ_BUTTON.EZBUTTON();
			this.adobeBolButton = new EZ_BUTTON.EZBUTTON();
			this.windowsLabelsButton = new EZ_BUTTON.EZBUTTON();
			this.adobeLabelsButton = new EZ_BUTTON.EZBUTTON();
			this.kb1 = new EZ_BUTTON.EZBUTTON();
			this.button1 = new System.Windows.Forms.Button();
			this.MainMenu = new System.Windows.Forms.MainMenu();
			this.File = new System.Windows.Forms.MenuItem();
			this.MenuOpenTemplate = new System.Windows.Forms.MenuItem();
			this.MenuSaveTemplate = new System.Windows.Forms.MenuItem();
			this.MenuOpenConsignee = new System.Windows.Forms.MenuItem();
			this.MenuSaveConsignee = new System.Windows.Forms.MenuItem();
			this.MenuLookUpCityState = new System.Windows.Forms.MenuItem();
			this.MenuImportHazmats = new System.Windows.Forms.MenuItem();
			this.MenuAddCommodity = new System.Windows.Forms.MenuItem();
			this.MenuDeleteCommodity = new System.Windows.Forms.MenuItem();
			this.BillOfLading = new System.Windows.Forms.MenuItem();
			this.VicsBillOfLading = new System.Windows.Forms.MenuItem();
			this.MenuOutlook = new System.Windows.Forms.MenuItem();
			this.ImportConsignee = new System.Windows.Forms.MenuItem();
			this.SaveConsignee = new System.Windows.Forms.MenuItem();
			this.Import3rdParty = new System.Windows.Forms.MenuItem();
			this.Save3rdParty = new System.Windows.Forms.MenuItem();
			this.MenuPrint = new System.Windows.Forms.MenuItem();
			this.MenuBillofLading = new System.Windows.Forms.MenuItem();
			this.MenuBillOfLadingPDF = new System.Windows.Forms.MenuItem();
			this.MenuVicsBillOfLading = new System.Windows.Forms.MenuItem();
			this.Address = new System.Windows.Forms.MenuItem();
			this.AddressPDF = new System.Windows.Forms.MenuItem();
			this.printBOL = new System.Drawing.Printing.PrintDocument();
			this.printLabels = new System.Drawing.Printing.PrintDocument();
			this.PrintPreviewBOLDialog = new System.Windows.Forms.PrintPreviewDialog();
			this.SaveConsngAddrssDialog = new System.Windows.Forms.SaveFileDialog();
			this.ShipGroupBox.SuspendLayout();
			this.ThirdPartyGroupBox.SuspendLayout();
			this.ConsGroupBox.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.CODGroupBox.SuspendLayout();
			this.groupBox3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.bolDataGrid)).BeginInit();
			this.SuspendLayout();
			// 
			// ShipLabel
			// 
			this.ShipLabel.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.ShipLabel.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
			this.ShipLabel.Location = new System.Drawing.Point(8, 12);
			this.ShipLabel.Name = "ShipLabel";
			this.ShipLabel.Size = new System.Drawing.Size(300, 20);
			this.ShipLabel.TabIndex = 1;
			this.ShipLabel.Text = "SHIP FROM";
			// 
			// ShipNameLabel
			// 
			this.ShipNameLabel.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
			this.ShipNameLabel.Location = new System.Drawing.Point(8, 36);
			this.ShipNameLabel.Name = "ShipNameLabel";
			this.ShipNameLabel.Size = new System.Drawing.Size(100, 20);
			this.ShipNameLabel.TabIndex = 2;
			this.ShipNameLabel.Text = "Name:";
			// 
			// ShipNameTextBox
			// 
			this.ShipNameTextBox.Location = new System.Drawing.Point(108, 34);
			this.ShipNameTextBox.MaxLength = 60;
			this.ShipNameTextBox.Name = "ShipNameTextBox";
			this.ShipNameTextBox.Size = new System.Drawing.Size(210, 20);
			this.ShipNameTextBox.TabIndex = 3;
			this.ShipNameTextBox.Text = "";
			// 
			// ShipAddressLabel
			// 
			this.ShipAddressLabel.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
			this.ShipAddressLabel.Location = new System.Drawing.Point(8, 60);
			this.ShipAddressLabel.Name = "ShipAddressLabel";
			this.ShipAddressLabel.Size = new System.Drawing.Size(100, 20);
			this.ShipAddressLabel.TabIndex = 4;
			this.ShipAddressLabel.Text = "Address:";
			// 
			// ShipAddressTextBox
			// 
			this.ShipAddressTextBox.Location = new System.Drawing.Point(108, 58);
			this.ShipAddressTextBox.MaxLength = 60;
			this.ShipAddressTextBox.Name = "ShipAddressTextBox";
			this.ShipAddressTextBox.Size = new System.Drawing.Size(210, 20);
			this.ShipAddressTextBox.TabIndex = 5;
			this.ShipAddressTextBox.Text = "";
			// 
			// ShipCityStateZipLabel
			// 
			this.ShipCityStateZipLabel.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
			this.ShipCityStateZipLabel.Location = new System.Drawing.Point(8, 84);
			this.ShipCityStateZipLabel.Name = "ShipCityStateZipLabel";
			this.ShipCityStateZipLabel.Size = new System.Drawing.Size(100, 20);
			this.ShipCityStateZipLabel.TabIndex = 6;
			this.ShipCityStateZipLabel.Text = "City/State/Zip:";
			// 
			// ShipCityStateZipTextBox
			// 
			this.ShipCityStateZipTextBox.Location = new System.Drawing.Point(108, 82);
			this.ShipCityStateZipTextBox.MaxLength = 60;
			this.ShipCityStateZipTextBox.Name = "ShipCityStateZipTextBox";
			this.ShipCityStateZipTextBox.Size = new System.Drawing.Size(210, 20);
			this.ShipCityStateZipTextBox.TabIndex = 7;
			this.ShipCityStateZipTextBox.Text = "";
			// 
			// ShipperPhoneLabel
			// 
			this.ShipperPhoneLabel.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
			this.ShipperPhoneLabel.Location = new System.Drawing.Point(8, 108);
			this.ShipperPhoneLabel.Name = "ShipperPhoneLabel";
			this.ShipperPhoneLabel.Size = new System.Drawing.Size(100, 20);
			this.ShipperPhoneLabel.TabIndex = 8;
			this.ShipperPhoneLabel.Text = "Phone#:";
			// 
			// ShipperPhoneTextBox
			// 
			this.ShipperPhoneTextBox.Location = new System.Drawing.Point(108, 106);
			this.ShipperPhoneTextBox.MaxLength = 30;
			this.ShipperPhoneTextBox.Name = "ShipperPhoneTextBox";
			this.ShipperPhoneTextBox.Size = new System.Drawing.Size(210, 20);
			this.ShipperPhoneTextBox.TabIndex = 9;
			this.ShipperPhoneTextBox.Text = "";
			// 
			// SIDLabel
			// 
			this.SIDLabel.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
			this.SIDLabel.Location = new System.Drawing.Point(8, 132);
			this.SIDLabel.Name = "SIDLabel";
			this.SIDLabel.Size = new System.Drawing.Size(100, 20);
			this.SIDLabel.TabIndex = 10;
			this.SIDLabel.Text = "SID#:";
			// 
			// SIDTextBox
			// 
			this.SIDTextBox.Location = new System.Drawing.Point(108, 130);
			this.SIDTextBox.MaxLength = 30;
			this.SIDTextBox.Name = "SIDTextBox";
			this.SIDTextBox.Size = new System.Drawing.Size(100, 20);
			this.SIDTextBox.TabIndex = 11;
			this.SIDTextBox.Text = "";
			// 
			// ShipFOB
			// 
			this.ShipFOB.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
			this.ShipFOB.Location = new System.Drawing.Point(224, 130);
			this.ShipFOB.Name = "ShipFOB";
			this.ShipFOB.Size = new System.Drawing.Size(90, 20);
			this.ShipFOB.TabIndex = 12;
			this.ShipFOB.Text = "FOB";
			// 
			// ThirdPartyBillingLabel
			// 
			this.ThirdPartyBillingLabel.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.ThirdPartyBillingLabel.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
			this.ThirdPartyBillingLabel.Location = new System.Drawing.Point(8, 12);
			this.ThirdPartyBillingLabel.Name = "ThirdPartyBillingLabel";
			this.ThirdPartyBillingLabel.Size = new System.Drawing.Size(300, 20);
			this.ThirdPartyBillingLabel.TabIndex = 13;
			this.ThirdPartyBillingLabel.Text = "THIRD PARTY FREIGHT CHARGES BILL TO";
			// 
			// ThirdPartyBillingNameLabel
			// 
			this.ThirdPartyBillingNameLabel.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
			this.ThirdPartyBillingNameLabel.Location = new System.Drawing.Point(8, 36);
			this.ThirdPartyBillingNameLabel.Name = "ThirdPartyBillingNameLabel";
			this.ThirdPartyBillingNameLabel.Size = new System.Drawing.Size(100, 20);
			this.ThirdPartyBillingNameLabel.TabIndex = 14;
			this.ThirdPartyBillingNameLabel.Text = "Name:";
			// 
			// ThirdPartyBillingNameTextBox
			// 
			this.ThirdPartyBillingNameTextBox.Location = new System.Drawing.Point(108, 34);
			this.ThirdPartyBillingNameTextBox.MaxLength = 60;
			this.ThirdPartyBillingNameTextBox.Name = "ThirdPartyBillingNameTextBox";
			this.ThirdPartyBillingNameTextBox.Size = new System.Drawing.Size(210, 20);
			this.ThirdPartyBillingNameTextBox.TabIndex = 15;
			this.ThirdPartyBillingNameTextBox.Text = "";
			// 
			// ThirdPartyBillingAddressLabel
			// 
			this.ThirdPartyBillingAddressLabel.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
			this.ThirdPartyBillingAddressLabel.Location = new System.Drawing.Point(8, 60);
			this.ThirdPartyBillingAddressLabel.Name = "ThirdPartyBillingAddressLabel";
			this.ThirdPartyBillingAddressLabel.Size = new System.Drawing.Size(100, 20);
			this.ThirdPartyBillingAddressLabel.TabIndex = 16;
			this.ThirdPartyBillingAddressLabel.Text = "Address:";
			// 
			// ThirdPartyBillingAddressTextBox
			// 
			this.ThirdPartyBillingAddressTextBox.Location = new System.Drawing.Point(108, 58);
			this.ThirdPartyBillingAddressTextBox.MaxLength = 60;
			this.ThirdPartyBillingAddressTextBox.Name = "ThirdPartyBillingAddressTextBox";
			this.ThirdPartyBillingAddressTextBox.Size = new System.Drawing.Size(210, 20);
			this.ThirdPartyBillingAddressTextBox.TabIndex = 17;
			this.ThirdPartyBillingAddressTextBox.Text = "";
			// 
			// ThirdPartyBillingCityStateZipLabel
			// 
			this.ThirdPartyBillingCityStateZipLabel.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
			this.ThirdPartyBillingCityStateZipLabel.Location = new System.Drawing.Point(8, 84);
			this.ThirdPartyBillingCityStateZipLabel.Name = "ThirdPartyBillingCityStateZipLabel";
			this.ThirdPartyBillingCityStateZipLabel.Size = new System.Drawing.Size(100, 20);
			this.ThirdPartyBillingCityStateZipLabel.TabIndex = 18;
			this.ThirdPartyBillingCityStateZipLabel.Text = "City/State/Zip:";
			// 
			// ThirdPartyBillingCityTextBox
			// 
			this.ThirdPartyBillingCityTextBox.Location = new System.Drawing.Point(108, 82);
			this.ThirdPartyBillingCityTextBox.MaxLength = 60;
			this.ThirdPartyBillingCityTextBox.Name = "ThirdPartyBillingCityTextBox";
			this.ThirdPartyBillingCityTextBox.Size = new System.Drawing.Size(210, 20);
			this.ThirdPartyBillingCityTextBox.TabIndex = 19;
			this.ThirdPartyBillingCityTextBox.Text = "";
			// 
			// ThirdPartyPhoneLabel
			// 
			this.ThirdPartyPhoneLabel.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
			this.ThirdPartyPhoneLabel.Location = new System.Drawing.Point(8, 108);
			this.ThirdPartyPhoneLabel.Name = "ThirdPartyPhoneLabel";
			this.ThirdPartyPhoneLabel.Size = new System.Drawing.Size(100, 20);
			this.ThirdPartyPhoneLabel.TabIndex = 20;
			this.ThirdPartyPhoneLabel.Text = "Phone#:";
			// 
			// ThirdPartyPhoneTextBox
			// 
			this.ThirdPartyPhoneTextBox.Location = new System.Drawing.Point(108, 106);
			this.ThirdPartyPhoneTextBox.MaxLength = 30;
			this.ThirdPartyPhoneTextBox.Name = "ThirdPartyPhoneTextBox";
			this.ThirdPartyPhoneTextBox.Size = new System.Drawing.Size(210, 20);
			this.ThirdPartyPhoneTextBox.TabIndex = 21;
			this.ThirdPartyPhoneTextBox.Text = "";
			// 
			// importOutlookThirdPartyButton
			// 
			this.importOutlookThirdPartyButton.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(255)), ((System.Byte)(0)));
			this.importOutlookThirdPartyButton.Location = new System.Drawing.Point(12, 136);
			this.importOutlookThirdPartyButton.Name = "importOutlookThirdPartyButton";
			this.importOutlookThirdPartyButton.Size = new System.Drawing.Size(88, 48);
			this.importOutlookThirdPartyButton.TabIndex = 22;
			this.importOutlookThirdPartyButton.Click += new System.EventHandler(this.importOutlookThirdPartyButton_Click);
			this.importOutlookThirdPartyButton.Load += new System.EventHandler(this.importOutlookThirdPartyButton_Load);
			this.importOutlookThirdPartyButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ThirdPartyImportOutlookButton_KeyDown);
			// 
			// SaveToOutlookThirdPartyButton
			// 
			this.SaveToOutlookThirdPartyButton.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(255)), ((System.Byte)(0)));
			this.SaveToOutlookThirdPartyButton.Location = new System.Drawing.Point(120, 136);
			this.SaveToOutlookThirdPartyButton.Name = "SaveToOutlookThirdPartyButton";
			this.SaveToOutlookThirdPartyButton.Size = new System.Drawing.Size(88, 48);
			this.SaveToOutlookThirdPartyButton.TabIndex = 23;
			this.SaveToOutlookThirdPartyButton.Click += new System.EventHandler(this.SaveToOutlookThirdPartyButton_Click);
			this.SaveToOutlookThirdPartyButton.Load += new System.EventHandler(this.SaveToOutlookThirdPartyButton_Load);
			this.SaveToOutlookThirdPartyButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.SaveToOutlookThirdPartyButton_KeyDown);
			// 
			// bingThirdPartyButton
			// 
			this.bingThirdPartyButton.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(255)), ((System.Byte)(0)));
			this.bingThirdPartyButton.Location = new System.Drawing.Point(228, 136);
			this.bingThirdPartyButton.Name = "bingThirdPartyButton";
			this.bingThirdPartyButton.Size = new System.Drawing.Size(88, 48);
			this.bingThirdPartyButton.TabIndex = 24;
			this.bingThirdPartyButton.Click += new System.EventHandler(this.ThirdPartyBingButton_Click);
			this.bingThirdPartyButton.Load += new System.EventHandler(this.bingThirdPartyButton_Load);
			// 
			// ConsigneeLabel
			// 
			this.ConsigneeLabel.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.ConsigneeLabel.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
			this.ConsigneeLabel.Location = new System.Drawing.Point(8, 12);
			this.ConsigneeLabel.Name = "ConsigneeLabel";
			this.ConsigneeLabel.Size = new System.Drawing.Size(300, 20);
			this.ConsigneeLabel.TabIndex = 25;
			this.ConsigneeLabel.Text = "SHIP TO";
			// 
			// ConsNameLabel
			// 
			this.ConsNameLabel.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
			this.ConsNameLabel.Location = new System.Drawing.Point(8, 36);
			this.ConsNameLabel.Name = "ConsNameLabel";
			this.ConsNameLabel.Size = new System.Drawing.Size(100, 20);
			this.ConsNameLabel.TabIndex = 26;
			this.ConsNameLabel.Text = "Name:";
			// 
			// ConsNameTextBox
			// 
			this.ConsNameTextBox.Location = new System.Drawing.Point(108, 34);
			this.ConsNameTextBox.MaxLength = 60;
			this.ConsNameTextBox.Name = "ConsNameTextBox";
			this.ConsNameTextBox.Size = new System.Drawing.Size(214, 20);
			this.ConsNameTextBox.TabIndex = 27;
			this.ConsNameTextBox.Text = "";
			// 
			// ConsAddressLabel
			// 
			this.ConsAddressLabel.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
			this.ConsAddressLabel.Location = new System.Drawing.Point(8, 60);
			this.ConsAddressLabel.Name = "ConsAddressLabel";
			this.ConsAddressLabel.Size = new System.Drawing.Size(100, 20);
			this.ConsAddressLabel.TabIndex = 28;
			this.ConsAddressLabel.Text = "Address:";
			// 
			// ConsAddressTextBox
			// 
			this.ConsAddressTextBox.Location = new System.Drawing.Point(108, 58);
			this.ConsAddressTextBox.MaxLength = 60;
			this.ConsAddressTextBox.Name = "ConsAddressTextBox";
			this.ConsAddressTextBox.Size = new System.Drawing.Size(214, 20);
			this.ConsAddressTextBox.TabIndex = 29;
			this.ConsAddressTextBox.Text = "";
			// 
			// ConCityStateZipLabel
			// 
			this.ConCityStateZipLabel.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
			this.ConCityStateZipLabel.Location = new System.Drawing.Point(8, 84);
			this.ConCityStateZipLabel.Name = "ConCityStateZipLabel";
			this.ConCityStateZipLabel.Size = new System.Drawing.Size(100, 20);
			this.ConCityStateZipLabel.TabIndex = 30;
			this.ConCityStateZipLabel.Text = "City/State/Zip:";
			// 
			// ConsCityStateZipTextBox
			// 
			this.ConsCityStateZipTextBox.Location = new System.Drawing.Point(108, 82);
			this.ConsCityStateZipTextBox.MaxLength = 60;
			this.ConsCityStateZipTextBox.Name = "ConsCityStateZipTextBox";
			this.ConsCityStateZipTextBox.Size = new System.Drawing.Size(214, 20);
			this.ConsCityStateZipTextBox.TabIndex = 31;
			this.ConsCityStateZipTextBox.Text = "";
			// 
			// ConsPhoneLabel
			// 
			this.ConsPhoneLabel.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
			this.ConsPhoneLabel.Location = new System.Drawing.Point(8, 108);
			this.ConsPhoneLabel.Name = "ConsPhoneLabel";
			this.ConsPhoneLabel.Size = new System.Drawing.Size(100, 20);
			this.ConsPhoneLabel.TabIndex = 32;
			this.ConsPhoneLabel.Text = "Phone#:";
			// 
			// ConsPhoneTextBox
			// 
			this.ConsPhoneTextBox.Location = new System.Drawing.Point(108, 106);
			this.ConsPhoneTextBox.MaxLength = 30;
			this.ConsPhoneTextBox.Name = "ConsPhoneTextBox";
			this.ConsPhoneTextBox.Size = new System.Drawing.Size(214, 20);
			this.ConsPhoneTextBox.TabIndex = 33;
			this.ConsPhoneTextBox.Text = "";
			// 
			// CIDLabel
			// 
			this.CIDLabel.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
			this.CIDLabel.Location = new System.Drawing.Point(8, 132);
			this.CIDLabel.Name = "CIDLabel";
			this.CIDLabel.Size = new System.Drawing.Size(100, 20);
			this.CIDLabel.TabIndex = 34;
			this.CIDLabel.Text = "CID#:";
			// 
			// CIDTextBox
			// 
			this.CIDTextBox.Location = new System.Drawing.Point(108, 130);
			this.CIDTextBox.MaxLength = 30;
			this.CIDTextBox.Name = "CIDTextBox";
			this.CIDTextBox.Size = new System.Drawing.Size(100, 20);
			this.CIDTextBox.TabIndex = 35;
			this.CIDTextBox.Text = "";
			// 
			// ConsFOB
			// 
			this.ConsFOB.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
			this.ConsFOB.Location = new System.Drawing.Point(224, 130);
			this.ConsFOB.Name = "ConsFOB";
			this.ConsFOB.Size = new System.Drawing.Size(90, 20);
			this.ConsFOB.TabIndex = 36;
			this.ConsFOB.Text = "FOB";
			// 
			// LocationLabel
			// 
			this.LocationLabel.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
			this.LocationLabel.Location = new System.Drawing.Point(8, 156);
			this.LocationLabel.Name = "LocationLabel";
			this.LocationLabel.Size = new System.Drawing.Size(100, 20);
			this.LocationLabel.TabIndex = 37;
			this.LocationLabel.Text = "Location#:";
			// 
			// LocationTextBox
			// 
			this.LocationTextBox.Location = new System.Drawing.Point(108, 154);
			this.LocationTextBox.MaxLength = 30;
			this.LocationTextBox.Name = "LocationTextBox";
			this.LocationTextBox.Size = new System.Drawing.Size(214, 20);
			this.LocationTextBox.TabIndex = 38;
			this.LocationTextBox.Text = "";
			// 
			// openConsigneeButton
			// 
			this.openConsigneeButton.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(255)), ((System.Byte)(0)));
			this.openConsigneeButton.Location = new System.Drawing.Point(12, 182);
			this.openConsigneeButton.Name = "openConsigneeButton";
			this.openConsigneeButton.Size = new System.Drawing.Size(88, 48);
			this.openConsigneeButton.TabIndex = 39;
			this.openConsigneeButton.Click += new System.EventHandler(this.openConsigneeButton_Click);
			this.openConsigneeButton.Load += new System.EventHandler(this.openConsigneeButton_Load);
			this.openConsigneeButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.openConsigneeButton_KeyDown);
			// 
			// saveConsigneeButton
			// 
			this.saveConsigneeButton.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(255)), ((System.Byte)(0)));
			this.saveConsigneeButton.Location = new System.Drawing.Point(121, 182);
			this.saveConsigneeButton.Name = "saveConsigneeButton";
			this.saveConsigneeButton.Size = new System.Drawing.Size(88, 48);
			this.saveConsigneeButton.TabIndex = 40;
			this.saveConsigneeButton.Click += new System.EventHandler(this.saveConsigneeButton_Click);
			this.saveConsigneeButton.Load += new System.EventHandler(this.saveConsigneeButton_Load);
			this.saveConsigneeButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.saveConsigneeButton_KeyDown);
			// 
			// cityStateSearchButton
			// 
			this.cityStateSearchButton.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(255)), ((System.Byte)(0)));
			this.cityStateSearchButton.Location = new System.Drawing.Point(230, 182);
			this.cityStateSearchButton.Name = "cityStateSearchButton";
			this.cityStateSearchButton.Size = new System.Drawing.Size(88, 48);
			this.cityStateSearchButton.TabIndex = 41;
			this.cityStateSearchButton.Click += new System.EventHandler(this.LookUpCityStateButton_Click);
			this.cityStateSearchButton.Load += new System.EventHandler(this.cityStateSearchButton_Load);
			// 
			// importOutlookButton
			// 
			this.importOutlookButton.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(255)), ((System.Byte)(0)));
			this.importOutlookButton.Location = new System.Drawing.Point(12, 232);
			this.importOutlookButton.Name = "importOutlookButton";
			this.importOutlookButton.Size = new System.Drawing.Size(88, 48);
			this.importOutlookButton.TabIndex = 42;
			this.importOutlookButton.Click += new System.EventHandler(this.importOutlookButton_Click);
			this.importOutlookButton.Load += new System.EventHandler(this.importOutlookButton_Load);
			this.importOutlookButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.importOutlookButton_KeyDown);
			// 
			// saveToOutlookConsigneeButton
			// 
			this.saveToOutlookConsigneeButton.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(255)), ((System.Byte)(0)));
			this.saveToOutlookConsigneeButton.Location = new System.Drawing.Point(121, 232);
			this.saveToOutlookConsigneeButton.Name = "saveToOutlookConsigneeButton";
			this.saveToOutlookConsigneeButton.Size = new System.Drawing.Size(88, 48);
			this.saveToOutlookConsigneeButton.TabIndex = 43;
			this.saveToOutlookConsigneeButton.Click += new System.EventHandler(this.saveToOutlookConsigneeButton_Click);
			this.saveToOutlookConsigneeButton.Load += new System.EventHandler(this.saveToOutlookConsigneeButton_Load);
			this.saveToOutlookConsigneeButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.saveToOutlookConsigneeButton_KeyDown);
			// 
			// bingConsigneeButtton
			// 
			this.bingConsigneeButtton.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(255)), ((System.Byte)(0)));
			this.bingConsigneeButtton.Location = new System.Drawing.Point(230, 232);
			this.bingConsigneeButtton.Name = "bingConsigneeButtton";
			this.bingConsigneeButtton.Size = new System.Drawing.Size(88, 48);
			this.bingConsigneeButtton.TabIndex = 44;
			this.bingConsigneeButtton.Click += new System.EventHandler(this.bingConsigneeButtton_Click);
			this.bingConsigneeButtton.Load += new System.EventHandler(this.bingConsigneeButtton_Load);
			// 
			// FreightChargesLabel
			// 
			this.FreightChargesLabel.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
			this.FreightChargesLabel.Location = new System.Drawing.Point(8, 18);
			this.FreightChargesLabel.Name = "FreightChargesLabel";
			this.FreightChargesLabel.Size = new System.Drawing.Size(110, 20);
			this.FreightChargesLabel.TabIndex = 45;
			this.FreightChargesLabel.Text = "Freight charges:";
			// 
			// PrepaidRadioButton
			// 
			this.PrepaidRadioButton.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
			this.PrepaidRadioButton.Location = new System.Drawing.Point(118, 16);
			this.PrepaidRadioButton.Name = "PrepaidRadioButton";
			this.PrepaidRadioButton.Size = new System.Drawing.Size(68, 20);
			this.PrepaidRadioButton.TabIndex = 46;
			this.PrepaidRadioButton.Text = "Prepaid";
			this.PrepaidRadioButton.Checked = true;
			// 
			// CollectRadioButton
			// 
			this.CollectRadioButton.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
			this.CollectRadioButton.Location = new System.Drawing.Point(186, 16);
			this.CollectRadioButton.Name = "CollectRadioButton";
			this.CollectRadioButton.Size = new System.Drawing.Size(66, 20);
			this.CollectRadioButton.TabIndex = 47;
			this.CollectRadioButton.Text = "Collect";
			// 
			// ThirdPartyRadioButton
			// 
			this.ThirdPartyRadioButton.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
			this.ThirdPartyRadioButton.Location = new System.Drawing.Point(252, 16);
			this.ThirdPartyRadioButton.Name = "ThirdPartyRadioButton";
			this.ThirdPartyRadioButton.Size = new System.Drawing.Size(74, 20);
			this.ThirdPartyRadioButton.TabIndex = 48;
			this.ThirdPartyRadioButton.Text = "3rd Party";
			// 
			// MasterBOLCheckBox
			// 
			this.MasterBOLCheckBox.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
			this.MasterBOLCheckBox.Location = new System.Drawing.Point(8, 40);
			this.MasterBOLCheckBox.Name = "MasterBOLCheckBox";
			this.MasterBOLCheckBox.Size = new System.Drawing.Size(310, 20);
			this.MasterBOLCheckBox.TabIndex = 49;
			this.MasterBOLCheckBox.Text = "Master bill of lading, with underlying bills attached";
			// 
			// bolDateTimePicker
			// 
			this.bolDateTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.bolDateTimePicker.Location = new System.Drawing.Point(128, 14);
			this.bolDateTimePicker.Name = "bolDateTimePicker";
			this.bolDateTimePicker.Size = new System.Drawing.Size(192, 20);
			this.bolDateTimePicker.TabIndex = 50;
			// 
			// CarrierLabel
			// 
			this.CarrierLabel.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
			this.CarrierLabel.Location = new System.Drawing.Point(8, 40);
			this.CarrierLabel.Name = "CarrierLabel";
			this.CarrierLabel.Size = new System.Drawing.Size(120, 20);
			this.CarrierLabel.TabIndex = 51;
			this.CarrierLabel.Text = "Carrier:";
			// 
			// CarrierComboBox
			// 
			this.CarrierComboBox.Location = new System.Drawing.Point(128, 38);
			this.CarrierComboBox.MaxLength = 40;
			this.CarrierComboBox.Name = "CarrierComboBox";
			this.CarrierComboBox.Size = new System.Drawing.Size(192, 21);
			this.CarrierComboBox.TabIndex = 52;
			// 
			// ProLabel
			// 
			this.ProLabel.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
			this.ProLabel.Location = new System.Drawing.Point(8, 64);
			this.ProLabel.Name = "ProLabel";
			this.ProLabel.Size = new System.Drawing.Size(120, 20);
			this.ProLabel.TabIndex = 53;
			this.ProLabel.Text = "Pro#:";
			// 
			// ProTextBox
			// 
			this.ProTextBox.Location = new System.Drawing.Point(128, 62);
			this.ProTextBox.MaxLength = 30;
			this.ProTextBox.Name = "ProTextBox";
			this.ProTextBox.Size = new System.Drawing.Size(192, 20);
			this.ProTextBox.TabIndex = 54;
			this.ProTextBox.Text = "";
			// 
			// bolNumberLable
			// 
			this.bolNumberLable.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
			this.bolNumberLable.Location = new System.Drawing.Point(8, 88);
			this.bolNumberLable.Name = "bolNumberLable";
			this.bolNumberLable.Size = new System.Drawing.Size(120, 20);
			this.bolNumberLable.TabIndex = 55;
			this.bolNumberLable.Text = "Bill of Lading#:";
			// 
			// bolNumberTextBox
			// 
			this.bolNumberTextBox.Location = new System.Drawing.Point(128, 86);
			this.bolNumberTextBox.MaxLength = 30;
			this.bolNumberTextBox.Name = "bolNumberTextBox";
			this.bolNumberTextBox.Size = new System.Drawing.Size(192, 20);
			this.bolNumberTextBox.TabIndex = 56;
			this.bolNumberTextBox.Text = "";
			// 
			// scacLabel
			// 
			this.scacLabel.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
			this.scacLabel.Location = new System.Drawing.Point(8, 112);
			this.scacLabel.Name = "scacLabel";
			this.scacLabel.Size = new System.Drawing.Size(120, 20);
			this.scacLabel.TabIndex = 57;
			this.scacLabel.Text = "SCAC:";
			// 
			// scacTextBox
			// 
			this.scacTextBox.Location = new System.Drawing.Point(128, 110);
			this.scacTextBox.MaxLength = 10;
			this.scacTextBox.Name = "scacTextBox";
			this.scacTextBox.Size = new System.Drawing.Size(192, 20);
			this.scacTextBox.TabIndex = 58;
			this.scacTextBox.Text = "";
			// 
			// POLabel
			// 
			this.POLabel.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
			this.POLabel.Location = new System.Drawing.Point(8, 136);
			this.POLabel.Name = "POLabel";
			this.POLabel.Size = new System.Drawing.Size(120, 20);
			this.POLabel.TabIndex = 59;
			this.POLabel.Text = "PO#:";
			// 
			// POTextBox
			// 
			this.POTextBox.Location = new System.Drawing.Point(128, 134);
			this.POTextBox.MaxLength = 30;
			this.POTextBox.Name = "POTextBox";
			this.POTextBox.Size = new System.Drawing.Size(192, 20);
			this.POTextBox.TabIndex = 60;
			this.POTextBox.Text = "";
			// 
			// TrailerNumberLabel
			// 
			this.TrailerNumberLabel.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
			this.TrailerNumberLabel.Location = new System.Drawing.Point(8, 160);
			this.TrailerNumberLabel.Name = "TrailerNumberLabel";
			this.TrailerNumberLabel.Size = new System.Drawing.Size(120, 20);
			this.TrailerNumberLabel.TabIndex = 61;
			this.TrailerNumberLabel.Text = "Trailer#:";
			// 
			// TrailerNumberTextBox
			// 
			this.TrailerNumberTextBox.Location = new System.Drawing.Point(128, 158);
			this.TrailerNumberTextBox.MaxLength = 30;
			this.TrailerNumberTextBox.Name = "TrailerNumberTextBox";
			this.TrailerNumberTextBox.Size = new System.Drawing.Size(192, 20);
			this.TrailerNumberTextBox.TabIndex = 62;
			this.TrailerNumberTextBox.Text = "";
			// 
			// SealNumbersLabel
			// 
			this.SealNumbersLabel.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
			this.SealNumbersLabel.Location = new System.Drawing.Point(8, 184);
			this.SealNumbersLabel.Name = "SealNumbersLabel";
			this.SealNumbersLabel.Size = new System.Drawing.Size(120, 20);
			this.SealNumbersLabel.TabIndex = 63;
			this.SealNumbersLabel.Text = "Seal number(s):";
			// 
			// SealNumbersTextBox
			// 
			this.SealNumbersTextBox.Location = new System.Drawing.Point(128, 182);
			this.SealNumbersTextBox.MaxLength = 40;
			this.SealNumbersTextBox.Name = "SealNumbersTextBox";
			this.SealNumbersTextBox.Size = new System.Drawing.Size(192, 20);
			this.SealNumbersTextBox.TabIndex = 64;
			this.SealNumbersTextBox.Text = "";
			// 
			// ERNumberLabel
			// 
			this.ERNumberLabel.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
			this.ERNumberLabel.Location = new System.Drawing.Point(8, 208);
			this.ERNumberLabel.Name = "ERNumberLabel";
			this.ERNumberLabel.Size = new System.Drawing.Size(120, 20);
			this.ERNumberLabel.TabIndex = 65;
			this.ERNumberLabel.Text = "Emergency phone:";
			// 
			// ERNumberTextBox
			// 
			this.ERNumberTextBox.Location = new System.Drawing.Point(128, 206);
			this.ERNumberTextBox.MaxLength = 30;
			this.ERNumberTextBox.Name = "ERNumberTextBox";
			this.ERNumberTextBox.Size = new System.Drawing.Size(192, 20);
			this.ERNumberTextBox.TabIndex = 66;
			this.ERNumberTextBox.Text = "";
			// 
			// CodLabel
			// 
			this.CodLabel.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
			this.CodLabel.Location = new System.Drawing.Point(8, 20);
			this.CodLabel.Name = "CodLabel";
			this.CodLabel.Size = new System.Drawing.Size(120, 20);
			this.CodLabel.TabIndex = 67;
			this.CodLabel.Text = "COD amount: $";
			// 
			// CodTextBox
			// 
			this.CodTextBox.Location = new System.Drawing.Point(128, 18);
			this.CodTextBox.MaxLength = 12;
			this.CodTextBox.Name = "CodTextBox";
			this.CodTextBox.Size = new System.Drawing.Size(100, 20);
			this.CodTextBox.TabIndex = 68;
			this.CodTextBox.Text = "";
			// 
			// CODFeeTermsLabel
			// 
			this.CODFeeTermsLabel.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
			this.CODFeeTermsLabel.Location = new System.Drawing.Point(8, 46);
			this.CODFeeTermsLabel.Name = "CODFeeTermsLabel";
			this.CODFeeTermsLabel.Size = new System.Drawing.Size(120, 20);
			this.CODFeeTermsLabel.TabIndex = 69;
			this.CODFeeTermsLabel.Text = "Fee terms:";
			// 
			// CODFeeTermsCollectRadioButton
			// 
			this.CODFeeTermsCollectRadioButton.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
			this.CODFeeTermsCollectRadioButton.Location = new System.Drawing.Point(128, 44);
			this.CODFeeTermsCollectRadioButton.Name = "CODFeeTermsCollectRadioButton";
			this.CODFeeTermsCollectRadioButton.Size = new System.Drawing.Size(80, 20);
			this.CODFeeTermsCollectRadioButton.TabIndex = 70;
			this.CODFeeTermsCollectRadioButton.Text = "Collect";
			// 
			// CODFeeTermsPrepaidRadioButton
			// 
			this.CODFeeTermsPrepaidRadioButton.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
			this.CODFeeTermsPrepaidRadioButton.Location = new System.Drawing.Point(208, 44);
			this.CODFeeTermsPrepaidRadioButton.Name = "CODFeeTermsPrepaidRadioButton";
			this.CODFeeTermsPrepaidRadioButton.Size = new System.Drawing.Size(80, 20);
			this.CODFeeTermsPrepaidRadioButton.TabIndex = 71;
			this.CODFeeTermsPrepaidRadioButton.Text = "Prepaid";
			// 
			// CustomerCheckOKCheckBox
			// 
			this.CustomerCheckOKCheckBox.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
			this.CustomerCheckOKCheckBox.Location = new System.Drawing.Point(8, 70);
			this.CustomerCheckOKCheckBox.Name = "CustomerCheckOKCheckBox";
			this.CustomerCheckOKCheckBox.Size = new System.Drawing.Size(300, 20);
			this.CustomerCheckOKCheckBox.TabIndex = 72;
			this.CustomerCheckOKCheckBox.Text = "Customer check acceptable";
			// 
			// DeclaredValueLabel
			// 
			this.DeclaredValueLabel.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
			this.DeclaredValueLabel.Location = new System.Drawing.Point(8, 18);
			this.DeclaredValueLabel.Name = "DeclaredValueLabel";
			this.DeclaredValueLabel.Size = new System.Drawing.Size(110, 20);
			this.DeclaredValueLabel.TabIndex = 73;
			this.DeclaredValueLabel.Text = "Declared value:";
			// 
			// DeclaredValueTextBox
			// 
			this.DeclaredValueTextBox.Location = new System.Drawing.Point(118, 16);
			this.DeclaredValueTextBox.MaxLength = 20;
			this.DeclaredValueTextBox.Name = "DeclaredValueTextBox";
			this.DeclaredValueTextBox.Size = new System.Drawing.Size(100, 20);
			this.DeclaredValueTextBox.TabIndex = 74;
			this.DeclaredValueTextBox.Text = "";
			// 
			// PerLabel
			// 
			this.PerLabel.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
			this.PerLabel.Location = new System.Drawing.Point(226, 18);
			this.PerLabel.Name = "PerLabel";
			this.PerLabel.Size = new System.Drawing.Size(32, 20);
			this.PerLabel.TabIndex = 75;
			this.PerLabel.Text = "per";
			// 
			// PerTextBox
			// 
			this.PerTextBox.Location = new System.Drawing.Point(258, 16);
			this.PerTextBox.MaxLength = 20;
			this.PerTextBox.Name = "PerTextBox";
			this.PerTextBox.Size = new System.Drawing.Size(100, 20);
			this.PerTextBox.TabIndex = 76;
			this.PerTextBox.Text = "";
			// 
			// SpecialInstructionsLabel
			// 
			this.SpecialInstructionsLabel.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
			this.SpecialInstructionsLabel.Location = new System.Drawing.Point(372, 18);
			this.SpecialInstructionsLabel.Name = "SpecialInstructionsLabel";
			this.SpecialInstructionsLabel.Size = new System.Drawing.Size(150, 20);
			this.SpecialInstructionsLabel.TabIndex = 77;
			this.SpecialInstructionsLabel.Text = "Special instructions:";
			// 
			// SpecialInstructionsComboBox
			// 
			this.SpecialInstructionsComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.SpecialInstructionsComboBox.Items.AddRange(new object[] {
			"Call before delivery",
			"Liftgate required",
			"Do not double stack",
			"Keep dry",
			"Inside delivery"});
			this.SpecialInstructionsComboBox.Location = new System.Drawing.Point(522, 16);
			this.SpecialInstructionsComboBox.Name = "SpecialInstructionsComboBox";
			this.SpecialInstructionsComboBox.Size = new System.Drawing.Size(458, 21);
			this.SpecialInstructionsComboBox.TabIndex = 78;
			this.SpecialInstructionsComboBox.SelectedIndexChanged += new System.EventHandler(this.SpecialInstructionsComboBox_SelectedIndexChanged);
			// 
			// SpecialInstructionsTextBox
			// 
			this.SpecialInstructionsTextBox.Location = new System.Drawing.Point(8, 42);
			this.SpecialInstructionsTextBox.MaxLength = 200;
			this.SpecialInstructionsTextBox.Name = "SpecialInstructionsTextBox";
			this.SpecialInstructionsTextBox.Size = new System.Drawing.Size(972, 20);
			this.SpecialInstructionsTextBox.TabIndex = 79;
			this.SpecialInstructionsTextBox.Text = "";
			// 
			// ShipGroupBox
			// 
			this.ShipGroupBox.Controls.AddRange(new System.Windows.Forms.Control[] {
			this.ShipLabel,
			this.ShipNameLabel,
			this.ShipNameTextBox,
			this.ShipAddressLabel,
			this.ShipAddressTextBox,
			this.ShipCityStateZipLabel,
			this.ShipCityStateZipTextBox,
			this.ShipperPhoneLabel,
			this.ShipperPhoneTextBox,
			this.SIDLabel,
			this.SIDTextBox,
			this.ShipFOB});
			this.ShipGroupBox.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.ShipGroupBox.Location = new System.Drawing.Point(4, 0);
			this.ShipGroupBox.Name = "ShipGroupBox";
			this.ShipGroupBox.Size = new System.Drawing.Size(326, 160);
			this.ShipGroupBox.TabIndex = 80;
			this.ShipGroupBox.TabStop = false;
			this.ShipGroupBox.Text = "";
			// 
			// ThirdPartyGroupBox
			// 
			this.ThirdPartyGroupBox.Controls.AddRange(new System.Windows.Forms.Control[] {
			this.ThirdPartyBillingLabel,
			this.ThirdPartyBillingNameLabel,
			this.ThirdPartyBillingNameTextBox,
			this.ThirdPartyBillingAddressLabel,
			this.ThirdPartyBillingAddressTextBox,
			this.ThirdPartyBillingCityStateZipLabel,
			this.ThirdPartyBillingCityTextBox,
			this.ThirdPartyPhoneLabel,
			this.ThirdPartyPhoneTextBox,
			this.importOutlookThirdPartyButton,
			this.SaveToOutlookThirdPartyButton,
			this.bingThirdPartyButton});
			this.ThirdPartyGroupBox.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.ThirdPartyGroupBox.Location = new System.Drawing.Point(4, 164);
			this.ThirdPartyGroupBox.Name = "ThirdPartyGroupBox";
			this.ThirdPartyGroupBox.Size = new System.Drawing.Size(326, 194);
			this.ThirdPartyGroupBox.TabIndex = 81;
			this.ThirdPartyGroupBox.TabStop = false;
			this.ThirdPartyGroupBox.Text = "";
			// 
			// ConsGroupBox
			// 
			this.ConsGroupBox.Controls.AddRange(new System.Windows.Forms.Control[] {
			this.ConsigneeLabel,
			this.ConsNameLabel,
			this.ConsNameTextBox,
			this.ConsAddressLabel,
			this.ConsAddressTextBox,
			this.ConCityStateZipLabel,
			this.ConsCityStateZipTextBox,
			this.ConsPhoneLabel,
			this.ConsPhoneTextBox,
			this.CIDLabel,
			this.CIDTextBox,
			this.ConsFOB,
			this.LocationLabel,
			this.LocationTextBox,
			this.openConsigneeButton,
			this.saveConsigneeButton,
			this.cityStateSearchButton,
			this.importOutlookButton,
			this.saveToOutlookConsigneeButton,
			this.bingConsigneeButtton});
			this.ConsGroupBox.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.ConsGroupBox.Location = new System.Drawing.Point(334, 0);
			this.ConsGroupBox.Name = "ConsGroupBox";
			this.ConsGroupBox.Size = new System.Drawing.Size(330, 288);
			this.ConsGroupBox.TabIndex = 82;
			this.ConsGroupBox.TabStop = false;
			this.ConsGroupBox.Text = "";
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.AddRange(new System.Windows.Forms.Control[] {
			this.FreightChargesLabel,
			this.PrepaidRadioButton,
			this.CollectRadioButton,
			this.ThirdPartyRadioButton,
			this.MasterBOLCheckBox});
			this.groupBox2.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.groupBox2.Location = new System.Drawing.Point(334, 292);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(330, 66);
			this.groupBox2.TabIndex = 83;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "";
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.AddRange(new System.Windows.Forms.Control[] {
			this.bolDateTimePicker,
			this.CarrierLabel,
			this.CarrierComboBox,
			this.ProLabel,
			this.ProTextBox,
			this.bolNumberLable,
			this.bolNumberTextBox,
			this.scacLabel,
			this.scacTextBox,
			this.POLabel,
			this.POTextBox,
			this.TrailerNumberLabel,
			this.TrailerNumberTextBox,
			this.SealNumbersLabel,
			this.SealNumbersTextBox,
			this.ERNumberLabel,
			this.ERNumberTextBox});
			this.groupBox1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.groupBox1.Location = new System.Drawing.Point(668, 0);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(328, 238);
			this.groupBox1.TabIndex = 84;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Date, carrier and numbers";
			// 
			// CODGroupBox
			// 
			this.CODGroupBox.Controls.AddRange(new System.Windows.Forms.Control[] {
			this.CodLabel,
			this.CodTextBox,
			this.CODFeeTermsLabel,
			this.CODFeeTermsCollectRadioButton,
			this.CODFeeTermsPrepaidRadioButton,
			this.CustomerCheckOKCheckBox});
			this.CODGroupBox.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.CODGroupBox.Location = new System.Drawing.Point(668, 242);
			this.CODGroupBox.Name = "CODGroupBox";
			this.CODGroupBox.Size = new System.Drawing.Size(328, 116);
			this.CODGroupBox.TabIndex = 85;
			this.CODGroupBox.TabStop = false;
			this.CODGroupBox.Text = "COD";
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.AddRange(new System.Windows.Forms.Control[] {
			this.DeclaredValueLabel,
			this.DeclaredValueTextBox,
			this.PerLabel,
			this.PerTextBox,
			this.SpecialInstructionsLabel,
			this.SpecialInstructionsComboBox,
			this.SpecialInstructionsTextBox});
			this.groupBox3.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.groupBox3.Location = new System.Drawing.Point(4, 362);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(992, 68);
			this.groupBox3.TabIndex = 86;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "";
			// 
			// bolDataGrid
			// 
			this.bolDataGrid.AlternatingBackColor = System.Drawing.Color.GhostWhite;
			this.bolDataGrid.BackgroundColor = System.Drawing.Color.Lavender;
			this.bolDataGrid.CaptionBackColor = System.Drawing.Color.RoyalBlue;
			this.bolDataGrid.CaptionForeColor = System.Drawing.Color.White;
			this.bolDataGrid.CaptionText = "Commodities";
			this.bolDataGrid.DataMember = "";
			this.bolDataGrid.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.bolDataGrid.Location = new System.Drawing.Point(4, 434);
			this.bolDataGrid.Name = "bolDataGrid";
			this.bolDataGrid.ReadOnly = true;
			this.bolDataGrid.Size = new System.Drawing.Size(992, 166);
			this.bolDataGrid.TabIndex = 87;
			// 
			// importMaterialsButton
			// 
			this.importMaterialsButton.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(255)), ((System.Byte)(0)));
			this.importMaterialsButton.Location = new System.Drawing.Point(4, 604);
			this.importMaterialsButton.Name = "importMaterialsButton";
			this.importMaterialsButton.Size = new System.Drawing.Size(88, 48);
			this.importMaterialsButton.TabIndex = 88;
			this.importMaterialsButton.Click += new System.EventHandler(this.button2_Click);
			this.importMaterialsButton.Load += new System.EventHandler(this.importMaterialsButton_Load);
			// 
			// addCommodityButton2
			// 
			this.addCommodityButton2.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(255)), ((System.Byte)(0)));
			this.addCommodityButton2.Location = new System.Drawing.Point(94, 604);
			this.addCommodityButton2.Name = "addCommodityButton2";
			this.addCommodityButton2.Size = new System.Drawing.Size(88, 48);
			this.addCommodityButton2.TabIndex = 89;
			this.addCommodityButton2.Click += new System.EventHandler(this.AddCommodityButton_Click);
			this.addCommodityButton2.Load += new System.EventHandler(this.addCommodityButton2_Load);
			// 
			// deleteCommodityButton
			// 
			this.deleteCommodityButton.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(255)), ((System.Byte)(0)));
			this.deleteCommodityButton.Location = new System.Drawing.Point(184, 604);
			this.deleteCommodityButton.Name = "deleteCommodityButton";
			this.deleteCommodityButton.Size = new System.Drawing.Size(88, 48);
			this.deleteCommodityButton.TabIndex = 90;
			this.deleteCommodityButton.Click += new System.EventHandler(this.DeleteCommodity_Click);
			this.deleteCommodityButton.Load += new System.EventHandler(this.deleteCommodityButton_Load);
			// 
			// openTemplateButton2
			// 
			this.openTemplateButton2.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(255)), ((System.Byte)(0)));
			this.openTemplateButton2.Location = new System.Drawing.Point(274, 604);
			this.openTemplateButton2.Name = "openTemplateButton2";
			this.openTemplateButton2.Size = new System.Drawing.Size(88, 48);
			this.openTemplateButton2.TabIndex = 91;
			this.openTemplateButton2.Click += new System.EventHandler(this.OpenTemplateButton_Click);
			this.openTemplateButton2.Load += new System.EventHandler(this.openTemplateButton2_Load);
			// 
			// saveTemplateButton2
			// 
			this.saveTemplateButton2.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(255)), ((System.Byte)(0)));
			this.saveTemplateButton2.Location = new System.Drawing.Point(364, 604);
			this.saveTemplateButton2.Name = "saveTemplateButton2";
			this.saveTemplateButton2.Size = new System.Drawing.Size(88, 48);
			this.saveTemplateButton2.TabIndex = 92;
			this.saveTemplateButton2.Click += new System.EventHandler(this.SaveTemplateButton_Click);
			this.saveTemplateButton2.Load += new System.EventHandler(this.saveTemplateButton2_Load);
			// 
			// windowsBolButton
			// 
			this.windowsBolButton.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(255)), ((System.Byte)(0)));
			this.windowsBolButton.Location = new System.Drawing.Point(454, 604);
			this.windowsBolButton.Name = "windowsBolButton";
			this.windowsBolButton.Size = new System.Drawing.Size(88, 48);
			this.windowsBolButton.TabIndex = 93;
			this.windowsBolButton.Click += new System.EventHandler(this.windowsBolButton_Click);
			this.windowsBolButton.Load += new System.EventHandler(this.windowsBolButton_Load);
			this.windowsBolButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.windowsBolButton_KeyDown);
			// 
			// adobeBolButton
			// 
			this.adobeBolButton.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(255)), ((System.Byte)(0)));
			this.adobeBolButton.Location = new System.Drawing.Point(544, 604);
			this.adobeBolButton.Name = "adobeBolButton";
			this.adobeBolButton.Size = new System.Drawing.Size(88, 48);
			this.adobeBolButton.TabIndex = 94;
			this.adobeBolButton.Click += new System.EventHandler(this.adobeBolButton_Click);
			this.adobeBolButton.Load += new System.EventHandler(this.adobeBolButton_Load);
			this.adobeBolButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.adobeBolButton_KeyDown);
			// 
			// windowsLabelsButton
			// 
			this.windowsLabelsButton.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(255)), ((System.Byte)(0)));
			this.windowsLabelsButton.Location = new System.Drawing.Point(634, 604);
			this.windowsLabelsButton.Name = "windowsLabelsButton";
			this.windowsLabelsButton.Size = new System.Drawing.Size(88, 48);
			this.windowsLabelsButton.TabIndex = 95;
			this.windowsLabelsButton.Click += new System.EventHandler(this.windowsLabelsButton_Click);
			this.windowsLabelsButton.Load += new System.EventHandler(this.windowsLabelsButton_Load);
			this.windowsLabelsButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.windowsLabelsButton_KeyDown);
			// 
			// adobeLabelsButton
			// 
			this.adobeLabelsButton.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(255)), ((System.Byte)(0)));
			this.adobeLabelsButton.Location = new System.Drawing.Point(724, 604);
			this.adobeLabelsButton.Name = "adobeLabelsButton";
			this.adobeLabelsButton.Size = new System.Drawing.Size(88, 48);
			this.adobeLabelsButton.TabIndex = 96;
			this.adobeLabelsButton.Click += new System.EventHandler(this.adobeLabelsButton_Click);
			this.adobeLabelsButton.Load += new System.EventHandler(this.adobeLabelsButton_Load);
			this.adobeLabelsButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.adobeLabelsButton_KeyDown);
			// 
			// kb1
			// 
			this.kb1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(255)), ((System.Byte)(0)));
			this.kb1.Location = new System.Drawing.Point(814, 604);
			this.kb1.Name = "kb1";
			this.kb1.Size = new System.Drawing.Size(88, 48);
			this.kb1.TabIndex = 97;
			this.kb1.Click += new System.EventHandler(this.kb1_Click);
			this.kb1.Load += new System.EventHandler(this.kb1_Load);
			// 
			// button1
			// 
			this.button1.Location = new System.Drawing.Point(906, 614);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(84, 28);
			this.button1.TabIndex = 98;
			this.button1.Text = "VICS PDF";
			this.button1.Click += new System.EventHandler(this.button1_Click_1);
			// 
			// MainMenu
			// 
			this.MainMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
			this.File,
			this.MenuOutlook,
			this.MenuPrint});
			// 
			// File
			// 
			this.File.Index = 0;
			this.File.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
			this.MenuOpenTemplate,
			this.MenuSaveTemplate,
			this.MenuOpenConsignee,
			this.MenuSaveConsignee,
			this.MenuLookUpCityState,
			this.MenuImportHazmats,
			this.MenuAddCommodity,
			this.MenuDeleteCommodity,
			this.BillOfLading,
			this.VicsBillOfLading});
			this.File.Text = "&File";
			// 
			// MenuOpenTemplate
			// 
			this.MenuOpenTemplate.Index = 0;
			this.MenuOpenTemplate.Text = "Open template...";
			this.MenuOpenTemplate.Click += new System.EventHandler(this.MenuOpenTemplate_Click);
			// 
			// MenuSaveTemplate
			// 
			this.MenuSaveTemplate.Index = 1;
			this.MenuSaveTemplate.Text = "Save template...";
			this.MenuSaveTemplate.Click += new System.EventHandler(this.MenuSaveTemplate_Click);
			// 
			// MenuOpenConsignee
			// 
			this.MenuOpenConsignee.Index = 2;
			this.MenuOpenConsignee.Text = "Open consignee...";
			this.MenuOpenConsignee.Click += new System.EventHandler(this.MenuOpenConsignee_Click);
			// 
			// MenuSaveConsignee
			// 
			this.MenuSaveConsignee.Index = 3;
			this.MenuSaveConsignee.Text = "Save consignee...";
			this.MenuSaveConsignee.Click += new System.EventHandler(this.MenuSaveConsignee_Click);
			// 
			// MenuLookUpCityState
			// 
			this.MenuLookUpCityState.Index = 4;
			this.MenuLookUpCityState.Text = "Look up city, state and zip...";
			this.MenuLookUpCityState.Click += new System.EventHandler(this.MenuLookUpCityState_Click);
			// 
			// MenuImportHazmats
			// 
			this.MenuImportHazmats.Index = 5;
			this.MenuImportHazmats.Text = "Import loaded materials";
			this.MenuImportHazmats.Click += new System.EventHandler(this.MenuImportHazmats_Click);
			// 
			// MenuAddCommodity
			// 
			this.MenuAddCommodity.Index = 6;
			this.MenuAddCommodity.Text = "Add commodity...";
			this.MenuAddCommodity.Click += new System.EventHandler(this.MenuAddCommodity_Click);
			// 
			// MenuDeleteCommodity
			// 
			this.MenuDeleteCommodity.Index = 7;
			this.MenuDeleteCommodity.Text = "Delete commodity";
			this.MenuDeleteCommodity.Click += new System.EventHandler(this.MenuDeleteCommodity_Click);
			// 
			// BillOfLading
			// 
			this.BillOfLading.Index = 8;
			this.BillOfLading.RadioCheck = true;
			this.BillOfLading.Text = "Bill of lading";
			this.BillOfLading.Click += new System.EventHandler(this.BillOfLading_Click);
			// 
			// VicsBillOfLading
			// 
			this.VicsBillOfLading.Index = 9;
			this.VicsBillOfLading.RadioCheck = true;
			this.VicsBillOfLading.Text = "VICS bill of lading";
			this.VicsBillOfLading.Click += new System.EventHandler(this.VicsBillOfLading_Click);
			// 
			// MenuOutlook
			// 
			this.MenuOutlook.Index = 1;
			this.MenuOutlook.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
			this.ImportConsignee,
			this.SaveConsignee,
			this.Import3rdParty,
			this.Save3rdParty});
			this.MenuOutlook.Text = "&Outlook";
			// 
			// ImportConsignee
			// 
			this.ImportConsignee.Index = 0;
			this.ImportConsignee.Text = "Import consignee";
			this.ImportConsignee.Click += new System.EventHandler(this.ImportConsignee_Click);
			// 
			// SaveConsignee
			// 
			this.SaveConsignee.Index = 1;
			this.SaveConsignee.Text = "Save consignee";
			this.SaveConsignee.Click += new System.EventHandler(this.SaveConsignee_Click);
			// 
			// Import3rdParty
			// 
			this.Import3rdParty.Index = 2;
			this.Import3rdParty.Text = "Import third party";
			this.Import3rdParty.Click += new System.EventHandler(this.Import3rdParty_Click);
			// 
			// Save3rdParty
			// 
			this.Save3rdParty.Index = 3;
			this.Save3rdParty.Text = "Save third party";
			this.Save3rdParty.Click += new System.EventHandler(this.Save3rdParty_Click);
			// 
			// MenuPrint
			// 
			this.MenuPrint.Index = 2;
			this.MenuPrint.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
			this.MenuBillofLading,
			this.MenuBillOfLadingPDF,
			this.MenuVicsBillOfLading,
			this.Address,
			this.AddressPDF});
			this.MenuPrint.Text = "&Print";
			// 
			// MenuBillofLading
			// 
			this.MenuBillofLading.Index = 0;
			this.MenuBillofLading.Text = "Bill of lading...";
			this.MenuBillofLading.Click += new System.EventHandler(this.MenuBillofLading_Click);
			// 
			// MenuBillOfLadingPDF
			// 
			this.MenuBillOfLadingPDF.Index = 1;
			this.MenuBillOfLadingPDF.Text = "Bill of lading (PDF)";
			this.MenuBillOfLadingPDF.Click += new System.EventHandler(this.MenuBillOfLadingPDF_Click);
			// 
			// MenuVicsBillOfLading
			// 
			this.MenuVicsBillOfLading.Index = 2;
			this.MenuVicsBillOfLading.Text = "VICS bill of lading (PDF)";
			this.MenuVicsBillOfLading.Click += new System.EventHandler(this.MenuVicsBillOfLading_Click);
			// 
			// Address
			// 
			this.Address.Index = 3;
			this.Address.Text = "Shipping labels...";
			this.Address.Click += new System.EventHandler(this.Address_Click);
			// 
			// AddressPDF
			// 
			this.AddressPDF.Index = 4;
			this.AddressPDF.Text = "Shipping labels (PDF)";
			this.AddressPDF.Click += new System.EventHandler(this.PrintShippingLabelsPDFButtton_Click);
			// 
			// printBOL
			// 
			this.printBOL.EndPrint += new System.Drawing.Printing.PrintEventHandler(this.printBOL_EndPrint);
			this.printBOL.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printBOL_PrintPage);
			// 
			// printLabels
			// 
			this.printLabels.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printLabels_PrintPage);
			// 
			// PrintPreviewBOLDialog
			// 
			this.PrintPreviewBOLDialog.Document = this.printBOL;
			this.PrintPreviewBOLDialog.Name = "PrintPreviewBOLDialog";
			this.PrintPreviewBOLDialog.Visible = false;
			// 
			// SaveConsngAddrssDialog
			// 
			this.SaveConsngAddrssDialog.Filter = "Consignee files (*.ezc)|*.ezc";
			// 
			// bol
			// 
			this.AutoScale = false;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.AutoScroll = true;
			this.BackColor = System.Drawing.Color.Gainsboro;
			this.ClientSize = new System.Drawing.Size(1000, 656);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
			this.ShipGroupBox,
			this.ThirdPartyGroupBox,
			this.ConsGroupBox,
			this.groupBox2,
			this.groupBox1,
			this.CODGroupBox,
			this.groupBox3,
			this.bolDataGrid,
			this.importMaterialsButton,
			this.addCommodityButton2,
			this.deleteCommodityButton,
			this.openTemplateButton2,
			this.saveTemplateButton2,
			this.windowsBolButton,
			this.adobeBolButton,
			this.windowsLabelsButton,
			this.adobeLabelsButton,
			this.kb1,
			this.button1});
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.KeyPreview = true;
			this.Menu = this.MainMenu;
			this.Name = "bol";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Create Bill of Lading";
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.bol_KeyDown);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.bol_Closing);
			this.Load += new System.EventHandler(this.bol_Load);
			this.ShipGroupBox.ResumeLayout(false);
			this.ThirdPartyGroupBox.ResumeLayout(false);
			this.ConsGroupBox.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.CODGroupBox.ResumeLayout(false);
			this.groupBox3.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.bolDataGrid)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Sets the barcode kind named in a *BarCodePref.txt file, such as "Code 128" or "Data
		/// Matrix". An unknown name throws and leaves the kind as it was.
		/// </summary>
		private void SeTBarCode(string pref, BarcodeProfessional bcp)
		{
			// Spaces are removed and case is ignored, so "Code 128" becomes "Code128" and "data
			// matrix" becomes "datamatrix", and each is matched against the Symbology member
			// names. A pref that is only spaces becomes an empty string, which Enum.Parse rejects
			// with ArgumentException; a null pref throws at Replace.
			bcp.Symbology = (Symbology)Enum.Parse(typeof(Symbology), pref.Replace(" ", ""), true);
		}

		/// <summary>
		/// The keyboard minimizes when its own window is closed; the next kb1 click shows it again.
		/// Shown again, it sits under the form.
		/// </summary>
		private void keyb_SizeChanged(object sender, System.EventArgs e)
		{
			// Any exception from reading or moving the keyboard window is swallowed, so a resize
			// never raises an error into the keyboard's event dispatch.
			try
			{
				if (keyb.WindowState == FormWindowState.Minimized)
				{
					// Clearing the flag makes the next kb1 click take the show branch and not try
					// to close an already minimized window.
					kebInit = false;
				}
				else if (kebInit)
				{
					// Centres the keyboard on the form horizontally and puts its top edge at the
					// form's bottom edge: with the form at (100, 50), sized 1000 by 700, and a
					// keyboard 400 wide, X = 500 + 100 - 200 = 400 and Y = 50 + 700 = 750.
					keyb.Location = new Point((this.Width/2 + this.Location.X) - keyb.Width/2, this.Location.Y + this.Height);
				}
			}
			catch{}
		}

		/// <summary>
		/// Toggles the on-screen keyboard. When kebInit is set, the keyboard is closed; otherwise
		/// it is shown, restored to normal size, placed under the form, and focus goes to the
		/// shipper name box.
		/// </summary>
		private void kb1_Click(object sender, System.EventArgs e)
		{
			if (kebInit)
			{
				try
				{
					keyb.Close();
					// The flag is cleared only if Close returns without throwing; after a failed
					// Close it stays set, so the next click tries to close again.
					kebInit = false;
				}
				catch{}
			}
			else
			{
				keyb.Show();
				// The flag is set before WindowState changes, so a SizeChanged raised by restoring
				// a minimized keyboard already sees kebInit as true and repositions the window.
				kebInit = true;
				keyb.WindowState = FormWindowState.Normal;
				try
				{
					// Same placement formula as in keyb_SizeChanged; if it fails, the keyboard
					// stays shown and kebInit stays set.
					keyb.Location = new Point((this.Width/2 + this.Location.X) - keyb.Width/2, this.Location.Y + this.Height);
				}
				catch{}
				ShipNameTextBox.Focus();
			}
		}

		private void kb1_Load(object sender, System.EventArgs e)
		{
			kb1.setTipTxt = "Virtual keyboard";
			kb1.KEYBOARD();
			// Runs at the button's Load, after InitializeComponent has set the form's BackColor to
			// Gainsboro, so that color is what gets passed on.
			kb1.SetBackColor(BackColor);
		}

		/// <summary>
		/// This handler is wired to importMaterialsButton.Load, while the button's Click goes to
		/// button2_Click.
		/// </summary>
		private void importMaterialsButton_Load(object sender, System.EventArgs e)
		{
			importMaterialsButton.setTipTxt = "Import the loaded materials";
			importMaterialsButton.IMPORT_MATERIALS();
			importMaterialsButton.SetBackColor(BackColor);
		}

		/// <summary>
		/// Click on this button is routed to AddCommodityButton_Click, the same handler name as the
		/// add-commodity button field.
		/// </summary>
		private void addCommodityButton2_Load(object sender, System.EventArgs e)
		{
			addCommodityButton2.setTipTxt = "Add a commodity";
			addCommodityButton2.ADD_COMMODITY();
			addCommodityButton2.SetBackColor(BackColor);
		}

		/// <summary>
		/// Click on this button is routed to DeleteCommodity_Click.
		/// </summary>
		private void deleteCommodityButton_Load(object sender, System.EventArgs e)
		{
			deleteCommodityButton.setTipTxt = "Delete the selected commodity";
			deleteCommodityButton.DELETE_COMMODITY();
			deleteCommodityButton.SetBackColor(BackColor);
		}

		/// <summary>
		/// Click on this button is routed to OpenTemplateButton_Click.
		/// </summary>
		private void openTemplateButton2_Load(object sender, System.EventArgs e)
		{
			openTemplateButton2.setTipTxt = "Open a bill of lading template";
			openTemplateButton2.OPEN_TEMPLATE();
			openTemplateButton2.SetBackColor(BackColor);
		}

		/// <summary>
		/// Click on this button is routed to SaveTemplateButton_Click.
		/// </summary>
		private void saveTemplateButton2_Load(object sender, System.EventArgs e)
		{
			saveTemplateButton2.setTipTxt = "Save this bill of lading as a template";
			saveTemplateButton2.SAVE_TEMPLATE();
			saveTemplateButton2.SetBackColor(BackColor);
		}

		/// <summary>
		/// Click on this button is routed to LookUpCityStateButton_Click, the handler for the city,
		/// state and zip lookup.
		/// </summary>
		private void cityStateSearchButton_Load(object sender, System.EventArgs e)
		{
			cityStateSearchButton.setTipTxt = "Look up city, state and zip";
			cityStateSearchButton.CITY_STATE_SEARCH();
			cityStateSearchButton.SetBackColor(BackColor);
		}

		/// <summary>
		/// Click on this button is routed to ThirdPartyBingButton_Click; unlike the two import and
		/// save buttons beside it in the third-party box, it has no KeyDown handler.
		/// </summary>
		private void bingThirdPartyButton_Load(object sender, System.EventArgs e)
		{
			bingThirdPartyButton.setTipTxt = "Yellow Pages on line";
			bingThirdPartyButton.YP();
			bingThirdPartyButton.SetBackColor(BackColor);
		}
	}
}
