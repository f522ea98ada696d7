/*
 * Shows a modal, touch-oriented save dialog: lvDrive lists drives plus Desktop and Documents,
 * dirListBox shows the folder tree, lvResult lists files matching typeOfFile, and an optional
 * on-screen keyboard types into the name box. Load restores the last folder from a text file under
 * the user's local application data, fills the drive views, lists the files and applies any
 * prefilled name. Save, Enter on a file and a double click on a file all go through OnSaveFile,
 * which records the folder, checks the name and confirms overwrites; on success the full path is
 * built from folder, name and pattern and the form closes with OK. Closing is refused until
 * IsOKToClose is set, and lblFolder doubles as the marker of which folder's files are listed,
 * which DeleteDirectory relies on. Folders can also be created, and files or folders deleted to
 * the Recycle Bin.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using System.Runtime.InteropServices;

namespace PritaVia
{
 /// <summary>
 /// Touch-oriented save dialog. Callers set SetTypeOfFile and SetFile, call ShowDialog, and read
 /// Path when the result is OK.
 /// </summary>
 public class SaveFileDialog : System.Windows.Forms.Form
 {

  /// <summary>
  /// Field order follows the shell's SHFILEOPSTRUCT. CharSet.Auto marshals the strings as Unicode
  /// and binds SHFileOperationW on NT-based Windows.
  /// </summary>
  [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
  public struct SHFILEOPSTRUCT
  {
   /// <summary>
   /// Owner window for any shell UI; DeleteFilesToRecycleBin leaves it zero.
   /// </summary>
   public IntPtr hwnd;
   /// <summary>
   /// Marshalled as a 4-byte unsigned value; here it only ever carries FO_DELETE.
   /// </summary>
   [MarshalAs(UnmanagedType.U4)]
   public int wFunc;
   /// <summary>
   /// Source path list; its required double terminator is added in DeleteFilesToRecycleBin.
   /// </summary>
   public string pFrom;
   /// <summary>
   /// Destination list, not needed for a delete and left null.
   /// </summary>
   public string pTo;
   /// <summary>
   /// The FOF_ flags are 16 bits wide in this struct, so any combined flags must fit a short.
   /// </summary>
   public short fFlags;
   /// <summary>
   /// Set by the shell if the user stops the operation; nothing here reads it.
   /// </summary>
   [MarshalAs(UnmanagedType.Bool)]
   public bool fAnyOperationsAborted;
   public IntPtr hNameMappings;
   public string lpszProgressTitle;
  }
  /// <summary>
  /// DeleteFilesToRecycleBin discards the return code, so only an exception from the call itself
  /// sends DeleteDirectory to its Directory.Delete fallback.
  /// </summary>
  [DllImport("shell32.dll", CharSet = CharSet.Auto)]
  static extern int SHFileOperation(ref SHFILEOPSTRUCT FileOp);

  /// <summary>
  /// Shell operation code for delete, the only operation this form requests.
  /// </summary>
  const int FO_DELETE = 3;
  const int FOF_ALLOWUNDO = 0x40;
  const int FOF_NOCONFIRMATION = 0x0010;
  
  /// <summary>
  /// ANSI entry point, matching the default ANSI string marshalling. It expects a root such as
  /// "C:\", the form GetLogicalDrives returns.
  /// </summary>
  [DllImport("kernel32.dll", SetLastError=true)]
  static extern int GetDriveTypeA(string nDrive);

  
  /// <summary>
  /// Cancel button; its Click and Enter key close the dialog with DialogResult.Cancel and an empty
  /// Path.
  /// </summary>
  private EZ_BUTTON.EZBUTTON cancelButton;
  /// <summary>
  /// File list. Each item's Tag holds the full file path, while its Text shows the name cut at the
  /// first dot.
  /// </summary>
  private System.Windows.Forms.ListView lvResult;
  /// <summary>
  /// Holds the same drive roots in the same order as the drive items of lvDrive, so an lvDrive
  /// drive index is also a valid combo index.
  /// </summary>
  private System.Windows.Forms.ComboBox driveComboBox;
  /// <summary>
  /// Shows the last segment of the folder whose files are listed. DeleteDirectory compares it with
  /// the current folder before allowing a delete.
  /// </summary>
  private System.Windows.Forms.Label lblFolder;
  /// <summary>
  /// One item per logical drive in GetLogicalDrives order, then Desktop and Documents. Each Tag
  /// holds the folder to open.
  /// </summary>
  private System.Windows.Forms.ListView lvDrive;
  /// <summary>
  /// Its Path is the current folder used for listing, saving, creating and deleting.
  /// </summary>
  private Microsoft.VisualBasic.Compatibility.VB6.DirListBox dirListBox;
  private EZ_BUTTON.EZBUTTON saveButton;
  /// <summary>
  /// Name without extension; the extension comes from typeOfFile when the path is built.
  /// </summary>
  private System.Windows.Forms.TextBox fileTextBox;
  private EZ_BUTTON.EZBUTTON kb1;
  private EZ_BUTTON.EZBUTTON newFolderButton;
  private EZ_BUTTON.EZBUTTON deleteFolderButton;
  /// <summary>
  /// 80-pixel icons for lvResult; every file item uses image 0.
  /// </summary>
  private System.Windows.Forms.ImageList imageList2;
  /// <summary>
  /// 90-pixel icons for lvDrive. Load uses indexes 0, 2, 3 and 5 for drive types and 7 and 8 for
  /// Desktop and Documents.
  /// </summary>
  private System.Windows.Forms.ImageList imageList;
  /// <summary>
  /// True while the keyboard is shown through kb1; kb1_Click and kb1_KeyDown toggle it.
  /// </summary>
  bool kebInit=false;
  /// <summary>
  /// One keyboard window for the dialog's lifetime. Most actions minimise it first, and
  /// SaveFileDialog_Closing closes it.
  /// </summary>
  VirtualKey keyb = new VirtualKey();
  /// <summary>
  /// Default pattern when callers do not call SetTypeOfFile.
  /// </summary>
  string typeOfFile="*.ezh";
  /// <summary>
  /// Gate read by SaveFileDialog_Closing. Load resets it to false, and only the save and cancel
  /// paths set it to true.
  /// </summary>
  bool IsOKToClose = false;
  /// <summary>
  /// Holds the stored last folder during Load, then the full chosen path on OK or "" on Cancel;
  /// lvResult_Click and OnSaveFile also write a listed file's path here before a save rebuilds it.
  /// </summary>
  string path=null;
  int index=0;
  /// <summary>
  /// Prefilled name from SetFile, copied into fileTextBox at the end of Load.
  /// </summary>
  string file=null;
  /// <summary>
  /// Name written back into fileTextBox each time files are relisted. It stays empty after a name
  /// is picked from lvResult.
  /// </summary>
  string fileNamePersist = null;
  /// <summary>
  /// Owns the two image lists and is disposed in Dispose.
  /// </summary>
  private System.ComponentModel.IContainer components;

  public SaveFileDialog()
  {
   InitializeComponent();
  }

  /// <summary>
  /// Disposes the component container that holds the image lists; child controls are disposed by
  /// the base Form through its Controls collection.
  /// </summary>
  protected override void Dispose( bool disposing )
  {
   if( disposing )
   {
    if(components != null)
    {
     components.Dispose();
    }
   }
   base.Dispose( disposing );
  }

  #region Windows Form Designer generated code

  /// <summary>
  /// Creates and places every control and wires all event handlers of this class. The image lists
  /// and icon load from the form's resources under the names used here.
  /// </summary>
  private void InitializeComponent() 
  {
   this.components = new System.ComponentModel.Container();
   System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(SaveFileDialog));
   this.cancelButton = new EZ_BUTTON.EZBUTTON();
   this.saveButton = new EZ_BUTTON.EZBUTTON();
   this.lvResult = new System.Windows.Forms.ListView();
   this.imageList2 = new System.Windows.Forms.ImageList(this.components);
   this.driveComboBox = new System.Windows.Forms.ComboBox();
   this.lblFolder = new System.Windows.Forms.Label();
   this.lvDrive = new System.Windows.Forms.ListView();
   this.imageList = new System.Windows.Forms.ImageList(this.components);
   this.dirListBox = new Microsoft.VisualBasic.Compatibility.VB6.DirListBox();
   this.fileTextBox = new System.Windows.Forms.TextBox();
   this.kb1 = new EZ_BUTTON.EZBUTTON();
   this.newFolderButton = new EZ_BUTTON.EZBUTTON();
   this.deleteFolderButton = new EZ_BUTTON.EZBUTTON();
   this.SuspendLayout();
   // 
   // cancelButton
   // 
   this.cancelButton.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(255)), ((System.Byte)(0)));
   this.cancelButton.Location = new System.Drawing.Point(616, 304);
   this.cancelButton.Name = "cancelButton";
   this.cancelButton.Size = new System.Drawing.Size(128, 48);
   this.cancelButton.TabIndex = 6;
   this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
   this.cancelButton.Load += new System.EventHandler(this.cancelButton_Load);
   this.cancelButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cancelButton_KeyDown);
   // 
   // saveButton
   // 
   this.saveButton.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(255)), ((System.Byte)(0)));
   this.saveButton.Location = new System.Drawing.Point(504, 304);
   this.saveButton.Name = "saveButton";
   this.saveButton.Size = new System.Drawing.Size(96, 48);
   this.saveButton.TabIndex = 5;
   this.saveButton.Click += new System.EventHandler(this.saveButton_Click);
   this.saveButton.Load += new System.EventHandler(this.saveButton_Load);
   this.saveButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.saveButton_KeyDown);
   // 
   // lvResult
   // 
   this.lvResult.BackColor = System.Drawing.Color.White;
   this.lvResult.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
   this.lvResult.LargeImageList = this.imageList2;
   this.lvResult.Location = new System.Drawing.Point(504, 8);
   this.lvResult.MultiSelect = false;
   this.lvResult.Name = "lvResult";
   this.lvResult.Size = new System.Drawing.Size(300, 256);
   this.lvResult.SmallImageList = this.imageList2;
   this.lvResult.StateImageList = this.imageList2;
   this.lvResult.TabIndex = 3;
   this.lvResult.KeyDown += new System.Windows.Forms.KeyEventHandler(this.lvResult_KeyDown);
   this.lvResult.Click += new System.EventHandler(this.lvResult_Click);
   this.lvResult.DoubleClick += new System.EventHandler(this.lvResult_DoubleClick);
   // 
   // imageList2
   // 
   this.imageList2.ColorDepth = System.Windows.Forms.ColorDepth.Depth24Bit;
   this.imageList2.ImageSize = new System.Drawing.Size(80, 80);
   this.imageList2.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList2.ImageStream")));
   this.imageList2.TransparentColor = System.Drawing.Color.Lime;
   // 
   // driveComboBox
   // 
   this.driveComboBox.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((System.Byte)(0)));
   this.driveComboBox.ForeColor = System.Drawing.SystemColors.HotTrack;
   this.driveComboBox.Location = new System.Drawing.Point(312, 8);
   this.driveComboBox.Name = "driveComboBox";
   this.driveComboBox.Size = new System.Drawing.Size(184, 26);
   this.driveComboBox.TabIndex = 1;
   this.driveComboBox.SelectedIndexChanged += new System.EventHandler(this.driveComboBox_SelectedIndexChanged);
   // 
   // lblFolder
   // 
   this.lblFolder.BackColor = System.Drawing.Color.LightGray;
   this.lblFolder.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
   this.lblFolder.Font = new System.Drawing.Font("Arial Narrow", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((System.Byte)(0)));
   this.lblFolder.ForeColor = System.Drawing.Color.Blue;
   this.lblFolder.Location = new System.Drawing.Point(8, 288);
   this.lblFolder.Name = "lblFolder";
   this.lblFolder.Size = new System.Drawing.Size(488, 42);
   this.lblFolder.TabIndex = 29;
   // 
   // lvDrive
   // 
   this.lvDrive.BackColor = System.Drawing.Color.LightGray;
   this.lvDrive.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
   this.lvDrive.Font = new System.Drawing.Font("Arial Narrow", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((System.Byte)(0)));
   this.lvDrive.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(64)), ((System.Byte)(64)));
   this.lvDrive.LargeImageList = this.imageList;
   this.lvDrive.Location = new System.Drawing.Point(8, 8);
   this.lvDrive.MultiSelect = false;
   this.lvDrive.Name = "lvDrive";
   this.lvDrive.Size = new System.Drawing.Size(300, 256);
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
   // dirListBox
   // 
   this.dirListBox.BackColor = System.Drawing.Color.White;
   this.dirListBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
   this.dirListBox.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((System.Byte)(0)));
   this.dirListBox.ForeColor = System.Drawing.Color.Blue;
   this.dirListBox.IntegralHeight = false;
   this.dirListBox.Location = new System.Drawing.Point(312, 40);
   this.dirListBox.Name = "dirListBox";
   this.dirListBox.Size = new System.Drawing.Size(184, 224);
   this.dirListBox.TabIndex = 2;
   this.dirListBox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dirListBox_MouseDown);
   this.dirListBox.DoubleClick += new System.EventHandler(this.dirListBox_DoubleClick);
   this.dirListBox.SelectedIndexChanged += new System.EventHandler(this.dirListBox_SelectedIndexChanged);
   // 
   // fileTextBox
   // 
   this.fileTextBox.BackColor = System.Drawing.Color.LightGray;
   this.fileTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
   this.fileTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((System.Byte)(0)));
   this.fileTextBox.ForeColor = System.Drawing.Color.Blue;
   this.fileTextBox.Location = new System.Drawing.Point(504, 272);
   this.fileTextBox.Name = "fileTextBox";
   this.fileTextBox.Size = new System.Drawing.Size(300, 26);
   this.fileTextBox.TabIndex = 4;
   this.fileTextBox.Text = "";
   // 
   // kb1
   // 
   this.kb1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(255)), ((System.Byte)(0)));
   this.kb1.Location = new System.Drawing.Point(800, 312);
   this.kb1.Name = "kb1";
   this.kb1.Size = new System.Drawing.Size(75, 30);
   this.kb1.TabIndex = 7;
   this.kb1.Click += new System.EventHandler(this.kb1_Click);
   this.kb1.Load += new System.EventHandler(this.kb1_Load);
   this.kb1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.kb1_KeyDown);
   // 
   // newFolderButton
   // 
   this.newFolderButton.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(255)), ((System.Byte)(0)));
   this.newFolderButton.Location = new System.Drawing.Point(816, 16);
   this.newFolderButton.Name = "newFolderButton";
   this.newFolderButton.Size = new System.Drawing.Size(60, 48);
   this.newFolderButton.TabIndex = 8;
   this.newFolderButton.Click += new System.EventHandler(this.newFolderButton_Click);
   this.newFolderButton.Load += new System.EventHandler(this.newFolderButton_Load);
   this.newFolderButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.newFolderButton_KeyDown);
   // 
   // deleteFolderButton
   // 
   this.deleteFolderButton.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(255)), ((System.Byte)(0)));
   this.deleteFolderButton.Location = new System.Drawing.Point(816, 72);
   this.deleteFolderButton.Name = "deleteFolderButton";
   this.deleteFolderButton.Size = new System.Drawing.Size(60, 48);
   this.deleteFolderButton.TabIndex = 9;
   this.deleteFolderButton.Click += new System.EventHandler(this.deleteFolderButton_Click);
   this.deleteFolderButton.Load += new System.EventHandler(this.deleteFolderButton_Load);
   this.deleteFolderButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.deleteFolderButton_KeyDown);
   // 
   // SaveFileDialog
   // 
   this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
   this.AutoScroll = true;
   this.BackColor = System.Drawing.Color.LightGray;
   this.ClientSize = new System.Drawing.Size(880, 356);
   this.Controls.Add(this.deleteFolderButton);
   this.Controls.Add(this.newFolderButton);
   this.Controls.Add(this.kb1);
   this.Controls.Add(this.fileTextBox);
   this.Controls.Add(this.cancelButton);
   this.Controls.Add(this.saveButton);
   this.Controls.Add(this.lvResult);
   this.Controls.Add(this.driveComboBox);
   this.Controls.Add(this.lblFolder);
   this.Controls.Add(this.lvDrive);
   this.Controls.Add(this.dirListBox);
   this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
   this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
   this.MaximizeBox = false;
   this.MinimizeBox = false;
   this.Name = "SaveFileDialog";
   this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
   this.Text = "Save File";
   this.Closing += new System.ComponentModel.CancelEventHandler(this.SaveFileDialog_Closing);
   this.Load += new System.EventHandler(this.SaveFileDialog_Load);
   this.LocationChanged += new System.EventHandler(this.SaveFileDialog_LocationChanged);
   this.Paint += new System.Windows.Forms.PaintEventHandler(this.SaveFileDialog_Paint);
   this.ResumeLayout(false);

  }
  #endregion
  /// <summary>
  /// Runs once when the dialog is shown: restores the last folder, styles controls, fills the drive
  /// views, chooses the starting folder, lists files and applies the prefilled name, in that order.
  /// </summary>
  private void SaveFileDialog_Load(object sender, System.EventArgs e)
  {


   // Combo index used as the default drive when no folder was stored. It stays 0, the first drive,
   // when no fixed drive is found.
   int nIndex=0;
   bool BindexFound=false;
   // -1 means no drive type has been read yet. The first drive's item is given an icon only once a
   // type is known.
   int driveType=-1;
   IsOKToClose=false;

   // Reads the first line of the stored folder file. A missing or unreadable file leaves path
   // null, and the start falls back to a fixed drive.
   try
   {
    string path2 = System.Windows.Forms.Application.LocalUserAppDataPath + @"\LastOpenSaveFileFolder.txt";
    StreamReader objReader2 = new StreamReader(path2);
    path = objReader2.ReadLine();
    objReader2.Close();
   }
   catch
   {};

   // Matches the listed controls' backgrounds to the form.
   lvDrive.BackColor= this.BackColor;
   lblFolder.BackColor=this.BackColor;
   lvDrive.BackColor=this.BackColor;
   lvResult.BackColor=this.BackColor;
   dirListBox.BackColor=this.BackColor;
   driveComboBox.BackColor=this.BackColor;
   fileTextBox.BackColor=this.BackColor;
   
   

   try
   {
    lvDrive.Clear();
   }
   catch{};

   // Sets the button faces and tips. Each button's own Load handler sets them again when that
   // button loads.
   try
   {
    saveButton.SAVE();
    saveButton.SetBackColor(this.BackColor);
    saveButton.setTipTxt="Open selected file";
    cancelButton.CANCEL();
    cancelButton.SetBackColor(this.BackColor);
    cancelButton.setTipTxt="CANCEL";
    kb1.setTipTxt="Keyboard";
    kb1.KEYBOARD();
    kb1.SetBackColor(this.BackColor);
   }
   catch{};


   
   
   // Documents folder, stored as the Tag of the Documents item once the drives are listed.
   string folderPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.MyDocuments);
   
   // Roots such as "C:\", the form GetDriveTypeA expects.
   string [] drives = System.Environment.GetLogicalDrives();
   driveComboBox.Items.Clear();
   foreach ( string drv in drives) 
   {
    driveComboBox.Items.Add(drv.ToString());

    try
    {
               driveType =GetDriveTypeA((drv.ToString()));
    }
             catch{};

    // The first drive is added at index 0 explicitly. Both branches add the root as Text and Tag,
    // so lvDrive and driveComboBox stay index-aligned.
    if(lvDrive.Items.Count==0)
    {
     lvDrive.Items.Add(drv.ToString());
     lvDrive.Items[0].Tag=drv.ToString();

               if(driveType != -1)
               {
                   // GetDriveType codes: 2 removable, 3 fixed, 5 CD-ROM. Anything else gets the
                   // generic icon at index 0.
                   if (driveType == 2)
                   {
                       lvDrive.Items[lvDrive.Items.Count - 1].ImageIndex = 2;
                   }
                   else if (driveType == 3)
                {
                 try
                 {
                  // Only the first fixed drive becomes nIndex, the default selection when no last
                  // folder was stored.
                  nIndex=driveComboBox.Items.Count-1;
                  BindexFound = true;
                 }
                 catch{};
                       lvDrive.Items[lvDrive.Items.Count - 1].ImageIndex = 3;
                   }
                   else if (driveType == 5)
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
     lvDrive.Items.Add(drv.ToString());
     lvDrive.Items[lvDrive.Items.Count-1].Tag=drv.ToString();

               

            if (driveType == 2)
            {
                lvDrive.Items[lvDrive.Items.Count - 1].ImageIndex = 2;
            }
                else if ( driveType == 3)
                {
                 try
                 {
                  if(!BindexFound)
                  {
                   nIndex=driveComboBox.Items.Count-1;
                   BindexFound = true;
                  }
                 }
                 catch{};
                lvDrive.Items[lvDrive.Items.Count - 1].ImageIndex = 3;
            }
                else if (driveType == 5)
                {
                lvDrive.Items[lvDrive.Items.Count - 1].ImageIndex = 5;
            }
                else 
                {
                lvDrive.Items[lvDrive.Items.Count - 1].ImageIndex = 0;
            }
    }
   }


   // Added after the drive loop so that drive items keep indexes equal to their driveComboBox
   // positions.
   lvDrive.Items.Add("Desktop");
   // Images 7 and 8 are the Desktop and Documents icons; their Tags hold full folder paths, not
   // drive roots.
   lvDrive.Items[lvDrive.Items.Count-1].ImageIndex=7;
   lvDrive.Items[lvDrive.Items.Count-1].Tag=System.Environment.GetFolderPath(System.Environment.SpecialFolder.Desktop);
   
   lvDrive.Items.Add("Documents");
   lvDrive.Items[lvDrive.Items.Count-1].ImageIndex=8;
   lvDrive.Items[lvDrive.Items.Count-1].Tag=folderPath;
   
   //Selects drive 
   if(path!=null&&path!="")
   {
    try
    {
     dirListBox.Path=path;
    }
    catch{};
   }
   else 
    driveComboBox.SelectedIndex = nIndex;
   
   // Lists files of whichever folder is now current. This also writes fileNamePersist, null at
   // first, into the name box.
   OnDoubleClickDirListBox();
   
   // Applied after listing, because listing overwrites fileTextBox. Copying it to fileNamePersist
   // keeps the prefilled name through later folder changes.
   if(file!=null&&file!="")
   {
    fileTextBox.Text=file;
    fileNamePersist = fileTextBox.Text;
   }
   
  }

  /// <summary>
  /// Rebuilds lvResult from the files in dirListBox.Path that match typeOfFile. Folder changes,
  /// drive taps, folder creation and deletion call it.
  /// </summary>
  private void OnDoubleClickDirListBox()
  {
  
   //*********************************** Shows all files in Directory ****************************
   lvResult.Clear();
   // Restores the remembered name, since lvResult and the text box are cleared on every folder
   // change. A name picked from the list is not carried over, because lvResult_Click empties
   // fileNamePersist.
   fileTextBox.Text = fileNamePersist;
   string temp;
   int i;
   // This local hides the field of the same name, so listing never changes what Path returns.
   string path =null;
   try
   {
    path = null;
    // Shows only the last path segment: "C:\Docs\Reports" gives "Reports", and a drive root like
    // "C:\" gives an empty label.
    lblFolder.Text = dirListBox.Path.Substring(dirListBox.Path.LastIndexOf(System.IO.Path.DirectorySeparatorChar)+1);
    string[] txtFiles;
    // Only the current folder is searched, not its subfolders.
    txtFiles = Directory.GetFiles(dirListBox.Path, typeOfFile);
    for (i = 0; i <txtFiles.Length ; i++) 
    {
          
     // The item first shows the full path, which is copied into its Tag before the Text is
     // shortened to the bare name.
     lvResult.Items.Add(txtFiles[i]);
     
     path = lvResult.Items[lvResult.Items.Count-1].Text;
     lvResult.Items[lvResult.Items.Count-1].Tag=path;
     
     try
     {
      path = path.Substring(path.LastIndexOf(System.IO.Path.DirectorySeparatorChar)+1);
      // Keeps the text before the first dot, so "C:\Docs\a.b.ezh" is listed as "a". Names
      // containing dots therefore show shortened.
      path = path.Split(new Char [] {'.'})[0];
     }
     catch{};
     
     lvResult.Items[lvResult.Items.Count-1].Text=path;
     // All files share image 0 of imageList2.
     lvResult.Items[lvResult.Items.Count-1].ImageIndex=0;
    }
   
   }
   catch(Exception ex)
   {
    temp=ex.Message.ToUpper().Trim();
    // Only exceptions whose message starts with "DEVICE" reset the view. Any other failure leaves
    // the list as filled so far.
    if(temp.StartsWith("DEVICE"))
    {
     lblFolder.Text=ex.Message;
     lvResult.Clear();
     fileTextBox.Text = "";
     fileNamePersist = fileTextBox.Text;
    }
   }
  }
  
  private void SaveFileDialog_Closing(object sender, System.ComponentModel.CancelEventArgs e)
  {
   // The window's close box is refused until Save or Cancel sets IsOKToClose. This is the only way
   // the dialog closes.
   if(!IsOKToClose)
   {
    e.Cancel = true;
    return;
   }
   try
   {
    // The on-screen keyboard is a separate window and is closed only here, once the close has been
    // allowed.
    keyb.End=true;
    keyb.Close();
   }
   catch{};
  }

   
  /// <summary>
  /// Sets the face and tip when the button's own Load fires; Load of the form sets a different tip
  /// text earlier.
  /// </summary>
  private void saveButton_Load(object sender, System.EventArgs e)
  {
   saveButton.setTipTxt="Save file";
   saveButton.SAVE();
   saveButton.SetBackColor(this.BackColor);
  }
  private void saveButton_Click(object sender, System.EventArgs e)
  {

   OnSaveFileClick();

  }

  
  /// <summary>
  /// Save entry used by the Save button and its Enter key. It needs a non-blank name before handing
  /// off to OnSaveFile.
  /// </summary>
  private void OnSaveFileClick()
  {
   try
   {
    // Errors are swallowed, so a keyboard window that was closed does not stop the action. The
    // same pattern opens most handlers below.
    keyb.WindowState=FormWindowState.Minimized;
   }
   catch{};

   
   // A blank or whitespace-only name shows a prompt instead of saving.
   if(fileTextBox.Text.Trim()!=null&&fileTextBox.Text.Trim()!="")
   {
    // OnSaveFile may replace the typed name with a selected file's name and asks before
    // overwriting. False keeps the dialog open.
    if(OnSaveFile())
    {
     // The pattern's asterisks are trimmed to form the extension: folder "C:\Docs", name "report"
     // and "*.ezh" give "C:\Docs\report.ezh".
     path=dirListBox.Path+System.IO.Path.DirectorySeparatorChar+fileTextBox.Text+typeOfFile.Trim(new char []{'*'});
     try
     {
      // Records the folder in LastOpenFileFolder.txt, so the open dialog starts there. The folder this
      // dialog reopens in comes from LastOpenSaveFileFolder.txt, written by OnSaveFile.
      string path2 = System.Windows.Forms.Application.LocalUserAppDataPath + @"\LastOpenFileFolder.txt";
      //Save path to file

      StreamWriter objWriter = new StreamWriter(path2);


      objWriter.WriteLine(dirListBox.Path);
      //Close the file
      objWriter.Close();
     }
     catch{};
     // The flag must be set before Close, or SaveFileDialog_Closing cancels the close.
     IsOKToClose=true;
     this.DialogResult=DialogResult.OK;
     this.Close();
    }
   }
   else
   {
    // The custom message dialog is tried first; if it throws, a standard MessageBox shows the same
    // text. Every message in this form follows this pattern.
    try
    {
     MessageDialog ez_msg = new MessageDialog();
     ez_msg.OK();
     ez_msg.MSG ="Please choose a file name";
     ez_msg.EXCLAMATION();
     ez_msg.ShowDialog();
     ez_msg.Dispose();
    }catch{MessageBox.Show("Please choose a file name","EZHazmat",MessageBoxButtons.OK,MessageBoxIcon.Warning);};
    fileTextBox.Focus();
   }
  }
  /// <summary>
  /// Sets the face and tip when the button's own Load fires.
  /// </summary>
  private void cancelButton_Load(object sender, System.EventArgs e)
  {
   cancelButton.setTipTxt="Cancel";
   cancelButton.CANCEL();
   cancelButton.SetBackColor(this.BackColor);

  }
  private void cancelButton_Click(object sender, System.EventArgs e)
  {
   try
   {
    keyb.WindowState=FormWindowState.Minimized;
   }
   catch{};


   // IsOKToClose is set first: setting DialogResult starts closing, which SaveFileDialog_Closing
   // refuses while the flag is false. An empty path tells callers nothing was chosen.
   IsOKToClose=true;
   this.DialogResult=DialogResult.Cancel;
   path="";

  }
  /// <summary>
  /// Enter on the focused Cancel button acts like a click, in the same order. Setting DialogResult
  /// on the modal form is what closes it.
  /// </summary>
  private void cancelButton_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
  {
   try
   {
    keyb.WindowState=FormWindowState.Minimized;
   }
   catch{};

   if(e.KeyCode==Keys.Enter)
   {
    IsOKToClose=true;
    this.DialogResult=DialogResult.Cancel;
    path="";
   }
  }

  private void lvDrive_Click(object sender, System.EventArgs e)
  {
   OnLvDriveClick();
  }


  
  /// <summary>
  /// Moves dirListBox to the tapped item's Tag, brings the combo in line, and relists files.
  /// </summary>
  private void OnLvDriveClick()
  {
   try
   {
    keyb.WindowState=FormWindowState.Minimized;
   }
   catch{};

   string path = null;
   try
   {
    dirListBox.Refresh();
    // With nothing selected, SelectedItems[0] throws; the handler below ignores it unless its
    // message starts with "DEVICE".
    dirListBox.Path=lvDrive.Items[lvDrive.SelectedItems[0].Index].Tag.ToString();
    path = lvDrive.Items[lvDrive.SelectedItems[0].Index].Text;
    // Desktop and Documents come after all drives and have no combo entry, so their index must not
    // be used on driveComboBox. Only the folder name is shown as text.
    if(path=="Documents"||path=="Desktop")
    {
     driveComboBox.Text = "";

     driveComboBox.SelectedText = dirListBox.Path.Substring(dirListBox.Path.LastIndexOf(System.IO.Path.DirectorySeparatorChar)+1);
    }
    else
     driveComboBox.SelectedIndex =lvDrive.SelectedItems[0].Index;

    lblFolder.Text = dirListBox.Path.Substring(dirListBox.Path.LastIndexOf(System.IO.Path.DirectorySeparatorChar)+1);
    // Deselects the item before listing; the repeat after listing then finds SelectedItems empty,
    // and its exception is swallowed.
    lvDrive.Items[lvDrive.SelectedItems[0].Index].Selected=false;
    OnDoubleClickDirListBox();
    try
    {
     lvDrive.Items[lvDrive.SelectedItems[0].Index].Selected=false;
    }
    catch{};
   }
   catch(Exception ex)
   {
    // Unlike the other "DEVICE" handlers, this one saves the typed name into fileNamePersist
    // before emptying the box, so the name returns when a folder is next listed.
    string temp=ex.Message.ToUpper().Trim();
    if(temp.StartsWith("DEVICE"))
    {
     lblFolder.Text=ex.Message;
     lvResult.Clear();
     fileNamePersist = fileTextBox.Text;
     fileTextBox.Text = "";
    }
   }

  }
  
  /// <summary>
  /// Clears the view and points dirListBox at the selected drive root. It does not relist files:
  /// Load and OnLvDriveClick list afterwards, while a direct combo change leaves lvResult empty
  /// until a folder is double-clicked.
  /// </summary>
  private void OnDriveComboChange()
  {
   lvResult.Clear();
   lblFolder.Text="";

   try
   {
    dirListBox.Path=null;
    dirListBox.Path=driveComboBox.Items[driveComboBox.SelectedIndex].ToString();
    // Records the last drive index chosen in the combo.
    index=driveComboBox.SelectedIndex;
   }
   catch(Exception ex)
   {
    string temp=ex.Message.ToUpper().Trim();
    if(temp.StartsWith("DEVICE"))
    {
     lblFolder.Text=ex.Message;
     lvResult.Clear();
     fileTextBox.Text = "";
     fileNamePersist = fileTextBox.Text;
    }
   }
  }
  
  
  /// <summary>
  /// Fires for user changes and for SelectedIndex set in code by Load and OnLvDriveClick.
  /// </summary>
  private void driveComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
  {
   try
   {
    keyb.WindowState=FormWindowState.Minimized;
   }
   catch{};


   OnDriveComboChange();

  }

  /// <summary>
  /// Relists files for the folder dirListBox now shows, which also restores lblFolder.
  /// </summary>
  private void dirListBox_DoubleClick(object sender, System.EventArgs e)
  {
   try
   {
    keyb.WindowState=FormWindowState.Minimized;
   }
   catch{};


   OnDoubleClickDirListBox();
  }

  private void dirListBox_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
  {

   // A single press only clears the view. Files are listed again on double click, which is when
   // lblFolder gets its value back.
   lvResult.Clear();
   fileTextBox.Text = "";
   lblFolder.Text="";
  }
  /// <summary>
  /// Sets the keyboard button's face and tip when it loads.
  /// </summary>
  private void kb1_Load(object sender, System.EventArgs e)
  {
   kb1.setTipTxt="Virtual keyboard";
   kb1.KEYBOARD();
   kb1.SetBackColor(this.BackColor);
  }

  private void lvResult_Click(object sender, System.EventArgs e)
  {

   try
   {
    keyb.WindowState=FormWindowState.Minimized;
   }
   catch{};

   // Clears the name first, so a click that hits no item leaves the box empty.
   fileTextBox.Text = "";
   fileNamePersist = fileTextBox.Text;

   try
   {

    string path=null;
    // The field path also takes the full file path; every OK close rebuilds it afterwards.
    path = lvResult.Items[lvResult.SelectedItems[0].Index].Tag.ToString();
    this.path=path;
    // Last segment cut at the first dot: "C:\Docs\site.v2.ezh" gives "site".
    fileTextBox.Text = path.Substring(path.LastIndexOf(System.IO.Path.DirectorySeparatorChar)+1).Split(new Char [] {'.'})[0];
    fileNamePersist = "";
   }
   catch
   {
    fileTextBox.Text = "";
   }
  }

  /// <summary>
  /// Double-clicking a file saves over it after the overwrite prompt. OnSaveFile returns false for
  /// an empty name, so no separate check is needed here.
  /// </summary>
  private void lvResult_DoubleClick(object sender, System.EventArgs e)
  {

   try
   {
    keyb.WindowState=FormWindowState.Minimized;
   }
   catch{};

   if(OnSaveFile())
   {
    // Same path rule as OnSaveFileClick, but this path does not write LastOpenFileFolder.txt.
    path=dirListBox.Path+System.IO.Path.DirectorySeparatorChar+fileTextBox.Text+typeOfFile.Trim(new char []{'*'});
    IsOKToClose=true;
    this.DialogResult=DialogResult.OK;
    this.Close();
   }
  }


  /// <summary>
  /// Returns false on any character from InvalidPathChars or the extra set below. '.' is rejected,
  /// so users cannot type their own extension, and folder names cannot contain dots either. An
  /// empty string passes, so callers check emptiness themselves.
  /// </summary>
  bool FileNamingOk(string path)
  {  
   // Each character is tested against the fixed extra set first, then against the platform list.
   // The first hit returns false.
   char[] chrArray = System.IO.Path.InvalidPathChars ;
   char[] letters = path.ToCharArray();

   foreach( char c in letters)
   {
    if(c == '|'||c=='*'||c=='/'||c=='\''||c=='%'||c=='@'||c=='~'||c=='.')
     return false;
    for(int t = 0 ; t < chrArray.Length;t++)
    {
     if(c == chrArray[t])
      return false;

    }
   }

   return true;
  }

  /// <summary>
  /// Returns true when the name is usable and either no listed file has it or the user confirmed
  /// the overwrite. As side effects, it records the folder and may replace the typed name with the
  /// selected file's name.
  /// </summary>
  bool OnSaveFile()
  {
   // Starts true and is cleared only by a name clash that the user does not confirm.
   bool isSaveOk = true;
   string folderPath=null;
   DialogResult msgBoxRes;

   //Save path to file

   try
   {
    // The folder is stored before any check, so it is remembered even when the name is rejected or
    // an overwrite is declined.
    string path2 = System.Windows.Forms.Application.LocalUserAppDataPath + @"\LastOpenSaveFileFolder.txt";


    StreamWriter objWriter = new StreamWriter(path2);
    objWriter.WriteLine(dirListBox.Path);
    //Close the file
    objWriter.Close();
   }
   catch{};

   try
   {
    // A selected list item overrides whatever was typed. The name is taken from the item's full
    // path, cut at the first dot.
    path=lvResult.Items[lvResult.SelectedItems[0].Index].Tag.ToString();
    fileTextBox.Text=path.Substring(path.LastIndexOf(System.IO.Path.DirectorySeparatorChar)+1).Split(new Char [] {'.'})[0];
    fileTextBox.Text = fileTextBox.Text.Trim();
    fileNamePersist = fileTextBox.Text;
   }
   catch{};

   // An empty name returns false without a message here; OnSaveFileClick prompts for it earlier.
   if(fileTextBox.Text!=null&&fileTextBox.Text!="")
   {
    if(FileNamingOk(fileTextBox.Text))
    {
     // Example: typing "Report" while "C:\Docs\report.ezh" is listed gives the stored name
     // "report", which matches ignoring case and triggers the replace prompt.
     for(int i=0;i<lvResult.Items.Count;i++)
     {//Check if file exists
      folderPath = lvResult.Items[i].Tag.ToString();
      folderPath=folderPath.Substring(folderPath.LastIndexOf(System.IO.Path.DirectorySeparatorChar)+1).Split(new Char [] {'.'})[0];
      folderPath = folderPath.Trim();
      // Case-insensitive match against the names currently listed, which are only files
      // matching typeOfFile in this folder.
      if(String.Compare(folderPath,fileTextBox.Text,true)==0)
      {
       isSaveOk=false;
       break;
      }
     }
    
     if(!isSaveOk)
     {
      try
      {
       MessageDialog ez_msg = new MessageDialog();
       ez_msg.YES();
       ez_msg.NO();
       ez_msg.CANCEL();
       ez_msg.MSG =fileTextBox.Text+" already exists, do you want to replace it?";
       ez_msg.EXCLAMATION();
       msgBoxRes = ez_msg.ShowDialog();
       ez_msg.Dispose();
      }
      catch{
       msgBoxRes = MessageBox.Show(path+" already exists, do you want to replace it?","EZHazmat",MessageBoxButtons.YesNoCancel,MessageBoxIcon.Warning,MessageBoxDefaultButton.Button1);
      }
      // Only Yes proceeds. No and Cancel both leave the dialog open.
      if(msgBoxRes == DialogResult.Yes)
      {
       isSaveOk=true;
      }
      else
      {
       isSaveOk=false;
      }   
     }
     if(isSaveOk)
     {
      return true;
     }
     else
      return false;
    }
    else 
    {
     // Invalid characters show a message and then fall through to return false.
     try
     {
      MessageDialog ez_msg = new MessageDialog();
      ez_msg.OK();
      ez_msg.MSG = "Invalid characters!";
      ez_msg.EXCLAMATION();
      msgBoxRes = ez_msg.ShowDialog();
      ez_msg.Dispose();
     }
     catch{
      msgBoxRes = MessageBox.Show("Invalid characters!","EZHazmat",MessageBoxButtons.OK,MessageBoxIcon.Warning);
     }
    }

   }
   // Reached for an empty name or for invalid characters.
   return false;
  }
  /// <summary>
  /// Toggles the on-screen keyboard. Closing is attempted only when kebInit is true; a failed close
  /// leaves kebInit true, so the next press tries again.
  /// </summary>
  private void kb1_Click(object sender, System.EventArgs e)
  {
   if(kebInit)
   {
    try
    {
     keyb.Close();
     kebInit=false;
    }
    catch{};
   }
   else if(!kebInit)
   {
    keyb.Show();
    keyb.WindowState=System.Windows.Forms.FormWindowState.Normal;
    // Centres the keyboard under the dialog. For a dialog at (100,50), 886 wide and 380 high, with
    // a 600-wide keyboard: x = 443 + 100 − 300 = 243, y = 50 + 380 = 430.
    try{keyb.Location= new Point(this.Width/2+this.Location.X - keyb.Width/2,this.Location.Y +this.Height);}catch{};
    kebInit=true;
    // Returns focus to the name box so on-screen key presses land there.
    fileTextBox.Focus();
   }
  }

  /// <summary>
  /// Enter on the focused keyboard button toggles the keyboard exactly as a click does.
  /// </summary>
  private void kb1_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
  {
   if(e.KeyCode==Keys.Enter)
   {
    if(kebInit)
    {
     try
     {
      keyb.Close();
      kebInit=false;
     }
     catch{};
    }
    else if(!kebInit)
    {
     keyb.Show();
     keyb.WindowState=System.Windows.Forms.FormWindowState.Normal;
     try{keyb.Location= new Point(this.Width/2+this.Location.X - keyb.Width/2,this.Location.Y +this.Height);}catch{};
     kebInit=true;
     fileTextBox.Focus();
    }
   }
  
  }

  private void SaveFileDialog_LocationChanged(object sender, System.EventArgs e)
  {
   try
   {
    // Keeps the keyboard attached below the dialog while it is moved, but only while the keyboard
    // is shown and not minimised.
    if(kebInit&&keyb.WindowState==FormWindowState.Normal)
     keyb.Location= new Point(this.Width/2+this.Location.X - keyb.Width/2,this.Location.Y +this.Height);
   }
   catch{};
  }
  
  /// <summary>
  /// Sets the new-folder button's face and tip when it loads.
  /// </summary>
  private void newFolderButton_Load(object sender, System.EventArgs e)
  {
   newFolderButton.setTipTxt="Create a new folder";
   newFolderButton.NEW_FOLDER();
   newFolderButton.SetBackColor(this.BackColor);
  }
  private void newFolderButton_Click(object sender, System.EventArgs e)
  {
   OnNewFolder();
  }
  
  /// <summary>
  /// Asks NewFolderForm for a name, checks it, creates it inside the current folder, moves into it,
  /// relists, and records the folder in LastOpenFileFolder.txt.
  /// </summary>
  private void OnNewFolder()
  {
   string newFolder = "";
   try
   {
    keyb.WindowState=FormWindowState.Minimized;
   }
   catch{};


   NewFolderForm dialog = new NewFolderForm();
   DialogResult result = dialog.ShowDialog();
   if(result == DialogResult.OK)
   {
    // Treated as a single name inside dirListBox.Path, not as a full path.
    newFolder=dialog.GetNewFolderPath;
    // New folders follow the same naming rule as files, then the view moves into the new folder.
    if(FileNamingOk(newFolder))
    {
     try
     {
      // An empty name passes FileNamingOk and makes the tested path end in a separator, such as
      // "C:\Docs\". That folder exists, so the user gets the already-exists message.
      if(!Directory.Exists(dirListBox.Path+System.IO.Path.DirectorySeparatorChar+newFolder))
      {
       Directory.CreateDirectory(dirListBox.Path+System.IO.Path.DirectorySeparatorChar+newFolder);
      
       dirListBox.Refresh();
       // "C:\Docs" and "Archive" give "C:\Docs\Archive". A literal backslash is used here, where
       // the existence test used DirectorySeparatorChar; on Windows both are '\'.
       dirListBox.Path=dirListBox.Path+@"\"+newFolder;
       OnDoubleClickDirListBox();
       try
       {
        string path2 = System.Windows.Forms.Application.LocalUserAppDataPath + @"\LastOpenFileFolder.txt";
       //Save path to file
       StreamWriter objWriter = new StreamWriter(path2);


        objWriter.WriteLine(dirListBox.Path);
        //Close the file
        objWriter.Close();
       }
       catch{};
      }
      else
      {
       try
       {
        MessageDialog ez_msg = new MessageDialog();
        ez_msg.EXCLAMATION();
        ez_msg.OK();
        ez_msg.MSG = "Directory already exists!";
        ez_msg.ShowDialog();
        ez_msg.Dispose();
       }catch
        {
                    MessageBox.Show("Directory already exists!", "EZHazmat", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
      
      }
     }
     catch(Exception ex)
     {
      try
      {
       MessageDialog ez_msg = new MessageDialog();
       ez_msg.EXCLAMATION();
       ez_msg.OK();
       ez_msg.MSG = ex.Message;
       ez_msg.ShowDialog();
       ez_msg.Dispose();
      }
      catch{
                MessageBox.Show(ex.Message, "EZHazmat", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
     }
    }
    else
    {
     try
     {
      MessageDialog ez_msg = new MessageDialog();
      ez_msg.EXCLAMATION();
      ez_msg.OK();
      ez_msg.MSG = "Invalid characters!";
      ez_msg.ShowDialog();
      ez_msg.Dispose();
     }
     catch{
            MessageBox.Show("Invalid characters!", "EZHazmat", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }
    }
   }
  }
  
  /// <summary>
  /// Enter on the focused button creates a folder as a click does.
  /// </summary>
  private void newFolderButton_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
  {
   if(e.KeyCode==Keys.Enter)
   {
    OnNewFolder();
   }
  }

  /// <summary>
  /// Sets the delete button's face and tip when it loads.
  /// </summary>
  private void deleteFolderButton_Load(object sender, System.EventArgs e)
  {
   deleteFolderButton.setTipTxt="Click on a file or folder to delete it";
   deleteFolderButton.DELETE_FOLDER();
   deleteFolderButton.SetBackColor(this.BackColor);
  }

  private void deleteFolderButton_Click(object sender, System.EventArgs e)
  {
   DeleteDirectory();
  }
  
  /// <summary>
  /// Deletes the selected file, or the current folder if no file is selected. It asks twice, sends
  /// the item to the Recycle Bin, moves the view to the parent folder, relists, and records that
  /// folder.
  /// </summary>
  private void DeleteDirectory()
  {
   string type="";
   string toDelete="";
   try
   {
    keyb.WindowState=FormWindowState.Minimized;
   }
   catch{};

   // A selected file in lvResult wins. With no selection, SelectedItems[0] throws and the current
   // folder becomes the target.
   try
   {
    toDelete = lvResult.Items[lvResult.SelectedItems[0].Index].Tag.ToString();
    type = " file";
   }
   catch
   {
    toDelete=dirListBox.Path.Trim();
    type = " folder";
   }
   
   
   DialogResult msgBoxRes;
   string path2 = "";
   // For a drive root such as "C:\" this is empty. lblFolder is also empty for a listed root, so
   // the test passes there too.
   string folderRoot =  dirListBox.Path.Substring(dirListBox.Path.LastIndexOf(System.IO.Path.DirectorySeparatorChar)+1).Trim();
   // lblFolder holds the last segment of the folder whose files were listed. dirListBox_MouseDown
   // blanks it, so a folder that was only single-clicked and never double-clicked fails this test
   // and the user is told to double click.
   if(folderRoot == lblFolder.Text)
   {
    try
    {

     try
     {
      MessageDialog ez_msg = new MessageDialog();
      ez_msg.QUESTION();
      ez_msg.YES();
      ez_msg.NO();
      // First confirmation names the kind of item and its full path.
      ez_msg.MSG ="Are you sure you want to delete this"+type+"?: "+toDelete;
      msgBoxRes = ez_msg.ShowDialog();
      ez_msg.Dispose();
     }
     catch{msgBoxRes = MessageBox.Show("Are you sure you want to delete this"+type+"?: "+toDelete,"EZHazmat",MessageBoxButtons.YesNo,MessageBoxIcon.Question,MessageBoxDefaultButton.Button1);}
     
     if(msgBoxRes == DialogResult.Yes)
     {
      

      // Second confirmation. The delete runs only if both answers are Yes; No on either leaves
      // everything unchanged.
      try
      {
       MessageDialog ez_msg = new MessageDialog();
       ez_msg.QUESTION();
       ez_msg.YES();
       ez_msg.NO();
       ez_msg.MSG ="Continue on with deleting: "+toDelete+"?";
       msgBoxRes = ez_msg.ShowDialog();
       ez_msg.Dispose();
      }
      catch{
      msgBoxRes = MessageBox.Show("Continue on with deleting: "+toDelete+"?","EZHazmat",MessageBoxButtons.YesNo,MessageBoxIcon.Question,MessageBoxDefaultButton.Button1);
      }
      
      if(msgBoxRes == DialogResult.Yes)
      {
       try{
        
        //*********** Delete to the Recycle bin ******
        try
        {
         // If the shell call throws, Directory.Delete removes the target with all its contents.
         // Any exception from that reaches the outer handler, which shows its message.
         DeleteFilesToRecycleBin(toDelete);
        }
        catch{Directory.Delete(toDelete,true);};

        try
        {
         // Rebuilds the parent path from every segment but the last. "C:\Docs\Old" gives
         // "C:\Docs\", and "C:\Docs\a.ezh" gives the same, so the view moves to the folder that
         // held the deleted item.
         string []tempStr= toDelete.Split(new Char[]{System.IO.Path.DirectorySeparatorChar});
         if(tempStr.Length>0)
         {
          for(int i=0;i<tempStr.Length-1;i++)
          {
           path2=path2+tempStr[i]+@"\";
          }
          path2=path2.Trim();
          path2.Trim(new Char []{'\\'});
          // The view moves to the parent, and the listing is rebuilt there so deleted items
          // disappear.
          dirListBox.Path=path2;
          dirListBox.Refresh();
          OnDoubleClickDirListBox();
         }
        }
        catch{};

                try
                {
                    // Records the folder now shown, so the open dialog starts there.
                    path2 = System.Windows.Forms.Application.LocalUserAppDataPath + @"\LastOpenFileFolder.txt";
                    StreamWriter objWriter = new StreamWriter(path2);


                    objWriter.WriteLine(dirListBox.Path);
                    //Close the file
                    objWriter.Close();
                }
                catch { };
       }
       catch(Exception ex)
       {
        try
        {
         MessageDialog ez_msg = new MessageDialog();
         ez_msg.EXCLAMATION();
         ez_msg.OK();
         ez_msg.MSG = ex.Message;
         ez_msg.ShowDialog();
         ez_msg.Dispose();
        }
        catch{
                    MessageBox.Show(ex.Message, "EZHazmat", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
       }
      }

     }

    }
    catch{}
   }
   else
   {
    // Shown when the current folder differs from the one whose files are listed.
    try
    {
     MessageDialog ez_msg = new MessageDialog();
     ez_msg.EXCLAMATION();
     ez_msg.OK();
     ez_msg.MSG ="Double click on a folder";
     ez_msg.ShowDialog();
     ez_msg.Dispose();
    }
    catch{
            MessageBox.Show("Double click on a folder", "EZHazmat", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }
   }

  }
  
  /// <summary>
  /// Enter on the focused Save button saves as a click does.
  /// </summary>
  private void saveButton_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
  {
   if(e.KeyCode==Keys.Enter)
   {
    OnSaveFileClick();
   }
  }
  /// <summary>
  /// Glob pattern such as "*.ezh". It filters the list and, with asterisks trimmed, becomes the
  /// saved extension. Set it before ShowDialog, since Load uses it.
  /// </summary>
  public string SetTypeOfFile
  {
   set
   {
    typeOfFile = value;
   }
  }
  
  /// <summary>
  /// Prefilled name. It is applied in Load, so it must be set before ShowDialog.
  /// </summary>
  public string SetFile
  {
   set
   {
    file = value;
   }
  }
  
  
  /// <summary>
  /// Full chosen path after OK, and empty after Cancel.
  /// </summary>
  public string Path
  {
   get
   {
    return path;
   }
  }
  /// <summary>
  /// Runs a shell delete of one path with undo allowed. Only wFunc, fFlags and pFrom are set, so
  /// there is no owner window, destination or progress title.
  /// </summary>
  static void DeleteFilesToRecycleBin(string filename)
  {

   SHFILEOPSTRUCT shf = new SHFILEOPSTRUCT();
   shf.wFunc = FO_DELETE;
   // FOF_ALLOWUNDO sends the item to the Recycle Bin. FOF_NOCONFIRMATION suppresses the shell
   // prompt, because DeleteDirectory has already asked twice before calling this.
   shf.fFlags = FOF_ALLOWUNDO | FOF_NOCONFIRMATION;
   // SHFileOperation reads pFrom as a list of paths ended by an empty entry. The marshaller adds
   // one null, and this added '\0' supplies the second that ends the list.
   shf.pFrom = filename + '\0';
   SHFileOperation(ref shf);

  }

  private void dirListBox_SelectedIndexChanged(object sender, System.EventArgs e)
  {

  }
  //***************** Shadow Effect **************
  private void SaveFileDialog_Paint(object sender, PaintEventArgs e)
  {
   // Each shadow is five translucent rectangles the size of the control, shifted 1 or 2 pixels
   // right or down, and the control paints over most of them. For fileTextBox at (504,272), 300 by
   // 26, the outermost bands end at x 806 and y 300, two pixels beyond its edges.
   try
   {

    Point ebLoc = new Point(fileTextBox.Location.X,fileTextBox.Location.Y);

    // Black at alpha 50 and 20. Where the shifted rectangles overlap, the darkness adds up, so the
    // shadow fades outward.
    Brush lgBrush = new SolidBrush(Color.FromArgb(50,Color.Black));
    Brush dkBrush = new SolidBrush(Color.FromArgb(20,Color.Black));

    e.Graphics.FillRectangle(lgBrush,ebLoc.X,ebLoc.Y+1,fileTextBox.Width,fileTextBox.Height);
    e.Graphics.FillRectangle(lgBrush,ebLoc.X+1,ebLoc.Y,fileTextBox.Width,fileTextBox.Height);

    e.Graphics.FillRectangle(dkBrush,ebLoc.X,ebLoc.Y+1,fileTextBox.Width,fileTextBox.Height);
    e.Graphics.FillRectangle(dkBrush,ebLoc.X,ebLoc.Y+2,fileTextBox.Width,fileTextBox.Height);
    e.Graphics.FillRectangle(dkBrush,ebLoc.X+2,ebLoc.Y,fileTextBox.Width,fileTextBox.Height);

    // Brushes are disposed on each paint, since a new pair is made every time.
    lgBrush .Dispose();
    dkBrush.Dispose();
   }
   catch{};


   // Same shadow for lvResult. Each control has its own try block, so a failure in one leaves the
   // others drawn.
   try
   {
    //******************** Shadow Effect *********************

    Point ebLoc = new Point(lvResult.Location.X,lvResult.Location.Y);

    Brush lgBrush = new SolidBrush(Color.FromArgb(50,Color.Black));
    Brush dkBrush = new SolidBrush(Color.FromArgb(20,Color.Black));

    e.Graphics.FillRectangle(lgBrush,ebLoc.X,ebLoc.Y+1,lvResult.Width,lvResult.Height);
    e.Graphics.FillRectangle(lgBrush,ebLoc.X+1,ebLoc.Y,lvResult.Width,lvResult.Height);

    e.Graphics.FillRectangle(dkBrush,ebLoc.X,ebLoc.Y+1,lvResult.Width,lvResult.Height);
    e.Graphics.FillRectangle(dkBrush,ebLoc.X,ebLoc.Y+2,lvResult.Width,lvResult.Height);
    e.Graphics.FillRectangle(dkBrush,ebLoc.X+2,ebLoc.Y,lvResult.Width,lvResult.Height);

    lgBrush .Dispose();
    dkBrush.Dispose();
   }
   catch{};


   // Same shadow for lblFolder.
   try
   {
    //******************** Shadow Effect *********************

    Point ebLoc = new Point(this.lblFolder.Location.X,this.lblFolder.Location.Y);

    Brush lgBrush = new SolidBrush(Color.FromArgb(50,Color.Black));
    Brush dkBrush = new SolidBrush(Color.FromArgb(20,Color.Black));

    e.Graphics.FillRectangle(lgBrush,ebLoc.X,ebLoc.Y+1,this.lblFolder.Width,this.lblFolder.Height);
    e.Graphics.FillRectangle(lgBrush,ebLoc.X+1,ebLoc.Y,this.lblFolder.Width,this.lblFolder.Height);

    e.Graphics.FillRectangle(dkBrush,ebLoc.X,ebLoc.Y+1,this.lblFolder.Width,this.lblFolder.Height);
    e.Graphics.FillRectangle(dkBrush,ebLoc.X,ebLoc.Y+2,this.lblFolder.Width,this.lblFolder.Height);
    e.Graphics.FillRectangle(dkBrush,ebLoc.X+2,ebLoc.Y,this.lblFolder.Width,this.lblFolder.Height);

    lgBrush .Dispose();
    dkBrush.Dispose();
   }
   catch{};

   // Same shadow for lvDrive.
   try
   {
    //******************** Shadow Effect *********************

    Point ebLoc = new Point(this.lvDrive.Location.X,lvDrive.Location.Y);

    Brush lgBrush = new SolidBrush(Color.FromArgb(50,Color.Black));
    Brush dkBrush = new SolidBrush(Color.FromArgb(20,Color.Black));

    e.Graphics.FillRectangle(lgBrush,ebLoc.X,ebLoc.Y+1,lvDrive.Width,lvDrive.Height);
    e.Graphics.FillRectangle(lgBrush,ebLoc.X+1,ebLoc.Y,lvDrive.Width,lvDrive.Height);

    e.Graphics.FillRectangle(dkBrush,ebLoc.X,ebLoc.Y+1,lvDrive.Width,lvDrive.Height);
    e.Graphics.FillRectangle(dkBrush,ebLoc.X,ebLoc.Y+2,lvDrive.Width,lvDrive.Height);
    e.Graphics.FillRectangle(dkBrush,ebLoc.X+2,ebLoc.Y,lvDrive.Width,lvDrive.Height);

    lgBrush .Dispose();
    dkBrush.Dispose();
   }
   catch{};
   // Same shadow for dirListBox.
   try
   {
    //******************** Shadow Effect *********************

    Point ebLoc = new Point(this.dirListBox.Location.X,dirListBox.Location.Y);

    Brush lgBrush = new SolidBrush(Color.FromArgb(50,Color.Black));
    Brush dkBrush = new SolidBrush(Color.FromArgb(20,Color.Black));

    e.Graphics.FillRectangle(lgBrush,ebLoc.X,ebLoc.Y+1,dirListBox.Width,dirListBox.Height);
    e.Graphics.FillRectangle(lgBrush,ebLoc.X+1,ebLoc.Y,dirListBox.Width,dirListBox.Height);

    e.Graphics.FillRectangle(dkBrush,ebLoc.X,ebLoc.Y+1,dirListBox.Width,dirListBox.Height);
    e.Graphics.FillRectangle(dkBrush,ebLoc.X,ebLoc.Y+2,dirListBox.Width,dirListBox.Height);
    e.Graphics.FillRectangle(dkBrush,ebLoc.X+2,ebLoc.Y,dirListBox.Width,dirListBox.Height);

    lgBrush .Dispose();
    dkBrush.Dispose();
   }
   catch{};

  }

  /// <summary>
  /// Enter on the focused delete button runs the same delete as a click.
  /// </summary>
  private void deleteFolderButton_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
  {
   if(e.KeyCode==Keys.Enter)
   {
    DeleteDirectory();
   }

  }

  /// <summary>
  /// Enter on lvDrive opens the selected item as a tap does.
  /// </summary>
  private void lvDrive_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
  {
   if(e.KeyCode==Keys.Enter)
   {
    OnLvDriveClick();
   }
  }

  /// <summary>
  /// Enter on lvResult saves as a double click does, through OnSaveFile and its overwrite prompt.
  /// </summary>
  private void lvResult_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
  {
   if(e.KeyCode==Keys.Enter)
   {
    try
    {
     keyb.WindowState=FormWindowState.Minimized;
    }
    catch{};

    if(OnSaveFile())
    {
     path=dirListBox.Path+System.IO.Path.DirectorySeparatorChar+fileTextBox.Text+typeOfFile.Trim(new char []{'*'});
     IsOKToClose=true;
     this.DialogResult=DialogResult.OK;
     this.Close();
    }
   }
  }

 }
}
