using System;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using System.Collections;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Threading;
using System.Data.OleDb;




namespace PritaVia
{
	/// <summary>
	/// Summary description for EZHazMat
	/// </summary>
	public partial class EZHazMat:System.Windows.Forms.Form
	{
		

		/// <summary>
		/// FO_DELETE combined with FOF_ALLOWUNDO sends files to the Recycle Bin instead of removing
		/// them outright. Adding FOF_NOCONFIRMATION skips the shell's prompt. Together the two
		/// flags give fFlags 0x50.
		/// </summary>
		private const	int FO_DELETE	=   3;
		private const	int FOF_ALLOWUNDO   =  0x40;
		private const	int FOF_NOCONFIRMATION  =  0x0010;

		
		/// <summary>
		/// Returns zero on success and nonzero on failure. fAnyOperationsAborted is set if the user
		/// cancels part of the operation.
		/// </summary>
		[DllImport("shell32.dll", CharSet=CharSet.Auto)]
		static extern int SHFileOperation(ref SHFILEOPSTRUCT FileOp);

		/// <summary>
		/// Every process that registers the same string gets the same message id, so both sides
		/// must pass identical text. A return of zero means registration failed.
		/// </summary>
		[DllImport("User32.dll")]
		private static extern int RegisterWindowMessage(string lpString);
      

		/// <summary>
		/// Retrieve a handle to the top-level window whose class name and window name
		/// match the specified strings.This function does not search child windows.
		/// This function does not	perform a case-sensitive search.
		///
		/// 
		/// </summary>
		/// <param name="lpClassName"> points to a null-terminated string that specifies the class name or
		/// is an atom that identifies the class name of the window to be found.</param>
		/// <param name="lpWindowName"> points to a null-terminated string that specifies the window name
		/// (the window’s title).  If this parameter is NULL, all window names match.</param>
		/// <returns>
		// If the function succeeds, the return value is the handle to the window that
		// has the specified class name and window name.
		// If the function fails, zero is returned.
		/// </returns>
		[DllImport("User32.dll")]
		public static extern int FindWindow(string lpClassName, string lpWindowName);



		/// <summary>
		/// WM_COPYDATA has to go through this synchronous call. The receiver may read the
		/// COPYDATASTRUCT only while SendMessage has not yet returned, and must copy anything it
		/// keeps.
		/// </summary>
		[DllImport("User32.dll")]
		public static extern int SendMessage(int hWnd, int Msg, int	wParam, ref COPYDATASTRUCT lParam);
	
		
		[DllImport("User32.dll")]
		public static extern int PostMessage(int hWnd,int Msg, int wParam,ref COPYDATASTRUCT lParam);
	


		/// <summary>
		/// Window handles are kept as int here, so a FindWindow result can be passed straight in.
		/// </summary>
		[DllImport("User32.dll")]
		public static extern int SendMessage(int hWnd, int Msg, int wParam, int lParam);


		
		[DllImport("User32.dll")]
		public static extern int PostMessage(int hWnd, int Msg, int wParam, int lParam);



		/// <summary>
		/// WM_USER (0x0400) is the first message id free for private use. WM_COPYDATA is 0x004A.
		/// </summary>
		public const int WM_USER =1024;       
		public const int WM_COPYDATA =74;
           
		// Messages for Hand held equipment
		// using SEND_MATERIAL for SET_MATERIAL:
		private const int SET_MATERIAL=41251;  
		private const int GET_MATERIAL=2733; 
		// Messages for Hand Held equipment 
		private const int MAXIMIZED_EZHAZMAT=41859;


		private System.Windows.Forms.StatusBarPanel statusBarPanel4;
		private System.Windows.Forms.Panel PlacardPanel;
	
		private System.Windows.Forms.SaveFileDialog saveFileDialog1;
		private EZButton.button TABLE_;
		private EZButton.button SETTING;
		private EZButton.button GLOSSARY_;
		private EZButton.button COMP_TABLE;
		private EZButton.button ERG_;
		private EZButton.button UNLOCK;
		private EZButton.button ADD_HM;
		private EZButton.button DELETE_HM_;
		private EZButton.button EDIT_HM;
		private EZButton.button INFO_;
		private EZButton.button SAVE_LOAD;
		private EZButton.button OPEN_LOAD;
		private EZButton.button NEW_LOAD;
		private EZButton.button DELETE_LOAD_;
		private EZButton.button CLIPBOARD_;
		private EZButton.button MANUAL;
		
