/*
 * The partial main form sends button clicks and the Return key to bill-of-lading, update-check and
 * report actions, and builds OR-joined search strings from a placard's class, inhalation-zone and
 * marking data. Workspace_Message shows a MessageDialog set up from the args, and falls back to
 * the standard MessageBox when that fails. Workspace_DialogBoxMessage builds an EzhazmatDialogBox,
 * whose constructor lays out a runtime Form and shows it modally, so the call returns only after
 * that dialog closes.
 */
using System;
using System.Drawing;
using System.Web;
using System.Net.Sockets;
using Microsoft.Win32;
namespace PritaVia
{
    using System.Windows.Forms;
    using System.Runtime.InteropServices;
    public partial class EZHazMat : System.Windows.Forms.Form
    {
	
        /// <summary>
        /// Pairs a substance Name with an RqLbs string; the Substance and Pounds properties read
        /// the same public fields, so any later write to a field shows through them.
        /// </summary>
        public class SubstanceStuct
        {
            public string Name;
            public string RqLbs;

            public SubstanceStuct(string name, string rqLbs)
            {
                Name = name;
                RqLbs = rqLbs;
            }
            public string Substance
            {
                get
                {
                    return this.Name;
                }
            }

            public string Pounds
            {
                get
                {
                    return this.RqLbs;
                }
            }
        }

        /// <summary>
        /// Same shape as SubstanceStuct, pairing Name with an Smp string exposed through Substance
        /// and SMP.
        /// </summary>
        public class SubstanceMarineClass
        {
            public string Name;
            public string Smp;

            public SubstanceMarineClass(string name, string smp)
            {
                Name = name;
                Smp = smp;
            }
            public string Substance
            {
                get
                {
                    return this.Name;
                }
            }

            public string SMP
            {
                get
                {
                    return this.Smp;
                }
            }
        }

	/// <summary>
	/// Sequential layout marshals the fields in declaration order, and Pack=1 adds no padding
	/// between them, so reordering or retyping a field changes the native layout.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, CharSet=CharSet.Auto, Pack=1)]
	public struct SHFILEOPSTRUCT
	{
	    public IntPtr hwnd;
	    /// <summary>
	    /// Marshalled as a 4-byte unsigned value whatever the managed int holds.
	    /// </summary>
	    [MarshalAs(UnmanagedType.U4)]
	    public int wFunc;
	    public string pFrom;
	    public string pTo;
	    public short fFlags;
	    /// <summary>
	    /// Marshalled as a 4-byte Win32 BOOL rather than a 1-byte value.
	    /// </summary>
	    [MarshalAs(UnmanagedType.Bool)]
	    public bool fAnyOperationsAborted;
	    public IntPtr hNameMappings;
	    public string lpszProgressTitle;
	}

	/// <summary>
	/// lpData is marshalled as an ANSI string pointer, so characters outside the ANSI code page may
	/// not survive, and cbData is not derived from it.
	/// </summary>
	public struct COPYDATASTRUCT
	{
	    public IntPtr dwData;
	    public int cbData;
	    [MarshalAs(UnmanagedType.LPStr)]
	    public string lpData;
	}
  
	
          
	    /// <summary>
	    /// Any exception from OpenBillOfLading is swallowed, so a failure leaves no message.
	    /// </summary>
	    private void BOL__Click(object sender, System.EventArgs e)
	    {
		this.KillSplash(); //kill the splash if it exists
		try{OpenBillOfLading();}catch{}
	    }

	    
	    /// <summary>
	    /// The button stays disabled while CheckUpdate runs, and it is re-enabled afterwards
	    /// whether or not CheckUpdate throws; stopping the status animation has its own try so a
	    /// failure there cannot escape the handler.
	    /// </summary>
	    private void INTERNET__Click(object sender, System.EventArgs e)
	    {
		this.KillSplash(); //kill the splash if it exists
		try
		{
		    INTERNET_.Enabled = false;
		    INTERNET_.disable();
		    CheckUpdate();		    
		}
		catch
		{
		    INTERNET_.Enabled = true;
		}
		INTERNET_.Enabled = true;
		try
		{
		    statusBarPanel2.StopAnimation();		   
		}
		catch{}
	    }
    
	    /// <summary>
	    /// Setup failures are swallowed, so a control that fails to initialise leaves the form
	    /// loading normally.
	    /// </summary>
	    private void INTERNET__Load(object sender, System.EventArgs e)
	    {
		try
		{
		    this.INTERNET_.setTipTxt = "Check for available Updates/new version (shortcut key 'U')";
		    INTERNET_.INTERNET();
		    INTERNET_.SetBk(this.BackColor);
		      
		}
		catch{}
	    }

