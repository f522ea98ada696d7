/*
 * Runs the main form's startup checks and the commands it takes from other windows. A subscription
 * check sends a license string and a counter from the registry to the validate web service. From
 * the returned dates it either warns that the end is near, or clears the stored license and shows
 * the unlock controls. An update check compares version numbers and reports the result in the
 * status bar. UnlockApp sets the title, keyisvalid and the unlock controls from a registry flag.
 * WndProc handles custom and WM_COPYDATA messages, where a REFERENCE message must arrive before
 * GET_MATERIAL. GetMaterialFromServerTryRun parses delimited material records and checks each one
 * with Segregate.
 */
using System.Drawing;
using System.ComponentModel;
using System;
using System.Windows;
using System.Net;
using Microsoft.Win32;
using System.Collections;
using System.Net.Mail;
using System.Drawing.Printing;
using System.Media;
using System.Drawing.Imaging;
using System.Data;
using System.Windows.Forms;
using EZButton;
using System.Xml.Serialization;
using EZ_BUTTON;


namespace PritaVia
{
		public partial class EZHazMat : System.Windows.Forms.Form
		{
            /// <summary>
            /// Validates the stored subscription against the web service and reacts in the UI.
            /// Every exit returns false, so the outcome shows only through registry writes, dialogs
            /// and the unlock controls. The inner catches keep default values when registry or DNS
            /// reads fail, and anything thrown by the service call or the date parsing ends in the
            /// outer catch.
            /// </summary>
            public bool CheckValidationAtStartTime()
            {
                String Key = "";
                int Version = 0;
                string ips=null;
                string Hostname = "";
                // Both subkeys are opened writable because the result branches below write back to
                // them; OpenSubKey returns null when a subkey is missing, which the null checks
                // below allow for.
                Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"Software\SXDFSDSDF_123R", true);
                Microsoft.Win32.RegistryKey key3 = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"Software\RWERWEW_23423j_12290808", true);
                try
                {
                    try
                    {
                      if (key != null)
                      {
                          // GetValue returns null when the value is absent, so Key becomes null in
                          // that case; a non-string value makes the cast throw, and Key keeps the
                          // empty string.
                          Key = (string)key.GetValue(@"Software\SXDFSDSDF_123R");
                      }
                    }
                    catch { }
        
                     
                    try 
                    {
                      if (key3 != null)
                      {
                          // The unboxing cast throws when the value is missing or is not stored as
                          // a 32-bit integer; the empty catch then leaves Version at 0, which is
                          // still sent to the service as "0".
                          Version = (int)key3.GetValue(@"Software\RWERWEW_23423j_12290808"); 
                      }
                    }
                    catch { }

                    Hostname = Dns.GetHostName();
                  
                    try
                    {
                        // Each address is appended after a space, so the result begins with a
                        // space; if the lookup throws, ips becomes empty, and if it returns no
                        // addresses ips stays null.
                        IPHostEntry oIP = Dns.GetHostByName(Hostname);
                        IPAddress[] aip = oIP.AddressList;
                        for (int i = 0; i < aip.Length; i++)
                        {
                            ips = ips + " " + aip[i].ToString();
                        }
                    }
                    catch { ips = ""; }

                    
                    // Substring throws when the product version has fewer than six characters; the
                    // catch then keeps the full string, so the service receives at most the first
                    // six characters.
                    string currentVersion = Application.ProductVersion;
                    try 
                    {
                        currentVersion = Application.ProductVersion.Substring(0, 6);
                    }
                    catch { }

                    string KeyValid="";
                    string ExpiryDate = "";
                    // IP starts as the host addresses and is passed by reference, so the service
                    // can replace it; like SubscribedUntil and SubscriptionValid, it is not read
                    // after the call.
                    string IP = ips;
                    string SubscribedUntil = "";
                    string SubscriptionValid = "";
                    string LastSubscribedOn = "";
                    

                    validate.KeyValidationKeyService oKeyValidator = new validate.KeyValidationKeyService(); ;

                    // The call passes the registry counter as text, the fixed string "pc", the
                    // shortened product version and the stored license string; values come back
                    // through the ref parameters, and only ExpiryDate and LastSubscribedOn are
                    // used below.
                    KeyValid = oKeyValidator.CheckCustomerIfValid("<username>", "<password>", Version.ToString(), "pc", currentVersion, Key, ref ExpiryDate, ref IP, ref SubscribedUntil, ref LastSubscribedOn, ref SubscriptionValid);
                    
                     // Only the exact reply "success" leads to the date checks; any other reply
                     // skips straight to closing the keys.
                     if (KeyValid == "success")
                    {
                        // Both dates start at DateTime.MinValue, so an empty date field, or one
                        // without exactly three slash-separated parts, leaves that default in the
                        // comparison below.
                        DateTime AnualSubscriptionEndDate = new DateTime();
                        DateTime SubscribedUntilDate = new DateTime();
                        string[] array = null;

                        if (ExpiryDate.Trim() != "")
                        {
                            ExpiryDate = ExpiryDate.Trim();
                            // Split with no arguments splits on whitespace, so any trailing time
                            // part is dropped and only the first token is read as month/day/year:
                            // index 2 is the year, index 0 the month and index 1 the day. A
                            // non-numeric part makes int.Parse throw into the outer catch.
                            array = ExpiryDate.Split();
                            if (array.Length > 0)
                            {
                                array = array[0].Trim().Split('/');
                                if (array.Length == 3)
                                {
                                    AnualSubscriptionEndDate = new DateTime(int.Parse(array[2]), int.Parse(array[0]), int.Parse(array[1]));
                                }
                            }
                        }
                        
                        // LastSubscribedOn goes through the same whitespace and slash parsing, and
                        // its result is stored in SubscribedUntilDate.
                        if (LastSubscribedOn.Trim() != "")
                        {
                            array=null; 
                            LastSubscribedOn = LastSubscribedOn.Trim();
                            array = LastSubscribedOn.Split();
                            if (array.Length > 0)
                            {
                                array = array[0].Trim().Split('/');
                                if (array.Length == 3)
                                {
                                    SubscribedUntilDate = new DateTime(int.Parse(array[2]), int.Parse(array[0]), int.Parse(array[1]));
                                }
                            }
                        }

                        // The year is added after parsing, so the comparison uses the ExpiryDate
                        // value plus one year. With no ExpiryDate this is DateTime.MinValue plus a
                        // year, which is later than a missing LastSubscribedOn. That gives the
                        // positive branch with a span of about 365 days and no warning.
                        AnualSubscriptionEndDate = AnualSubscriptionEndDate.AddYears(1);
                        
                        // Compare is positive when the shifted expiry date is later, negative when
                        // it is earlier and zero when they are equal; zero matches neither branch,
                        // so nothing is written or shown.
                        int temp = DateTime.Compare(AnualSubscriptionEndDate, SubscribedUntilDate);
                        
                        if (temp > 0)
                        {
                            TimeSpan span = AnualSubscriptionEndDate.Subtract(SubscribedUntilDate); 
                   
                            // Both dates are built from date parts only, so TotalDays is a whole
                            // number and the cast loses nothing. Example: if the shifted expiry
                            // date is 10 days after SubscribedUntilDate, days is 10, which is
                            // below 15, and the dialog says the subscription will expire in 10
                            // days.
                            Int32 days = (int)span.TotalDays;
                            try
                            {
                                // In this branch the counter value is set to 20 and key3 is closed
                                // before the day check; when key3 is null the exception is
                                // swallowed.
                                key3.SetValue(@"Software\RWERWEW_23423j_12290808", 20);
                                key3.Close();
                            }
                            catch
                            {
                            }
                    
                            // Only fewer than 15 remaining days bring up the warning; from 15 days
                            // on, the branch ends silently after the registry write.
                            if (days < 15)
                            {
                                try
                                {
                                    // The splash is removed before the unlock controls and the
                                    // modal dialog appear; each step has its own catch, so a
                                    // failure in one does not stop the next.
                                    KillSplash();
                                }
                                catch
                                {
                                }
                                try
                                {
                                    menuItem1.Visible = true;
                                    UNLOCK.Visible = true;
                                    UNLOCK.Enabled = true;
                                    UNLOCK.enable();
                                }
                                catch
                                {
                                }
             
                                try
                                {
                                    // If the custom MessageDialog throws at any point, the catch
                                    // falls back to a standard MessageBox with the same text.
                                    MessageDialog msg = new MessageDialog();
                                    msg.EXCLAMATION();
                                    msg.OK();
                                    msg.MSG = "Your subscription will expire in " + days + " days. Renew now!";
                                    msg.ShowDialog();
                                    msg.Dispose();
                                }
                                catch
                                {
                                    System.Windows.Forms.MessageBox.Show("Your subscription will expire in " + days + " days. Renew now!", "EZHazmat", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,MessageBoxDefaultButton.Button1);
                                }
                            }

                        }
                        else if(temp < 0)
                        {

                            // On expiry the counter is reset to 0 and the stored license string is
                            // overwritten with an empty string, so the next start reads an empty
                            // key; each write has its own catch, so a missing key does not skip
                            // the dialog.
                            try
                            {
                                key3.SetValue(@"Software\RWERWEW_23423j_12290808", 0);
                            }
                            catch
                            {
                            }
                            try
                            {
                                key.SetValue(@"Software\SXDFSDSDF_123R", "");
                                key.Close();
                            }
                            catch
                            {
                            }
                            try
                            {
                                KillSplash();
                            }
                            catch
                            {
                            }
                            try
                            {
                                menuItem1.Visible = true;
                                UNLOCK.Visible = true;
                                UNLOCK.Enabled = true;
                                UNLOCK.enable();
                            }
                            catch
                            {
                            }
                            try
                            {
                                MessageDialog msg = new MessageDialog();
                                msg.OK();
                                msg.EXCLAMATION();
                                // The dialog is modal, but after it closes the method returns
                                // normally and the program keeps running.
                                msg.MSG = "Your subscription has expired, you will not be able to use this program once it is closed";
                                msg.ShowDialog();
                                msg.Dispose();
                            }
                            catch
                            {
                                System.Windows.Forms.MessageBox.Show("Your subscription has expired, you will not be able to use this program once it is closed", "EZHazmat", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,MessageBoxDefaultButton.Button1);
                            }
                        }
                       
                   }
                }
                catch
                {
                    // Any exception not absorbed by the inner catches, such as a failure of the
                    // service call or of date parsing, lands here.
                    return false;
                }