		private EZButton.button BOL_;
		private EZButton.button INTERNET_;
		private EZButton.button REPORT_;
        private System.ComponentModel.IContainer components;

		/// <summary>
		/// These codes are exchanged with the handheld equipment. Changing any value breaks
		/// communication unless the other side changes too.
		/// </summary>
		private const int		SET_EZHAZMAT_EQUIPMENT=62242;
		private const int		EQUIPMENT=47922;
		private const int		REFERENCE=697123;  // The reference number...
		private const int		CLIENT_HANDLE=12301091; // Handle of device
		private const int		DELETE_MATERIAL=12268068;

		bool   keyisvalid;

		// Buttons being pressed...
		private bool  SAVE,OPEN,DELETE_LOAD,LOAD_HM,DELETE_HM,EDIT,INFO,CLIPBOARD,BUY,SEND_MATERIAL,DELETE_MATERIAL_DATABASE;
		private bool  MAXIMIZE;
		private string referenceNumber="A1";
		/// <summary>
		/// Zero is the value FindWindow returns when it finds no window, so it cannot be mistaken
		/// for a real window handle.
		/// </summary>
		private int ClientHandle=0;
		/// <summary>
		/// MAX holds the same value as MAXIMIZED_EZHAZMAT. If one changes, the other must change
		/// with it.
		/// </summary>
		private int  MAX=41859;
		private const int CLOSE_EZHAZMAT=43570;

        	
		private System.Collections.ArrayList HMTableList;// Contains The TEXT DATA of IDs"TEXTDATAS.TXT"
		private string SelectedIdentificationNumber;

		//These global variables will be Acessed by Other windows.....
		public System.Collections.ArrayList		WarningsList;
		public System.Collections.ArrayList		ClassList;
		public System.Collections.ArrayList		PGList;
		public System.Collections.ArrayList		PoisonZoneList;
		public System.Collections.ArrayList		ProperNameList;
		public System.Collections.ArrayList		ListOfSubstance;
		
		private System.Windows.Forms.TreeView HMTreeView;
		private System.Windows.Forms.VScrollBar PlacardingvScrollBar;
		
		private System.Collections.ArrayList	ExplosiveOneContainer;
		private System.Collections.ArrayList	ExplosiveTwoContainer;
		private System.Collections.ArrayList	ExplosiveThreeContainer;
		private System.Collections.ArrayList	ExplosiveFourContainer;
		private System.Collections.ArrayList	ExplosiveFiveContainer;
		private System.Collections.ArrayList	ExplosiveSixContainer;
		private System.Collections.ArrayList	FlammableContainer;
		private System.Collections.ArrayList	FlammableSolidContainer;
		private System.Collections.ArrayList	CombustibleContainer;
		private System.Collections.ArrayList	SpontaneouslyCombustibleContainer;
		private System.Collections.ArrayList	DangerousWhenWetContainer;
		private System.Collections.ArrayList	FlammableGasContainer;
		private System.Collections.ArrayList	NonFlammableGasContainer;
		private System.Collections.ArrayList	OxygenContainer;
		private System.Collections.ArrayList	PoisonGasContainer;
		private System.Collections.ArrayList	OxidizerContainer;
		private System.Collections.ArrayList	OrganicPeroxideContainer;
		private System.Collections.ArrayList	OrganicPeroxideTableIContainer;
		private System.Collections.ArrayList	PIHContainer;
		private System.Collections.ArrayList	PoisonContainer;
		private System.Collections.ArrayList	PoisonPGIIIContainer;
		private System.Collections.ArrayList	RadioActiveContainer;
		private System.Collections.ArrayList	CorrosiveContainer;
		private System.Collections.ArrayList	Class_9_Container;
		private System.Collections.ArrayList	SubsidiaryContainer;
		private System.Collections.ArrayList	SubAndTableIWithSubContainer;
		private System.Collections.ArrayList	SubAndTableIContainer;
		private System.Collections.ArrayList	DangerousContainer;
		
