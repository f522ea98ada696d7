/*
 * Implements a modal open-file form for files that match a search pattern (default "*.ezh"). On
 * load it reads the last used folder from a text file under the user's local app-data path and
 * fills a drive combo box and a tile list from the machine's logical drives, adding Desktop and
 * Documents tiles. Picking a drive tile, a combo entry or a folder in dirListBox sets
 * dirListBox.Path, and OnDoubleClickDirListBox then lists that folder's matching files in
 * lvResult. Opening a file stores its full path in the path field, writes the folder back to the
 * text file and closes with DialogResult.OK. Closing is refused unless the open or cancel code set
 * IsOKToClose first, so callers read GetPath or Path after ShowDialog returns.
 */
#region Using directives

using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Runtime.InteropServices;

#endregion

namespace PritaVia
{
    public class FileDialog : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;
        private Microsoft.VisualBasic.Compatibility.VB6.DirListBox dirListBox;
        private System.Windows.Forms.Label lblFolder;
        private System.Windows.Forms.ListView lvDrive;
        private System.Windows.Forms.ComboBox driveComboBox;
        private System.Windows.Forms.ListView lvResult;
        private System.Windows.Forms.ImageList imageList2;
        private System.Windows.Forms.ImageList imageList;
        /// <summary>
        /// Win32 drive-type query; Load maps its codes 2 (DRIVE_REMOVABLE), 3 (DRIVE_FIXED) and 5
        /// (DRIVE_CDROM) to tile images, and any other code to image 0.
        /// </summary>
        [DllImport("kernel32.dll", SetLastError = true)]
        static extern int GetDriveTypeA(string nDrive);
        TreeNode node = new TreeNode();
        /// <summary>
        /// Combo index of the current drive; OnDriveComboChange updates it when the combo selection
        /// changes.
        /// </summary>
        int index = 0;
        /// <summary>
        /// Holds the folder read from LastOpenFileFolder.txt during Load, then the full path of the
        /// chosen file once a file is opened.
        /// </summary>
        string path = null;
        /// <summary>
        /// Search pattern passed to Directory.GetFiles each time the file list is rebuilt.
        /// </summary>
        string typeOfFile = "*.ezh";
        /// <summary>
        /// Gate read by FileDialog_Closing; only the open and cancel paths set it to true before
        /// calling Close.
        /// </summary>
        bool IsOKToClose = false;

        private EZ_BUTTON.EZBUTTON open;
        private EZ_BUTTON.EZBUTTON cancelButton;

