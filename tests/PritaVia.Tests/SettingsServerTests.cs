/*
 * Tests the settings dialog, the account set-up and the material exchange against a real
 * HazmatServer process. StandInServer is an xUnit class fixture that copies the stub server into a
 * fresh temporary folder and writes its config with the proxy's port. It starts the server, waits
 * for its first output line, and when the class is done kills it and deletes the folder. Each test
 * runs with that folder as the current directory, and the saved colour keys and the account file
 * are removed before and after it. SaveSettings stores colours as the main window does, and forms
 * built afterwards show them.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace PritaVia.Tests
{
	/// <summary>
	/// Runs stubs/HazmatServer (built with the tests) under mono from a temporary folder, on the
	/// port App.config gives the proxies; it keeps its accounts in that folder.
	/// </summary>
	public class StandInServer : IDisposable
	{
		/// <summary>
		/// A new folder per fixture, so the stub's accounts never carry over between runs.
		/// </summary>
		public string Folder = Path.Combine(Path.GetTempPath(), "hazmat-" + Guid.NewGuid().ToString("N"));
		Process server;

		public StandInServer() : this("1.0.0")
		{
		}

		/// <summary>A server that tells the given version as the newest.</summary>
		protected StandInServer(string version)
		{
			// For a base of tests/PritaVia.Tests/bin/X/Y, the fifth parent is the folder holding
			// tests. The server is taken from stubs/HazmatServer/bin/X/Y, with the same X and Y.
			DirectoryInfo bin = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/', '\\'));
			string exe = Path.Combine(bin.Parent.Parent.Parent.Parent.Parent.FullName, "stubs", "HazmatServer", "bin", bin.Parent.Name, bin.Name, "HazmatServer.exe");
			// The port comes from the web-service proxy's configured Url, so the stub listens
			// where the client calls.
			int port = new Uri(new PritaVia.hazmat.hazmat().Url).Port;
			Directory.CreateDirectory(Folder);
			File.Copy(exe, Path.Combine(Folder, "HazmatServer.exe"));
			// Sets the port, a data folder relative to the server's working directory, and the
			// version the server reports as newest.
			File.WriteAllText(Path.Combine(Folder, "HazmatServer.exe.config"), "<configuration><appSettings><add key=\"Port\" value=\"" + port + "\" /><add key=\"DataFolder\" value=\"data\" /><add key=\"Version\" value=\"" + version + "\" /></appSettings></configuration>");
			ProcessStartInfo start = new ProcessStartInfo("mono", "HazmatServer.exe");
			start.WorkingDirectory = Folder;
			start.UseShellExecute = false;
			start.RedirectStandardOutput = true;
			server = Process.Start(start);
			// The server writes its first line once it listens.
			if (server.StandardOutput.ReadLine() == null)
				throw new InvalidOperationException("HazmatServer did not start on port " + port);
		}

		public void Dispose()
		{
			// Waits for the process to end before its folder is deleted.
			server.Kill();
			server.WaitForExit();
			Directory.Delete(Folder, true);
		}
	}

	public class SettingsServerTests : IClassFixture<StandInServer>, IDisposable
	{
		/// <summary>
		/// Subkeys under HKLM Software, one per stored value, in the order SaveSettings writes
		/// them: the version-check flag, then the message-box, materials-table, dialog and main
		/// colours.
		/// </summary>
		static readonly string[] Settings = { "zalbero_checkNewVersionAtStartTime", "zalbero_msgBoxColorPref", "zalbero_HMTableColorPref", "zalbero_DialogBoxesColorPref", "zalbero_MainColorPref" };
		const string AccountFile = "C://ezhazmat_customer_database_DO_NOT_DELETE.dat";
		/// <summary>
		/// The current directory from before the constructor changed it, restored in Dispose.
		/// </summary>
		string directory = Environment.CurrentDirectory;

		/// <summary>Each test starts with no saved settings and no account (./C:/… in the server's folder).</summary>
		public SettingsServerTests(StandInServer server)
		{
			// AccountFile is a relative path, so it resolves inside the server's folder while this
			// is the current directory.
			Environment.CurrentDirectory = server.Folder;
			Clean();
		}

		public void Dispose()
		{
			Clean();
			Environment.CurrentDirectory = directory;
		}

		static void Clean()
		{
			foreach (string name in Settings)
				Registry.LocalMachine.DeleteSubKey("Software\\" + name, false);
			File.Delete(AccountFile);
		}

		/// <summary>What the main window's OpenSetting (EZHazMat.WindowEvents.cs) stores when Settings returns OK.</summary>
		static void SaveSettings(UserColor user)
		{
			int[] values = { user.checkNewVersion, user.GetMsgColor.ToArgb(), user.GetHMTableColor.ToArgb(), user.GetDialogBoxesColor.ToArgb(), user.GetMainColor.ToArgb() };
			for (int i = 0; i < Settings.Length; i++)
			{
				// Each value is stored under a value name equal to its subkey path, the same name
				// Licence reads back. Colours are stored as ARGB ints.
				RegistryKey rk = Registry.LocalMachine.CreateSubKey("Software\\" + Settings[i]);
				rk.SetValue("Software\\" + Settings[i], values[i]);
				rk.Close();
			}
		}

		/// <summary>Clicks a swatch of Settings and answers the colour picker with the named colour, or its cancel button.</summary>
		static void Pick(UserColor settings, string swatch, string choice)
		{
			// The handler is armed before the click, because the swatch click opens the picker
			// modally.
			UI.WhenShown<UserColorSelection>(delegate(UserColorSelection s) { UI.Click(UI.Field<Control>(s, choice)); });
			UI.Click(UI.Field<Control>(settings, swatch));
		}

		static Color MessageBoxColour()
		{
			MessageDialog box = new MessageDialog();
			box.OK();
			box.MSG = "Load saved";
			Color shown = Color.Empty;
			// The dialog's back colour is read once it is shown, after it has taken up the saved
			// message-box colour.
			UI.WhenShown<MessageDialog>(delegate(MessageDialog m)
			{
				shown = m.BackColor;
				UI.Click(UI.Field<Control>(m, "okButton"));
			});
			box.ShowDialog();
			return shown;
		}

		/// <summary>Answers the next plain MessageBox (Mono's MessageBoxForm) with its first button, hands its text to act.</summary>
		static void WhenMessageBox(Action<string> act)
		{
			// Polls every 50 ms for a visible form whose type is named MessageBoxForm, reaching
			// its buttons and text through fields. The timer stops at the first such box, so one
			// call answers exactly one box. The box is answered before act runs, and both happen
			// in the same tick.
			Timer timer = new Timer();
			timer.Interval = 50;
			timer.Tick += delegate
			{
				foreach (Form f in Application.OpenForms)
				{
					if (f.GetType().Name == "MessageBoxForm" && f.Visible)
					{
						timer.Stop();
						timer.Dispose();
						UI.Field<Button[]>(f, "buttons")[0].PerformClick();
						act(UI.Field<string>(f, "msgbox_text"));
						return;
					}
				}
			};
			timer.Start();
		}

		static void CreateAccount(string user, string password)
		{
			MaterialDataBase setUp = new MaterialDataBase();
			UI.Field<TextBox>(setUp, "userNameTextBox").Text = user;
			UI.Field<TextBox>(setUp, "passwordTextBox").Text = password;
			// CreateDataBase is called by name through UI.Call instead of by a click, and has to
			// report success.
			Assert.True((bool)UI.Call(setUp, "CreateDataBase"));
		}

		/// <summary>The account as the main window's send and delete keys read it (EZHazMat.MaterialServer.cs).</summary>
		static string[] Account()
		{
			// The second line of the account file, split on '|', gives the user name and then the
			// password.
			return File.ReadAllLines(AccountFile)[1].Split('|');
		}

		static string Retrieve(string reference)
		{
			GetMaterialFromServer get = new GetMaterialFromServer();
			UI.WhenShown<GetMaterialFromServer>(delegate(GetMaterialFromServer f)
			{
				UI.Field<TextBox>(f, "RefTextBox").Text = reference;
				UI.Click(UI.Field<Control>(f, "OK_"));
			});
			// The form has to close with OK. GetMaterial is then the record the server holds for
			// the reference, or an empty string when it holds none.
			Assert.Equal(DialogResult.OK, get.ShowDialog());
			return get.GetMaterial;
		}

		static object Licence(string name)
		{
			RegistryKey key = Registry.LocalMachine.OpenSubKey("Software\\" + name);
			// Returns null when the subkey is absent.
			return key == null ? null : key.GetValue("Software\\" + name);
		}

		[Fact]
		public void ColoursChosenInSettingsAreWhatDialogsAndMessageBoxesShowNextTime()
		{
			UserColor settings = new UserColor();
			UI.WhenShown<UserColor>(delegate(UserColor f)
			{
				Pick(f, "MSGColorLabel", "lightSkyBluePic");
				Pick(f, "DialogBoxColorBox", "paleGreenPic");
				Pick(f, "HMTableColorBox", "goldPic");
				Pick(f, "BackColorLabel", "lightSkyBluePic");
				UI.Click(UI.Field<Control>(f, "ok"));
			});
			Assert.Equal(DialogResult.OK, settings.ShowDialog());
			SaveSettings(settings);

			// The materials table takes the saved colour when it is built. The main window and its
			// tree both take the main colour.
			Assert.Equal(Color.Gold.ToArgb(), new HMTable().BackColor.ToArgb());
			EZHazMat main = MainWindowTests.Start();
			Color shown = main.BackColor, tree = UI.Field<TreeView>(main, "HMTreeView").BackColor;
			MainWindowTests.Stop(main);
			Assert.Equal(Color.LightSkyBlue.ToArgb(), shown.ToArgb());
			Assert.Equal(Color.LightSkyBlue.ToArgb(), tree.ToArgb());

			Assert.Equal(Color.LightSkyBlue.ToArgb(), MessageBoxColour().ToArgb());
			Assert.Equal(Color.PaleGreen.ToArgb(), new IDNumberForm().BackColor.ToArgb());
			Assert.Equal(Color.PaleGreen.ToArgb(), new WeightBulk().BackColor.ToArgb());
			Assert.Equal(Color.PaleGreen.ToArgb(), new MaterialDataBase().BackColor.ToArgb());
		}

		[Fact]
		public void SettingsComeBackAKeptColourSurvivesACancelledPickAndAnUnchosenOneLeavesTheDesignerColour()
		{
			UserColor first = new UserColor();
			UI.WhenShown<UserColor>(delegate(UserColor f)
			{
				Pick(f, "MSGColorLabel", "goldPic");
				UI.Field<CheckBox>(f, "CheckNewVersionCheckBox").Checked = false;
				UI.Click(UI.Field<Control>(f, "ok"));
			});
			first.ShowDialog();
			SaveSettings(first);

			UserColor again = new UserColor();
			bool checkShown = true;
			Color swatch = Color.Empty;
			UI.WhenShown<UserColor>(delegate(UserColor f)
			{
				checkShown = UI.Field<CheckBox>(f, "CheckNewVersionCheckBox").Checked;
				Pick(f, "MSGColorLabel", "cancel");
				swatch = UI.Field<Label>(f, "MSGColorLabel").BackColor;
				UI.Click(UI.Field<Control>(f, "ok"));
			});
			Assert.Equal(DialogResult.OK, again.ShowDialog());
			SaveSettings(again);
			Assert.False(checkShown);
			// An unchecked box is saved as 0.
			Assert.Equal(0, again.checkNewVersion);
			Assert.Equal(Color.Gold.ToArgb(), swatch.ToArgb());
			Assert.Equal(Color.Gold.ToArgb(), MessageBoxColour().ToArgb());
			// No dialog colour was chosen in this run, so the dialogs keep their Silver designer
			// colour.
			Assert.Equal(Color.Silver.ToArgb(), new IDNumberForm().BackColor.ToArgb());
		}

		[Fact]
		public void AccountIsSetUpAndItsPasswordIsAskedBeforeItIsShownAgain()
		{
			string missing = null;
			// With no account file, opening the set-up first shows a plain message box. Its
			// handler then arms the filling of the set-up form and answers the confirmation dialog
			// that follows OK_.
			WhenMessageBox(delegate(string text)
			{
				missing = text;
				UI.WhenShown<MaterialDataBase>(delegate(MaterialDataBase f)
				{
					UI.Field<TextBox>(f, "userNameTextBox").Text = "acme";
					UI.Field<TextBox>(f, "passwordTextBox").Text = "secret";
					UI.WhenShown<MessageDialog>(delegate(MessageDialog m) { UI.Click(UI.Field<Control>(m, "okButton")); });
					UI.Click(UI.Field<Control>(f, "OK_"));
				});
			});
			new MaterialDataBase().ShowDialog();
			Assert.Equal("Cannot open file, or file has not been created", missing);
			Assert.Equal(new string[] { "acme", "secret" }, Account());

			// Once the account exists, the password form comes first. The right password opens the
			// set-up again with the saved user name filled in.
			string shownUser = null;
			UI.WhenShown<DataBasePasswordForm>(delegate(DataBasePasswordForm p)
			{
				UI.WhenShown<MaterialDataBase>(delegate(MaterialDataBase f)
				{
					shownUser = UI.Field<TextBox>(f, "userNameTextBox").Text;
					UI.Click(UI.Field<Control>(f, "Cancel_"));
				});
				UI.Field<TextBox>(p, "passTextBox").Text = "secret";
				UI.Click(UI.Field<Control>(p, "OK_"));
			});
			new MaterialDataBase().ShowDialog();
			Assert.Equal("acme", shownUser);
		}

		[Fact]
		public void MaterialSentIsRetrievedByItsReferenceNumberUntilItIsDeleted()
		{
			CreateAccount("acme", "secret");
			string[] account = Account();
			// The record's fields are '|'-separated, and the server files it under its last field,
			// REF-1203.
			string record = "||Gasoline|3|UN1203|II|3|144,177,B1,B33,IB2,T4,TP1|150|202|242|5 L|60 L|E||FLAMMABLE|false|false|false|false|false|1200||false|false|false|true|false|false|false|false|false|false|false|REF-1203";
			PritaVia.hazmat.hazmat h1 = new PritaVia.hazmat.hazmat();
			// The proxy call uses the name and password read back from the account file.
			Assert.True(h1.SetMaterial(account[0], account[1], record));

			Assert.Equal(record, Retrieve("REF-1203"));
			Assert.Equal("", Retrieve("REF-9999"));
			// Deletion is given the whole record, and the reference then returns an empty string.
			Assert.True(h1.DeleteMaterial(account[0], account[1], record));
			Assert.Equal("", Retrieve("REF-1203"));
		}

		[Fact]
		public void AccountRefusesBlanksSeparatorsTheReservedNameAndAWrongPassword()
		{
			MaterialDataBase setUp = new MaterialDataBase();
			// Each row must be refused: an empty name, a name holding '|' (the account file's
			// separator), a password with a space, and the reserved name. The file must not
			// appear.
			string[,] refused = { { "", "secret" }, { "ac|me", "secret" }, { "acme", "se cret" }, { "HazmatDataBaseFile", "secret" } };
			for (int i = 0; i < refused.GetLength(0); i++)
			{
				UI.Field<TextBox>(setUp, "userNameTextBox").Text = refused[i, 0];
				UI.Field<TextBox>(setUp, "passwordTextBox").Text = refused[i, 1];
				// A new answerer is armed for each attempt, because each one stops after a single
				// box.
				WhenMessageBox(delegate(string text) { });
				Assert.False((bool)UI.Call(setUp, "CreateDataBase"));
				Assert.False(File.Exists(AccountFile));
			}

			// A wrong password is refused and asked again; cancelling it closes the set-up.
			CreateAccount("acme", "secret");
			int asked = 0;
			string refusal = null;
			// A wrong password brings a message box and then the password form again. Cancelling
			// that second prompt makes the set-up return Cancel, so the password is asked twice in
			// all.
			UI.WhenShown<DataBasePasswordForm>(delegate(DataBasePasswordForm p)
			{
				asked++;
				WhenMessageBox(delegate(string text)
				{
					refusal = text;
					UI.WhenShown<DataBasePasswordForm>(delegate(DataBasePasswordForm again)
					{
						asked++;
						UI.Click(UI.Field<Control>(again, "cancelButton_"));
					});
				});
				UI.Field<TextBox>(p, "passTextBox").Text = "guess";
				UI.Click(UI.Field<Control>(p, "OK_"));
			});
			Assert.Equal(DialogResult.Cancel, new MaterialDataBase().ShowDialog());
			Assert.Equal("Invalid password", refusal);
			Assert.Equal(2, asked);
		}

		[Fact]
		public void RetrieveRefusesAnEmptyReferenceAndFindsNothingWithoutTheAccountFile()
		{
			CreateAccount("acme", "secret");
			string[] account = Account();
			// The shortest record that still ends in its reference.
			Assert.True(new PritaVia.hazmat.hazmat().SetMaterial(account[0], account[1], "||Gasoline|REF-1"));

			GetMaterialFromServer get = new GetMaterialFromServer();
			string refusal = null;
			UI.WhenShown<GetMaterialFromServer>(delegate(GetMaterialFromServer f)
			{
				WhenMessageBox(delegate(string text)
				{
					refusal = text;
					UI.Field<TextBox>(f, "RefTextBox").Text = "REF-1";
					UI.Click(UI.Field<Control>(f, "OK_"));
				});
				// The first OK_, with the box empty, gets a message box. That box's handler types
				// the reference and presses OK_ again, which closes the form.
				UI.Click(UI.Field<Control>(f, "OK_"));
			});
			Assert.Equal(DialogResult.OK, get.ShowDialog());
			Assert.Equal("Please type or scan reference number", refusal);
			Assert.Equal("||Gasoline|REF-1", get.GetMaterial);

			// Without the account file the form cannot get a user and password, so it reports that
			// in a message box and closes with Cancel, leaving GetMaterial null.
			File.Delete(AccountFile);
			WhenMessageBox(delegate(string text) { refusal = text; });
			get = new GetMaterialFromServer();
			UI.WhenShown<GetMaterialFromServer>(delegate(GetMaterialFromServer f)
			{
				UI.Field<TextBox>(f, "RefTextBox").Text = "REF-1";
				UI.Click(UI.Field<Control>(f, "OK_"));
			});
			Assert.Equal(DialogResult.Cancel, get.ShowDialog());
			Assert.Null(get.GetMaterial);
			Assert.Equal("Unable to retrieve user name and password", refusal);
		}

		[Fact]
		public void AnyRegistrationKeyIsRefusedAndTheProgramStaysInTrial()
		{
			// Both licence values are read before the attempt and compared after it, to show a
			// refused key changes neither.
			object key = Licence("SXDFSDSDF_123R");
			object count = Licence("RWERWEW_23423j_12290808");
			keyregForm form = new keyregForm();
			string said = null;
			UI.WhenShown<keyregForm>(delegate(keyregForm f)
			{
				UI.WhenShown<MessageDialog>(delegate(MessageDialog m)
				{
					said = UI.Field<string>(m, "msg");
					UI.Click(UI.Field<Control>(m, "okButton"));
				});
				UI.Field<TextBox>(f, "textBox1").Text = "ABCD-1234-EFGH-5678";
				UI.Click(UI.Field<Control>(f, "OK_"));
			});
			// The refused key closes the form with Cancel and leaves keyreg false.
			Assert.Equal(DialogResult.Cancel, form.ShowDialog());
			Assert.StartsWith("Invalid key", said);
			Assert.False(form.keyreg);
			Assert.Equal(key, Licence("SXDFSDSDF_123R"));
			Assert.Equal(count, Licence("RWERWEW_23423j_12290808"));
		}

		[Fact]
		public void AnEmptyKeyIsRefusedBeforeAskingAndTheFormStaysOpen()
		{
			keyregForm form = new keyregForm();
			string said = null;
			bool open = false;
			UI.WhenShown<keyregForm>(delegate(keyregForm f)
			{
				UI.WhenShown<MessageDialog>(delegate(MessageDialog m)
				{
					said = UI.Field<string>(m, "msg");
					UI.Click(UI.Field<Control>(m, "okButton"));
				});
				// A key of only spaces is refused by a MessageDialog, and the form stays visible
				// afterwards. cancelButton_ is what closes it.
				UI.Field<TextBox>(f, "textBox1").Text = "   ";
				UI.Click(UI.Field<Control>(f, "OK_"));
				open = f.Visible;
				UI.Click(UI.Field<Control>(f, "cancelButton_"));
			});
			Assert.Equal(DialogResult.Cancel, form.ShowDialog());
			Assert.Equal("Please enter a valid key in the text box", said);
			Assert.True(open);
		}
	}
}