		/// <summary>
		/// The Load's Hazardous Material List
		/// contains H.M OBJECTS
		/// </summary>
		private System.Collections.ArrayList	g_HMList;
		/// <summary>
		/// Container to contain the placards of HMLIST
		/// </summary>
		private System.Collections.ArrayList	g_PlacardList;
		/// <summary>
		/// Contains the positions of g_PlacardList.
		/// </summary>
		private System.Collections.ArrayList	g_PlacardPosList;
		/// <summary>
		/// Point that is the next placard position in a placard array.
		/// </summary>
		private System.Drawing.Point			g_PNextPlacardPos;  // To hold the next placard position
		private System.Drawing.Rectangle		IDRect;
		/// <summary>
		/// Number of placards per row. It sets where the next placard position wraps to a new row.
		/// </summary>
		private int								g_NumOfPlacardsAccross; // Number of Placards accross
		private int								g_scrollPos;
		private bool							IsSelectedRectDrawn;
		private System.Drawing.Point			SelectedRect;
		
		/// <summary>
		/// This varibale will hold the seleted Hazardous Material in the HMTreeview
		/// </summary>
		private SelectedHM						BigViewSelectedHM;
		/// <summary>
		/// This variable will be set to true when ever there is a change in the load list...
		/// </summary>
		private bool							dirty;
		/// <summary>
		/// Contains the name and pathe to the current load...
		/// </summary>
		private string							FileFullPath;
		/// <summary>
		/// This will be used for pagintion which depends on the placards size....
		/// </summary>
		private int								PrintPlacardIndex;
		/// <summary>
		/// Keeps track of What hazardous material is printed during pagination
		/// </summary>
		private int								PrintHMListIndex;
		/// <summary>
		/// Keeps track of what Warning matrial is printed duriong pagnation process
		/// </summary>
		private int								PrintWarningsIndex;
		/// <summary>
		/// Is used to quit the pagination while loop....
		/// </summary>
		private bool							done;
		private System.Collections.ArrayList	TableIIOver;
		private System.Collections.ArrayList	ZoneB2Over;
		private System.Collections.ArrayList	ZoneA2Over;
		private System.Collections.ArrayList	AlternatePlcrdList;
		private System.Collections.ArrayList	MirrorAltrntImageList;
		private System.Collections.ArrayList	Zone2Array;
		private string							ZoneOverID;
		private string							ZoneOverClass;
		private bool							ZoneOverSameFacilityAsked;
		private bool							ZoneOverSameFacility;
		private System.Drawing.Point			g_PNextLablePos;  // To hold the next label position
		private System.Collections.ArrayList	g_LabelPosList;
		private System.Windows.Forms.TreeView PlacardTreeView;
		private System.Windows.Forms.Label NoPlcrdngRqrdMsg;
		private System.Windows.Forms.ImageList ButtonImageList;
		private System.Windows.Forms.ToolBar EZHazMatToolBar;
		private System.Windows.Forms.ToolBarButton Delete;
		private System.Windows.Forms.ToolBarButton info;
		private System.Windows.Forms.ToolBarButton LoadHM;
		private System.Windows.Forms.ToolBarButton Edit;
		private System.Windows.Forms.TextBox WarningsTextBox;
		private System.Windows.Forms.TreeView AlternatePlacardTreeView;
		private System.Windows.Forms.ImageList AlternatePlacardImageList;
		private System.Windows.Forms.Label AlternatePlacardLabel;

		private string _172_203_i;
		private string _173_150_f;
		private string _172_504_f_3;
		private string _172_202_a_2_ii;
		private string _172_500_b_6;
		private string _177_848_c;
		private string _173_150_f_2;
		private string _173_320_a;
		private string _172_322_b_1_2;
		private string _171_14_f;
		private string _172_504_f_1;
		private string _172_500_b_3;
		private string _172_200_a;
		private string _172_504_d;
		private string _172_504_f_8;
		
		private System.Collections.ArrayList MSGAndWARNINGLIST;
		private System.Windows.Forms.ToolBarButton HMTable;
		private System.Windows.Forms.SaveFileDialog saveFileDialog;
		private System.Windows.Forms.OpenFileDialog openFileDialog;
		private System.Windows.Forms.ToolBarButton NewLoad;
		private System.Windows.Forms.ToolBarButton DeleteLoad;
		private System.Windows.Forms.ToolBarButton SaveLoad;
		private System.Windows.Forms.ToolBarButton OpenLoad;
		private System.Drawing.Printing.PrintDocument printDocument;
		private System.Windows.Forms.PrintPreviewDialog printPreviewDialog;
		private System.Windows.Forms.ToolBarButton PrintLoad;
		private System.Windows.Forms.ToolBarButton ClipBoard;
		private System.Windows.Forms.Label LoadName;
	
		
		


