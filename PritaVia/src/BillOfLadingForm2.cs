/*
 * Declares the controls, menu items, print documents and drawing objects of a Windows Forms window
 * for entering a bill of lading. These cover shipper, consignee and third-party billing blocks,
 * freight and COD terms, commodity and customer-order grids, and menus for printing, PDF output
 * and address import and export. Beyond the controls, the class keeps instance fields, starting at
 * zero, false or null, that carry state between calls, such as page counters, running totals and a
 * commodity cap of seven. The constructor builds the form through InitializeComponent, and Dispose
 * releases the components container when the form is disposed with managed cleanup.
 */
using System.IO;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Collections;
using System.Data.SqlClient;
using System.ComponentModel;
using Microsoft.VisualBasic.Compatibility;
using Microsoft.VisualBasic.Compatibility.VB6;
using Microsoft.Win32;
using Barcode;
using Obmevel.PDF;
using KeyBoardCls;
using EZButton;

namespace PritaVia
{
	public partial class BillOfLadingForm2 : System.Windows.Forms.Form
	{
		/// <summary>
		/// COD section controls: an amount box, a label, a customer-check checkbox and two radio
		/// buttons for whether the COD fee is collect or prepaid.
		/// </summary>
		private System.Windows.Forms.GroupBox CODGroupBox;
		private System.Windows.Forms.Label CodLabel;
		private System.Windows.Forms.TextBox CodTextBox;
		private System.Windows.Forms.Label CODFeeTermsLabel;
		private System.Windows.Forms.CheckBox CustomerCheckOKCheckBox;
		private System.Windows.Forms.RadioButton CODFeeTermsCollectRadioButton;
		private System.Windows.Forms.RadioButton CODFeeTermsPrepaidRadioButton;
		private System.Windows.Forms.TextBox CIDTextBox;
		private System.Windows.Forms.Label CIDLabel;
		private System.Windows.Forms.TextBox SealNumbersTextBox;
		private System.Windows.Forms.Label SealNumbersLabel;
		private System.Windows.Forms.TextBox LocationTextBox;
		private System.Windows.Forms.Label LocationLabel;
		private System.Windows.Forms.TextBox TrailerNumberTextBox;
		private System.Windows.Forms.Label TrailerNumberLabel;
		private System.Windows.Forms.DataGrid bolDataGrid;
		private System.Windows.Forms.Label POLabel;
		private System.Windows.Forms.TextBox POTextBox;
		private System.Windows.Forms.TextBox scacTextBox;
		private System.Windows.Forms.TextBox bolNumberTextBox;
		private System.Windows.Forms.TextBox ThirdPartyPhoneTextBox;
		private System.Windows.Forms.TextBox ConsPhoneTextBox;
		private System.Windows.Forms.TextBox ShipperPhoneTextBox;
		private System.Windows.Forms.TextBox PerTextBox;
		private System.Windows.Forms.TextBox DeclaredValueTextBox;
		private System.Windows.Forms.TextBox ProTextBox;
		private System.Windows.Forms.TextBox ERNumberTextBox;
		private System.Windows.Forms.TextBox SpecialInstructionsTextBox;
		private System.Windows.Forms.TextBox ThirdPartyBillingCityTextBox;
		private System.Windows.Forms.TextBox ThirdPartyBillingAddressTextBox;
		private System.Windows.Forms.TextBox ThirdPartyBillingNameTextBox;
		private System.Windows.Forms.TextBox ConsCityStateZipTextBox;
		private System.Windows.Forms.TextBox ShipCityStateZipTextBox;
		private System.Windows.Forms.TextBox ConsAddressTextBox;
		private System.Windows.Forms.TextBox ShipAddressTextBox;
		private System.Windows.Forms.TextBox ConsNameTextBox;
		private System.Windows.Forms.TextBox ShipNameTextBox;
		private System.Windows.Forms.Button ThirdPartySaveOutlookButton;
		private System.Windows.Forms.Button ThirdPartyImportOutlookButton;
		private System.Windows.Forms.Label scacLabel;
		private System.Windows.Forms.Label bolNumberLable;
		private System.Windows.Forms.Button LookUpCityStateButton;
		private System.Windows.Forms.Label ThirdPartyPhoneLabel;
		private System.Windows.Forms.Label ConsPhoneLabel;
		private System.Windows.Forms.Label ShipperPhoneLabel;
		private System.Windows.Forms.Label PerLabel;
		private System.Windows.Forms.Label DeclaredValueLabel;
		private System.Windows.Forms.Button SaveToOutlookButton;
		private System.Windows.Forms.Button OulookImportButton;
		private System.Windows.Forms.ComboBox SpecialInstructionsComboBox;
		private System.Windows.Forms.Label ProLabel;
		private System.Windows.Forms.ComboBox CarrierComboBox;
		private System.Windows.Forms.Label CarrierLabel;
		private System.Windows.Forms.Button button2;
		private System.Windows.Forms.Button SaveConsButton;
		private System.Windows.Forms.Button ConsAddressesButton;
		private System.Windows.Forms.Button PreviewPrintBOL;
		private System.Windows.Forms.Label ERNumberLabel;
		private System.Windows.Forms.Button DeleteCommodity;
		private System.Windows.Forms.Button AddCommodityButton;
		private System.Windows.Forms.Label SpecialInstructionsLabel;
		private System.Windows.Forms.Label ThirdPartyBillingCityStateZipLabel;
		private System.Windows.Forms.Label ThirdPartyBillingAddressLabel;
		private System.Windows.Forms.Label ThirdPartyBillingNameLabel;
		private System.Windows.Forms.Label ThirdPartyBillingLabel;
		private System.Windows.Forms.Label ConCityStateZipLabel;
		private System.Windows.Forms.Label ShipCityStateZipLabel;
		private System.Windows.Forms.Label ConsAddressLabel;
		private System.Windows.Forms.Label ShipAddressLabel;
		private System.Windows.Forms.Label ConsNameLabel;
		private System.Windows.Forms.Label ShipNameLabel;
		private System.Windows.Forms.Label ConsigneeLabel;
		private System.Windows.Forms.Label ShipLabel;
		private System.Windows.Forms.DateTimePicker bolDateTimePicker;
		private System.Windows.Forms.GroupBox ShipGroupBox;
		private System.Windows.Forms.CheckBox ShipFOB;
		private System.Windows.Forms.TextBox SIDTextBox;
		private System.Windows.Forms.Label SIDLabel;
		private System.Windows.Forms.GroupBox ConsGroupBox;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.CheckBox ConsFOB;
		private System.Windows.Forms.GroupBox ThirdPartyGroupBox;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.GroupBox groupBox2;
		/// <summary>
		/// Freight-charge terms offer three choices: prepaid, collect or third party.
		/// </summary>
		private System.Windows.Forms.RadioButton PrepaidRadioButton;
		private System.Windows.Forms.RadioButton CollectRadioButton;
		private System.Windows.Forms.RadioButton ThirdPartyRadioButton;
		private System.Windows.Forms.Label FreightChargesLabel;
		private System.Windows.Forms.CheckBox MasterBOLCheckBox;
		private System.Windows.Forms.PrintPreviewDialog PrintPreviewBOLDialog;
		private System.Windows.Forms.OpenFileDialog OpenConsngAddrssDialog;
		private System.Windows.Forms.SaveFileDialog SaveConsngAddrssDialog;
		/// <summary>
		/// Two separate PrintDocument fields, this one and printBOL below, let label printing and
		/// bill-of-lading printing run as independent print jobs.
		/// </summary>
		private System.Drawing.Printing.PrintDocument printLabels;
		private System.Windows.Forms.MainMenu MainMenu;
		private System.Windows.Forms.MenuItem File;
		private System.Windows.Forms.MenuItem BillOfLading;
		private System.Windows.Forms.MenuItem VicsBillOfLading;
		private System.Windows.Forms.MenuItem MenuImportHazmats;
		private System.Windows.Forms.MenuItem MenuOpenConsignee;
		private System.Windows.Forms.MenuItem MenuSaveConsignee;
		private System.Windows.Forms.MenuItem MenuOpenTemplate;
		private System.Windows.Forms.MenuItem MenuSaveTemplate;
		private System.Windows.Forms.MenuItem MenuAddCommodity;
		private System.Windows.Forms.MenuItem MenuDeleteCommodity;
		private System.Windows.Forms.MenuItem MenuLookUpCityState;
		private System.Windows.Forms.MenuItem MenuOutlook;
		private System.Windows.Forms.MenuItem ImportConsignee;
		private System.Windows.Forms.MenuItem SaveConsignee;
		private System.Windows.Forms.MenuItem Import3rdParty;
		private System.Windows.Forms.MenuItem Save3rdParty;
		private System.Windows.Forms.MenuItem MenuPrint;
		private System.Windows.Forms.MenuItem MenuBillofLading;
		private System.Windows.Forms.MenuItem MenuBillOfLadingPDF;
		private System.Windows.Forms.MenuItem MenuVicsBillOfLading;
		private System.Windows.Forms.MenuItem Address;
		private System.Windows.Forms.MenuItem AddressPDF;