		public FileDialog()
		{
			//
			// Required for Windows Form Designer support
			//
            InitializeComponent();

		}
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}

        /// <summary>
        /// Creates the controls, sets their layout and wires every event handler used below; both
        /// image lists load their bitmaps from the form's resource streams, with Lime as the
        /// transparent color.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FileDialog));
            this.dirListBox = new Microsoft.VisualBasic.Compatibility.VB6.DirListBox();
            this.lblFolder = new System.Windows.Forms.Label();
            this.lvDrive = new System.Windows.Forms.ListView();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.driveComboBox = new System.Windows.Forms.ComboBox();
            this.lvResult = new System.Windows.Forms.ListView();
            this.imageList2 = new System.Windows.Forms.ImageList(this.components);
            this.open = new EZ_BUTTON.EZBUTTON();
            this.cancelButton = new EZ_BUTTON.EZBUTTON();
            this.SuspendLayout();
            // 
            // dirListBox
            // 
            this.dirListBox.BackColor = System.Drawing.Color.White;
            this.dirListBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dirListBox.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.dirListBox.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.dirListBox.IntegralHeight = false;
            this.dirListBox.Location = new System.Drawing.Point(320, 40);
            this.dirListBox.Name = "dirListBox";
            this.dirListBox.Size = new System.Drawing.Size(184, 224);
            this.dirListBox.TabIndex = 2;
            this.dirListBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dirListBox_KeyDown);
            this.dirListBox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dirListBox_MouseDown);
            this.dirListBox.DoubleClick += new System.EventHandler(this.dirListBox_DoubleClick);
            // 
            // lblFolder
            // 
            this.lblFolder.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblFolder.Font = new System.Drawing.Font("Arial Narrow", 12F, System.Drawing.FontStyle.Bold);
            this.lblFolder.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.lblFolder.Location = new System.Drawing.Point(8, 272);
            this.lblFolder.Name = "lblFolder";
            this.lblFolder.Size = new System.Drawing.Size(496, 42);
            this.lblFolder.TabIndex = 4;
            // 
            // lvDrive
            // 
            this.lvDrive.BackColor = System.Drawing.Color.Gainsboro;
            this.lvDrive.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lvDrive.Font = new System.Drawing.Font("Arial Narrow", 9.75F, System.Drawing.FontStyle.Bold);
            this.lvDrive.LargeImageList = this.imageList;
            this.lvDrive.Location = new System.Drawing.Point(8, 8);
            this.lvDrive.MultiSelect = false;
            this.lvDrive.Name = "lvDrive";
            this.lvDrive.Size = new System.Drawing.Size(304, 256);
            this.lvDrive.SmallImageList = this.imageList;
            this.lvDrive.StateImageList = this.imageList;
            this.lvDrive.TabIndex = 0;
            this.lvDrive.KeyDown += new System.Windows.Forms.KeyEventHandler(this.lvDrive_KeyDown);
            this.lvDrive.Click += new System.EventHandler(this.lvDrive_Click);
            // 
            // imageList
            // 
            this.imageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageList.ImageSize = new System.Drawing.Size(90, 90);
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.Color.Lime;
            // 
            // driveComboBox
            // 
            this.driveComboBox.Font = new System.Drawing.Font("Arial", 12F);
            this.driveComboBox.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.driveComboBox.Location = new System.Drawing.Point(320, 8);
            this.driveComboBox.Name = "driveComboBox";
            this.driveComboBox.Size = new System.Drawing.Size(184, 26);
            this.driveComboBox.TabIndex = 1;
            this.driveComboBox.SelectedIndexChanged += new System.EventHandler(this.driveComboBox_SelectedIndexChanged);
            // 
            // lvResult
            // 
            this.lvResult.BackColor = System.Drawing.Color.White;
            this.lvResult.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lvResult.LargeImageList = this.imageList2;
            this.lvResult.Location = new System.Drawing.Point(512, 8);
            this.lvResult.MultiSelect = false;
            this.lvResult.Name = "lvResult";
            this.lvResult.Size = new System.Drawing.Size(300, 256);
            this.lvResult.SmallImageList = this.imageList2;
            this.lvResult.StateImageList = this.imageList2;
            this.lvResult.TabIndex = 3;
            this.lvResult.KeyDown += new System.Windows.Forms.KeyEventHandler(this.lvResult_KeyDown);
            this.lvResult.DoubleClick += new System.EventHandler(this.lvResult_DoubleClick);
            // 
            // imageList2
            // 
            this.imageList2.ColorDepth = System.Windows.Forms.ColorDepth.Depth24Bit;
            this.imageList2.ImageSize = new System.Drawing.Size(80, 80);
            this.imageList2.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList2.ImageStream")));
            this.imageList2.TransparentColor = System.Drawing.Color.Lime;
            // 
            // open
            // 
            this.open.BackColor = System.Drawing.Color.FromArgb(((byte)(0)), ((byte)(255)), ((byte)(0)));
            this.open.Location = new System.Drawing.Point(512, 272);
            this.open.Name = "open";
            this.open.Size = new System.Drawing.Size(96, 48);
            this.open.TabIndex = 5;
            this.open.Click += new System.EventHandler(this.open_Click);
            this.open.Load += new System.EventHandler(this.open_Load);
            this.open.KeyDown += new System.Windows.Forms.KeyEventHandler(this.open_KeyDown);
            // 
            // cancelButton
            // 
            this.cancelButton.BackColor = System.Drawing.Color.FromArgb(((byte)(0)), ((byte)(255)), ((byte)(0)));
            this.cancelButton.Location = new System.Drawing.Point(632, 272);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(128, 48);
            this.cancelButton.TabIndex = 6;
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            this.cancelButton.Load += new System.EventHandler(this.cancelButton_Load_1);
            this.cancelButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cancelButton_KeyDown);
            // 
            // FileDialog
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.LightGray;
            this.ClientSize = new System.Drawing.Size(816, 324);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.open);
            this.Controls.Add(this.lvResult);
            this.Controls.Add(this.driveComboBox);
            this.Controls.Add(this.lblFolder);
            this.Controls.Add(this.lvDrive);
            this.Controls.Add(this.dirListBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FileDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Open";
            this.Closing += new System.ComponentModel.CancelEventHandler(this.FileDialog_Closing);
            this.Load += new System.EventHandler(this.FileDialog_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.FileDialog_Paint);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Builds the drive tiles and combo entries, picks the starting folder and lists its files;
        /// it runs each time the form loads, so IsOKToClose is reset here.
        /// </summary>
        private void FileDialog_Load(object sender, System.EventArgs e)
        {
            // This local hides the field of the same name; the selection at the end of Load uses
            // this local, not the field.
            int index = 0;
            // Set once the first fixed drive is found, so later fixed drives do not move the
            // default combo index.
            bool DFSend = false;
            // Stays -1 only until the first successful GetDriveTypeA call; it is not reset between
            // drives.
            int drivenumber = -1;
            IsOKToClose = false;
            string filename;

            // A missing or unreadable file is ignored and leaves path null, which makes Load fall
            // back to the default drive.
            try
            {
                filename = (Application.LocalUserAppDataPath + @"\LastOpenFileFolder.txt");
                StreamReader reader = new StreamReader(filename);
                path = reader.ReadLine();
                reader.Close();
            }
            catch
            { }

            lvDrive.BackColor = this.BackColor;
            lblFolder.BackColor = this.BackColor;
            lvDrive.BackColor = this.BackColor;
            lvResult.BackColor = this.BackColor;
            dirListBox.BackColor = this.BackColor;
            driveComboBox.BackColor = this.BackColor;

            try
            {
                lvDrive.Clear();
            }
            catch
            { }

            try
            {
                // The buttons are configured here and again in their own Load handlers.
                open.OPEN();
                open.SetBackColor(this.BackColor);
                open.setTipTxt = "Open selected file";
                cancelButton.CANCEL();
                cancelButton.SetBackColor(this.BackColor);
                cancelButton.setTipTxt = "CANCEL";
            }
            catch
            { }

            // Documents folder path, used as the Tag of the Documents tile added after the drives.
            string drive = Environment.GetFolderPath(System.Environment.SpecialFolder.MyDocuments);
            string[] logicalDrives = Environment.GetLogicalDrives();

            driveComboBox.Items.Clear();

            // Each drive is added to the combo and to lvDrive in the same order, so a drive tile's
            // index equals its combo index; OnLvDriveClick relies on that.
            foreach (string logicalDrive in logicalDrives)
            {
                driveComboBox.Items.Add(logicalDrive.ToString());
                try
                {
                    drivenumber = GetDriveTypeA(logicalDrive.ToString());
                }
                catch
                { }
                // The first tile gets an image only when a drive type was read, and a fixed first
                // drive always becomes the default. Example: drives A:\, C:\ and D:\ with types 2,
                // 3 and 3 give index 1 (C:\); D:\ leaves it unchanged because DFSend is already
                // true.
                if (lvDrive.Items.Count == 0)
                {
                    lvDrive.Items.Add(logicalDrive.ToString());
                    lvDrive.Items[0].Tag = logicalDrive.ToString();
                    if (drivenumber != -1)
                    {
                        if (drivenumber == 2)
                        {
                            lvDrive.Items[lvDrive.Items.Count - 1].ImageIndex = 2;
                        }
                        else if (drivenumber == 3)
                        {
                            //DRIVE_FIXED
                            try
                            {
                                //if Drive is 'C:' index number will be 0
                                index = driveComboBox.Items.Count - 1;

                                DFSend = true;
                            }
                            catch
                            { }
                            lvDrive.Items[lvDrive.Items.Count - 1].ImageIndex = 3;
                        }
                        else if (drivenumber == 5)
                        {
                            lvDrive.Items[lvDrive.Items.Count - 1].ImageIndex = 5;
                        }
                        else
                        {
                            lvDrive.Items[lvDrive.Items.Count - 1].ImageIndex = 0;
                        }
                    }
                }
                else
                {
                    lvDrive.Items.Add(logicalDrive.ToString());
                    lvDrive.Items[lvDrive.Items.Count - 1].Tag = logicalDrive.ToString();
                    if (drivenumber == 2)
                    {
                        lvDrive.Items[lvDrive.Items.Count - 1].ImageIndex = 2;
                    }
                    else if (drivenumber == 3)
                    {
                        //DRIVE_FIXED
                        try
                        {
                            if (!DFSend)
                            {
                                //if Drive is 'C:' index number will be 0
                                index = driveComboBox.Items.Count - 1;
                                DFSend = true;
                            }
                        }
                        catch
                        { }
                        lvDrive.Items[lvDrive.Items.Count - 1].ImageIndex = 3;
                    }
                    else if (drivenumber == 5)
                    {
                        lvDrive.Items[lvDrive.Items.Count - 1].ImageIndex = 5;
                    }
                    else
                    {
                        lvDrive.Items[lvDrive.Items.Count - 1].ImageIndex = 0;
                    }
                }
            }

            // Desktop and Documents tiles have no combo entry; their Tags hold full folder paths
            // instead of drive roots.
            lvDrive.Items.Add("Desktop");
            lvDrive.Items[lvDrive.Items.Count - 1].ImageIndex = 7;
            lvDrive.Items[lvDrive.Items.Count - 1].Tag = Environment.GetFolderPath(System.Environment.SpecialFolder.Desktop);
            lvDrive.Items.Add("Documents");
            lvDrive.Items[lvDrive.Items.Count - 1].ImageIndex = 8;
            lvDrive.Items[lvDrive.Items.Count - 1].Tag = drive;

            // A saved folder that no longer exists throws, and the catch leaves dirListBox on its
            // current path. Without a saved folder, setting SelectedIndex raises
            // SelectedIndexChanged, which moves dirListBox to that drive.
            if (path != null && path != "")
            {
                try
                {
                    dirListBox.Path = path;
                }
                catch
                { }
            }
            else
            {
                driveComboBox.SelectedIndex = index;
            }

            // Lists matching files for whichever folder dirListBox ended up on.
            OnDoubleClickDirListBox();
        }

        private void driveComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            OnDriveComboChange();
        }

        /// <summary>
        /// Folder currently shown in dirListBox, not the chosen file.
        /// </summary>
        public string Path
        {
			get
			{
				return dirListBox.Path;
			}
		}
        /// <summary>
        /// After an OK close this is the full path of the chosen file; before that it is the folder
        /// read from the saved file, or null.
        /// </summary>
        public string GetPath
        {
            get
            {
                return path;
            }
        }

        /// <summary>
        /// Load lists files with this pattern, so it must be set before the form is shown to affect
        /// the first listing.
        /// </summary>
        public string SetTypeOfFile
        {
            set
            {
                typeOfFile = value;
            }
        }


        private void dirListBox_DoubleClick(object sender, System.EventArgs e)
        {
            OnDoubleClickDirListBox();
        }
        /// <summary>
        /// Rebuilds lvResult from the files in dirListBox.Path that match typeOfFile.
        /// </summary>
        private void OnDoubleClickDirListBox()
        {
            lvResult.Clear();
            try
            {
                string url = null;
                // The label shows the last path segment: "C:\Data\Maps" gives "Maps", and a drive
                // root such as "C:\" gives an empty label.
                lblFolder.Text = dirListBox.Path.Substring(dirListBox.Path.LastIndexOf(System.IO.Path.DirectorySeparatorChar) + 1);
                string[] files = Directory.GetFiles(dirListBox.Path, typeOfFile);
                for (int i = 0; i < files.Length; i++)
                {
                    lvResult.Items.Add(files[i]);
                    url = lvResult.Items[lvResult.Items.Count - 1].Text;
                    // The Tag keeps the full file path, which FileDialogOpenFile returns; only the
                    // visible Text is shortened below.
                    lvResult.Items[lvResult.Items.Count - 1].Tag = url;
                    try
                    {
                        url = url.Substring(url.LastIndexOf(System.IO.Path.DirectorySeparatorChar) + 1);
                        // The text is cut at the first dot, so "C:\Data\trip.v2.ezh" shows as
                        // "trip".
                        url = url.Split(".".ToCharArray())[0];
                    }
                    catch
                    { }
                    lvResult.Items[lvResult.Items.Count - 1].Text = url;
                    
                    lvResult.Items[lvResult.Items.Count - 1].ImageIndex = 0;
                }
            }
            catch (Exception f)
            {
                string message = f.Message.ToUpper().Trim();
                if (message.StartsWith("DEVICE"))
                {
                    lblFolder.Text = f.Message;
                    lvResult.Clear();
                }
            }
        }

        /// <summary>
        /// Clears the results as soon as a folder is clicked; they are filled again only by a
        /// double-click.
        /// </summary>
        private void dirListBox_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            lvResult.Clear();
            lblFolder.Text = "";
        }

        /// <summary>
        /// Moves dirListBox to the selected drive root but does not list files, so lvResult stays
        /// empty until the next listing.
        /// </summary>
        private void OnDriveComboChange()
        {
            lvResult.Clear();
            lblFolder.Text = "";
            try
            {
                dirListBox.Path = null;
                dirListBox.Path = driveComboBox.Items[driveComboBox.SelectedIndex].ToString();
                index = driveComboBox.SelectedIndex;
            }
            catch (Exception f)
            {
                string message = f.Message.ToUpper().Trim();
                if (message.StartsWith("DEVICE"))
                {
                    lblFolder.Text = f.Message;
                    lvResult.Clear();
                }
            }
        }

        private void lvDrive_Click(object sender, System.EventArgs e)
        {
            OnLvDriveClick();
        }
        /// <summary>
        /// Shared by tile clicks and every key press in lvDrive. When no tile is selected,
        /// SelectedItems[0] throws and the catch ignores it, because that message does not start
        /// with "DEVICE".
        /// </summary>
        private void OnLvDriveClick()
        {
            string selectItemText = null;

            try
            {
                dirListBox.Refresh();
                dirListBox.Path = lvDrive.Items[lvDrive.SelectedItems[0].Index].Tag.ToString();
                selectItemText = lvDrive.Items[lvDrive.SelectedItems[0].Index].Text;
                // These two tiles have no combo index, so the combo only shows the folder name as
                // text instead of changing its selection.
                if (selectItemText == "Documents" || selectItemText == "Desktop")
                {
                    driveComboBox.Text = "";
                    driveComboBox.SelectedText = dirListBox.Path.Substring(dirListBox.Path.LastIndexOf(System.IO.Path.DirectorySeparatorChar) + 1);
                }
                else
                {
                    // Works because drive tiles and combo entries share indexes; a changed index
                    // also raises SelectedIndexChanged and runs OnDriveComboChange.
                    driveComboBox.SelectedIndex = lvDrive.SelectedItems[0].Index;
                }
                
                lblFolder.Text = dirListBox.Path.Substring(dirListBox.Path.LastIndexOf(System.IO.Path.DirectorySeparatorChar) + 1);
                lvDrive.Items[lvDrive.SelectedItems[0].Index].Selected = false;
                // Refreshes the file list for the new folder at once, unlike a combo change.
                OnDoubleClickDirListBox();
                try
                {
                    lvDrive.Items[lvDrive.SelectedItems[0].Index].Selected = false;
                }
                catch
                { }
            }
            catch (Exception f)
            {
                string message = f.Message.ToUpper().Trim();
                if (message.StartsWith("DEVICE"))
                {
                    lblFolder.Text = f.Message;
                    lvResult.Clear();
                }
            }
        }

        private void dirListBox_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {

        }

        private void lvResult_DoubleClick(object sender, System.EventArgs e)
        {
            FileDialogOpenFile();
        }

        /// <summary>
        /// Repeats the button setup from FileDialog_Load when the button's own Load event fires.
        /// </summary>
        private void open_Load(object sender, System.EventArgs e)
        {
            open.setTipTxt = "Open selected file";
            open.OPEN();
            open.SetBackColor(this.BackColor);
        }

        private void cancelButton_Load_1(object sender, System.EventArgs e)
        {
            cancelButton.setTipTxt = "CANCEL";
            cancelButton.CANCEL();
            cancelButton.SetBackColor(this.BackColor);
        }

        private void open_Click(object sender, System.EventArgs e)
        {
            FileDialogOpenFile();
        }
        /// <summary>
        /// Shared by the open button, Enter on that button, and double-clicks or key presses in the
        /// result list.
        /// </summary>
        private void FileDialogOpenFile()
        {
            if (lvResult.Items.Count == 0)
            {
                try
                {
                    // MessageDialog is tried first; if it throws, a standard MessageBox shows the
                    // same text.
                    MessageDialog mb = new MessageDialog();
                    mb.EXCLAMATION();
                    mb.OK();
                    mb.MSG = "There are no items selected!";
                    mb.ShowDialog();
                    mb.Dispose();
                }
                catch
                {

                    MessageBox.Show("There are no items selected!");
                }
            }
            else
            {
                try
                {
                    // Throws when the list has items but none is selected, and the catch below
                    // shows the "no items selected" message.
                    string openz = @"" + lvResult.Items[lvResult.SelectedItems[0].Index].Tag.ToString();
                    path = openz;

                    // Must be set before Close, or FileDialog_Closing cancels the close.
                    IsOKToClose = true;
                    DialogResult = DialogResult.OK;
                    this.Close();
                }
                catch
                {

                    try
                    {
                        MessageDialog mb = new MessageDialog();
                        mb.EXCLAMATION();
                        mb.OK();
                        mb.MSG = "There are no items selected!";
                        mb.ShowDialog();
                        mb.Dispose();
                    }
                    catch
                    {

                        MessageBox.Show("There are no items selected!");
                    }
                }
                // Runs for any non-empty list, even when nothing was selected, and after Close has
                // returned; the next Load reads this first line back.
                try
                {
                    string filename = (Application.LocalUserAppDataPath + @"\LastOpenFileFolder.txt");
                    StreamWriter writer = new StreamWriter(filename);
                    writer.WriteLine(dirListBox.Path);
                    writer.Close();
                }
                catch
                { }
            }
        }

        /// <summary>
        /// Cancels every close not started by the open or cancel code, such as the window's close
        /// box or Alt+F4.
        /// </summary>
        private void FileDialog_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (!IsOKToClose)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Sets the flag before Close so the Closing handler lets the form close with
        /// DialogResult.Cancel.
        /// </summary>
        private void cancelButton_Click(object sender, System.EventArgs e)
        {
            IsOKToClose = true;
            DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void open_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                FileDialogOpenFile();
            }
        }

        /// <summary>
        /// Only Enter cancels; other keys on the button do nothing.
        /// </summary>
        private void cancelButton_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                IsOKToClose = true;
                DialogResult = DialogResult.Cancel;
                this.Close();
                return;
            }
        }

        /// <summary>
        /// Draws a drop shadow for four controls: translucent black rectangles the size of each
        /// control, offset by 1 and 2 pixels right and down. The controls cover their own area, so
        /// only the strips below and to the right show, with the 1-pixel strip darker where the
        /// rectangles overlap.
        /// </summary>
        private void FileDialog_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            try
            {
                Point screenPoint = new Point(lvResult.Location.X, lvResult.Location.Y);
                Brush mybrush = new SolidBrush(Color.FromArgb(50, Color.Black));
                Brush mybrush2 = new SolidBrush(Color.FromArgb(20, Color.Black));
                e.Graphics.FillRectangle(mybrush, screenPoint.X, screenPoint.Y + 1, lvResult.Width, lvResult.Height);
                e.Graphics.FillRectangle(mybrush, screenPoint.X + 1, screenPoint.Y, lvResult.Width, lvResult.Height);
                e.Graphics.FillRectangle(mybrush2, screenPoint.X, screenPoint.Y + 1, lvResult.Width, lvResult.Height);
                e.Graphics.FillRectangle(mybrush2, screenPoint.X, screenPoint.Y + 2, lvResult.Width, lvResult.Height);
                e.Graphics.FillRectangle(mybrush2, screenPoint.X + 2, screenPoint.Y, lvResult.Width, lvResult.Height);
                mybrush.Dispose();
                mybrush2.Dispose();
            }
            catch
            { }

            try
            {
                Point screenPoint = new Point(lblFolder.Location.X, lblFolder.Location.Y);
                Brush mybrush = new SolidBrush(Color.FromArgb(50, Color.Black));
                Brush mybrush2 = new SolidBrush(Color.FromArgb(20, Color.Black));
                e.Graphics.FillRectangle(mybrush, screenPoint.X, screenPoint.Y + 1, lblFolder.Width, lblFolder.Height);
                e.Graphics.FillRectangle(mybrush, screenPoint.X + 1, screenPoint.Y, lblFolder.Width, lblFolder.Height);
                e.Graphics.FillRectangle(mybrush2, screenPoint.X, screenPoint.Y + 1, lblFolder.Width, lblFolder.Height);
                e.Graphics.FillRectangle(mybrush2, screenPoint.X, screenPoint.Y + 2, lblFolder.Width, lblFolder.Height);
                e.Graphics.FillRectangle(mybrush2, screenPoint.X + 2, screenPoint.Y, lblFolder.Width, lblFolder.Height);
                mybrush.Dispose();
                mybrush2.Dispose();
            }
            catch
            { }

            try
            {
                Point screenPoint = new Point(lvDrive.Location.X, lvDrive.Location.Y);
                Brush mybrush = new SolidBrush(Color.FromArgb(50, Color.Black));
                Brush mybrush2 = new SolidBrush(Color.FromArgb(20, Color.Black));
                e.Graphics.FillRectangle(mybrush, screenPoint.X, screenPoint.Y + 1, lvDrive.Width, lvDrive.Height);
                e.Graphics.FillRectangle(mybrush, screenPoint.X + 1, screenPoint.Y, lvDrive.Width, lvDrive.Height);
                e.Graphics.FillRectangle(mybrush2, screenPoint.X, screenPoint.Y + 1, lvDrive.Width, lvDrive.Height);
                e.Graphics.FillRectangle(mybrush2, screenPoint.X, screenPoint.Y + 2, lvDrive.Width, lvDrive.Height);
                e.Graphics.FillRectangle(mybrush2, screenPoint.X + 2, screenPoint.Y, lvDrive.Width, lvDrive.Height);
                mybrush.Dispose();
                mybrush2.Dispose();
            }
            catch
            { }

            try
            {
                Point screenPoint = new Point(dirListBox.Location.X, dirListBox.Location.Y);
                Brush mybrush = new SolidBrush(Color.FromArgb(50, Color.Black));
                Brush mybrush2 = new SolidBrush(Color.FromArgb(20, Color.Black));
                e.Graphics.FillRectangle(mybrush, screenPoint.X, screenPoint.Y + 1, dirListBox.Width, dirListBox.Height);
                e.Graphics.FillRectangle(mybrush, screenPoint.X + 1, screenPoint.Y, dirListBox.Width, dirListBox.Height);
                e.Graphics.FillRectangle(mybrush2, screenPoint.X, screenPoint.Y + 1, dirListBox.Width, dirListBox.Height);
                e.Graphics.FillRectangle(mybrush2, screenPoint.X, screenPoint.Y + 2, dirListBox.Width, dirListBox.Height);
                e.Graphics.FillRectangle(mybrush2, screenPoint.X + 2, screenPoint.Y, dirListBox.Width, dirListBox.Height);
                mybrush.Dispose();
                mybrush2.Dispose();
            }
            catch
            { }
        }

        /// <summary>
        /// Every key, not only Enter, reruns the tile logic on the current selection.
        /// </summary>
        private void lvDrive_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            OnLvDriveClick();
        }

        /// <summary>
        /// Every key in the result list, including arrow keys, tries to open the selected file.
        /// </summary>
        private void lvResult_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            FileDialogOpenFile();
        }
    }
}
