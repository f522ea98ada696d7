/*
 * Runs the main hazmat form. On load it wires the Workspace message events, puts a shortened
 * product version in the title, and runs a start-up validation check either inline or on a
 * background thread. initZalbeRo then reads colour and update-check preferences from the
 * local-machine registry, applies command-line switches through LoadArguments, opens any load file
 * given, and may show the splash. After that, ValidateNow lowers a registry start-up counter
 * through CheckCounter and either warns the user, sends them through keyregForm, or ends the
 * process. CheckUpdate asks a web service for the latest version and compares both versions as
 * integers with their dots removed. Most dialogs try MessageDialog first and fall back to
 * MessageBox if it throws.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Security.Cryptography;
using System.Text;
using System.IO;
using Microsoft.Win32;
using EZButton;
using System.Drawing.Printing;
using System.Diagnostics;
using System.Threading;
using System.Runtime.InteropServices;


namespace PritaVia {
	public partial class EZHazMat : System.Windows.Forms.Form
	{
		#region functions

		/// <summary>
		/// Entry point. Windows Forms needs a single-threaded apartment for dialogs and the
		/// clipboard, and Application.Run returns when the form closes.
		/// </summary>
		[STAThread]
		static void Main() 
		{
			Application.Run(new EZHazMat());
		}

		/// <summary>
		/// Load handler. It subscribes to events first, then starts the validation check, builds
		/// the interface in initZalbeRo, and calls ValidateNow last.
		/// </summary>
		private void EZHazMat_Load_1(object sender, System.EventArgs e)
		{
			// Subscribing here, before initZalbeRo runs, lets a message sent through Workspace
			// during start-up, such as the file-open error below, reach Workspace_Message.
			Workspace.Message += new Workspace.SendMessage(Workspace_Message);
			Workspace.DialogBoxMessage += new Workspace.SendDialogBoxMessage(Workspace_DialogBoxMessage);

			//set Application name
			string temp = Application.ProductVersion;
			try
			{
				temp = Application.ProductVersion.Substring(0, 6);//here we make a shorter string for application version.
			}
			catch
			{
			}
			this.Text = "ZalbeRo Version " + temp;

			// IsCounterOne is true only when the stored counter is below 5. The check then runs on
			// this thread and finishes before loading continues. Otherwise, including when the
			// counter key is missing or unreadable, it runs on CheckValidationThreadStartTime
			// while loading goes on.
			if ( this.IsCounterOne() )
			{
				this.CheckValidationAtStartTime();
			}
			else
			{
				CheckValidationThreadStartTime = new Thread(new System.Threading.ThreadStart( ValidationLoopThread ));		
				CheckValidationThreadStartTime.Start();
			}

			// initZalbeRo may show the splash screen. ValidateNow runs after it so that it can
			// close that splash before showing its own dialogs.
			initZalbeRo();

			ValidateNow();
			
		}


		/// <summary>
		/// Builds a key string from a fresh random DES key. Masking each byte with 0x7F keeps every
		/// character in 0–127, so ASCII.GetBytes in EncryptFile turns it back into exactly 8 bytes,
		/// the length DES needs. For example, byte 0xC5 becomes 0x45.
		/// </summary>
		static string GenerateKey()
		{
			// Create an instance of Symetric Algorithm. Key and IV is generated automatically.
			DESCryptoServiceProvider desCrypto =(DESCryptoServiceProvider)DESCryptoServiceProvider.Create();

			// Use the Automatically generated key for Encryption. 
			byte[] keyBytes = desCrypto.Key;
			StringBuilder keyText = new StringBuilder(keyBytes.Length);
			foreach (byte b in keyBytes)
			{
				keyText.Append((char)(b & 0x7F));
			}
			return keyText.ToString();
		}

		/// <summary>
		/// Reads the whole input file into memory and writes it DES-encrypted to the output file,
		/// which is created or truncated. The key string gives both the key and the IV, so it must
		/// be exactly 8 ASCII characters; otherwise setting Key throws to the caller.
		/// </summary>
		static void EncryptFile(string sInputFilename,
			string sOutputFilename,
			string sKey)
		{
			FileStream fsInput = new FileStream(sInputFilename, 
				FileMode.Open,
				FileAccess.Read);

			FileStream fsEncrypted = new FileStream(sOutputFilename,
				FileMode.Create,
				FileAccess.Write);
			DESCryptoServiceProvider DES = new DESCryptoServiceProvider();
				
			DES.Key = ASCIIEncoding.ASCII.GetBytes(sKey);
			DES.IV = ASCIIEncoding.ASCII.GetBytes(sKey);
			ICryptoTransform desencrypt = DES.CreateEncryptor();
			CryptoStream cryptostream = new CryptoStream(fsEncrypted, 
				desencrypt, 
				CryptoStreamMode.Write);

			byte[] bytearrayinput = new byte[fsInput.Length];
			fsInput.Read(bytearrayinput, 0, bytearrayinput.Length);
			cryptostream.Write(bytearrayinput, 0, bytearrayinput.Length);

			// Closing the CryptoStream first writes the final padded block to fsEncrypted. Closing
			// the file first would leave the output short. By default the CryptoStream close also
			// closes fsEncrypted.
			cryptostream.Close();
			fsInput.Close();
			fsEncrypted.Close();
		}

		/// <summary>
		/// Reverses EncryptFile and needs the same 8-character key. The plaintext is read back as
		/// text through a StreamReader and written with a StreamWriter. A wrong key usually fails
		/// the final padding check with a CryptographicException, which nothing here catches.
		/// </summary>
		static void DecryptFile(string sInputFilename,
			string sOutputFilename,
			string sKey)
		{
			DESCryptoServiceProvider DES = new DESCryptoServiceProvider();
				
			DES.Key = ASCIIEncoding.ASCII.GetBytes(sKey);
			DES.IV = ASCIIEncoding.ASCII.GetBytes(sKey);						
			FileStream fsread = new FileStream(sInputFilename, 
				FileMode.Open,
				FileAccess.Read);

			ICryptoTransform desdecrypt = DES.CreateDecryptor();
			CryptoStream cryptostreamDecr = new CryptoStream(fsread, 
				desdecrypt,
				CryptoStreamMode.Read);
			StreamWriter fsDecrypted = new StreamWriter(sOutputFilename);
			fsDecrypted.Write(new StreamReader(cryptostreamDecr).ReadToEnd());
			fsDecrypted.Flush();
			fsDecrypted.Close();
		}

		/// <summary>
		/// Decides at start-up whether the program may keep running, based on the counter
		/// CheckCounter keeps and on whether a non-blank registration key is stored. The counter is
		/// decremented every time this runs, so each start uses one.
		/// </summary>
		private void ValidateNow()
		{
			System.Windows.Forms.DialogResult result;
			string key = "";
			RegistryKey readKey = Registry.LocalMachine.OpenSubKey("Software\\SXDFSDSDF_123R",true);
			if(readKey != null)
			{
				// GetValue returns null when the value is absent. The Trim below then throws into
				// its empty catch, and the null check routes to the subscription question.
				key = (string) readKey.GetValue("Software\\SXDFSDSDF_123R");
			}

			int temp = 0;
			bool IsValid = true;
			// temp receives the start-ups left. It stays 0 when CheckCounter has just created the
			// counter, and that case shows no warning below.
			if (CheckCounter(ref temp)== false)
			{
				IsValid = false;
			}

			if(!IsValid)
			{
				// The splash is closed before any dialog so it cannot cover the dialog.
				KillSplash();

				if(readKey != null)
				{
					try
					{
						key = key.Trim();
					}
					catch{}

					// A stored non-blank key means the user had registered. That user only gets an
					// OK notice, so result is never Yes and the code below ends the process.
					if(key!="" && key!=null)
					{
						try
						{
						MessageDialog msgDlg = new MessageDialog();
						msgDlg.OK();
						msgDlg.EXCLAMATION();
						msgDlg.MSG = "You need to connect to the internet to revalidate ZalbeRo, try again The program will now terminate";
						result = msgDlg.ShowDialog();
						msgDlg.Dispose();		

						}
						catch
						{
							result = MessageBox.Show("You need to connect to the internet to revalidate ZalbeRo, try again The program will now terminate",
								"ZalbeRo", 
								MessageBoxButtons.OK, 
								MessageBoxIcon.Warning);	

						}

					}
					else
					{
						try
						{
						MessageDialog msgDlg = new MessageDialog();
						// With no usable key, the user is asked Yes/No, and only Yes leads to
						// keyregForm.
						msgDlg.QUESTION();
						msgDlg.YES();
						msgDlg.NO();
						msgDlg.MSG = "You need to get a new subscription to continue using this program. Do you want to do that now?";
						result = msgDlg.ShowDialog();
						msgDlg.Dispose();		



							
						}
						catch
						{
							result = MessageBox.Show("You need to get a new subscription to keep on using this program. Do you want to do that now?",
								"ZalbeRo", 
								MessageBoxButtons.YesNo, 
								MessageBoxIcon.Question);	

						}

					}
				}
				else
				{
					try
					{
						MessageDialog msgDlg = new MessageDialog();
						msgDlg.QUESTION();
						msgDlg.YES();
						msgDlg.NO();
						msgDlg.MSG = "You need to get a subscription to keep on using this program. Do you want to do that now?";
						result = msgDlg.ShowDialog();
						msgDlg.Dispose();		



						
					}
					catch
					{
						result = MessageBox.Show("You need to get a subscription to keep on using this program. Do you want to do that now?",
							"ZalbeRo", 
							MessageBoxButtons.YesNo, 
							MessageBoxIcon.Question);	

					}

				}
				// Only Yes from a subscription question opens registration. Any other result,
				// including OK from the revalidate notice, reaches Environment.Exit.
				if(result == DialogResult.Yes)
				{
					KillSplash();
					keyregForm form = new keyregForm();
					result = form.ShowDialog();
		
					// keyregForm returning OK counts as successful registration. The code hides
					// menuItem1, resets the title, and sets keyisvalid.
					if(result == DialogResult.OK)
					{
						menuItem1.Visible = false;
						//set Application name
						string temp2 = Application.ProductVersion;
						try

						{
							temp2 = Application.ProductVersion.Substring(0, 6);//here we make a shorter string for application version.
	
						}
						catch
						{
						}
						this.Text = "ZalbeRo Version " + temp2;

						// BUY is cleared by the DISABLE_BUY switch, which has already hidden
						// toolbar button 15. This branch only matters when that switch was not
						// given.
						if(BUY)
						{
							try
							{
								EZHazMatToolBar.Buttons[15].Visible = false;
								
								UNLOCK.disable();
								UNLOCK.Enabled = false;
								UNLOCK.Visible = false;

							}
							catch{}
						}
	
						menuItem1.Visible = false;

						keyisvalid = true;

						try
						{
		

							MessageDialog msgDlg = new MessageDialog();
							msgDlg.EXCLAMATION();
							msgDlg.OK();							
							msgDlg.MSG = "Registration successful!";
							msgDlg.ShowDialog();
							msgDlg.Dispose();		
						}
						catch
						{
							MessageBox.Show("Registration successful!", "ZalbeRo", 
								MessageBoxButtons.OK, 
								MessageBoxIcon.Exclamation);	

						}
				
					}
					else
					{

						// Cancelling registration ends the program, so it does not run with an
						// expired counter. The window is still loading: Mono would show it after
						// Application.Exit disposed it, so the process ends here.
						Environment.Exit(0);
						return;
					}
				}
				else
				{
					// Declining to subscribe also ends the process at once, for the same reason as
					// cancelling registration.
					Environment.Exit(0);
					return;
				}

			}
			else
			{
				// Start-ups are still allowed but only one to three are left, so the unlock
				// controls are shown and the user is warned. Larger counts, and 0 on first run,
				// show nothing.
				if(temp == 3 || temp == 2 || temp == 1)
				{
					try{
						menuItem1.Visible = true;

						UNLOCK.Visible = true;
						UNLOCK.Enabled = true;
						UNLOCK.enable();
					}
					catch{}
					
					KillSplash();
					if(readKey != null)
					{
						try
						{
							key = key.Trim();
						}
						catch{}

						// The wording depends on whether a registration key is stored. Either way
						// the notice is OK-only and start-up continues.
						if(key!="" && key!=null)
						{
							try
							{

								MessageDialog msgDlg = new MessageDialog();
								msgDlg.EXCLAMATION();
								msgDlg.OK();							
								msgDlg.MSG = "You need to connect to the internet to revalidate your subscription. You have " + temp + " start-ups left";
								msgDlg.ShowDialog();
								msgDlg.Dispose();		

							}
							catch
							{
								MessageBox.Show("You need to connect to the internet to revalidate your subscription. You have " +temp + " start-ups left", 
									"ZalbeRo", 
									MessageBoxButtons.OK, 
									MessageBoxIcon.Information);

							}

						}
						else
						{
							try
							{
								MessageDialog msgDlg = new MessageDialog();
								msgDlg.EXCLAMATION();
								msgDlg.OK();							
								msgDlg.MSG = "Renew your subscripton now! You have " + temp + " start-ups left";
								msgDlg.ShowDialog();
								msgDlg.Dispose();		



							}
							catch
							{
								MessageBox.Show("Renew your subscripton now! You have " +temp + " start-ups left",
									"ZalbeRo", 
									MessageBoxButtons.OK, 
									MessageBoxIcon.Information);	

							}

						}
					}
					else
					{
						try
						{
							MessageDialog msgDlg = new MessageDialog();
							msgDlg.EXCLAMATION();
							msgDlg.OK();							
							msgDlg.MSG = "You have " + temp + " start-ups left, get a subscription now!";
							result = msgDlg.ShowDialog();
							msgDlg.Dispose();		



						}
						catch
						{
							MessageBox.Show("You have " + temp + " start-ups left, get a subscription now!",
								"ZalbeRo", 
								MessageBoxButtons.OK, 
								MessageBoxIcon.Information);	

						}			


					}
				}
			}
		}

		/// <summary>
		/// Encrypts inFile into outFile with a new key and returns that key through out so the file
		/// can be decrypted later with DecryptFile. Any exception gives false. If the failure comes
		/// after the copy, key already holds the generated string.
		/// </summary>
		private bool Encrypt(string inFile, string outFile, out string key)
		{
			// An out parameter must be assigned on every path, including the catch.
			key = null;
			try
			{
				string secretKey = GenerateKey();
				// The caller keeps a copy to decrypt with; the pinned key is zeroed below.
				key = String.Copy(secretKey);

				// Pin the key in memory
				GCHandle pinnedKey = GCHandle.Alloc(secretKey, GCHandleType.Pinned);

				// secretKey must still be intact here. The pinned string's UTF-16 characters,
				// Length * 2 bytes, are cleared only after encryption.
				EncryptFile(inFile,     // Input File Name
					outFile,    // Output Name
					secretKey);

				// Zero memory space where key was stored
				ZeroMemory(pinnedKey.AddrOfPinnedObject(), secretKey.Length * 2);

				// Unpin the memory space
				pinnedKey.Free();
				return true;

			}
			catch
			{
				return false;
			}

		}

		/// <summary>
		/// Returns true only when the counter key opens and its value is below 5, which includes
		/// zero and negatives. A missing key gives false. So does a missing value, whose int cast
		/// fails on null, and any registry error such as lacking write access.
		/// </summary>
		private bool IsCounterOne()
		{
			try
			{

			RegistryKey key=Registry.LocalMachine.OpenSubKey("Software\\RWERWEW_23423j_12290808",true); 
			if (key!=null)
			{
				int count=(int)key.GetValue("Software\\RWERWEW_23423j_12290808");
				if(count<5)
				{
					return true;
				}
				else
				{
					return false;
				}
			}
			else
			{
				return false;
			}
			}	
			catch
			{
				return false;
			}

		}

		/// <summary>
		/// Reads the counter, subtracts one, and writes it back before judging it. For example, a
		/// stored 4 is written as 3, num becomes 3 and the result is true. A stored 1 is written as
		/// 0 and gives false with num 0. Later runs go on writing -1, -2 and so on, still false.
		/// </summary>
		private bool CheckCounter(ref int num)
		{
			try
			{
				RegistryKey key=Registry.LocalMachine.OpenSubKey("Software\\RWERWEW_23423j_12290808",true); 
				if (key!=null)
				{
					try
					{
						int count=(int)key.GetValue("Software\\RWERWEW_23423j_12290808");
						count-=1;
						key.SetValue("Software\\RWERWEW_23423j_12290808",count);
						key.Close();

						if(count<=0)
						{
							num = 0;
							return false;
						}
						else
						{
							num = count;
							return true;
						}
					}
					catch
					{
						// A missing or non-int value fails the cast and returns false without a
						// message, which ValidateNow treats as expired.
						return false;
					}
				}
				else
				{
					try
					{
						// First run: the counter is created at MAX and this start is not deducted.
						// The next start reads MAX and writes MAX - 1. num is left unchanged.
						key=Registry.LocalMachine.CreateSubKey("Software\\RWERWEW_23423j_12290808");
						key.SetValue("Software\\RWERWEW_23423j_12290808",MAX);
						key.Close();
						return true;
					}
					catch
					{
						return false;
					}

				}
			
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message);
				return false;
			}

		}

		/// <summary>
		/// Builds the form's starting state in a fixed order. Registry preferences and the update
		/// thread come first. Next the buttons are reset, command-line switches applied, and the
		/// ERG and HM data loaded. Flag-driven toolbar changes follow, then any load file named on
		/// the command line, and last the splash.
		/// </summary>
		private void initZalbeRo()
		{
			bool checkNewVersionAtStartTime = true;
			RegistryKey keyA;
			//if its the first time then create
			try
			{
				keyA=Registry.LocalMachine.OpenSubKey("Software\\zalbero_checkNewVersionAtStartTime");

				// A missing preference key is created with 1, so update checks are on by default.
				// A stored 0 turns them off. Any other value keeps the default of true.
				if(keyA==null)
				{
					keyA=Registry.LocalMachine.CreateSubKey("Software\\zalbero_checkNewVersionAtStartTime");
					keyA.SetValue("Software\\zalbero_checkNewVersionAtStartTime",1);
					keyA.Close();
				}
				else
				{
					int checkTemp = (int)keyA.GetValue("Software\\zalbero_checkNewVersionAtStartTime");
					if(checkTemp == 0)
					{
						checkNewVersionAtStartTime = false;
					}
					else if(checkTemp == 1)
					{
						checkNewVersionAtStartTime = true;
					}
					keyA.Close();
				}

			}
			catch{}

			// The main colour chosen in SETTING; BackColorChanged recolours the rest.
			try
			{
				RegistryKey rkHead=Registry.LocalMachine.OpenSubKey("Software\\zalbero_MainColorPref");
				if (rkHead!=null)
				{
					// The second argument is the default GetValue returns when the value is
					// missing. A boolean default fails the int cast, and the catch leaves the
					// colour as designed.
					this.BackColor = Color.FromArgb((int)rkHead.GetValue("Software\\zalbero_MainColorPref",true));
					rkHead.Close();
				}
			}
			catch{}

			// All four placards start with the first background image.
			placard_1.Image = this.placardBackground.Images[0];
			placard_2.Image = this.placardBackground.Images[0];
			placard_3.Image = this.placardBackground.Images[0];
			placard_4.Image = this.placardBackground.Images[0];

			
			if(checkNewVersionAtStartTime)
			{
			
		
				try
				{
					// INTERNET_ stays disabled while the start-time check runs, so a manual check
					// cannot start alongside it.
					INTERNET_.disable();
					INTERNET_.Enabled = false;

					CheckUpdateThreadAtStartTime = new Thread(new System.Threading.ThreadStart( loopThread ));		
					CheckUpdateThreadAtStartTime.Start();
				}
				catch
				{
				}
			}	
			
			// Buttons are disabled before LoadArguments so the command-line load-file block below
			// can turn selected ones on again.
			InitInterfaceButtons();
			// LoadArguments fills args and clears the flags tested below, so it must run before
			// them.
			LoadArguments();

			string strPath = null;

			//set Application name
			string temp = Application.ProductVersion;

			try
			{
				temp = Application.ProductVersion.Substring(0, 6);//here we make a shorter string for application version.
			
			}
			catch
			{
			}
			this.Text = "ZalbeRo Version " + temp;

			GetERGFile();

			if(!Utilites.GetHMFile(this, HMTableList))
			{
                Workspace.OnSendMessage(null, new Utilites.MessageArgs("Error opening file", "zalbero", Utilites.ZalberoMessageBoxButtons.OK, Utilites.ZalberoMessageBoxIcon.Error));
			}


			// If one of these flags is still set, its button is hidden here. A switch that cleared
			// the flag has already hidden the same button in LoadArguments.
			if(DELETE_HM)
			{
				EZHazMatToolBar.Buttons[1].Visible = false;
				try
				{
				DELETE_HM_.disable();
				DELETE_HM_.Enabled = false;
				}
				catch{}

			}
			if(SEND_MATERIAL)
			{
				EZHazMatToolBar.Buttons[17].Visible = false;
			}
			if(DELETE_MATERIAL_DATABASE)
			{
				EZHazMatToolBar.Buttons[19].Visible = false;
			}
			if(EDIT)
			{
				EZHazMatToolBar.Buttons[2].Visible = false;
				try
				{
					EDIT_HM.disable();
					EDIT_HM.Enabled = false;
				}
				catch{}

			}
			if(INFO)
			{
				EZHazMatToolBar.Buttons[3].Visible = false;
				try
				{
					INFO_.disable();
					INFO_.Enabled = false;
				}
				catch{}

			}
			if(CLIPBOARD)
			{
				EZHazMatToolBar.Buttons[10].Visible = false;
				try
				{
					CLIPBOARD_.disable();
					CLIPBOARD_.Enabled = false;
				}
				catch{}

			}

			
			
			EZHazMatToolBar.Focus();
			// When a load file is given on the command line, it is opened, its placards and
			// messages are loaded, and the load buttons are turned on again. The buttons for
			// add-HM, open-load and delete-load are not turned on if their switches cleared LOAD_HM, OPEN or
			// DELETE_LOAD.
			strPath = GetArgumentLoadFileName();
			
			if(strPath != null)
			{
				// Opening a load file from the command line suppresses the splash, as any first
				// argument already did in LoadArguments.
				ShowSplashAtInit = false;

				OpenLoadFileArgument(strPath);
				LoadPlacards();
				GetMessages();

				if(LOAD_HM)
				{
					EZHazMatToolBar.Buttons[0].Visible = true;;
					try
					{
						ADD_HM.enable();
						ADD_HM.Enabled = true;
					}
					catch{}

				}

				if(OPEN)
				{
					EZHazMatToolBar.Buttons[6].Visible = true;;
					try
					{
						OPEN_LOAD.enable();
						OPEN_LOAD.Enabled = true;
					}
					catch{}
				}
				
				if(DELETE_LOAD)
				{
					EZHazMatToolBar.Buttons[8].Visible = true;

					try
					{
						DELETE_LOAD_.enable();
						DELETE_LOAD_.Enabled = true;
					}
					catch{}

				}
			}
			
			// When MoreThanOneInstanceRunningBool is set, the splash is skipped.
			if(ShowSplashAtInit && MoreThanOneInstanceRunningBool)
			{
				ShowSplashAtInit = false;
			}

			if(ShowSplashAtInit)
			{
				try
				{


					// The splash is shown without blocking, and IsSplash records that it is up
					// until KillSplash closes it.
					splash.DisableClose = false;
					splash.Show();					
					splash.WindowState = FormWindowState.Normal;
					IsSplash = true;
				}
				catch(Exception e2)
				{
					string msg = e2.Message;
				}
			}
		}
		/// <summary>
		/// Counts processes whose name is exactly ZalbeRo, with no extension, and this process is
		/// one of them. A second match therefore returns true. Fewer matches, or an error listing
		/// processes, give false.
		/// </summary>
		bool MoreThanOneInstanceRunning()
		{
			int numInstances = 0;
			try
			{

				foreach (Process proc in Process.GetProcesses())
				{
					if(proc.ProcessName == "ZalbeRo")
					{
						numInstances ++;
						if(numInstances > 1)
						{
							return true;
						}
					}
				}
			}
			catch
			{
				return false;
			}
			return false;
		}

		/// <summary>
		/// inits buttons
		/// </summary>
		public void InitInterfaceButtons()
		{
			// Each button sits in its own try so one failure does not stop the rest. Both the
			// custom disabled look and Enabled are set.
			try
			{
				ADD_HM.disable();
				ADD_HM.Enabled = false;
			}
			catch{}
			
			try
			{
				DELETE_HM_.disable();
				DELETE_HM_.Enabled = false;
			}
			catch{}
			
			try
			{
				EDIT_HM.disable();
				EDIT_HM.Enabled = false;		
			}
			catch{}
			
			try
			{
				INFO_.disable();
				INFO_.Enabled = false;
			}
			catch{}

			try
			{
				SAVE_LOAD.disable();
				SAVE_LOAD.Enabled = false;
			}
			catch{}

			try
			{
				DELETE_LOAD_.disable();
				DELETE_LOAD_.Enabled = false;
			}
			catch{}
			
			try
			{
				DELETE_DATA_BASE.disable();
				DELETE_DATA_BASE.Enabled = false;
			}
			catch{}

			try
			{
				SEND_MATERIAL_.disable();
				SEND_MATERIAL_.Enabled = false;
			}
			catch{}

		}

		/// <summary>
		/// kills splash screen
		/// </summary>
		public void KillSplash()
		{
			// Any exception from Close is swallowed and IsSplash is then left unchanged, so
			// ValidateNow can call this more than once.
			try
			{
				splash.Close();
				IsSplash = false;
			}
			catch{}

		}

		/// <summary>
		/// load arguments from commandline when exe starts
		/// </summary>
		public void LoadArguments()
		{
			// Only the first real argument is read, as a list of switches joined by '|'. Case and
			// surrounding spaces are ignored, so "disable_help | Disable_Buy" gives DISABLE_HELP
			// and DISABLE_BUY. args[0] is the program path.
			string[] values = null;
			string value = null;
	
			args = Environment.GetCommandLineArgs();

			if(args.Length > 1)//not counting argv[0]
			{
				string tempString = args[1];
				int i;
				values = tempString.Split('|');

				// Split always returns at least one element, so any first argument suppresses the
				// splash, even a single word that is not a switch.
				if(values.Length>0)
				{
					ShowSplashAtInit = false;
				}

				for( i = 0; i < values.Length; i++)
				{

					value = values[i].ToUpper();
					value= value.Trim();

					// Unknown switches are ignored. Each switch hides its toolbar button, and some
					// also clear a flag that initZalbeRo checks later.
					if(value == "DISABLE_OPEN_LOAD")
					{
						OPEN = false;
						EZHazMatToolBar.Buttons[6].Visible = false;
						try
						{
							OPEN_LOAD.disable();
							OPEN_LOAD.Enabled = false;
						}
						catch{}

					}
					else if(value == "DISABLE_SAVE_LOAD")
					{
						SAVE = false;
						EZHazMatToolBar.Buttons[5].Visible = false;
						try
						{
							SAVE_LOAD.disable();
							SAVE_LOAD.Enabled = false;
						}
						catch{}

					}
					else if(value == "DISABLE_NEW_LOAD")
					{
						EZHazMatToolBar.Buttons[7].Visible = false;
						try
						{
							NEW_LOAD.disable();
							NEW_LOAD.Enabled = false;
						}
						catch{}
					}
					else if(value == "DISABLE_DELETE_LOAD")
					{
						DELETE_LOAD = false;
						EZHazMatToolBar.Buttons[8].Visible = false;
						
						try
						{
							DELETE_LOAD_.disable();
							DELETE_LOAD_.Enabled = false;
						}
						catch{}

					}
					else if(value == "DISABLE_HELP")
					{
						EZHazMatToolBar.Buttons[11].Visible = false;
						try
						{
							MANUAL.disable();
							MANUAL.Enabled = false;
						}
						catch{}
					}
					else if(value == "DISABLE_BILL_OF_LADING")
					{
						EZHazMatToolBar.Buttons[12].Visible = false;
						try
						{
							BOL_.disable();
							BOL_.Enabled = false;
						}
						catch{}
					}
					else if(value == "DISABLE_LOAD_HM")
					{
						LOAD_HM = false;
						EZHazMatToolBar.Buttons[0].Visible = false;
						
						try
						{
							ADD_HM.disable();
							ADD_HM.Enabled = false;
						}
						catch{}
					}
					else if(value == "DISABLE_DELETE_HM")
					{
						DELETE_HM = false;
						EZHazMatToolBar.Buttons[1].Visible = false;
						
						try
						{
							DELETE_HM_.disable();
							DELETE_HM_.Enabled = false;
						}
						catch{}
					}
					else if(value == "DISABLE_EDIT_HM")
					{
						EDIT = false;
						EZHazMatToolBar.Buttons[2].Visible = false;
						
						try
						{
							EDIT_HM.disable();
							EDIT_HM.Enabled = false;
						}
						catch{}
					}
					else if(value == "DISABLE_INFO")
					{
						INFO = false;
						EZHazMatToolBar.Buttons[3].Visible = false;
						
						try
						{
							INFO_.disable();
							INFO_.Enabled = false;
						}
						catch{}
					}
					else if(value == "DISABLE_TABLE")
					{
						EZHazMatToolBar.Buttons[4].Visible = false;
						
						try
						{
							TABLE_.disable();
							TABLE_.Enabled = false;
						}
						catch{}
					}
					else if(value == "DISABLE_CLIPBOARD")
					{
						CLIPBOARD = false;
						EZHazMatToolBar.Buttons[10].Visible = false;
						
						try
						{
							CLIPBOARD_.disable();
							CLIPBOARD_.Enabled = false;
						}
						catch{}

					}
					else if(value == "DISABLE_CHECK_UPDATE")
					{
						EZHazMatToolBar.Buttons[13].Visible = false;
						try
						{
							INTERNET_.disable();
							INTERNET_.Enabled = false;
						}
						catch{}
					}
					else if(value == "DISABLE_GLOSSARY")
					{
						EZHazMatToolBar.Buttons[14].Visible = false;
						try
						{
							GLOSSARY_.disable();
							GLOSSARY_.Enabled = false;
						}
						catch{}
					}
					else if(value == "DISABLE_BUY")
					{
						BUY = false;
						EZHazMatToolBar.Buttons[15].Visible = false;
					}
					else if(value == "DISABLE_MAXIMIZE")
					{
						// MAXIMIZE only clears a flag; no button is hidden for it.
						MAXIMIZE = false;
					}
					else if(value == "DISABLE_SEND_MATERIAL")
					{
						SEND_MATERIAL = false;
						EZHazMatToolBar.Buttons[17].Visible = false;
					}
					else if(value == "DISABLE_DELETE_MATERIAL_DATABASE")
					{
						DELETE_MATERIAL_DATABASE = false;
						EZHazMatToolBar.Buttons[19].Visible = false;
					}
				}
			}
		}
		
		/// <summary>
		/// manual check for program version
		/// </summary>
		public void CheckUpdate()
		{
			// Manual version check. It shows CONNECTING in statusBarPanel2, asks the validation
			// service for the latest version, and compares versions as whole numbers with the dots
			// removed. INTERNET_ is re-enabled on every path that returns normally.
			string regUpdate = "";

			string localVersion = Application.ProductVersion;
			try
			{
				localVersion = Application.ProductVersion.Substring(0, 6);//here we make a shorter string for application version.
			}
			catch
			{
			}
			statusBarPanel2.Text = "CONNECTING...";

			DialogResult result;	
			try
			{
				PritaVia.validate.KeyValidationKeyService svc = new PritaVia.validate.KeyValidationKeyService();
				
                // val reports the call's status, and regUpdate is filled with the remote version
                // string through ref.
                string val = svc.GetZalbeRoVersion("USER_PLACEHOLDER", "PASSWORD_PLACEHOLDER", "pc", ref regUpdate);

				// Any reply other than "success" is treated as no new version.
				if(val == "success")
				{
					regUpdate = regUpdate.Trim().ToUpper();	
					localVersion = localVersion.Trim().ToUpper();
	

					string regUpdateOriginal = regUpdate;
					//take out .
					string[] result2 = null;
					int int_regUpdate_2 = 0;
					int int_localVersion_2 = 0;

					try
					{
						result2 = regUpdate.Split('.');
						regUpdate = "";
						for(int i = 0; i < result2.Length; i++)
						{
							regUpdate += result2[i];
						}
						result2 = localVersion.Split('.');
						localVersion = "";
						for(int j = 0; j < result2.Length; j++)
						{
							localVersion+= result2[j];
						}

						localVersion = localVersion.Trim();
						regUpdate = regUpdate.Trim();

						int_regUpdate_2 = Int32.Parse(regUpdate);
						int_localVersion_2 = Int32.Parse(localVersion);

					}
					catch
					{
					}

					if(int_regUpdate_2 > int_localVersion_2)
					{
						try
						{
							// Widens statusBarPanel1 to the measured text width plus 10 pixels. If
							// measuring fails, only the text is set.
							Graphics g = statusBar.CreateGraphics();
							statusBarPanel1.Text = "CONNECTED";
							SizeF width2 = g.MeasureString(statusBarPanel1.Text, statusBar.Font);

							statusBarPanel1.Width = (int)width2.Width +10;

						}
						catch
						{
							statusBarPanel1.Text = "CONNECTED";
						}
						try
						{
						MessageDialog msgDlg = new MessageDialog();
						msgDlg.OK();
						msgDlg.CANCEL();
						msgDlg.INFORMATION();
						msgDlg.MSG = "New version available " + regUpdateOriginal 
							+ ", click OK to download. A download dialog box will open, close ZalbeRo, then continue on with the download process by clicking on \"Open\" or \"Run.\" The new version will replace the current one on your computer";
						result = msgDlg.ShowDialog();
						msgDlg.Dispose();		

						}
						catch
						{
							result = MessageBox.Show("New version available " + regUpdateOriginal + " click OK to download. " +
								"A download dialog box will open, close ZalbeRo, then continue on with the download process by clicking on \"Open\" or \"Run.\" " +
								"The new version will replace the current one on your computer", "zalbero", 
								MessageBoxButtons.OKCancel, 
								MessageBoxIcon.Information);	

						}

						// OK opens the download address with the system's default handler. If that
						// fails, INTERNET_ is re-enabled and an error is shown.
						if(result == DialogResult.OK)
						{
							try
							{
								Process.Start("https://www.zalbero.example/pritaVia.msi");
								
							}
							catch
							{
								try
								{
									INTERNET_.Enabled = true;
									INTERNET_.enable();
								}
								catch{}
								try
								{
							

									MessageDialog msgDlg = new MessageDialog();
									msgDlg.OK();
									msgDlg.ERROR();
									msgDlg.MSG = "File not accessible, try again later. E-Mail info@zalbero.example if problem persists";
									msgDlg.ShowDialog();
									msgDlg.Dispose();		

								}
								catch
								{
									MessageBox.Show("File not accessible, try again later. E-Mail info@zalbero.example if problem persists", "zalbero", 
										MessageBoxButtons.OK, 
										MessageBoxIcon.Error);	

								}

							}
						}
					}
					else
					{
						try
						{

							MessageDialog msgDlg = new MessageDialog();
							msgDlg.OK();
							msgDlg.INFORMATION();
							msgDlg.MSG = "You have the most current version!";
							msgDlg.ShowDialog();
							msgDlg.Dispose();		

						}
						catch
						{

							MessageBox.Show("You have the most current version!", "zalbero", 
								MessageBoxButtons.OK, 
								MessageBoxIcon.Information);	

						}
						statusBarPanel1.Text = "NO NEW VERSION";
					}
				}
				else
				{
					try
					{


						MessageDialog msgDlg = new MessageDialog();
						msgDlg.OK();
						msgDlg.INFORMATION();
						msgDlg.MSG = "You have the most current version!";
						msgDlg.ShowDialog();
						msgDlg.Dispose();		


					}
					catch
					{
						MessageBox.Show("You have the most current version!", "zalbero", 
							MessageBoxButtons.OK, 
							MessageBoxIcon.Information);	

					}
					statusBarPanel1.Text = "NO NEW VERSION";
				}
			}
			catch
			{
				// Any exception from the service call lands here. The button is re-enabled, the
				// user is told, and CheckUpdateThread is aborted if it is still alive.
				try
				{
					INTERNET_.Enabled = true;
					INTERNET_.enable();
				}
				catch{}
				

				try
				{
					MessageDialog msgDlg = new MessageDialog();
					msgDlg.OK();
					msgDlg.ERROR();
					msgDlg.MSG = "Could not connect to the internet! check your connection";
					msgDlg.ShowDialog();
					msgDlg.Dispose();		
				}
				catch
				{
					MessageBox.Show("Could not connect to the internet! check your connection",
						"ZalbeRo", 
						MessageBoxButtons.OK, 
						MessageBoxIcon.Warning);	

				}


				if(CheckUpdateThread.IsAlive)
				{
					CheckUpdateThread.Abort();
				}

			}
			// Re-enables INTERNET_, which initZalbeRo disables before the start-time check and
			// which is disabled on the paths above.
			INTERNET_.Enabled = true;
			INTERNET_.enable();



		}

		#endregion

		#region thread for checking connect and updating at starttime

		/// <summary>
		/// This is the start method for the update-check thread that initZalbeRo starts.
		/// </summary>
		public void loopThread()
		{
			
			// Start method of CheckUpdateThreadAtStartTime from initZalbeRo. The load handler does
			// not wait for it.
			CheckUpdateAtStartTime();
			
		}
		#endregion


		#region thread for checking connect and updating

		public void ValidationLoopThread()
		{
			
			// Start method of CheckValidationThreadStartTime, used when IsCounterOne is false. It
			// runs the same check the load handler otherwise runs inline.
			CheckValidationAtStartTime();
		}
		#endregion
	}
}
