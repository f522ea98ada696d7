// Stand-in for the VB6 compatibility DirListBox, which Mono lacks: a ListBox listing the folders
// from the root down to Path and the folders inside it; a double-click moves into the folder clicked.
using System;
using System.Collections;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;

namespace Microsoft.VisualBasic.Compatibility.VB6
{
	public class DirListBox : System.Windows.Forms.ListBox
	{
		private string path;
		/// <summary>
		/// The full path of each row, in the order of Items.
		/// </summary>
		private ArrayList folders = new ArrayList();

		public DirListBox()
		{
			Path = Directory.GetCurrentDirectory();
		}

		/// <summary>
		/// The folder shown. '\' is taken as a separator, as on Windows, and a trailing one is
		/// dropped; null leaves the folder as it is; a folder that does not exist throws.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public string Path
		{
			get
			{
				return path;
			}
			set
			{
				if (value == null)
					return;
				string full = System.IO.Path.GetFullPath(value.Replace('\\', System.IO.Path.DirectorySeparatorChar));
				if (!Directory.Exists(full))
					throw new DirectoryNotFoundException("Path not found: " + value);
				if (full.Length > System.IO.Path.GetPathRoot(full).Length)
					full = full.TrimEnd(System.IO.Path.DirectorySeparatorChar);
				Fill(full);
			}
		}

		/// <summary>
		/// Reads the folders again, then repaints.
		/// </summary>
		public override void Refresh()
		{
			Fill(path);
			base.Refresh();
		}

		/// <summary>
		/// Makes the folder Path: lists each folder from the root down to it, indented by depth,
		/// then the visible folders inside it one step further in, and selects its row. A folder
		/// that can't be read throws and leaves Path as it was.
		/// </summary>
		private void Fill(string full)
		{
			string[] inside = Directory.GetDirectories(full);
			Array.Sort(inside, StringComparer.OrdinalIgnoreCase);
			path = full;
			ArrayList above = new ArrayList();
			for (DirectoryInfo folder = new DirectoryInfo(path); folder != null; folder = folder.Parent)
				above.Insert(0, folder);

			BeginUpdate();
			Items.Clear();
			folders.Clear();
			for (int i = 0; i < above.Count; i++)
			{
				DirectoryInfo folder = (DirectoryInfo)above[i];
				Items.Add(new string(' ', 2 * i) + folder.Name);
				folders.Add(folder.FullName);
			}
			foreach (string name in inside)
			{
				DirectoryInfo folder = new DirectoryInfo(name);
				if ((folder.Attributes & FileAttributes.Hidden) != 0)
					continue;
				Items.Add(new string(' ', 2 * above.Count) + folder.Name);
				folders.Add(folder.FullName);
			}
			SelectedIndex = above.Count - 1;
			EndUpdate();
		}

		/// <summary>
		/// Moves into the folder of the row clicked before the DoubleClick handlers run, so they
		/// read the new Path.
		/// </summary>
		protected override void OnDoubleClick(EventArgs e)
		{
			if (SelectedIndex >= 0)
				Path = (string)folders[SelectedIndex];
			base.OnDoubleClick(e);
		}
	}
}