    /// <summary>
    /// Only Return triggers the update path; it repeats the click handler step for step, so a
    /// change to one should be made to both.
    /// </summary>
    private void INTERNET__KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
    {
	if (e.KeyCode == System.Windows.Forms.Keys.Return) //whnever return key is pressed
	    {
		this.KillSplash(); //kill the splash if it exists
		try
		{
		    INTERNET_.Enabled = false;
		    INTERNET_.disable();
		    CheckUpdate();		    
		}
		catch
		{
		    INTERNET_.Enabled = true;
		}
		INTERNET_.Enabled = true;
		try
		{
		    statusBarPanel2.StopAnimation();		   
		}
		catch{}
	    }
    }

	 

    /// <summary>
    /// Unlike INTERNET__Load there is no try here, so an exception from REPORT_ setup propagates
    /// out of the Load event.
    /// </summary>
    private void REPORT__Load(object sender, System.EventArgs e)
    {
	REPORT_.setTipTxt = "Create a report";
	REPORT_.REPORT(); 
	REPORT_.SetBk(this.BackColor); 
    }

    /// <summary>
    /// Unlike the other buttons this does not call KillSplash first.
    /// </summary>
    private void REPORT__Click(object sender, System.EventArgs e)
    {
	PrintReport();
    }

    private void placard_1_DoubleClick(object sender, System.EventArgs e)
    {

    }

    private void placard_2_DoubleClick(object sender, System.EventArgs e)
    {

    }

    private void placard_3_DoubleClick(object sender, System.EventArgs e)
    {

    }

    private void placard_4_DoubleClick(object sender, System.EventArgs e)
    {

    }

    /// <summary>
    /// Builds an OR-joined query. Class "3", "2.1" and "2.2" become words and any other class name
    /// passes through as is. For example, s_ClassName "2.1" with s_ClassID "2.1", no PIH and not
    /// marked gives "flammable gas OR class 2.1 OR ", with a trailing " OR ".
    /// </summary>
    private void GetSearchString(ref string searchString, Placard placard)
    {
	string ClassName = placard.s_ClassName;
	if(ClassName == "3")
	    {
		ClassName = "flammable liquid";
	    }
	else if(ClassName == "2.1")
	    {
		ClassName = "flammable gas";
	    }
	else if(ClassName == "2.2")
	    {
		ClassName = "non-flammable gas";
	    }
	searchString = ClassName + " OR ";

	// Tests the original s_ClassName, not the mapped word, so only a placard whose class name is
	// "DANGEROUS" skips the class term.
	if(placard.s_ClassName != "DANGEROUS")
	    {
		searchString = searchString + "class " + placard.s_ClassID + " OR ";
	    }

	// Both null and empty b_PIH skip the inhalation terms; otherwise the zone letter from
	// Utilites.GetZoneLetter is added.
	if(placard.b_PIH != null && placard.b_PIH != "")
	    {
		searchString = searchString + "poison inhalation hazard OR " + Utilites.GetZoneLetter(placard.b_PIH) + " OR ";
	    }

	if(placard.b_Marked == true)
	    {
		// s_ID is appended last with no trailing " OR ", so only marked placards end without one.
		searchString = searchString + "marking OR bulk packaging OR identification number OR " + placard.s_ID;
	    }
    }