		//  3 point
		private string[] args;
		private string[] eachArg;
		

		/// <summary>
		/// Used to store gudies to chemicals index.
		/// </summary>
		public System.Collections.ArrayList ergList;
		/// <summary>
		/// Contains ERG Guide List...
		/// </summary>
		public System.Collections.ArrayList guideList;
		/// <summary>
		/// Contains ISO List
		/// </summary>
		public System.Collections.ArrayList isoList;
		
		// Gobal PlacardPositions to hold the last position left from the last placard..........
		// Adds another placard sheet...
		private int PlacardPosIndex_1;
		/// <summary>
		/// One index per placard sheet. Each keeps the position where the previous placard left
		/// off, so a new sheet continues from there rather than from the start.
		/// </summary>
		private int PlacardPosIndex_2;
		private int PlacardPosIndex_3;
		private int PlacardPosIndex_4;


		#region EZHazmat Code
		
		/// <summary>
		/// This contains the Dates
		/// </summary>
		private System.DateTime TrialDate;
		
		/// <summary>a
		/// Has the tiem span between date and the Trial Version date That has been set
		/// </summary>
		private System.TimeSpan TrialSpan;
		//BELOW MSG.GETMSG SETS THIS  TRUE
		private bool isPoisonGas;
		private bool isInhalationHazard;
		private bool isRadioactive;
		
		private System.Threading.Thread CheckUpdateThread;
		private System.Threading.Thread CheckUpdateThreadAtStartTime;
		private System.Threading.Thread CheckValidationThreadStartTime;
		private bool IsSplash;
		private bool ShowSplashAtInit;

		/// <summary>
		/// Application Splash Screen
		/// </summary>
		private Splash splash;

		private bool isMouseDown;
		private bool isMainMouseDown;

		private string globalFilePath;


		private bool MoreThanOneInstanceRunningBool;


		/// <summary>
		/// Two-dimensional lookup of segregation text between hazard classes.
		/// </summary>
		private string[,] SegregationTable;
		private System.Windows.Forms.ToolBarButton Help;
		private System.Windows.Forms.ToolBarButton BillOfLading;
		private System.Windows.Forms.ToolBarButton Internet;
		private System.Windows.Forms.ToolBarButton Glossary;
		private System.Windows.Forms.ToolBarButton Buy;
		private System.Windows.Forms.MainMenu mainMenu1;
		private System.Windows.Forms.MenuItem menuItem1;
		private System.Windows.Forms.PictureBox pictureBox1;		
		private System.Windows.Forms.ImageList imageList1;	

		private System.Windows.Forms.ToolBarButton Database;
		private System.Windows.Forms.ToolBarButton toolBarButton1;
		private System.Windows.Forms.ToolBarButton DatabaseSend;
		private System.Windows.Forms.ToolBarButton DatabaseRetreive;
		private System.Windows.Forms.ToolBarButton DatabaseDelete;
		private System.Windows.Forms.ToolBarButton ERG;
		
		/// <summary>
		/// Each placard picture box pairs with the image list of the same number and with
		/// PlacardPosIndex of the same number.
		/// </summary>
		private System.Windows.Forms.PictureBox placard_1;
		private System.Windows.Forms.ImageList PlacardImageList_1;
		private System.Windows.Forms.PictureBox placard_2;
		private System.Windows.Forms.ImageList PlacardImageList_2;
		private System.Windows.Forms.ImageList placardBackground;
		private System.Windows.Forms.PictureBox placard_3;
		private System.Windows.Forms.PictureBox placard_4;
		private System.Windows.Forms.ImageList PlacardImageList_3;
		private System.Windows.Forms.ImageList PlacardImageList_4;
		private System.Windows.Forms.ToolTip tip;

        #region Errors

		private System.Windows.Forms.StatusBarPanel statusBarPanel1;
		private System.Windows.Forms.StatusBar statusBar;

		private System.Windows.Forms.StatusBarPanel statusBarPanel3;
		private StatusBarProgressPanel statusBarPanel2;
		private System.Windows.Forms.Panel ToolBar;
		private EZButton.button DELETE_DATA_BASE;
		private EZButton.button RETREIVE_MATERIAL_;
		private EZButton.button SEND_MATERIAL_;
		private EZButton.button DATA_BASE_;

