/*
 * Tests the main window's load commands by calling its key handler directly and answering every
 * dialog that command brings up. Message texts shown are collected in asked, in order, so a test
 * can check which question was put. Both remembered-folder files point at a fresh temp folder, so
 * saves land there and the open dialog lists only this test's files. Each test starts the main
 * window and stops it in finally, and works through the shared Workspace.SelectedHMList as the
 * load's contents.
 */
using System;
using System.Collections;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace PritaVia.Tests
{
	/// <summary>The main window's load jobs: new, save, open, delete, command line, clear all, practice.</summary>
	public class MainWindowLoadTests : IClassFixture<StandInServer>, IDisposable
	{
		/// <summary>
		/// A new folder per test instance, deleted in Dispose.
		/// </summary>
		string folder = Path.Combine(Path.GetTempPath(), "loads" + Guid.NewGuid().ToString("N"));
		/// <summary>
		/// Message texts in the order they were shown, across all answered dialogs.
		/// </summary>
		ArrayList asked = new ArrayList();

		public MainWindowLoadTests()
		{
			Directory.CreateDirectory(folder);
			// The save and open dialogs start in the folder last used (the file names as the code writes them).
			foreach (string file in new string[] { "LastOpenSaveFileFolder.txt", "LastOpenFileFolder.txt" })
				File.WriteAllText(Application.LocalUserAppDataPath + @"\" + file, folder + Environment.NewLine);
		}

		public void Dispose()
		{
			Directory.Delete(folder, true);
		}

		static void Key(EZHazMat main, Keys key)
		{
			// Calls the window's KeyDown handler, so a key runs its command without focus or real
			// input.
			UI.Call(main, "EZHazMat_KeyDown", main, new KeyEventArgs(key));
		}

		static string Name(EZHazMat main)
		{
			return UI.Field<Label>(main, "LoadName").Text;
		}

		/// <summary>Answers the next message with button, after arranging the dialog that follows it.</summary>
		void Answer(string button, Action next)
		{
			UI.WhenShown<MessageDialog>(delegate(MessageDialog m)
			{
				// Records the message first, then arranges the dialog that the click will open
				// before clicking, since that dialog shows during the click.
				asked.Add(UI.Field<string>(m, "msg"));
				if (next != null)
					next();
				UI.Click(UI.Field<Control>(m, button));
			});
		}

		static void Trailer(string number, Action next)
		{
			UI.WhenShown<TrailerNumberForm>(delegate(TrailerNumberForm t)
			{
				// Types straight into the text box, and next arranges whatever follows OK.
				UI.Field<TextBox>(t, "TrailerTextBox").Text = number;
				if (next != null)
					next();
				UI.Click(UI.Field<Control>(t, "OK_"));
			});
		}

		/// <summary>N on an empty window: the trailer number only.</summary>
		static void NewLoad(EZHazMat main, string number)
		{
			Trailer(number, null);
			Key(main, Keys.N);
		}

		/// <summary>F11 on a named load: a random material and the placard question (and any note its placards bring).</summary>
		void Practice(EZHazMat main)
		{
			// Every message shown while F11 runs is recorded and answered OK, however many the
			// random material brings.
			UI.WhileAnswering<MessageDialog>(delegate(MessageDialog m)
			{
				asked.Add(UI.Field<string>(m, "msg"));
				UI.Click(UI.Field<Control>(m, "okButton"));
			}, delegate { Key(main, Keys.F11); });
		}

		/// <summary>Saves through the save dialog under name (null: the name it offers).</summary>
		static void Save(EZHazMat main, string name)
		{
			UI.WhenShown<SaveFileDialog>(delegate(SaveFileDialog f)
			{
				if (name != null)
					UI.Field<TextBox>(f, "fileTextBox").Text = name;
				UI.Click(UI.Field<Control>(f, "saveButton"));
			});
			// S with no file yet opens the save dialog, which offers the load name, so null saves
			// as TRUCK-style names like TANKER.ezh.
			Key(main, Keys.S);
		}

		static void Open(EZHazMat main, Keys key, string name)
		{
			UI.WhenShown<FileDialog>(delegate(FileDialog f)
			{
				foreach (ListViewItem item in UI.Field<ListView>(f, "lvResult").Items)
					item.Selected = item.Text == name;
				UI.Click(UI.Field<Control>(f, "open"));
			});
			Key(main, key);
		}

		[Fact]
		public void NewLoadAsksTheTrailerNumberClearsTheListAndNamesTheLoad()
		{
			EZHazMat main = MainWindowTests.Start();
			try
			{
				NewLoad(main, "PRACTICE");
				Practice(main);
				Assert.Single(Workspace.SelectedHMList);
				// No to the save question discards the load, and the trailer number that follows
				// is trimmed and capitalised into the name.
				Answer("noButton", delegate { Trailer("truck7 ", null); });
				// N follows its own button, as DISABLE_NEW_LOAD leaves it.
				EZButton.button button = UI.Field<EZButton.button>(main, "NEW_LOAD");
				button.disable();
				button.Enabled = false;
				// With its button disabled, N does nothing and the old name stays.
				Key(main, Keys.N);
				Assert.Equal("PRACTICE", Name(main));
				button.enable();
				button.Enabled = true;
				Key(main, Keys.N);
				Assert.Equal("Do you want to save your load?", asked[asked.Count - 1]);
				Assert.Equal("TRUCK7", Name(main));
				Assert.Empty(Workspace.SelectedHMList);
				Assert.Empty(UI.Field<TreeView>(main, "HMTreeView").Nodes);
				Assert.True(UI.Field<EZButton.button>(main, "ADD_HM").isEnabled);

				// An unnamed load cleared with No takes its placards with it.
				Practice(main);
				// With the name blanked and No answered, N clears the materials and the placard
				// list.
				UI.Field<Label>(main, "LoadName").Text = "";
				Answer("noButton", null);
				Key(main, Keys.N);
				Assert.Empty(Workspace.SelectedHMList);
				Assert.Empty(UI.Field<ArrayList>(main, "g_PlacardList"));
			}
			finally
			{
				MainWindowTests.Stop(main);
			}
		}

		[Fact]
		public void SaveLoadWritesEachMaterialToTheFileChosen()
		{
			EZHazMat main = MainWindowTests.Start();
			try
			{
				NewLoad(main, "TANKER");
				Practice(main);
				SelectedHM shm = (SelectedHM)Workspace.SelectedHMList[0];
				Save(main, null);
				string file = Path.Combine(folder, "TANKER.ezh");
				string[] lines = File.ReadAllLines(file);
				Assert.Single(lines);
				// One line per material, 34 '|'-separated fields: field 3 is the material ID and
				// field 33 its reference.
				Assert.Equal(34, lines[0].Split('|').Length);
				Assert.Equal(shm.Hm.ID, lines[0].Split('|')[3]);
				Assert.Equal(shm.Reference, lines[0].Split('|')[33]);
				// A save clears the dirty flag and records the full path of the file written.
				Assert.False(UI.Field<bool>(main, "dirty"));
				Assert.Equal(file, UI.Field<string>(main, "FileFullPath"));
			}
			finally
			{
				MainWindowTests.Stop(main);
			}
		}

		[Fact]
		public void OpenLoadBringsBackTheSavedLoadNamedAfterItsFile()
		{
			EZHazMat main = MainWindowTests.Start();
			try
			{
				NewLoad(main, "DRUMS");
				Practice(main);
				SelectedHM shm = (SelectedHM)Workspace.SelectedHMList[0];
				string placards = UI.Field<Label>(main, "NoPlcrdngRqrdMsg").Text;
				Save(main, null);
				Answer("yesButton", null);
				// F12 with Yes clears the load, resetting the placard message before the file is
				// reopened.
				Key(main, Keys.F12);
				Assert.Equal("NO PLACARD(S) REQUIRED", UI.Field<Label>(main, "NoPlcrdngRqrdMsg").Text);
				Open(main, Keys.O, "DRUMS");
				Assert.Equal("DRUMS", Name(main));
				Assert.Single(Workspace.SelectedHMList);
				Assert.Equal(shm.Hm, ((SelectedHM)Workspace.SelectedHMList[0]).Hm);
				Assert.Single(UI.Field<TreeView>(main, "HMTreeView").Nodes);
				// Reopening the file works out the same placard message as before the save.
				Assert.Equal(placards, UI.Field<Label>(main, "NoPlcrdngRqrdMsg").Text);
				Open(main, Keys.L, "DRUMS");
				// Opening the same file with L leaves one material, so the list is replaced, not
				// added to.
				Assert.Single(Workspace.SelectedHMList);
			}
			finally
			{
				MainWindowTests.Stop(main);
			}
		}

		[Fact]
		public void DeleteLoadConfirmsThenDeletesTheSavedFileEvenAfterACancelledSave()
		{
			EZHazMat main = MainWindowTests.Start();
			try
			{
				NewLoad(main, "FLATBED");
				Practice(main);
				Save(main, null);
				string file = Path.Combine(folder, "FLATBED.ezh");
				// The second S shows the save dialog again, and cancelling it leaves the saved
				// file in place.
				UI.WhenShown<SaveFileDialog>(delegate(SaveFileDialog f) { UI.Click(UI.Field<Control>(f, "cancelButton")); });
				Key(main, Keys.S);
				// Delete answered No keeps the file, and C answered Yes deletes it.
				Answer("noButton", null);
				UI.Click(UI.Field<Control>(main, "DELETE_LOAD_"));
				Assert.True(File.Exists(file));
				Answer("yesButton", null);
				Key(main, Keys.C);
				Assert.Equal("Are you sure you want to delete this load?", asked[asked.Count - 1]);
				Assert.False(File.Exists(file));
				Assert.Empty(Workspace.SelectedHMList);
				Assert.Equal("", Name(main));
				// After the delete, the name is empty and Delete is disabled.
				Assert.False(UI.Field<EZButton.button>(main, "DELETE_LOAD_").isEnabled);
			}
			finally
			{
				MainWindowTests.Stop(main);
			}
		}

		[Fact]
		public void ALoadFileNamedOnTheCommandLineOpensNamedAfterTheFile()
		{
			EZHazMat main = MainWindowTests.Start();
			try
			{
				// The test host's own command line names no load.
				Assert.Null(main.GetArgumentLoadFileName());
				NewLoad(main, "CONVOY");
				Practice(main);
				Save(main, "night");
				Answer("yesButton", null);
				Key(main, Keys.F12);
				string file = Path.Combine(folder, "night.ezh");
				// What start-up does with the path GetArgumentLoadFileName finds.
				Assert.True((bool)UI.Call(main, "OpenLoadFileArgument", file));
				Assert.Equal("night", Name(main));
				Assert.Single(Workspace.SelectedHMList);
				Assert.Equal(file, UI.Field<string>(main, "FileFullPath"));
			}
			finally
			{
				MainWindowTests.Stop(main);
			}
		}

		[Fact]
		public void ClearAllAsksThenEmptiesTheLoadAndItsPlacards()
		{
			EZHazMat main = MainWindowTests.Start();
			try
			{
				NewLoad(main, "YARD");
				Practice(main);
				Answer("noButton", null);
				// No to clear all keeps the material, and Yes below empties the load but keeps its
				// name.
				Key(main, Keys.F12);
				Assert.Single(Workspace.SelectedHMList);
				Answer("yesButton", null);
				Key(main, Keys.F12);
				Assert.Equal("Are you sure you want to delete all materials?", asked[asked.Count - 1]);
				Assert.Empty(Workspace.SelectedHMList);
				Assert.Empty(UI.Field<TreeView>(main, "HMTreeView").Nodes);
				Assert.Equal("NO MATERIALS", UI.Field<StatusBarPanel>(main, "statusBarPanel4").Text);
				Assert.Equal("NO PLACARD(S) REQUIRED", UI.Field<Label>(main, "NoPlcrdngRqrdMsg").Text);
				Assert.Equal("YARD", Name(main));
			}
			finally
			{
				MainWindowTests.Stop(main);
			}
		}

		[Fact]
		public void PracticeAddsARandomMaterialOfTheTableAndAsksForItsPlacards()
		{
			EZHazMat main = MainWindowTests.Start();
			try
			{
				// F11 on a window with no load first asks the trailer number, which names the
				// load.
				Trailer("drill", null);
				Practice(main);
				Assert.Equal("DRILL", Name(main));
				Assert.Contains(asked.ToArray(), delegate(object q) { return ((string)q).StartsWith("Guess what placard(s) if any!"); });
				SelectedHM shm = (SelectedHM)Workspace.SelectedHMList[0];
				Assert.Contains(shm.Hm, UI.Field<ArrayList>(main, "HMTableList").ToArray());
				// The practice weight falls between 20 and 1199 pounds.
				Assert.InRange(shm.Weight, 20, 1199);
				Assert.Single(UI.Field<TreeView>(main, "HMTreeView").Nodes);
				Assert.Equal("1 MATERIAL", UI.Field<StatusBarPanel>(main, "statusBarPanel4").Text);
				Assert.True(UI.Field<bool>(main, "dirty"));
			}
			finally
			{
				MainWindowTests.Stop(main);
			}
		}

		/// <summary>One material a flag, each with only that flag set, so a flag read into another's place shows.</summary>
		[Fact]
		public void ASavedLoadOpensAgainWithEveryField()
		{
			EZHazMat main = MainWindowTests.Start();
			try
			{
				ArrayList table = UI.Field<ArrayList>(main, "HMTableList");
				// All public bool fields of SelectedHM, expected to be 16.
				FieldInfo[] flags = Array.FindAll(typeof(SelectedHM).GetFields(), delegate(FieldInfo f) { return f.FieldType == typeof(bool); });
				Assert.Equal(16, flags.Length);
				// The loop runs one past the last flag, so material 16 has no flag set, giving 17
				// materials in all.
				for (int i = 0; i <= flags.Length; i++)
				{
					HM hm = (HM)table[i];
					// Weights like 0.25 check that fractions survive the file. Odd materials carry
					// a PIH text and even ones null, so both forms are written and read.
					object shm = new SelectedHM(hm, "class " + i, false, false, false, false, false, i + 0.25, i % 2 == 0 ? null : "PIH" + i,
						false, false, false, Utilites.GetListOfSubs(hm), false, false, false, false, false, false, false, false, "REF" + i);
					if (i < flags.Length)
						flags[i].SetValue(shm, true);
					Workspace.SelectedHMList.Add(shm);
				}
				ArrayList saved = new ArrayList(Workspace.SelectedHMList);
				UI.WhenShown<SaveFileDialog>(delegate(SaveFileDialog f)
				{
					UI.Field<TextBox>(f, "fileTextBox").Text = "all";
					UI.Click(UI.Field<Control>(f, "saveButton"));
				});
				// SaveFile and OpenFile are called directly and return true on success, and the
				// folder holds only "all", so item 0 is that file.
				Assert.True((bool)UI.Call(main, "SaveFile"));
				Workspace.SelectedHMList.Clear();
				UI.WhenShown<FileDialog>(delegate(FileDialog f)
				{
					UI.Field<ListView>(f, "lvResult").Items[0].Selected = true;
					UI.Click(UI.Field<Control>(f, "open"));
				});
				Assert.True((bool)UI.Call(main, "OpenFile"));
				Assert.Equal(saved.Count, Workspace.SelectedHMList.Count);
				for (int i = 0; i < saved.Count; i++)
				{
					foreach (FieldInfo f in typeof(SelectedHM).GetFields())
					{
						object a = f.GetValue(saved[i]), b = f.GetValue(Workspace.SelectedHMList[i]);
						// ArrayLists are compared by their items, and everything else with Equals,
						// so each field must read back exactly.
						if (a is ArrayList)
							Assert.Equal((ArrayList)a, (ArrayList)b);
						else
							Assert.True(Equals(a, b), "material " + i + " " + f.Name + ": " + a + " read as " + b);
					}
				}
				Assert.Equal("all", Name(main));
			}
			finally
			{
				MainWindowTests.Stop(main);
			}
		}

		[Fact]
		public void OpenReadsTheShortLayoutAndRefusesAnyOtherFieldCount()
		{
			EZHazMat main = MainWindowTests.Start();
			try
			{
				// The short layout: 7 table fields, class name, 5 flags, weight, PIH, 11 flags.
				File.WriteAllText(Path.Combine(folder, "old.ezh"), "|Gasoline|3|UN1203|II|3|144,B1|Flammable|false|true|false|false|false|1200||false|false|false|false|false|false|false|false|false|false|false\n");
				Open(main, Keys.O, "old");
				SelectedHM shm = (SelectedHM)Workspace.SelectedHMList[0];
				Assert.Equal("UN1203", shm.Hm.ID);
				Assert.Equal("Flammable", shm.ClassName);
				Assert.True(shm.RQ);
				Assert.Equal(1200, shm.Weight);
				Assert.Equal("old", Name(main));

				// One short line of four parts makes the whole file refused: the list is emptied
				// and the name of the last load stays.
				File.WriteAllText(Path.Combine(folder, "bad.ezh"), File.ReadAllText(Path.Combine(folder, "old.ezh")) + "|Gasoline|3|UN1203\n");
				Answer("okButton", null);
				Open(main, Keys.O, "bad");
				// asked[0] is the first message this test answered, since Open with O on a load
				// answers none before it.
				Assert.Equal("Cannot open file!", asked[0]);
				Assert.Empty(Workspace.SelectedHMList);
				Assert.Equal("old", Name(main));

				// A short line after a long one takes none of the long line's fields.
				File.WriteAllText(Path.Combine(folder, "mixed.ezh"), "|Chlorine|2.3|UN1017||2.3, 5.1, 8|2|None|304|314|Forbidden|Forbidden|D|40, 89, 90|Poison Gas|false|false|false|false|false|10||false|false|false|false|false|false|false|false|false|false|false|REF9\n" + File.ReadAllText(Path.Combine(folder, "old.ezh")));
				Open(main, Keys.O, "mixed");
				shm = (SelectedHM)Workspace.SelectedHMList[1];
				Assert.Equal("UN1203", shm.Hm.ID);
				Assert.Null(shm.Hm.Packaging_exceptions);
				Assert.Null(shm.Hm.VesselStowage_other);
				// Fields the short layout lacks come back null, and its reference comes back
				// empty.
				Assert.Equal("", shm.Reference);
			}
			finally
			{
				MainWindowTests.Stop(main);
			}
		}
	}
}
