/*
 * Drives the custom open and save dialogs against a fresh folder tree in the temp directory.
 * Before each dialog opens, the test writes the remembered-folder file so the dialog starts in
 * that tree. The handlers passed to UI.WhenShown do the user's part once the dialog appears, so
 * they are always registered before the ShowDialog call, and nested handlers are registered before
 * the click that brings up the next dialog. After ShowDialog returns, the tests check the returned
 * path and what the dialog listed along the way.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace PritaVia.Tests
{
	/// <summary>
	/// xUnit creates a new instance for each test, so every test gets its own tree, and Dispose
	/// deletes it.
	/// </summary>
	public class FileDialogTests : IDisposable
	{
		/// <summary>A folder tree of its own: loads/{tanker.ezh, drums.ezh, notes.txt, sub/old.ezh}.</summary>
		string loads;

		public FileDialogTests()
		{
			// The Guid-named parent keeps parallel or repeated runs apart, and Dispose deletes
			// that parent together with loads.
			loads = Path.Combine(Path.GetTempPath(), "fd" + Guid.NewGuid().ToString("N"), "loads");
			Directory.CreateDirectory(Path.Combine(loads, "sub"));
			File.WriteAllText(Path.Combine(loads, "tanker.ezh"), "");
			File.WriteAllText(Path.Combine(loads, "drums.ezh"), "");
			File.WriteAllText(Path.Combine(loads, "notes.txt"), "");
			File.WriteAllText(Path.Combine(loads, "sub", "old.ezh"), "");
		}

		public void Dispose()
		{
			Directory.Delete(Path.GetDirectoryName(loads), true);
		}

		/// <summary>The dialogs keep the last folders in these files (the names as the code writes them).</summary>
		static void Remember(string file, string folder)
		{
			// The file holds the folder on one line, so the next dialog of that kind opens there.
			File.WriteAllText(Application.LocalUserAppDataPath + @"\" + file, folder + Environment.NewLine);
		}

		/// <summary>Presses a folder row of the dialog's folder list, then double-clicks it.</summary>
		static void OpenFolder(Form f, string name)
		{
			ListBox dirs = UI.Field<ListBox>(f, "dirListBox");
			for (int i = 0; i < dirs.Items.Count; i++)
			{
				// Rows are compared after trimming, so any padding on a folder row does not
				// matter.
				if (((string)dirs.Items[i]).Trim() == name)
				{
					System.Drawing.Rectangle row = dirs.GetItemRectangle(i);
					// The press lands in the middle of the row so that it selects it before the
					// double-click opens it, and a name with no matching row throws.
					UI.Raise(dirs, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, row.X + 5, row.Y + row.Height / 2, 0));
					UI.Raise(dirs, "OnDoubleClick", EventArgs.Empty);
					return;
				}
			}
			throw new ArgumentException("no folder " + name);
		}

		static string Names(Form f)
		{
			string names = "";
			// Joins the listed file names with single spaces, giving "" for an empty list.
			foreach (ListViewItem item in UI.Field<ListView>(f, "lvResult").Items)
				names += item.Text + " ";
			return names.Trim();
		}

		static void Select(Form f, string name)
		{
			foreach (ListViewItem item in UI.Field<ListView>(f, "lvResult").Items)
				item.Selected = item.Text == name;
		}

		static void Answer(string button)
		{
			// Clicks button on the next message dialog that appears.
			UI.WhenShown<MessageDialog>(delegate(MessageDialog m)
			{
				UI.Click(UI.Field<Control>(m, button));
			});
		}

		[Fact]
		public void OpenListsLoadFilesMovesDownAndUpReturnsTheFileAndRemembersTheFolder()
		{
			Remember("LastOpenFileFolder.txt", loads);
			FileDialog dialog = new FileDialog();
			string shown = null, inSub = null, back = null, label = null;
			UI.WhenShown<FileDialog>(delegate(FileDialog f)
			{
				shown = Names(f);
				OpenFolder(f, "sub");
				inSub = Names(f);
				label = UI.Field<Label>(f, "lblFolder").Text;
				OpenFolder(f, "loads");
				back = Names(f);
				OpenFolder(f, "sub");
				Select(f, "old");
				UI.Click(UI.Field<Control>(f, "open"));
			});
			Assert.Equal(DialogResult.OK, dialog.ShowDialog());
			// Only .ezh files are listed, sorted and without their extension, so notes.txt and the
			// sub folder are absent from "drums tanker".
			Assert.Equal("drums tanker", shown);
			Assert.Equal("old", inSub);
			// The folder label shows only the last part of the current path.
			Assert.Equal("sub", label);
			Assert.Equal("drums tanker", back);
			Assert.Equal(Path.Combine(loads, "sub", "old.ezh"), dialog.GetPath);

			FileDialog again = new FileDialog();
			UI.WhenShown<FileDialog>(delegate(FileDialog f)
			{
				UI.Click(UI.Field<Control>(f, "cancelButton"));
			});
			// Even when cancelled, the second dialog reports the folder the first dialog returned
			// from, which it was started in.
			Assert.Equal(DialogResult.Cancel, again.ShowDialog());
			Assert.Equal(Path.Combine(loads, "sub"), again.Path);
		}

		[Fact]
		public void SaveRefusesAnEmptyNameAndReturnsTheTypedNameInTheFolder()
		{
			Remember("LastOpenSaveFileFolder.txt", loads);
			SaveFileDialog dialog = new SaveFileDialog();
			bool refused = false;
			UI.WhenShown<SaveFileDialog>(delegate(SaveFileDialog f)
			{
				UI.WhenShown<MessageDialog>(delegate(MessageDialog m)
				{
					refused = UI.Field<string>(m, "msg") == "Please choose a file name";
					UI.Click(UI.Field<Control>(m, "okButton"));
				});
				// The first save has an empty name, so it is refused with a message, and the
				// dialog stays open for the second try.
				UI.Click(UI.Field<Control>(f, "saveButton"));
				UI.Field<TextBox>(f, "fileTextBox").Text = "railcar";
				UI.Click(UI.Field<Control>(f, "saveButton"));
			});
			Assert.Equal(DialogResult.OK, dialog.ShowDialog());
			Assert.True(refused);
			Assert.Equal(Path.Combine(loads, "railcar.ezh"), dialog.Path);
		}

		[Fact]
		public void SaveCreatesAFolderThroughNewFolderFormAndDeletesIt()
		{
			Remember("LastOpenSaveFileFolder.txt", loads);
			SaveFileDialog dialog = new SaveFileDialog();
			bool created = false;
			string after = null;
			UI.WhenShown<SaveFileDialog>(delegate(SaveFileDialog f)
			{
				UI.WhenShown<NewFolderForm>(delegate(NewFolderForm n)
				{
					UI.Field<TextBox>(n, "newFolderTextBox").Text = "winter";
					UI.Click(UI.Field<Control>(n, "OK_"));
				});
				UI.Click(UI.Field<Control>(f, "newFolderButton"));
				// The new folder is created inside the current folder, and the dialog moves into
				// it at once.
				created = Directory.Exists(Path.Combine(loads, "winter")) && UI.Field<Label>(f, "lblFolder").Text == "winter";
				UI.WhenShown<MessageDialog>(delegate(MessageDialog m)
				{
					// Deleting asks twice: this arranges Yes for the message that follows, then
					// answers Yes to the first one.
					Answer("yesButton");
					UI.Click(UI.Field<Control>(m, "yesButton"));
				});
				UI.Click(UI.Field<Control>(f, "deleteFolderButton"));
				// After the delete, the dialog is back in loads, listing its two files.
				after = Names(f);
				UI.Click(UI.Field<Control>(f, "cancelButton"));
			});
			Assert.Equal(DialogResult.Cancel, dialog.ShowDialog());
			Assert.True(created);
			Assert.False(Directory.Exists(Path.Combine(loads, "winter")));
			Assert.Equal("drums tanker", after);
			// A cancelled save dialog reports an empty path.
			Assert.Equal("", dialog.Path);
		}

		[Fact]
		public void SaveAsksBeforeReplacingAndRefusesNamesWithPathCharacters()
		{
			Remember("LastOpenSaveFileFolder.txt", loads);
			SaveFileDialog dialog = new SaveFileDialog();
			string asked = null, invalid = null;
			UI.WhenShown<SaveFileDialog>(delegate(SaveFileDialog f)
			{
				TextBox name = UI.Field<TextBox>(f, "fileTextBox");
				UI.WhenShown<MessageDialog>(delegate(MessageDialog m)
				{
					invalid = UI.Field<string>(m, "msg");
					UI.Click(UI.Field<Control>(m, "okButton"));
				});
				// A name containing a path separator is refused with the invalid-characters
				// message.
				name.Text = "sub/tank";
				UI.Click(UI.Field<Control>(f, "saveButton"));
				UI.WhenShown<MessageDialog>(delegate(MessageDialog m)
				{
					asked = UI.Field<string>(m, "msg");
					// No to the replace question keeps the dialog open without saving.
					UI.Click(UI.Field<Control>(m, "noButton"));
				});
				name.Text = "tanker";
				UI.Click(UI.Field<Control>(f, "saveButton"));
				Answer("yesButton");
				// Selecting a listed file makes it the name to save, and the replace question that
				// follows is answered Yes.
				Select(f, "drums");
				UI.Click(UI.Field<Control>(f, "saveButton"));
			});
			Assert.Equal(DialogResult.OK, dialog.ShowDialog());
			Assert.Equal("Invalid characters!", invalid);
			Assert.Equal("tanker already exists, do you want to replace it?", asked);
			Assert.Equal(Path.Combine(loads, "drums.ezh"), dialog.Path);
		}

		[Fact]
		public void OpenStartsInTheFolderOfTheLastSave()
		{
			Remember("LastOpenSaveFileFolder.txt", loads);
			SaveFileDialog save = new SaveFileDialog();
			UI.WhenShown<SaveFileDialog>(delegate(SaveFileDialog f)
			{
				OpenFolder(f, "sub");
				UI.Field<TextBox>(f, "fileTextBox").Text = "spring";
				UI.Click(UI.Field<Control>(f, "saveButton"));
			});
			Assert.Equal(DialogResult.OK, save.ShowDialog());

			FileDialog open = new FileDialog();
			string shown = null;
			UI.WhenShown<FileDialog>(delegate(FileDialog f)
			{
				shown = Names(f);
				UI.Click(UI.Field<Control>(f, "cancelButton"));
			});
			Assert.Equal(DialogResult.Cancel, open.ShowDialog());
			// The open dialog starts in sub, where the save went, although only the save dialog's
			// folder file was written.
			Assert.Equal(Path.Combine(loads, "sub"), open.Path);
			Assert.Equal("old", shown);
		}
	}
}