		private System.Drawing.Printing.PrintDocument printBOL;
		/// <summary>
		/// Pen, font and brush are declared without instances, so they stay null until something
		/// assigns them.
		/// </summary>
		private System.Drawing.Pen pen;
		private System.Drawing.Font font;
		private System.Drawing.SolidBrush brush;
		/// <summary>
		/// HMList has no initializer and is null until assigned, unlike the two lists below, which
		/// start empty. Being non-generic ArrayLists, all three hold plain objects that must be
		/// cast when read back.
		/// </summary>
		private System.Collections.ArrayList HMList;
		private System.Collections.ArrayList ListOfCommodities = new System.Collections.ArrayList();
		private System.Collections.ArrayList ListOfCustomerOrderInfo = new System.Collections.ArrayList();
		private System.Windows.Forms.DataGrid CustomerOrderDataGrid;
		private System.Windows.Forms.MenuItem menuItem1;
		private System.Windows.Forms.MenuItem AddCustomerInfoMenu;
		private System.Windows.Forms.MenuItem DeleteCustomerInfoMenu;

		/// <summary>
		/// TechText and the three boolean flags start cleared, at zero and false.
		/// </summary>
		int TechText = 0;
		bool WaterFlammableText = false;
		bool WaterText = false;
		bool RadioactiveText = false;
		/// <summary>
		/// Null until a file path is stored.
		/// </summary>
		string FileFullPath = null;
		/// <summary>
		/// Paging state for printing. Because these are fields rather than locals, their values
		/// persist from one call to the next on the same form instance. Note that pageIndex starts
		/// at 1 while index and numOfPage start at 0.
		/// </summary>
		bool morePage = false;
		int numOfCommoditiesLeftToPrint = 0;
		int index = 0;
		int numOfPage = 0;
		int pageIndex = 1;
		/// <summary>
		/// Running totals: PcTotal is an integer count, while WeightTotal is a float, which keeps
		/// only about seven significant digits, so very large or finely fractional sums can lose
		/// precision.
		/// </summary>
		int PcTotal = 0;
		float WeightTotal = 0;
		/// <summary>
		/// Cap of seven commodities, held as a mutable field rather than a constant, so its value
		/// can change at run time.
		/// </summary>
		int MaxCommodities = 7;
		/// <summary>
		/// Null until a technical name is assigned.
		/// </summary>
		string technicalName = null;
		/// <summary>
		/// Two line lists that start empty and are separate from ListOfCommodities and
		/// ListOfCustomerOrderInfo above.
		/// </summary>
		ArrayList carrierInfoLine = new ArrayList();
		ArrayList customerInfoLine = new ArrayList();

		/// <summary>
		/// The controls and menus declared above can be used only after InitializeComponent has
		/// run.
		/// </summary>
		public BillOfLadingForm2()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Standard dispose pattern: the components container is released only when disposing is
		/// true, meaning a call from Dispose rather than a finalizer. The base call runs in both
		/// cases so the form's own handles are freed.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Starts null; the null check in Dispose means a form whose container was never created
		/// still disposes without error.
		/// </summary>
		private System.ComponentModel.Container components = null;
	}
}
