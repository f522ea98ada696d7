/*
 * Tests the main window's reference, settings, material server and registration jobs by sending
 * keys to its key handler while Answer closes every dialog the job opens and records its messages
 * in order. The constructor moves the current directory into the fixture server's folder. Clean
 * removes the settings registry keys and the account file before and after each test, so no test
 * inherits another's account or colours. Every test starts its own window. AccountAndMaterial
 * builds the account and a one-material load that the send, delete and guide tests rely on. Stored
 * reads the server directly through the hazmat client, so what a send wrote can be checked apart
 * from the window.
 */
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace PritaVia.Tests
{
	/// <summary>The main window's reference, settings, material server and licence jobs, from their keys and buttons.</summary>
	public class MainWindowReferenceTests : IClassFixture<StandInServer>, IDisposable
	{
		/// <summary>
		/// Registry keys under Software that Clean deletes; their names are used exactly as they
		/// stand.
		/// </summary>
		static readonly string[] Settings = { "zalbero_checkNewVersionAtStartTime", "zalbero_msgBoxColorPref", "zalbero_HMTableColorPref", "zalbero_DialogBoxesColorPref", "zalbero_MainColorPref" };
		const string AccountFile = "C://ezhazmat_customer_database_DO_NOT_DELETE.dat";
		const Keys CtrlAlt = Keys.Control | Keys.Alt;
		/// <summary>
		/// The starting directory, restored in Dispose after the server folder was used.
		/// </summary>
		string directory = Environment.CurrentDirectory;
		/// <summary>
		/// Null until a test starts a window, which is why Dispose checks it before stopping it.
		/// </summary>
		EZHazMat main;

		/// <summary>The material-server account file is kept in the server's folder (./C:/…); no settings are saved.</summary>
		public MainWindowReferenceTests(StandInServer server)
		{
			Environment.CurrentDirectory = server.Folder;
			Clean();
		}

		public void Dispose()
		{
			if (main != null)
				MainWindowTests.Stop(main);
			Clean();
			Environment.CurrentDirectory = directory;
		}

		static void Clean()
		{
			foreach (string name in Settings)
				Registry.LocalMachine.DeleteSubKey("Software\\" + name, false);
			File.Delete(AccountFile);
		}

		void Key(Keys keys)
		{
			UI.WaitActive(main);
			UI.Call(main, "EZHazMat_KeyDown", main, new KeyEventArgs(keys));
		}

		/// <summary>
		/// Runs act and answers every dialog it opens as a user would: Yes or OK to questions and
		/// messages, trailer T1, 500 lb, the given tracking/reference number or key, the account
		/// acme/secret. Returns the messages shown, in order.
		/// </summary>
		static ArrayList Answer(string reference, Action act)
		{
			ArrayList said = new ArrayList();
			// Each top form shown while act runs is passed to the overload below along with the
			// shared list.
			UI.WhileAnswering<Form>(delegate(Form top) { Answer(top, reference, said); }, act);
			return said;
		}

		static void Answer(Form top, string reference, ArrayList said)
		{
			if (top is MessageDialog)
			{
				said.Add(UI.Field<string>(top, "msg"));
				// A question is answered with Yes and a plain message with OK, depending on the
				// dialog's yes flag.
				UI.Click(UI.Field<Control>(top, UI.Field<bool>(top, "yes") ? "yesButton" : "okButton"));
				return;
			}
			// This form is matched by type name rather than by type. Its text is recorded and its
			// first button pressed.
			if (top.GetType().Name == "MessageBoxForm")
			{
				said.Add(UI.Field<string>(top, "msgbox_text"));
				UI.Field<Button[]>(top, "buttons")[0].PerformClick();
				return;
			}
			// These branches only fill fields; every one falls through to the OK_ click at the
			// end.
			if (top is TrailerNumberForm)
				UI.Field<TextBox>(top, "TrailerTextBox").Text = "T1";
			else if (top is WeightBulk)
				UI.Field<TextBox>(top, "WeightTextBox").Text = "500";
			else if (top is AdditionalInfo || top is GetMaterialFromServer)
				UI.Field<TextBox>(top, "RefTextBox").Text = reference;
			else if (top is keyregForm)
				UI.Field<TextBox>(top, "textBox1").Text = reference;
			else if (top is DataBasePasswordForm)
				UI.Field<TextBox>(top, "passTextBox").Text = "secret";
			else if (top is MaterialDataBase)
			{
				UI.Field<TextBox>(top, "userNameTextBox").Text = "acme";
				UI.Field<TextBox>(top, "passwordTextBox").Text = "secret";
			}
			UI.Click(UI.Field<Control>(top, "OK_"));
		}

		/// <summary>The data-sharing account (Ctrl+Alt+C), then the row the trial pins in the table (key T) with that tracking number.</summary>
		void AccountAndMaterial(string reference)
		{
			// The account comes first, because T answers the tracking number dialog with the given
			// reference.
			Answer(null, delegate { Key(Keys.C | CtrlAlt); });
			Answer(reference, delegate { Key(Keys.T); });
			Assert.Single(Workspace.SelectedHMList);
			TreeView tree = UI.Field<TreeView>(main, "HMTreeView");
			// The material's node is selected so the later Ctrl+Alt keys act on it.
			tree.SelectedNode = tree.Nodes[0];
		}

		static string Stored(string reference)
		{
			// An unknown or deleted reference gives an empty string, as the delete test shows.
			return new PritaVia.hazmat.hazmat().RetrieveMaterial("acme", "secret", reference);
		}

		[Fact]
		public void ErgButtonOpensTheGuideMenuAndKeyROnAnIdentificationNumberThatMaterialsGuide()
		{
			main = MainWindowTests.Start();
			bool menu = false;
			UI.WhenShown<ergMenu>(delegate(ergMenu m) { menu = true; UI.Click(UI.Field<Control>(m, "Cancel_")); });
			UI.Click(UI.Field<Control>(main, "ERG_"));
			Assert.True(menu);

			AccountAndMaterial("REF-E");
			SelectedHM shm = (SelectedHM)Workspace.SelectedHMList[0];
			TreeView tree = UI.Field<TreeView>(main, "HMTreeView");
			// Selects the child of the Identification Number node, so R looks up the guide for
			// that ID.
			foreach (TreeNode node in tree.Nodes[0].Nodes)
			{
				if (node.Text == "Identification Number")
					tree.SelectedNode = node.Nodes[0];
			}
			string shown = null;
			UI.WhenShown<ERG>(delegate(ERG e)
			{
				shown = UI.Field<Label>(e, "MaterialLabel").Text;
				UI.Click(UI.Field<Control>(e, "OK_"));
			});
			// An ID with several guide entries (UN1993, UN1005) asks which one first.
			Timer several = UI.WhenShown<Multiple_Results>(delegate(Multiple_Results r)
			{
				UI.Field<ListBox>(r, "MultipleListBox").SelectedIndex = 0;
				UI.Click(UI.Field<Control>(r, "OK_"));
			});
			Key(Keys.R);
			// Disposed so the handler stays out of later tests.
			several.Dispose();
			// The label begins with the ID minus its first two characters and then two spaces, for
			// example UN1203 gives "1203  ".
			Assert.StartsWith(shm.Hm.ID.Substring(2) + "  ", shown);
		}

		[Fact]
		public void GlossaryOpensTheHelpWindowManualTheHowToWithoutABrowserAndZTheSplash()
		{
			main = MainWindowTests.Start();
			int help = 0, howto = 0;
			UI.WhenShown<Documentation>(delegate(Documentation d) { help++; d.Close(); });
			// G and the GLOSSARY_ button each need their own handler, which counts one help
			// window.
			Key(Keys.G);
			UI.WhenShown<Documentation>(delegate(Documentation d) { help++; d.Close(); });
			UI.Click(UI.Field<Control>(main, "GLOSSARY_"));
			Assert.Equal(2, help);

			// No default browser is registered here, so the manual falls back to the how-to window.
			foreach (Keys k in new Keys[] { Keys.M, Keys.H })
			{
				UI.WhenShown<howto>(delegate(howto h) { howto++; h.Close(); });
				Key(k);
			}
			UI.WhenShown<howto>(delegate(howto h) { howto++; h.Close(); });
			UI.Click(UI.Field<Control>(main, "MANUAL"));
			Assert.Equal(3, howto);

			string version = null;
			UI.WhenShown<Splash>(delegate(Splash s)
			{
				version = UI.Field<Label>(s, "VersionLabel").Text;
				// Clicking the splash hides it, which the last assertion checks.
				UI.Click(s);
			});
			Key(Keys.Z);
			Assert.Equal("Version 1.0.0", version);
			Assert.False(UI.Field<Form>(main, "splash").Visible);
		}

		[Fact]
		public void SettingsColourTheWholeMainWindow()
		{
			main = MainWindowTests.Start();
			UI.WhenShown<UserColor>(delegate(UserColor u)
			{
				// Registered inside the colour dialog's handler, before the label click opens the
				// colour selection dialog.
				UI.WhenShown<UserColorSelection>(delegate(UserColorSelection s) { UI.Click(UI.Field<Control>(s, "lightSkyBluePic")); });
				UI.Click(UI.Field<Control>(u, "BackColorLabel"));
				UI.Click(UI.Field<Control>(u, "ok"));
			});
			Key(Keys.W);
			foreach (Control c in new Control[] { main, UI.Field<Control>(main, "ToolBar"), UI.Field<Control>(main, "HMTreeView"), UI.Field<Control>(main, "PlacardPanel"), UI.Field<Control>(main, "WarningsTextBox") })
				Assert.Equal(Color.LightSkyBlue.ToArgb(), c.BackColor.ToArgb());
		}

		[Fact]
		public void AccountKeySetsUpTheDataSharingAccount()
		{
			main = MainWindowTests.Start();
			ArrayList said = Answer(null, delegate { Key(Keys.C | CtrlAlt); });
			// The first message comes from the account file not existing yet; the file is then
			// created.
			Assert.Equal(new object[] { "Cannot open file, or file has not been created", "Database information created" }, said.ToArray());
			// The second line of the account file holds user and password separated by a bar.
			Assert.Equal("acme|secret", File.ReadAllLines(AccountFile)[1]);
		}

		[Fact]
		public void SendKeyStoresTheSelectedMaterialAndMarksItsNode()
		{
			main = MainWindowTests.Start();
			AccountAndMaterial("REF-S");
			ArrayList said = Answer(null, delegate { Key(Keys.T | CtrlAlt); });
			Assert.Equal(new object[] { "Material sent!" }, said.ToArray());
			// Image index 1 marks the node as sent.
			Assert.Equal(1, UI.Field<TreeView>(main, "HMTreeView").Nodes[0].SelectedImageIndex);
			SelectedHM shm = (SelectedHM)Workspace.SelectedHMList[0];
			string stored = Stored("REF-S");
			Assert.StartsWith("|" + shm.Hm.Symbols + "|" + shm.Hm.ShippingName + "|" + shm.Hm.ClassID + "|" + shm.Hm.ID + "|", stored);
			// 500 is the weight the WeightBulk dialog was given in AccountAndMaterial.
			Assert.Contains("|500|", stored);
			Assert.EndsWith("|REF-S", stored);
		}

		[Fact]
		public void RetrieveKeyAsksForALoadAndAddsTheMaterialStoredUnderTheReference()
		{
			main = MainWindowTests.Start();
			Answer(null, delegate { Key(Keys.C | CtrlAlt); });
			// The record is stored straight on the server with SetMaterial, so retrieve is tested
			// without a prior send; its weight field is 1200 and it ends with the reference.
			string record = "||Gasoline|3|UN1203|II|3|144,177,B1,B33,IB2,T4,TP1|150|202|242|5 L|60 L|E||FLAMMABLE|false|false|false|false|false|1200||false|false|false|true|false|false|false|false|false|false|false|REF-R";
			Assert.True(new PritaVia.hazmat.hazmat().SetMaterial("acme", "secret", record));

			ArrayList said = Answer("REF-R", delegate { Key(Keys.R | CtrlAlt); });
			// With no load yet, retrieve first asks for one, and the trailer answer T1 creates it.
			Assert.Equal("You must first create a load!", said[0]);
			Assert.Equal("T1", UI.Field<Label>(main, "LoadName").Text);
			SelectedHM shm = (SelectedHM)Assert.Single(Workspace.SelectedHMList);
			Assert.Equal("Gasoline", shm.Hm.ShippingName);
			Assert.Equal("UN1203", shm.Hm.ID);
			Assert.Equal(1200.0, shm.Weight);
			Assert.Equal("REF-R", shm.Reference);
			// A retrieved material's node is marked as sent.
			Assert.Equal(1, UI.Field<TreeView>(main, "HMTreeView").Nodes[0].SelectedImageIndex);
		}

		[Fact]
		public void DeleteKeyRemovesTheSentMaterialFromTheServerAndTheLoad()
		{
			main = MainWindowTests.Start();
			AccountAndMaterial("REF-D");
			Answer(null, delegate { Key(Keys.T | CtrlAlt); });
			Assert.NotEqual("", Stored("REF-D"));

			ArrayList said = Answer(null, delegate { Key(Keys.D | CtrlAlt); });
			// The three answers in order: confirm the server delete, acknowledge it, then also
			// remove the material from the load.
			Assert.Equal(new object[] { "Are you sure you want to permanently delete this material from the database?", "Material deleted from the database!", "Do you also want to delete this material from the current load?" }, said.ToArray());
			Assert.Equal("", Stored("REF-D"));
			Assert.Empty(Workspace.SelectedHMList);
			Assert.Empty(UI.Field<TreeView>(main, "HMTreeView").Nodes);
		}

		[Fact]
		public void RegistrationFromKeyOrMenuIsRefusedAndUnlockOpensTheBuyForm()
		{
			main = MainWindowTests.Start();
			string title = main.Text;
			ArrayList said = Answer("ABCD-1234-EFGH-5678", delegate { Key(Keys.B | CtrlAlt); });
			// The menu route is answered with the same key, so both rejections are collected in
			// one list.
			said.AddRange(Answer("ABCD-1234-EFGH-5678", delegate { UI.Field<MenuItem>(main, "menuItem1").PerformClick(); }));
			Assert.Equal(2, said.Count);
			foreach (string s in said)
				Assert.StartsWith("Invalid key", s);
			Assert.Equal(title, main.Text);
			Assert.False(UI.Field<bool>(main, "keyisvalid"));
			// The rejected key leaves the title, the validity flag and this registry key
			// unchanged.
			Assert.Null(Registry.LocalMachine.OpenSubKey("Software\\SXDFSDSDF_123R"));

			bool buy = false;
			UI.WhenShown<BuyForm>(delegate(BuyForm b) { buy = true; UI.Click(UI.Field<Control>(b, "OK_")); });
			// UNLOCK opens the buy form whatever the key state.
			UI.Click(UI.Field<Control>(main, "UNLOCK"));
			Assert.True(buy);
		}

		[Fact]
		public void ThreadKeyReportsTheFinishedStartUpChecks()
		{
			main = MainWindowTests.Start();
			ArrayList said = Answer(null, delegate { Key(Keys.Q | CtrlAlt); });
			// Both start-up threads have finished by the time the key is pressed.
			Assert.Equal(new object[] { "Checking validation is not alive", "Checking new version is not alive" }, said.ToArray());
		}

		[Fact]
		public void WithTheStartUpCheckOffUpdateKeyAsksTheServerAndTheThreadKeyStillReports()
		{
			main = MainWindowTests.Start();
			// The start-up check found the current version and leaves the update button off.
			Assert.False(UI.Field<Control>(main, "INTERNET_").Enabled);
			Assert.Empty(Answer(null, delegate { Key(Keys.U); }));
			UI.WhenShown<UserColor>(delegate(UserColor u)
			{
				UI.Field<CheckBox>(u, "CheckNewVersionCheckBox").Checked = false;
				UI.Click(UI.Field<Control>(u, "ok"));
			});
			UI.Click(UI.Field<Control>(main, "SETTING"));
			// The window is stopped so the unchecked setting takes effect at the next start.
			MainWindowTests.Stop(main);

			main = MainWindowTests.Start();
			// With the start-up check off, the update button starts enabled.
			Assert.True(UI.Field<Control>(main, "INTERNET_").Enabled);
			Assert.Equal(new object[] { "You have the most current version!" }, Answer(null, delegate { Key(Keys.U); }).ToArray());
			Assert.Equal("NO NEW VERSION", UI.Field<StatusBarPanel>(main, "statusBarPanel1").Text);
			// The second message is the version thread's; the check is still reported as finished.
			Assert.Equal("Checking new version is not alive", Answer(null, delegate { Key(Keys.Q | CtrlAlt); })[1]);
		}

		[Fact]
		public void SendRefusesAMaterialWithoutReferenceAndRetrieveFindsNoUnknownReference()
		{
			main = MainWindowTests.Start();
			AccountAndMaterial("");
			Assert.Equal("Cannot send material! a reference number is required", Answer(null, delegate { Key(Keys.T | CtrlAlt); })[0]);
			Assert.NotEqual(1, UI.Field<TreeView>(main, "HMTreeView").Nodes[0].SelectedImageIndex);

			Assert.Equal(new object[] { "No Data Found!" }, Answer("REF-NONE", delegate { Key(Keys.R | CtrlAlt); }).ToArray());
			Assert.Single(Workspace.SelectedHMList);
		}
	}

	/// <summary>A material/licence server that knows a newer version than the program's 1.0.0.</summary>
	public class NewerStandInServer : StandInServer
	{
		/// <summary>
		/// Gives the fixture server version 1.0.1, newer than the program's.
		/// </summary>
		public NewerStandInServer() : base("1.0.1")
		{
		}
	}

	/// <summary>
	/// A separate class because xUnit shares one fixture per class and this test needs the newer
	/// server.
	/// </summary>
	public class MainWindowNewerVersionTests : IClassFixture<NewerStandInServer>
	{
		[Fact]
		public void StartUpAndUpdateKeyTellOfTheNewerVersion()
		{
			EZHazMat main = MainWindowTests.Start();
			try
			{
				Assert.Equal("NEW VERSION AVAILABLE: 1.0.1", UI.Field<StatusBarPanel>(main, "statusBarPanel1").Text);
				Assert.True(UI.Field<Control>(main, "INTERNET_").Enabled);
				string said = null;
				UI.WhenShown<MessageDialog>(delegate(MessageDialog m)
				{
					said = UI.Field<string>(m, "msg");
					// The update offer is answered with Cancel after its text is recorded.
					UI.Click(UI.Field<Control>(m, "cancelButton"));
				});
				UI.WaitActive(main);
				UI.Call(main, "EZHazMat_KeyDown", main, new KeyEventArgs(Keys.U));
				Assert.StartsWith("New version available 1.0.1,", said);
				// After the update key the status panel shows CONNECTED instead of the start-up
				// notice.
				Assert.Equal("CONNECTED", UI.Field<StatusBarPanel>(main, "statusBarPanel1").Text);
			}
			finally
			{
				MainWindowTests.Stop(main);
			}
		}
	}
}