                try
                {
                    // A key already closed in a branch above is closed again here, and a null key
                    // makes Close throw into the empty catch.
                    key.Close();
                    key3.Close();
                }
                catch { }
               return false;
        
            }
        
        /// <summary>
        /// Asks the server for its version and reports the result in status bar panel 1, while
        /// panel 2 animates during the call; INTERNET_ is disabled first and enabled only when the
        /// server number is higher.
        /// </summary>
        public void CheckUpdateAtStartTime()
        {
            statusBarPanel2.AnimationStyle = ProgressDisplayStyle.LeftToRight;
            statusBarPanel2.StartAnimation();
            statusBarPanel2.ShowText = false;
            // Description receives the server's version string through a ref parameter of
            // GetZalbeRoVersion.
            string Description = "";
            string currentVersion = Application.ProductVersion;
            try 
            {
                currentVersion = Application.ProductVersion.Substring(0, 6);
            }
            catch { }
            INTERNET_.Enabled=false;

            try 
            {
                // The panel is resized to the measured text width plus 10 pixels so the whole
                // message fits; if measuring fails, only the text is set and the width stays as it
                // was.
                Graphics formGraphics = statusBar.CreateGraphics();
                statusBarPanel1.Text = "CHECKING FOR NEW VERSION";
                SizeF o = formGraphics.MeasureString(statusBarPanel1.Text,statusBar.Font);
                statusBarPanel1.Width = (int)o.Width+10;
            }
            catch
            {
                statusBarPanel1.Text = "CHECKING FOR NEW VERSION";
            }

            try
            {
                validate.KeyValidationKeyService oKeyValidator = new validate.KeyValidationKeyService();
                // Any exception from creating or calling the service skips to the outer catch,
                // which reports a failed connection.
                string toReturn = oKeyValidator.GetZalbeRoVersion("<username>","<password>", "pc", ref Description);
                if (toReturn == "success")
                {
                    Description = Description.Trim().ToUpper();
                    currentVersion = currentVersion.Trim().ToUpper();
                    // actual keeps the trimmed, upper-cased dotted form for the status text,
                    // because Description is rewritten without dots below.
                    string actual = Description;
                    string[] FilenameExplode = null;
                    int AVNUM = 0;
                    int HIVNUM = 0;
                    try
                    {
                        // Dots are removed from both strings and the remaining digits are read as
                        // one integer, so three dotted parts 1, 2 and 5 become 125; the comparison
                        // is between these integers, not part by part.
                        FilenameExplode = Description.Split('.');
                       
                        Description = "";
                        for (int i = 0; i < FilenameExplode.Length; i++)
                        {
                            Description = Description + FilenameExplode[i];
                        }
                        FilenameExplode = currentVersion.Split('.');
                        currentVersion = "";
                        for (int i = 0; i < FilenameExplode.Length; i++)
                        {
                            currentVersion = currentVersion + FilenameExplode[i];
                        }
                        currentVersion = currentVersion.Trim();
                        Description = Description.Trim();
                        // AVNUM is parsed first, and both numbers start at 0; if a parse throws,
                        // the empty catch keeps what was already set, so a server value that does
                        // not parse leaves AVNUM at 0 and reports the current version.
                        AVNUM =int.Parse(Description);
                        HIVNUM = int.Parse(currentVersion);
                    }
                    catch { }
                    
                  
                    // Only a strictly higher server number announces a new version and enables
                    // INTERNET_; equal or lower numbers report the current version.
                    if (AVNUM > HIVNUM)
                    {
                        try
                        {
                            Graphics formGraphics = statusBar.CreateGraphics();
                            statusBarPanel1.Text = "NEW VERSION AVAILABLE: " + actual;
                            SizeF o = formGraphics.MeasureString(statusBarPanel1.Text,statusBar.Font);
                            statusBarPanel1.Width = (int)o.Width+10;
                        }
                        catch
                        {
                            statusBarPanel1.Text = "NEW VERSION AVAILABLE: " + actual;
                        }
                       
                        INTERNET_.Enabled = true;
                        INTERNET_.enable();
                    }
                    else
                    {
                        try
                        {
                            Graphics formGraphics = statusBar.CreateGraphics();
                            statusBarPanel1.Text = "YOU HAVE THE CURRENT VERSION";
                            SizeF o = formGraphics.MeasureString(statusBarPanel1.Text,statusBar.Font);
                            statusBarPanel1.Width = (int)o.Width+10;
                        }
                        catch
                        {
                            statusBarPanel1.Text = "YOU HAVE THE CURRENT VERSION";
                        }

                    }
                }
                else
                {
                    // A reply other than "success" is reported as up to date; the catch's
                    // different text appears only when measuring the string fails.
                    try
                    {
                        Graphics formGraphics = statusBar.CreateGraphics();
                        statusBarPanel1.Text = "YOU HAVE THE CURRENT VERSION";
                        SizeF o = formGraphics.MeasureString(statusBarPanel1.Text,statusBar.Font);
                        statusBarPanel1.Width = (int)o.Width+10;
                    }
                    catch
                    {
                        statusBarPanel1.Text = "NO NEW VERSION AVAILABLE";
                    }
                 
                }

            }
            catch 
            {
                // On any service failure the progress animation is stopped before the connection
                // error is shown.
                try
                {
                    try
                    {
                        statusBarPanel2.StopAnimation();
                        statusBarPanel2.Reset();
                    }
                    catch
                    {
                    }
                    try
                    {
                        Graphics formGraphics = statusBar.CreateGraphics();
                        statusBarPanel1.Text = "COULD NOT CONNECT TO THE INTERNET";
                        SizeF o = formGraphics.MeasureString(statusBarPanel1.Text, statusBar.Font);
                        statusBarPanel1.Width = (int)o.Width + 10;
                    }
                    catch
                    {
                        statusBarPanel1.Text = "COULD NOT CONNECT TO THE INTERNET";
                    }
                }
                catch { }
            }


            // This block runs on every path, so the progress animation is stopped however the
            // check ended.
            try
            {
                try
                {
                    statusBarPanel2.StopAnimation();
                    statusBarPanel2.Reset();
                }
                catch
                {
                }
            }
            catch { }
        }

        // Gets internet status of the system 
        // Return value = true -> Internet On 
        // Return value = false -> Internet Off 
        public static bool IsConnectedToInternet()
        {
            // InternetGetConnectedState writes connection flags into the out parameter; they are
            // discarded and only the boolean result is returned.
            int Description;
            return InternetGetConnectedState(out Description, 0);
        }
    
        /// <summary>
        /// Reads an unlock flag from the HKLM subkey named by keyName, opened read-only, and sets
        /// the window title, keyisvalid and the unlock controls from it.
        /// </summary>
        public void UnlockApp(string keyName)
        {
         
            string currentVersion = Application.ProductVersion;

            Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(keyName);
            // A missing subkey locks the app and clears keyisvalid; the later branches leave
            // keyisvalid unchanged when the flag is not 1.
            if (key == null)
            {
             
                this.Text = "EZHazmat (locked)";
                keyisvalid = false;
                return;
            }


            if (key != null)
            {
               
                try
                {
                    int k = 0;
                   
                    // The cast throws when the "key" value is missing or is not an integer; the
                    // catch below then shows the exception message instead of changing the title.
                    k = (int)key.GetValue("key");
                  
                    // Only a value of exactly 1 unlocks; any other integer sets the locked title.
                    if (k != 1)
                    {
                        this.Text = "EZHazmat (locked)";
                      
                    }
                    else if (k == 1)
                    {
                      
                        currentVersion = Application.ProductVersion;
                        try
                        {
                            currentVersion = Application.ProductVersion.Substring(0, 6);
                        }
                        catch { }
                        this.Text = "EZHazmat Version " + currentVersion;
                        // Toolbar button 15 and UNLOCK are hidden only when BUY is set; menuItem1
                        // is hidden in either case once the flag is 1.
                        if (BUY)
                        {
                            EZHazMatToolBar.Buttons[15].Visible = false;
                            UNLOCK.disable();
                            UNLOCK.Enabled = false;
                            UNLOCK.Visible = false;
                        }
                        menuItem1.Visible = false;
                        keyisvalid = true;
                    }
                }
                catch (System.Exception ex)
                {
                    try
                    {
                        MessageDialog msg = new MessageDialog();
                        msg.OK();
                        msg.ERROR();
                        msg.MSG = ex.Message;
                        msg.ShowDialog();
                        msg.Dispose();
                    }
                    catch
                    {
                        System.Windows.Forms.MessageBox.Show(ex.Message, "EZHazmat", MessageBoxButtons.OK, MessageBoxIcon.Error,MessageBoxDefaultButton.Button1);
                    }
                }

            }

        }

        /// <summary>
        /// Handles messages from other windows and then passes every message, including the ones
        /// handled here, on to the base class.
        /// </summary>
        protected override void WndProc(ref System.Windows.Forms.Message message)
        {
            // MAXIMIZED_EZHAZMAT and CLOSE_EZHAZMAT are custom message numbers compared against
            // the incoming message id.
            if (message.Msg == MAXIMIZED_EZHAZMAT)
            {
                this.WindowState = FormWindowState.Maximized;
                
            }
            else if (message.Msg == CLOSE_EZHAZMAT)
            {
                // MAXIMIZE is set before Close, so it already reads true while the form closes.
                MAXIMIZE = true;
                this.Close();
            }

                
            else if (message.Msg == EZHazMat.WM_COPYDATA)
            {
                // For WM_COPYDATA, WParam selects the action and LParam points at a
                // COPYDATASTRUCT, which GetLParam copies into a managed structure so lpData can be
                // read.
                if ((int)message.WParam == EQUIPMENT)
                {
                    EZHazMat.COPYDATASTRUCT cd = new EZHazMat.COPYDATASTRUCT();
                    cd = (EZHazMat.COPYDATASTRUCT)message.GetLParam(cd.GetType());

                    // A null or empty payload clears LoadName instead of writing null into it.
                    if (cd.lpData != "" && cd.lpData != null)
                    {
                        this.LoadName.Text = cd.lpData.ToString();
                    }
                    else
                    {
                        this.LoadName.Text = "";
                    }

                }
                else if ((int)message.WParam == REFERENCE)
                {
                    EZHazMat.COPYDATASTRUCT cd = new EZHazMat.COPYDATASTRUCT();
                    cd = (EZHazMat.COPYDATASTRUCT)message.GetLParam(cd.GetType());
                    // The stored referenceNumber is what a later GET_MATERIAL request sends back,
                    // so a REFERENCE message must arrive first.
                    referenceNumber = cd.lpData;
                }
                else if ((int)message.WParam == SET_MATERIAL)
                {

                    EZHazMat.COPYDATASTRUCT cd = new EZHazMat.COPYDATASTRUCT();
                    cd = (EZHazMat.COPYDATASTRUCT)message.GetLParam(cd.GetType());

                    // The toolbar changes only when GetMaterialsFromClient reports success, and
                    // ShowSplashAtInit is then cleared.
                    if (GetMaterialsFromClient(cd.lpData))
                    {
                        ShowSplashAtInit = false;

                        if (LOAD_HM)
                        {
                            EZHazMatToolBar.Buttons[0].Visible = true;
                            try
                            {
                                ADD_HM.enable();
                                ADD_HM.Enabled = true;
                            }
                            catch
                            {
                            }

                        }

                        // Button 6 and OPEN_LOAD are turned on after every successful load, while
                        // buttons 0 and 8 depend on LOAD_HM and DELETE_LOAD.
                        EZHazMatToolBar.Buttons[6].Visible = true;
                        try
                        {
                            OPEN_LOAD.enable();
                            OPEN_LOAD.Enabled = true;
                        }
                        catch
                        {
                        }

                        if (DELETE_LOAD)
                        {
                            EZHazMatToolBar.Buttons[8].Visible = true;
                            try
                            {
                                DELETE_LOAD_.enable();
                                DELETE_LOAD_.Enabled = true;
                            }
                            catch
                            {
                            }
                        }

                    }
                }
                else if ((int)message.WParam == DELETE_MATERIAL)
                {
                    EZHazMat.COPYDATASTRUCT cd = new EZHazMat.COPYDATASTRUCT();
                    cd = (EZHazMat.COPYDATASTRUCT)message.GetLParam(cd.GetType());

                    // The && runs DeleteHmClient first and checks the tree only when the deletion
                    // succeeds; GetNodeCount(false) counts root nodes only, so the buttons are
                    // hidden once the last top-level material is gone.
                    if (DeleteHmClient(cd.lpData) && HMTreeView.GetNodeCount(false) == 0)
                    {
                        if (DELETE_HM)
                        {
                            EZHazMatToolBar.Buttons[1].Visible = false;
                            try
                            {
                                DELETE_HM_.disable();
                                DELETE_HM_.Enabled = false;
                            }
                            catch
                            {
                            }
                        }
                        if (SEND_MATERIAL)
                        {
                            EZHazMatToolBar.Buttons[17].Visible = false;
                        }
                        if (DELETE_MATERIAL_DATABASE)
                        {
                            EZHazMatToolBar.Buttons[19].Visible = false;
                        }
                        if (INFO)
                        {
                            EZHazMatToolBar.Buttons[3].Visible = false;
                            try
                            {
                                INFO_.disable();
                                INFO_.Enabled = false;
                            }
                            catch
                            {
                            }
                        }
                        if (CLIPBOARD)
                        {
                            EZHazMatToolBar.Buttons[10].Visible = false;
                            try
                            {
                                CLIPBOARD_.disable();
                                CLIPBOARD_.Enabled = false;
                            }
                            catch
                            {
                            }
                        }
                    }
                }
            }
            else if (message.Msg == GET_MATERIAL)
            {
                // For GET_MATERIAL, WParam carries the requesting client's handle, which is stored
                // in ClientHandle and used as the target for the reply.
                ClientHandle = (int)message.WParam;
                SendMaterialsToClient(referenceNumber, ClientHandle);
            }
            
            base.WndProc(ref message);
        }

		/// <summary>
		/// Parses a '~'-separated list of material records into HM objects and checks each one
		/// against Workspace.SelectedHMList with Segregate. It returns true for a null or empty
		/// string, or when no record makes Segregate return true. At the first record for which
		/// Segregate returns true, it returns false and leaves the later records unexamined.
		/// </summary>
		private bool GetMaterialFromServerTryRun(string material)
		{
			string hmName = null;
			string hmID = null;
			string UNLGroup = null;
			string MarineGroup = null;
			string Units = null;
			string Pressue = null;
			string Temperature = null;
			string Aquatic = null;
			string Ceiling = null;
			string Skin = null;
			string WaterType = null;
			string Amount = null;
			string OriginalUnit = null;
			string OriginalAmount = null;
			string ProductUse = null;
			bool AddDecriptionSectionComment = false;
			bool ShowWaterReactionProductNH3 = false;
			bool ShowWaterReactionProductHCl = false;
			bool Shipped = false;
			bool DepthChartNotAvailble = false;
			bool ShowGreenReportFor4350kg = false;
			double BulkWeight = 0.0;
			string BulkUnits = "";
			bool Inap1725 = false;
			bool Pihm = false;
			bool Pim = false;
			bool Dot = false;
			bool Epact = false;
			bool EpactTpq = false;
			bool Is311 = false;
			bool Is312 = false;
			bool Is302 = false;
			bool AirNotSdsInf = false;
			string MoleculeCheckString = "";
			HM hm;
			SelectedHM selectedHm;
			string[] data;
			string tempStr = null;
			// chemicals_imbeded is replaced for each record by the list from
			// Utilites.GetListOfSubs.
			System.Collections.ArrayList chemicals_imbeded = new System.Collections.ArrayList();
			string[] array;
			string tempString = null;
			// flag is set to true for every record and never cleared, so the Segregate block runs
			// for each parsed record.
			bool flag = true;
			if (material != "" && material != null)
			{
				array = material.Split('~');
				for (int i = 0; i < array.Length; i++)
				{
					flag = true;
					tempString = array[i];
					tempString = tempString.Trim();
					data = tempString.Split('|');
					// Only records with exactly 35 '|' fields are used; others are skipped without
					// notice. Field 0 is not read, fields 1 to 15 are text, and the rest are
					// flags, the bulk weight and units, and the molecule string.
					if (data.Length == 35)
					{
						hmName = data[1].Trim();
						hmID = data[2].Trim();
						UNLGroup = data[3].Trim();
						MarineGroup = data[4].Trim();
						Units = data[5].Trim();
						Pressue = data[6].Trim();
						Temperature = data[7].Trim();
						Aquatic = data[8].Trim();
						Ceiling = data[9].Trim();
						Skin = data[10].Trim();
						WaterType = data[11].Trim();
						Amount = data[12].Trim();
						OriginalUnit = data[13].Trim();
						OriginalAmount = data[14].Trim();
						ProductUse = data[15].Trim();
						tempStr = data[16].Trim();
						// A flag is true only when its trimmed text is exactly lower-case "true";
						// "True", "1" or anything else gives false.
						if (tempStr == "true")
						{
							AddDecriptionSectionComment = true;
						}
						else
						{
							AddDecriptionSectionComment = false;
						}
						tempStr = data[17].Trim();
						if (tempStr == "true")
						{
							ShowWaterReactionProductNH3 = true;
						}
						else
						{
							ShowWaterReactionProductNH3 = false;
						}
						tempStr = data[18].Trim();
						if (tempStr == "true")
						{
							ShowWaterReactionProductHCl = true;
						}
						else
						{
							ShowWaterReactionProductHCl = false;
						}
						tempStr = data[19].Trim();
						if (tempStr == "true")
						{
							Shipped = true;
						}
						else
						{
							Shipped = false;
						}
						tempStr = data[20].Trim();
						if (tempStr == "true")
						{
							DepthChartNotAvailble = true;
						}
						else
						{
							DepthChartNotAvailble = false;
						}
						// double.Parse throws on a non-numeric weight, and nothing in this method
						// catches it, so the exception reaches the caller.
						BulkWeight = double.Parse(data[21].Trim());
						BulkUnits = data[22].Trim();
						tempStr = data[23].Trim();
						if (tempStr == "true")
						{
							ShowGreenReportFor4350kg = true;
						}
						else
						{
							ShowGreenReportFor4350kg = false;
						}
						tempStr = data[24].Trim();
						if (tempStr == "true")
						{
							Inap1725 = true;
						}
						else
						{
							Inap1725 = false;
						}
						tempStr = data[25].Trim();
						if (tempStr == "true")
						{
							Pihm = true;
						}
						else
						{
							Pihm = false;
						}
						tempStr = data[26].Trim();
						if (tempStr == "true")
						{
							Pim = true;
						}
						else
						{
							Pim = false;
						}
						tempStr = data[27].Trim();
						if (tempStr == "true")
						{
							Dot = true;
						}
						else
						{
							Dot = false;
						}
						tempStr = data[28].Trim();
						if (tempStr == "true")
						{
							Epact = true;
						}
						else
						{
							Epact = false;
						}
						tempStr = data[29].Trim();
						if (tempStr == "true")
						{
							EpactTpq = true;
						}
						else
						{
							EpactTpq = false;
						}
						tempStr = data[30].Trim();
						if (tempStr == "true")
						{
							Is302 = true;
						}
						else
						{
							Is302 = false;
						}
						tempStr = data[31].Trim();
						if (tempStr == "true")
						{
							Is311 = true;
						}
						else
						{
							Is311 = false;
						}
						tempStr = data[32].Trim();
						if (tempStr == "true")
						{
							Is312 = true;
						}
						else
						{
							Is312 = false;
						}
						tempStr = data[33].Trim();
						if (tempStr == "true")
						{
							AirNotSdsInf = true;
						}
						else
						{
							AirNotSdsInf = false;
						}
						MoleculeCheckString = data[34].Trim();
						// An empty bulk unit is passed on as null rather than as "".
						if (BulkUnits == "")
						{
							BulkUnits = null;
						}
						hm = new HM(hmName, hmID, UNLGroup, MarineGroup, Units, Pressue, Temperature, Aquatic, Ceiling, Skin, WaterType, Amount, OriginalUnit, OriginalAmount);
						chemicals_imbeded = Utilites.GetListOfSubs(hm);
						// In this method selectedHm is used only for its Liquid value, which
						// Segregate receives.
						selectedHm = new SelectedHM(hm, ProductUse, AddDecriptionSectionComment, ShowWaterReactionProductNH3, ShowWaterReactionProductHCl, Shipped, DepthChartNotAvailble, BulkWeight, BulkUnits, ShowGreenReportFor4350kg, Inap1725, Pihm, chemicals_imbeded, Pim, Dot, Epact, EpactTpq, Is302, Is312, Is311, AirNotSdsInf, MoleculeCheckString);
						if (flag)
						{
							// WarningsList is cleared first so that only the warnings from this
							// record's Segregate call are shown.
							WarningsList.Clear();
							// When Segregate returns false, its warnings are shown with a
							// "Warning!" fallback title and the loop moves on to the next record;
							// when it returns true, they are shown with an "Error!" fallback title
							// and the method returns false.
							if (!Segregate(hm, Workspace.SelectedHMList, selectedHm.Liquid, true, Is312, Is311))
							{
								if (WarningsList.Count > 0)
								{
									for (int j = 0; j < WarningsList.Count; j++)
									{
										string temp = (string)WarningsList[j];
										// Entries starting with "~" are kept out of the dialogs.
										if (!temp.StartsWith("~"))
										{
											try
											{
												MessageDialog msg = new MessageDialog();
												msg.EXCLAMATION();
												msg.OK();
												msg.MSG = temp;
												msg.ShowDialog();
												msg.Dispose();
											}
											catch
											{
												System.Windows.Forms.MessageBox.Show(temp, "Warning!", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
											}
										}
									}
								}
							}
							else
							{
								if (WarningsList.Count > 0)
								{
									for (int k = 0; k < WarningsList.Count; k++)
									{
										string temp = (string)WarningsList[k];
										if (!temp.StartsWith("~"))
										{
											try
											{
												MessageDialog msg = new MessageDialog();
												msg.EXCLAMATION();
												msg.OK();
												msg.MSG = temp;
												msg.ShowDialog();
												msg.Dispose();
											}
											catch
											{
												System.Windows.Forms.MessageBox.Show(temp, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
											}
										}
									}
								}
								// Returning here leaves any later records unprocessed. Example:
								// with three records where the second makes Segregate return true,
								// the first is checked, the second shows its messages, and the
								// third is never split.
								return false;
							}
							WarningsList.Clear();
						}
					}
				}
			}
			else
			{
				// A null or empty material string has nothing to check and counts as success.
				return true;
			}
			return true;
		}
	}
}
