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
	public partial class BillOfLadingForm : System.Windows.Forms.Form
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
		private bool kebInit=false;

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
		public BillOfLadingForm()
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
				string LocalPOFilePath = System.Windows.Forms.Application.LocalUserAppDataPath + "\\POBarCodePref.txt";
				System.IO.StreamReader reader =new System.IO.StreamReader(LocalPOFilePath);
				string LocalPOFileBarCode;
				LocalPOFileBarCode = reader.ReadLine();
				LocalPOFileBarCode = LocalPOFileBarCode.Trim();
				POPref = LocalPOFileBarCode;
				reader.Close();
			}
			catch
			{

			}
			try
			{
				string LocalSCACFilePath = System.Windows.Forms.Application.LocalUserAppDataPath + "\\SCACBarCodePref.txt";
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
			try
			{
				string LocalPROFilePath = System.Windows.Forms.Application.LocalUserAppDataPath + "\\PROBarCodePref.txt";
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
			try
			{
				string LocalBOLFilePath = System.Windows.Forms.Application.LocalUserAppDataPath + "\\BOLBarCodePref.txt";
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
			base.Dispose( disposing );
		}
	}
}