		#endregion Errors

        /// <summary>
        /// Contains the precaution for Explosive class 1 in the segregation table..
        /// </summary>
        private string [,]			ExplosiveSegTable;
		#endregion EZHazmat Code

		
		/// <summary>
		/// Returns a pseudo-handle for the calling process. It needs no closing.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("kernel32.dll", CharSet = System.Runtime.InteropServices.CharSet.Auto, SetLastError = true)]
		internal static extern System.IntPtr GetCurrentProcess();

		[System.Runtime.InteropServices.DllImport("kernel32.dll", CharSet = System.Runtime.InteropServices.CharSet.Auto, SetLastError = true)]
		public static extern UInt32 GetCurrentProcessId();

		/// <summary>
		/// Length is counted in bytes from Destination.
		/// </summary>
		[DllImport("KERNEL32.DLL", EntryPoint = "RtlZeroMemory")]
		public static extern bool ZeroMemory(IntPtr Destination, Int32 Length);


        /// <summary>
        /// Returns true when a connection is present, and Description receives connection flags.
        /// ReservedValue must be zero.
        /// </summary>
        [DllImport("wininet.dll")]
        private static extern bool InternetGetConnectedState(out int Description, int ReservedValue);

    


		public EZHazMat()
		{
			InitializeComponent();

			// The progress panel the update check animates.
			this.statusBarPanel2 = new StatusBarProgressPanel();
			this.statusBarPanel2.Width = 230;
			this.statusBar.Panels.Add(this.statusBarPanel2);

			HMTableList = new System.Collections.ArrayList();
			WarningsList = new System.Collections.ArrayList();
			ClassList = new System.Collections.ArrayList();
			PGList = new System.Collections.ArrayList();
			PoisonZoneList = new System.Collections.ArrayList();
			ProperNameList = new System.Collections.ArrayList();
			ListOfSubstance = new System.Collections.ArrayList();
			ExplosiveOneContainer = new System.Collections.ArrayList();
			ExplosiveTwoContainer = new System.Collections.ArrayList();
			ExplosiveThreeContainer = new System.Collections.ArrayList();
			ExplosiveFourContainer = new System.Collections.ArrayList();
			ExplosiveFiveContainer = new System.Collections.ArrayList();
			ExplosiveSixContainer = new System.Collections.ArrayList();
			FlammableContainer = new System.Collections.ArrayList();
			FlammableSolidContainer = new System.Collections.ArrayList();
			CombustibleContainer = new System.Collections.ArrayList();
			SpontaneouslyCombustibleContainer = new System.Collections.ArrayList();
			DangerousWhenWetContainer = new System.Collections.ArrayList();
			FlammableGasContainer = new System.Collections.ArrayList();
			NonFlammableGasContainer = new System.Collections.ArrayList();
			OxygenContainer = new System.Collections.ArrayList();
			PoisonGasContainer = new System.Collections.ArrayList();
			OxidizerContainer = new System.Collections.ArrayList();
			OrganicPeroxideContainer = new System.Collections.ArrayList();
			OrganicPeroxideTableIContainer = new System.Collections.ArrayList();
			PIHContainer = new System.Collections.ArrayList();
			PoisonContainer = new System.Collections.ArrayList();
			PoisonPGIIIContainer = new System.Collections.ArrayList();
			RadioActiveContainer = new System.Collections.ArrayList();
			CorrosiveContainer = new System.Collections.ArrayList();
			Class_9_Container = new System.Collections.ArrayList();
			SubsidiaryContainer = new System.Collections.ArrayList();
			SubAndTableIWithSubContainer = new System.Collections.ArrayList();
			SubAndTableIContainer = new System.Collections.ArrayList();
			DangerousContainer = new System.Collections.ArrayList();
			g_HMList = new System.Collections.ArrayList();
			g_PlacardList = new System.Collections.ArrayList();
			g_PlacardPosList = new System.Collections.ArrayList();
			TableIIOver = new System.Collections.ArrayList();
			ZoneB2Over = new System.Collections.ArrayList();
			ZoneA2Over = new System.Collections.ArrayList();
			AlternatePlcrdList = new System.Collections.ArrayList();
			MirrorAltrntImageList = new System.Collections.ArrayList();
			Zone2Array = new System.Collections.ArrayList();
			MSGAndWARNINGLIST = new System.Collections.ArrayList();
			ergList = new System.Collections.ArrayList();
			guideList = new System.Collections.ArrayList();
			isoList = new System.Collections.ArrayList();

			// Every feature is on until a DISABLE_ switch on the command line turns it off
			// (LoadArguments).
			SAVE = OPEN = DELETE_LOAD = LOAD_HM = DELETE_HM = EDIT = INFO = CLIPBOARD = BUY = SEND_MATERIAL = DELETE_MATERIAL_DATABASE = true;
			MAXIMIZE = true;
			// The manual update check (CheckUpdate) runs on the window's thread; this thread
			// object only exists so that its failure path and Closing can ask whether it runs.
			CheckUpdateThread = new System.Threading.Thread(new System.Threading.ThreadStart(CheckUpdate));
			// Any command-line argument turns the splash off (LoadArguments).
			ShowSplashAtInit = true;
			splash = new Splash();

			// The 49 CFR 177.848 charts are the ones the chart dialogs build.
			Segregation_Table chart = new Segregation_Table();
			SegregationTable = chart.Chart;
			chart.Dispose();
			// The explosive chart keeps its group letters in column 0; here row and column are
			// both the group index (Utilites.ClassToIndexX).
			ExplosiveSeg groups = new ExplosiveSeg();
			ExplosiveSegTable = new string[13, 13];
			for(int row = 0; row < 13; row++)
			{
				for(int column = 0; column < 13; column++)
				{
					ExplosiveSegTable[row, column] = groups.Chart[row, column + 1];
				}
			}
			groups.Dispose();

			// Regulation notes shown with the placards and warnings.
			_171_14_f = "49 CFR 171.14(f): the earlier ORGANIC PEROXIDE placard design may still be displayed in place of the current one.";
			_172_200_a = "49 CFR 172.200: a limited quantity that is not a hazardous substance, hazardous waste or marine pollutant needs no shipping paper, except when it goes by air or vessel.";
			_172_202_a_2_ii = "49 CFR 172.202(a)(2): for a combustible liquid, the shipping paper shows \"Combustible liquid\" (or \"Comb liq\") as its hazard class.";
			_172_203_i = "49 CFR 172.203(i): by vessel, the shipping paper of a material with a Class 3 hazard also shows its minimum flash point.";
			_172_322_b_1_2 = "49 CFR 172.322(b): a bulk packaging of a marine pollutant displays the MARINE POLLUTANT mark on each side and each end.";
			_172_500_b_3 = "49 CFR 172.500(b)(3): a limited quantity identified as such on the shipping paper needs no placard.";
			_172_500_b_6 = "49 CFR 172.500(b)(6): a combustible liquid in non-bulk packaging needs no placard ";
			_172_504_d = "49 CFR 172.504(d): non-bulk packagings that hold only the residue of a material not listed in Table 1 are left out when placards are decided.";
			_172_504_f_1 = "49 CFR 172.504(f)(1): when a vehicle carries more than one division of Class 1, only the placard of the lowest division number is needed.";
			_172_504_f_3 = "49 CFR 172.504(f)(3): a NON-FLAMMABLE GAS placard is not needed on a vehicle placarded FLAMMABLE GAS or OXYGEN.";
			_172_504_f_8 = "49 CFR 172.504(f)(8): a vehicle that displays the POISON GAS placard need not also display the POISON INHALATION HAZARD placard for a Division 6.1 inhalation hazard.";
			_173_150_f = "49 CFR 173.150(f): a combustible liquid that is a hazardous substance still needs shipping papers, markings and emergency response information in non-bulk packaging.";
			_173_150_f_2 = "49 CFR 173.150(f)(2): a combustible liquid in non-bulk packaging is regulated only when it is a hazardous substance, a hazardous waste or a marine pollutant.";
			_173_320_a = "49 CFR 173.320(a): cryogenic liquids of atmospheric gases and helium are excepted from most requirements in the conditions this section gives.";
			_177_848_c = "49 CFR 177.848(c): cyanides, cyanide mixtures and solutions may not be loaded, transported or stored with acids.";
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Managed components are released only on an explicit Dispose. On the finalizer path
			// they may already be finalized and must not be touched.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			// Called last, so the designer components are released before the base form tears down
			// its window.
			base.Dispose( disposing );
		}
    }
}