    private void AlternatePlacardTreeView_DoubleClick(object sender, System.EventArgs e)
    {

    }
        /// <summary>
        /// Created non-signalled and auto-resetting: each Set releases a single waiter, then the
        /// event resets.
        /// </summary>
        private static System.Threading.AutoResetEvent ready = new System.Threading.AutoResetEvent(false);

        
	/// <summary>
	/// The custom dialog gets buttons from the button set, then an icon, then the text. A button
	/// value that none of the four branches matches adds no buttons. The dialog's result is
	/// discarded.
	/// </summary>
	void Workspace_Message(object sender, Utilites.MessageArgs args)
	{
	    //if we are dealing with ezhazmat dialog
	    
	    try
	    {
		MessageDialog a = new MessageDialog();
		if(args.Button == Utilites.ZalberoMessageBoxButtons.OK)
		    {
			a.OK();
		    }
		else if(args.Button == Utilites.ZalberoMessageBoxButtons.YesNO)
		    {
			a.YES();
			a.NO();
		    }
		else if(args.Button == Utilites.ZalberoMessageBoxButtons.OKCancel)
		    {
			a.OK();
			a.CANCEL();
		    }
		else if(args.Button == Utilites.ZalberoMessageBoxButtons.YesNoCancel)
		    {
			a.YES();
			a.NO();
			a.CANCEL();
		    }
		
		if(args.Icon == Utilites.ZalberoMessageBoxIcon.Question)
		    {
			a.QUESTION();
		    }
		else if(args.Icon == Utilites.ZalberoMessageBoxIcon.Information)
		    {
			a.INFORMATION();
		    }
		else if(args.Icon == Utilites.ZalberoMessageBoxIcon.Exclamation)
		    {
			a.EXCLAMATION();
		    }
		else if(args.Icon == Utilites.ZalberoMessageBoxIcon.Error)
		    {
			a.ERROR();
		    }
		
		a.MSG = args.Message;
		a.ShowDialog();
		a.Dispose();
	    }
	    catch
	    {
		if(args.Icon == Utilites.ZalberoMessageBoxIcon.Error)
		    {
			System.Windows.Forms.MessageBox.Show(args.Message, "EZHazmat", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
		    }
		else if(args.Button == Utilites.ZalberoMessageBoxButtons.YesNoCancel)
		    {
			System.Windows.Forms.MessageBox.Show(args.Message, "EZHazmat", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
		    }
		else if(args.Button == Utilites.ZalberoMessageBoxButtons.YesNO)
		    {
			System.Windows.Forms.MessageBox.Show(args.Message, "EZHazmat", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
		    }
		else if(args.Button == Utilites.ZalberoMessageBoxButtons.OKCancel)
		    {
			System.Windows.Forms.MessageBox.Show(args.Message, "EZHazmat", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
		    }
		else if(args.Button == Utilites.ZalberoMessageBoxButtons.OK && args.Icon == Utilites.ZalberoMessageBoxIcon.Exclamation)
		    {
			System.Windows.Forms.MessageBox.Show(args.Message, "EZHazmat", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
		    }
		else if(args.Button == Utilites.ZalberoMessageBoxButtons.OK && args.Icon == Utilites.ZalberoMessageBoxIcon.Information)
		    {
			System.Windows.Forms.MessageBox.Show(args.Message, "EZHazmat", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
		    }
	    }
	}
	/// <summary>
	/// The constructor itself shows the dialog modally, so this returns only once it closes.
	/// </summary>
	void Workspace_DialogBoxMessage(object sender, Utilites.DialogBoxArgs args)
	{
	    EzhazmatDialogBox obj = new EzhazmatDialogBox(this, args);
	}
    }

	/// <summary>
	/// Builds a plain Form at runtime holding a caption label and the EZBUTTON controls named by
	/// the args' button set. Each button's Load handler then applies its style and the dialog's
	/// back colour.
	/// </summary>
	public class EzhazmatDialogBox{

	    private Utilites.DialogBoxArgs args;
	    private Form dialogBox = new Form();
	    private EZ_BUTTON.EZBUTTON OK = new EZ_BUTTON.EZBUTTON();
	    private EZ_BUTTON.EZBUTTON Cancel = new EZ_BUTTON.EZBUTTON();
	    private EZ_BUTTON.EZBUTTON Yes = new EZ_BUTTON.EZBUTTON();
	    private EZ_BUTTON.EZBUTTON No = new EZ_BUTTON.EZBUTTON();
	    private System.Windows.Forms.Label formLabel = new Label();
	    private int totalButtonWidth;

	    /// <summary>
	    /// Creates the controls but never adds or shows them.
	    /// </summary>
	    public EzhazmatDialogBox()
	    {
	    }
	    /// <summary>
	    /// The dialog is shown at the end of the constructor, so construction blocks until the user
	    /// closes it; args is kept for the Args property.
	    /// </summary>
	    public EzhazmatDialogBox(object obj, Utilites.DialogBoxArgs args)
	    {
		//specify dialogBox properties according to args recieved
		this.args = args;
		dialogBox.Controls.Add(formLabel);
	     
		formLabel.Font = new Font("Microsoft Sans Serif", 12.0F, System.Drawing.FontStyle.Bold);
		// Takes the form's width at this moment; the label is not resized later.
		formLabel.Width = dialogBox.Width;
		formLabel.TextAlign = ContentAlignment.MiddleCenter;
		formLabel.Text = args.FormCaption;
		if(args.Button == Utilites.ZalberoMessageBoxButtons.OK)
		    {
			OK.Click += new EventHandler(OK_Click);
			OK.Load += new EventHandler(OK_Load);
			dialogBox.Controls.Add(OK);
			// Centres an assumed 82-pixel width and sits on the bottom of the client area; with
			// the default 300-pixel form width, X = (300 - 82) / 2 = 109.
			OK.Location = new System.Drawing.Point((dialogBox.Width - 82)/2, dialogBox.ClientSize.Height - OK.Height);
		    }
		else if(args.Button == Utilites.ZalberoMessageBoxButtons.OKCancel)
		    {
			OK.Click += new System.EventHandler(OK_Click);
			OK.Load += new System.EventHandler(OK_Load);
			Cancel.Click += new System.EventHandler(Cancel_Click);
			Cancel.Load += new System.EventHandler(Cancel_Load);

			dialogBox.Controls.Add(OK);
			dialogBox.Controls.Add(Cancel);

			// Centres the pair's combined width; with a 300-pixel form and two 82-pixel buttons,
			// OK sits at X = 68 and Cancel directly right of it at X = 150.
			OK.Location = new System.Drawing.Point((dialogBox.Width - (OK.Width + Cancel.Width))/2, dialogBox.ClientSize.Height - OK.Height );
			Cancel.Location = new System.Drawing.Point(OK.Location.X + OK.Width, OK.Location.Y);
		    }
		else if(args.Button == Utilites.ZalberoMessageBoxButtons.YesNO)
		    {
			Yes.Click += new System.EventHandler(Yes_Click);
			Yes.Load += new System.EventHandler(Yes_Load);
			No.Click += new System.EventHandler(No_Click);
			No.Load += new System.EventHandler(No_Load);
			dialogBox.Controls.Add(Yes);
			dialogBox.Controls.Add(No);

		    }
		else if(args.Button == Utilites.ZalberoMessageBoxButtons.YesNoCancel)
		    {
			Yes.Click += new System.EventHandler(Yes_Click);
			Yes.Load += new System.EventHandler(Yes_Load);
			No.Click += new System.EventHandler(No_Click);
			No.Load += new System.EventHandler(No_Load);
			Cancel.Click += new System.EventHandler(Cancel_Click);
			Cancel.Load += new System.EventHandler(Cancel_Load);
			dialogBox.Controls.Add(Yes);
			dialogBox.Controls.Add(No);
			dialogBox.Controls.Add(Cancel);

		    }

		if(obj.GetType() == typeof(EZHazMat))
		    {
			EZHazMat x = (EZHazMat)obj;
		    }
		// ShowDialog is called without an owner, so WinForms uses the active window as parent for
		// centring.
		dialogBox.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
		dialogBox.FormBorderStyle = FormBorderStyle.FixedSingle;
		dialogBox.MaximizeBox = false;
		dialogBox.MinimizeBox = false;
		dialogBox.ShowInTaskbar = false;

		dialogBox.ShowDialog();

	    }
	    public Utilites.DialogBoxArgs Args
	    {
		get
		    {
			return this.args;
		    }
		set
		    {
			this.args = value;
		    }
	    }

	    private void OK_Click(object sender, System.EventArgs e)
	    {
		// Setting DialogResult on a modal form closes it and makes ShowDialog return that value.
		dialogBox.DialogResult = DialogResult.OK;
	    }
	    /// <summary>
	    /// Runs when the button loads, so its look and back colour are applied after it joins the
	    /// dialog.
	    /// </summary>
	    private void OK_Load(object sender, System.EventArgs e)
	    {
		OK.OK();
		OK.SetBackColor(dialogBox.BackColor);
	    }
	    private void Cancel_Click(object sender, System.EventArgs e)
	    {
		dialogBox.DialogResult = DialogResult.Cancel;
	    }
	    private void Cancel_Load(object sender, System.EventArgs e)
	    {
		Cancel.CANCEL();
		Cancel.SetBackColor(dialogBox.BackColor);
	    }
	    private void Yes_Click(object sender, System.EventArgs e)
	    {

	    }
	    private void No_Click(object sender, System.EventArgs e)
	    {

	    }

	    private void Yes_Load(object sender, System.EventArgs e)
	    {
		Yes.YES();
		Yes.SetBackColor(dialogBox.BackColor);
	    }
	    private void No_Load(object sender, System.EventArgs e)
	    {
		No.NO();
		No.SetBackColor(dialogBox.BackColor);
	    }
	}

}
