namespace PritaVia
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using Microsoft.VisualBasic;
	
	using EZButton;


	public partial class EZHazMat : System.Windows.Forms.Form
	{
        /// <summary>
        /// Builds every control with layout suspended; the four 120-pixel placards form a 2x2 grid.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(EZHazMat));
            this.ButtonImageList = new System.Windows.Forms.ImageList(this.components);
            this.HMTreeView = new System.Windows.Forms.TreeView();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.PlacardingvScrollBar = new System.Windows.Forms.VScrollBar();
            this.PlacardTreeView = new System.Windows.Forms.TreeView();
            this.NoPlcrdngRqrdMsg = new System.Windows.Forms.Label();
            this.EZHazMatToolBar = new System.Windows.Forms.ToolBar();
            this.LoadHM = new System.Windows.Forms.ToolBarButton();
            this.Delete = new System.Windows.Forms.ToolBarButton();
            this.Edit = new System.Windows.Forms.ToolBarButton();
            this.info = new System.Windows.Forms.ToolBarButton();
            this.HMTable = new System.Windows.Forms.ToolBarButton();
            this.SaveLoad = new System.Windows.Forms.ToolBarButton();
            this.OpenLoad = new System.Windows.Forms.ToolBarButton();
            this.NewLoad = new System.Windows.Forms.ToolBarButton();
            this.DeleteLoad = new System.Windows.Forms.ToolBarButton();
            this.PrintLoad = new System.Windows.Forms.ToolBarButton();
            this.ClipBoard = new System.Windows.Forms.ToolBarButton();
            this.Help = new System.Windows.Forms.ToolBarButton();
            this.BillOfLading = new System.Windows.Forms.ToolBarButton();
            this.Internet = new System.Windows.Forms.ToolBarButton();
            this.Glossary = new System.Windows.Forms.ToolBarButton();
            this.Buy = new System.Windows.Forms.ToolBarButton();
            this.Database = new System.Windows.Forms.ToolBarButton();
            this.DatabaseSend = new System.Windows.Forms.ToolBarButton();
            this.DatabaseRetreive = new System.Windows.Forms.ToolBarButton();
            this.DatabaseDelete = new System.Windows.Forms.ToolBarButton();
            this.ERG = new System.Windows.Forms.ToolBarButton();
            this.WarningsTextBox = new System.Windows.Forms.TextBox();
            this.AlternatePlacardTreeView = new System.Windows.Forms.TreeView();
            this.AlternatePlacardImageList = new System.Windows.Forms.ImageList(this.components);
            this.AlternatePlacardLabel = new System.Windows.Forms.Label();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.printDocument = new System.Drawing.Printing.PrintDocument();
            this.printPreviewDialog = new System.Windows.Forms.PrintPreviewDialog();
            this.LoadName = new System.Windows.Forms.Label();
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.menuItem1 = new System.Windows.Forms.MenuItem();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.toolBarButton1 = new System.Windows.Forms.ToolBarButton();
            this.placard_1 = new System.Windows.Forms.PictureBox();
            this.PlacardImageList_1 = new System.Windows.Forms.ImageList(this.components);
            this.placard_2 = new System.Windows.Forms.PictureBox();
            this.PlacardImageList_2 = new System.Windows.Forms.ImageList(this.components);
            this.placardBackground = new System.Windows.Forms.ImageList(this.components);
            this.placard_3 = new System.Windows.Forms.PictureBox();
            this.placard_4 = new System.Windows.Forms.PictureBox();
            this.PlacardImageList_3 = new System.Windows.Forms.ImageList(this.components);
            this.PlacardImageList_4 = new System.Windows.Forms.ImageList(this.components);
            this.tip = new System.Windows.Forms.ToolTip(this.components);
            this.statusBar = new System.Windows.Forms.StatusBar();
            this.statusBarPanel4 = new System.Windows.Forms.StatusBarPanel();
            this.statusBarPanel3 = new System.Windows.Forms.StatusBarPanel();
            this.statusBarPanel1 = new System.Windows.Forms.StatusBarPanel();
            this.ToolBar = new System.Windows.Forms.Panel();
            this.REPORT_ = new EZButton.button();
            this.INTERNET_ = new EZButton.button();
            this.BOL_ = new EZButton.button();
            this.MANUAL = new EZButton.button();
            this.CLIPBOARD_ = new EZButton.button();
            this.DELETE_LOAD_ = new EZButton.button();
            this.NEW_LOAD = new EZButton.button();
            this.OPEN_LOAD = new EZButton.button();
            this.SAVE_LOAD = new EZButton.button();
            this.INFO_ = new EZButton.button();
            this.EDIT_HM = new EZButton.button();
            this.DELETE_HM_ = new EZButton.button();
            this.ADD_HM = new EZButton.button();
            this.UNLOCK = new EZButton.button();
            this.ERG_ = new EZButton.button();
            this.COMP_TABLE = new EZButton.button();
            this.GLOSSARY_ = new EZButton.button();
            this.SETTING = new EZButton.button();
            this.TABLE_ = new EZButton.button();
            this.DELETE_DATA_BASE = new EZButton.button();
            this.RETREIVE_MATERIAL_ = new EZButton.button();
            this.SEND_MATERIAL_ = new EZButton.button();
            this.DATA_BASE_ = new EZButton.button();
            this.PlacardPanel = new System.Windows.Forms.Panel();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel1)).BeginInit();
            this.ToolBar.SuspendLayout();
            this.PlacardPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // ButtonImageList
            // 
            this.ButtonImageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.ButtonImageList.ImageSize = new System.Drawing.Size(48, 48);
            this.ButtonImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ButtonImageList.ImageStream")));
            this.ButtonImageList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // HMTreeView
            // 
            this.HMTreeView.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.HMTreeView.BackColor = System.Drawing.Color.Silver;
            this.HMTreeView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.HMTreeView.Cursor = System.Windows.Forms.Cursors.Default;
            this.HMTreeView.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.HMTreeView.ForeColor = System.Drawing.Color.SlateBlue;
            this.HMTreeView.HotTracking = true;
            this.HMTreeView.ImageList = this.imageList1;
            this.HMTreeView.Location = new System.Drawing.Point(8, 128);
            this.HMTreeView.Name = "HMTreeView";
            this.HMTreeView.Size = new System.Drawing.Size(789, 112);
            this.HMTreeView.TabIndex = 1;
            this.HMTreeView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.HMTreeView_MouseDown);
            this.HMTreeView.Click += new System.EventHandler(this.HMTreeView_Click);
            this.HMTreeView.DoubleClick += new System.EventHandler(this.HMTreeView_DoubleClick);
            this.HMTreeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.HMTreeView_AfterSelect);
            this.HMTreeView.Leave += new System.EventHandler(this.HMTreeView_Leave);
            this.HMTreeView.Enter += new System.EventHandler(this.HMTreeView_Enter);
            // 
            // imageList1
            // 
            this.imageList1.ImageSize = new System.Drawing.Size(12, 12);
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Lime;
            // 
            // PlacardingvScrollBar
            // 
            this.PlacardingvScrollBar.BackColor = System.Drawing.Color.White;
            this.PlacardingvScrollBar.Cursor = System.Windows.Forms.Cursors.Default;
            this.PlacardingvScrollBar.LargeChange = 1;
            this.PlacardingvScrollBar.Location = new System.Drawing.Point(240, 8);
            this.PlacardingvScrollBar.Maximum = 0;
            this.PlacardingvScrollBar.Name = "PlacardingvScrollBar";
            this.PlacardingvScrollBar.Size = new System.Drawing.Size(16, 224);
            this.PlacardingvScrollBar.TabIndex = 4;
            this.PlacardingvScrollBar.Visible = false;
            this.PlacardingvScrollBar.Scroll += new System.Windows.Forms.ScrollEventHandler(this.PlacardingvScrollBar_Scroll);
            // 
            // PlacardTreeView
            // 
            this.PlacardTreeView.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.PlacardTreeView.BackColor = System.Drawing.Color.Silver;
            this.PlacardTreeView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.PlacardTreeView.Cursor = System.Windows.Forms.Cursors.Default;
            this.PlacardTreeView.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PlacardTreeView.ForeColor = System.Drawing.Color.RoyalBlue;
            this.PlacardTreeView.HotTracking = true;
            this.PlacardTreeView.ImageIndex = -1;
            this.PlacardTreeView.Location = new System.Drawing.Point(264, 248);
            this.PlacardTreeView.Name = "PlacardTreeView";
            this.PlacardTreeView.SelectedImageIndex = -1;
            this.PlacardTreeView.Size = new System.Drawing.Size(533, 256);
            this.PlacardTreeView.TabIndex = 2;
            this.PlacardTreeView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.PlacardTreeView_MouseDown);
            this.PlacardTreeView.Click += new System.EventHandler(this.PlacardTreeView_Click);
            // 
            // NoPlcrdngRqrdMsg
            // 
            this.NoPlcrdngRqrdMsg.Cursor = System.Windows.Forms.Cursors.Default;
            this.NoPlcrdngRqrdMsg.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.NoPlcrdngRqrdMsg.ForeColor = System.Drawing.Color.Red;
            this.NoPlcrdngRqrdMsg.Location = new System.Drawing.Point(0, 488);
            this.NoPlcrdngRqrdMsg.Name = "NoPlcrdngRqrdMsg";
            this.NoPlcrdngRqrdMsg.Size = new System.Drawing.Size(232, 24);
            this.NoPlcrdngRqrdMsg.TabIndex = 8;
            this.NoPlcrdngRqrdMsg.Text = "NO PLACARD(S) REQUIRED";
            this.NoPlcrdngRqrdMsg.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // EZHazMatToolBar
            // 
            this.EZHazMatToolBar.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
            this.EZHazMatToolBar.AutoSize = false;
            this.EZHazMatToolBar.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
            this.LoadHM,
            this.Delete,
            this.Edit,
            this.info,
            this.HMTable,
            this.SaveLoad,
            this.OpenLoad,
            this.NewLoad,
            this.DeleteLoad,
            this.PrintLoad,
            this.ClipBoard,
            this.Help,
            this.BillOfLading,
            this.Internet,
            this.Glossary,
            this.Buy,
            this.Database,
            this.DatabaseSend,
            this.DatabaseRetreive,
            this.DatabaseDelete,
            this.ERG});
            this.EZHazMatToolBar.ButtonSize = new System.Drawing.Size(55, 55);
            this.EZHazMatToolBar.Divider = false;
            this.EZHazMatToolBar.DropDownArrows = true;
            this.EZHazMatToolBar.Enabled = false;
            this.EZHazMatToolBar.ImageList = this.ButtonImageList;
            this.EZHazMatToolBar.Location = new System.Drawing.Point(0, 0);
            this.EZHazMatToolBar.Name = "EZHazMatToolBar";
            this.EZHazMatToolBar.ShowToolTips = true;
            this.EZHazMatToolBar.Size = new System.Drawing.Size(980, 8);
            this.EZHazMatToolBar.TabIndex = 9;
            this.EZHazMatToolBar.Visible = false;
            this.EZHazMatToolBar.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.EZHazMatToolBar_ButtonClick);
            // 
            // LoadHM
            // 
            this.LoadHM.ImageIndex = 1;
            this.LoadHM.ToolTipText = "Load HM";
            this.LoadHM.Visible = false;
            // 
            // Delete
            // 
            this.Delete.ImageIndex = 0;
            this.Delete.ToolTipText = "Delete Selected HM";
            this.Delete.Visible = false;
            // 
            // Edit
            // 
            this.Edit.ImageIndex = 5;
            this.Edit.ToolTipText = "Edit Weight";
            this.Edit.Visible = false;
            // 
            // info
            // 
            this.info.ImageIndex = 4;
            this.info.ToolTipText = "CFR Information";
            this.info.Visible = false;
            // 
            // HMTable
            // 
            this.HMTable.ImageIndex = 9;
            this.HMTable.ToolTipText = "Haz Mat Table";
            // 
            // SaveLoad
            // 
            this.SaveLoad.ImageIndex = 8;
            this.SaveLoad.ToolTipText = "Save Load";
            // 
            // OpenLoad
            // 
            this.OpenLoad.ImageIndex = 10;
            this.OpenLoad.ToolTipText = "Open Load";
            // 
            // NewLoad
            // 
            this.NewLoad.ImageIndex = 7;
            this.NewLoad.ToolTipText = "New Load";
            // 
            // DeleteLoad
            // 
            this.DeleteLoad.ImageIndex = 6;
            this.DeleteLoad.ToolTipText = "Delete Load";
            this.DeleteLoad.Visible = false;
            // 
            // PrintLoad
            // 
            this.PrintLoad.ImageIndex = 17;
            this.PrintLoad.ToolTipText = "Print Load";
            this.PrintLoad.Visible = false;
            // 
            // ClipBoard
            // 
            this.ClipBoard.ImageIndex = 12;
            this.ClipBoard.ToolTipText = "Paste HM description onto the Clipboard";
            // 
            // Help
            // 
            this.Help.ImageIndex = 13;
            this.Help.ToolTipText = "How to use EZHazmat";
            // 
            // BillOfLading
            // 
            this.BillOfLading.ImageIndex = 15;
            this.BillOfLading.ToolTipText = "Create BOL";
            // 
            // Internet
            // 
            this.Internet.ImageIndex = 14;
            this.Internet.ToolTipText = "Check for updates and new version";
            // 
            // Glossary
            // 
            this.Glossary.ImageIndex = 16;
            this.Glossary.ToolTipText = "Glossary of terms";
            // 
            // Buy
            // 
            this.Buy.ImageIndex = 18;
            this.Buy.ToolTipText = "Purchase a key to unlock program";
            // 
            // Database
            // 
            this.Database.ImageIndex = 19;
            this.Database.ToolTipText = "Set Up Database";
            // 
            // DatabaseSend
            // 
            this.DatabaseSend.ImageIndex = 20;
            this.DatabaseSend.ToolTipText = "Send Material To Datatbase";
            this.DatabaseSend.Visible = false;
            // 
            // DatabaseRetreive
            // 
            this.DatabaseRetreive.ImageIndex = 21;
            this.DatabaseRetreive.ToolTipText = "Retrieve Material From Database";
            // 
            // DatabaseDelete
            // 
            this.DatabaseDelete.ImageIndex = 22;
            this.DatabaseDelete.ToolTipText = "Delete Material From Database";
            this.DatabaseDelete.Visible = false;
            // 
            // ERG
            // 
            this.ERG.ImageIndex = 23;
            this.ERG.ToolTipText = "Emergency Response Guide";
            // 
            // WarningsTextBox
            // 
            this.WarningsTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.WarningsTextBox.BackColor = System.Drawing.Color.Silver;
            this.WarningsTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.WarningsTextBox.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.WarningsTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.WarningsTextBox.ForeColor = System.Drawing.Color.Red;
            this.WarningsTextBox.Location = new System.Drawing.Point(0, 506);
            this.WarningsTextBox.Multiline = true;
            this.WarningsTextBox.Name = "WarningsTextBox";
            this.WarningsTextBox.ReadOnly = true;
            this.WarningsTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.WarningsTextBox.Size = new System.Drawing.Size(800, 158);
            this.WarningsTextBox.TabIndex = 4;
            this.WarningsTextBox.Text = "";
            this.WarningsTextBox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.WarningsTextBox_MouseDown);
            // 
            // AlternatePlacardTreeView
            // 
            this.AlternatePlacardTreeView.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.AlternatePlacardTreeView.BackColor = System.Drawing.Color.Silver;
            this.AlternatePlacardTreeView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.AlternatePlacardTreeView.Cursor = System.Windows.Forms.Cursors.Hand;
            this.AlternatePlacardTreeView.ImageList = this.AlternatePlacardImageList;
            this.AlternatePlacardTreeView.Location = new System.Drawing.Point(807, 128);
            this.AlternatePlacardTreeView.Name = "AlternatePlacardTreeView";
            this.AlternatePlacardTreeView.ShowLines = false;
            this.AlternatePlacardTreeView.ShowPlusMinus = false;
            this.AlternatePlacardTreeView.ShowRootLines = false;
            this.AlternatePlacardTreeView.Size = new System.Drawing.Size(171, 536);
            this.AlternatePlacardTreeView.TabIndex = 3;
            this.AlternatePlacardTreeView.TabStop = false;
            this.AlternatePlacardTreeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.AlternatePlacardTreeView_AfterSelect);
            this.AlternatePlacardTreeView.Click += new System.EventHandler(this.AlternatePlacardTreeView_Click);
            this.AlternatePlacardTreeView.DoubleClick += new System.EventHandler(this.AlternatePlacardTreeView_DoubleClick);
            // 
            // AlternatePlacardImageList
            // 
            this.AlternatePlacardImageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.AlternatePlacardImageList.ImageSize = new System.Drawing.Size(120, 120);
            this.AlternatePlacardImageList.TransparentColor = System.Drawing.Color.Lime;
            // 
            // AlternatePlacardLabel
            // 
            this.AlternatePlacardLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.AlternatePlacardLabel.BackColor = System.Drawing.Color.Silver;
            this.AlternatePlacardLabel.Cursor = System.Windows.Forms.Cursors.Default;
            this.AlternatePlacardLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.AlternatePlacardLabel.ForeColor = System.Drawing.Color.Red;
            this.AlternatePlacardLabel.Location = new System.Drawing.Point(805, 104);
            this.AlternatePlacardLabel.Name = "AlternatePlacardLabel";
            this.AlternatePlacardLabel.Size = new System.Drawing.Size(171, 16);
            this.AlternatePlacardLabel.TabIndex = 13;
            // 
            // printDocument
            // 
            this.printDocument.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument_PrintPage);
            // 
            // printPreviewDialog
            // 
            this.printPreviewDialog.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.printPreviewDialog.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.printPreviewDialog.ClientSize = new System.Drawing.Size(400, 300);
            this.printPreviewDialog.Enabled = true;
            this.printPreviewDialog.Icon = ((System.Drawing.Icon)(resources.GetObject("printPreviewDialog.Icon")));
            this.printPreviewDialog.Location = new System.Drawing.Point(225, 225);
            this.printPreviewDialog.MinimumSize = new System.Drawing.Size(375, 250);
            this.printPreviewDialog.Name = "printPreviewDialog";
            this.printPreviewDialog.TransparencyKey = System.Drawing.Color.Empty;
            this.printPreviewDialog.Visible = false;
            this.printPreviewDialog.Load += new System.EventHandler(this.printPreviewDialog_Load);
            // 
            // LoadName
            // 
            this.LoadName.Cursor = System.Windows.Forms.Cursors.Default;
            this.LoadName.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LoadName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.LoadName.Location = new System.Drawing.Point(8, 104);
            this.LoadName.Name = "LoadName";
            this.LoadName.Size = new System.Drawing.Size(640, 23);
            this.LoadName.TabIndex = 14;
            this.LoadName.Click += new System.EventHandler(this.LoadName_Click);
            // 
            // mainMenu1
            // 
            this.mainMenu1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItem1});
            // 
            // menuItem1
            // 
            this.menuItem1.Index = 0;
            this.menuItem1.Text = "Registration key";
            this.menuItem1.Visible = false;
            this.menuItem1.Click += new System.EventHandler(this.menuItem1_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBox1.BackgroundImage")));
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(272, 184);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(624, 480);
            this.pictureBox1.TabIndex = 15;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Visible = false;
            this.pictureBox1.Click += new System.EventHandler(this.pictureBox1_Click);
            // 
            // toolBarButton1
            // 
            this.toolBarButton1.ImageIndex = 20;
            this.toolBarButton1.Text = "Retrieve material from database";
            // 
            // placard_1
            // 
            this.placard_1.BackColor = System.Drawing.Color.Silver;
            this.placard_1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.placard_1.Location = new System.Drawing.Point(0, 0);
            this.placard_1.Name = "placard_1";
            this.placard_1.Size = new System.Drawing.Size(120, 120);
            this.placard_1.TabIndex = 16;
            this.placard_1.TabStop = false;
            this.placard_1.Click += new System.EventHandler(this.placard_1_Click);
            this.placard_1.DoubleClick += new System.EventHandler(this.placard_1_DoubleClick);
            // 
            // PlacardImageList_1
            // 
            this.PlacardImageList_1.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.PlacardImageList_1.ImageSize = new System.Drawing.Size(120, 120);
            this.PlacardImageList_1.TransparentColor = System.Drawing.Color.Lime;
            // 
            // placard_2
            // 
            this.placard_2.BackColor = System.Drawing.Color.Silver;
            this.placard_2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.placard_2.Location = new System.Drawing.Point(120, 0);
            this.placard_2.Name = "placard_2";
            this.placard_2.Size = new System.Drawing.Size(120, 120);
            this.placard_2.TabIndex = 17;
            this.placard_2.TabStop = false;
            this.placard_2.Click += new System.EventHandler(this.placard_2_Click);
            this.placard_2.DoubleClick += new System.EventHandler(this.placard_2_DoubleClick);
            // 
            // PlacardImageList_2
            // 
            this.PlacardImageList_2.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.PlacardImageList_2.ImageSize = new System.Drawing.Size(120, 120);
            this.PlacardImageList_2.TransparentColor = System.Drawing.Color.Lime;
            // 
            // placardBackground
            // 
            this.placardBackground.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.placardBackground.ImageSize = new System.Drawing.Size(120, 120);
            this.placardBackground.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("placardBackground.ImageStream")));
            this.placardBackground.TransparentColor = System.Drawing.Color.Lime;
            // 
            // placard_3
            // 
            this.placard_3.BackColor = System.Drawing.Color.Silver;
            this.placard_3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.placard_3.Location = new System.Drawing.Point(0, 120);
            this.placard_3.Name = "placard_3";
            this.placard_3.Size = new System.Drawing.Size(120, 120);
            this.placard_3.TabIndex = 18;
            this.placard_3.TabStop = false;
            this.placard_3.Click += new System.EventHandler(this.placard_3_Click);
            this.placard_3.DoubleClick += new System.EventHandler(this.placard_3_DoubleClick);
            // 
            // placard_4
            // 
            this.placard_4.BackColor = System.Drawing.Color.Silver;
            this.placard_4.Cursor = System.Windows.Forms.Cursors.Hand;
            this.placard_4.Location = new System.Drawing.Point(120, 120);
            this.placard_4.Name = "placard_4";
            this.placard_4.Size = new System.Drawing.Size(120, 120);
            this.placard_4.TabIndex = 19;
            this.placard_4.TabStop = false;
            this.placard_4.Click += new System.EventHandler(this.placard_4_Click);
            this.placard_4.DoubleClick += new System.EventHandler(this.placard_4_DoubleClick);
            // 
            // PlacardImageList_3
            // 
            this.PlacardImageList_3.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.PlacardImageList_3.ImageSize = new System.Drawing.Size(120, 120);
            this.PlacardImageList_3.TransparentColor = System.Drawing.Color.Lime;
            // 
            // PlacardImageList_4
            // 
            this.PlacardImageList_4.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.PlacardImageList_4.ImageSize = new System.Drawing.Size(120, 120);
            this.PlacardImageList_4.TransparentColor = System.Drawing.Color.Lime;
            // 
            // statusBar
            // 
            this.statusBar.Cursor = System.Windows.Forms.Cursors.Default;
            this.statusBar.Font = new System.Drawing.Font("Arial Narrow", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.statusBar.Location = new System.Drawing.Point(0, 670);
            this.statusBar.Name = "statusBar";
            this.statusBar.Panels.AddRange(new System.Windows.Forms.StatusBarPanel[] {
            this.statusBarPanel4,
            this.statusBarPanel3,
            this.statusBarPanel1});
            this.statusBar.ShowPanels = true;
            this.statusBar.Size = new System.Drawing.Size(980, 31);
            this.statusBar.TabIndex = 20;
            // 
            // statusBarPanel4
            // 
            this.statusBarPanel4.Width = 250;
            // 
            // statusBarPanel3
            // 
            this.statusBarPanel3.Width = 250;
            // 
            // statusBarPanel1
            // 
            this.statusBarPanel1.Width = 250;
            // 
            // ToolBar
            // 
            this.ToolBar.AutoScroll = true;
            this.ToolBar.BackColor = System.Drawing.Color.Silver;
            this.ToolBar.Controls.Add(this.REPORT_);
            this.ToolBar.Controls.Add(this.INTERNET_);
            this.ToolBar.Controls.Add(this.BOL_);
            this.ToolBar.Controls.Add(this.MANUAL);
            this.ToolBar.Controls.Add(this.CLIPBOARD_);
            this.ToolBar.Controls.Add(this.DELETE_LOAD_);
            this.ToolBar.Controls.Add(this.NEW_LOAD);
            this.ToolBar.Controls.Add(this.OPEN_LOAD);
            this.ToolBar.Controls.Add(this.SAVE_LOAD);
            this.ToolBar.Controls.Add(this.INFO_);
            this.ToolBar.Controls.Add(this.EDIT_HM);
            this.ToolBar.Controls.Add(this.DELETE_HM_);
            this.ToolBar.Controls.Add(this.ADD_HM);
            this.ToolBar.Controls.Add(this.UNLOCK);
            this.ToolBar.Controls.Add(this.ERG_);
            this.ToolBar.Controls.Add(this.COMP_TABLE);
            this.ToolBar.Controls.Add(this.GLOSSARY_);
            this.ToolBar.Controls.Add(this.SETTING);
            this.ToolBar.Controls.Add(this.TABLE_);
            this.ToolBar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ToolBar.Dock = System.Windows.Forms.DockStyle.Top;
            this.ToolBar.Location = new System.Drawing.Point(0, 8);
            this.ToolBar.Name = "ToolBar";
            this.ToolBar.Size = new System.Drawing.Size(980, 96);
            this.ToolBar.TabIndex = 0;
            this.ToolBar.Click += new System.EventHandler(this.ToolBar_Click);
            this.ToolBar.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ToolBar_MouseUp);
            this.ToolBar.MouseMove += new System.Windows.Forms.MouseEventHandler(this.ToolBar_MouseMove);
            this.ToolBar.MouseLeave += new System.EventHandler(this.ToolBar_MouseLeave);
            this.ToolBar.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ToolBar_MouseDown);
            // 
            // REPORT_
            // 
            this.REPORT_.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(0)))));
            this.REPORT_.GetColor = System.Drawing.Color.Empty;
            this.REPORT_.Location = new System.Drawing.Point(1024, 12);
            this.REPORT_.Name = "REPORT_";
            this.REPORT_.Size = new System.Drawing.Size(55, 55);
            this.REPORT_.TabIndex = 18;
            this.REPORT_.Visible = false;
            this.REPORT_.Click += new System.EventHandler(this.REPORT__Click);
            this.REPORT_.Load += new System.EventHandler(this.REPORT__Load);
            // 
            // INTERNET_
            // 
            this.INTERNET_.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(0)))));
            this.INTERNET_.GetColor = System.Drawing.Color.Empty;
            this.INTERNET_.Location = new System.Drawing.Point(848, 12);
            this.INTERNET_.Name = "INTERNET_";
            this.INTERNET_.Size = new System.Drawing.Size(55, 55);
            this.INTERNET_.TabIndex = 15;
            this.INTERNET_.Click += new System.EventHandler(this.INTERNET__Click);
            this.INTERNET_.Load += new System.EventHandler(this.INTERNET__Load);
            this.INTERNET_.KeyDown += new System.Windows.Forms.KeyEventHandler(this.INTERNET__KeyDown);
            // 
            // BOL_
            // 
            this.BOL_.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(0)))));
            this.BOL_.GetColor = System.Drawing.Color.Empty;
            this.BOL_.Location = new System.Drawing.Point(568, 12);
            this.BOL_.Name = "BOL_";
            this.BOL_.Size = new System.Drawing.Size(55, 55);
            this.BOL_.TabIndex = 10;
            this.BOL_.Click += new System.EventHandler(this.BOL__Click);
            this.BOL_.Load += new System.EventHandler(this.BOL__Load);
            this.BOL_.KeyDown += new System.Windows.Forms.KeyEventHandler(this.BOL__KeyDown);
            // 
            // MANUAL
            // 
            this.MANUAL.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(0)))));
            this.MANUAL.GetColor = System.Drawing.Color.Empty;
            this.MANUAL.Location = new System.Drawing.Point(904, 12);
            this.MANUAL.Name = "MANUAL";
            this.MANUAL.Size = new System.Drawing.Size(55, 55);
            this.MANUAL.TabIndex = 16;
            this.MANUAL.Click += new System.EventHandler(this.MANUAL_Click);
            this.MANUAL.Load += new System.EventHandler(this.MANUAL_Load);
            this.MANUAL.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MANUAL_KeyDown);
            // 
            // CLIPBOARD_
            // 
            this.CLIPBOARD_.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(0)))));
            this.CLIPBOARD_.GetColor = System.Drawing.Color.Empty;
            this.CLIPBOARD_.Location = new System.Drawing.Point(512, 12);
            this.CLIPBOARD_.Name = "CLIPBOARD_";
            this.CLIPBOARD_.Size = new System.Drawing.Size(55, 55);
            this.CLIPBOARD_.TabIndex = 9;
            this.CLIPBOARD_.Click += new System.EventHandler(this.CLIPBOARD__Click);
            this.CLIPBOARD_.Load += new System.EventHandler(this.CLIPBOARD__Load);
            this.CLIPBOARD_.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CLIPBOARD__KeyDown);
            // 
            // DELETE_LOAD_
            // 
            this.DELETE_LOAD_.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(0)))));
            this.DELETE_LOAD_.GetColor = System.Drawing.Color.Empty;
            this.DELETE_LOAD_.Location = new System.Drawing.Point(344, 12);
            this.DELETE_LOAD_.Name = "DELETE_LOAD_";
            this.DELETE_LOAD_.Size = new System.Drawing.Size(55, 55);
            this.DELETE_LOAD_.TabIndex = 6;
            this.DELETE_LOAD_.Click += new System.EventHandler(this.DELETE_LOAD__Click);
            this.DELETE_LOAD_.Load += new System.EventHandler(this.DELETE_LOAD__Load);
            this.DELETE_LOAD_.KeyDown += new System.Windows.Forms.KeyEventHandler(this.DELETE_LOAD__KeyDown);
            // 
            // NEW_LOAD
            // 
            this.NEW_LOAD.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(0)))));
            this.NEW_LOAD.GetColor = System.Drawing.Color.Empty;
            this.NEW_LOAD.Location = new System.Drawing.Point(232, 12);
            this.NEW_LOAD.Name = "NEW_LOAD";
            this.NEW_LOAD.Size = new System.Drawing.Size(55, 55);
            this.NEW_LOAD.TabIndex = 4;
            this.NEW_LOAD.Click += new System.EventHandler(this.NEW_LOAD_Click);
            this.NEW_LOAD.Load += new System.EventHandler(this.NEW_LOAD_Load);
            this.NEW_LOAD.KeyDown += new System.Windows.Forms.KeyEventHandler(this.NEW_LOAD_KeyDown);
            // 
            // OPEN_LOAD
            // 
            this.OPEN_LOAD.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(0)))));
            this.OPEN_LOAD.GetColor = System.Drawing.Color.Empty;
            this.OPEN_LOAD.Location = new System.Drawing.Point(176, 12);
            this.OPEN_LOAD.Name = "OPEN_LOAD";
            this.OPEN_LOAD.Size = new System.Drawing.Size(55, 55);
            this.OPEN_LOAD.TabIndex = 3;
            this.OPEN_LOAD.Click += new System.EventHandler(this.OPEN_LOAD_Click);
            this.OPEN_LOAD.Load += new System.EventHandler(this.OPEN_LOAD_Load);
            this.OPEN_LOAD.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OPEN_LOAD_KeyDown);
            // 
            // SAVE_LOAD
            // 
            this.SAVE_LOAD.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(0)))));
            this.SAVE_LOAD.GetColor = System.Drawing.Color.Empty;
            this.SAVE_LOAD.Location = new System.Drawing.Point(288, 12);
            this.SAVE_LOAD.Name = "SAVE_LOAD";
            this.SAVE_LOAD.Size = new System.Drawing.Size(55, 55);
            this.SAVE_LOAD.TabIndex = 5;
            this.SAVE_LOAD.Click += new System.EventHandler(this.SAVE_LOAD_Click);
            this.SAVE_LOAD.Load += new System.EventHandler(this.SAVE_LOAD_Load);
            this.SAVE_LOAD.KeyDown += new System.Windows.Forms.KeyEventHandler(this.SAVE_LOAD_KeyDown);
            // 
            // INFO_
            // 
            this.INFO_.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(0)))));
            this.INFO_.GetColor = System.Drawing.Color.Empty;
            this.INFO_.Location = new System.Drawing.Point(400, 12);
            this.INFO_.Name = "INFO_";
            this.INFO_.Size = new System.Drawing.Size(55, 55);
            this.INFO_.TabIndex = 7;
            this.INFO_.Click += new System.EventHandler(this.INFO__Click);
            this.INFO_.Load += new System.EventHandler(this.INFO__Load);
            this.INFO_.KeyDown += new System.Windows.Forms.KeyEventHandler(this.INFO__KeyDown);
            // 
            // EDIT_HM
            // 
            this.EDIT_HM.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(0)))));
            this.EDIT_HM.GetColor = System.Drawing.Color.Empty;
            this.EDIT_HM.Location = new System.Drawing.Point(120, 12);
            this.EDIT_HM.Name = "EDIT_HM";
            this.EDIT_HM.Size = new System.Drawing.Size(55, 55);
            this.EDIT_HM.TabIndex = 2;
            this.EDIT_HM.Click += new System.EventHandler(this.EDIT_HM_Click);
            this.EDIT_HM.Load += new System.EventHandler(this.EDIT_HM_Load);
            this.EDIT_HM.KeyDown += new System.Windows.Forms.KeyEventHandler(this.EDIT_HM_KeyDown);
            // 
            // DELETE_HM_
            // 
            this.DELETE_HM_.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(0)))));
            this.DELETE_HM_.GetColor = System.Drawing.Color.Empty;
            this.DELETE_HM_.Location = new System.Drawing.Point(64, 12);
            this.DELETE_HM_.Name = "DELETE_HM_";
            this.DELETE_HM_.Size = new System.Drawing.Size(55, 55);
            this.DELETE_HM_.TabIndex = 1;
            this.DELETE_HM_.Click += new System.EventHandler(this.DELETE_HM__Click);
            this.DELETE_HM_.Load += new System.EventHandler(this.DELETE_HM__Load);
            this.DELETE_HM_.KeyDown += new System.Windows.Forms.KeyEventHandler(this.DELETE_HM__KeyDown);
            // 
            // ADD_HM
            // 
            this.ADD_HM.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(0)))));
            this.ADD_HM.GetColor = System.Drawing.Color.Empty;
            this.ADD_HM.Location = new System.Drawing.Point(8, 12);
            this.ADD_HM.Name = "ADD_HM";
            this.ADD_HM.Size = new System.Drawing.Size(55, 55);
            this.ADD_HM.TabIndex = 0;
            this.ADD_HM.Click += new System.EventHandler(this.ADD_HM_Click);
            this.ADD_HM.Load += new System.EventHandler(this.ADD_HM_Load);
            this.ADD_HM.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ADD_HM_KeyDown);
            // 
            // UNLOCK
            // 
            this.UNLOCK.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(0)))));
            this.UNLOCK.GetColor = System.Drawing.Color.Empty;
            this.UNLOCK.Location = new System.Drawing.Point(960, 12);
            this.UNLOCK.Name = "UNLOCK";
            this.UNLOCK.Size = new System.Drawing.Size(55, 55);
            this.UNLOCK.TabIndex = 17;
            this.UNLOCK.Visible = false;
            this.UNLOCK.Click += new System.EventHandler(this.UNLOCK_Click);
            this.UNLOCK.Load += new System.EventHandler(this.UNLOCK_Load);
            this.UNLOCK.KeyDown += new System.Windows.Forms.KeyEventHandler(this.UNLOCK_KeyDown);
            // 
            // ERG_
            // 
            this.ERG_.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(0)))));
            this.ERG_.GetColor = System.Drawing.Color.Empty;
            this.ERG_.Location = new System.Drawing.Point(624, 12);
            this.ERG_.Name = "ERG_";
            this.ERG_.Size = new System.Drawing.Size(55, 55);
            this.ERG_.TabIndex = 11;
            this.ERG_.Click += new System.EventHandler(this.ERG__Click);
            this.ERG_.Load += new System.EventHandler(this.ERG__Load);
            this.ERG_.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ERG__KeyDown);
            // 
            // COMP_TABLE
            // 
            this.COMP_TABLE.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(0)))));
            this.COMP_TABLE.GetColor = System.Drawing.Color.Empty;
            this.COMP_TABLE.Location = new System.Drawing.Point(680, 12);
            this.COMP_TABLE.Name = "COMP_TABLE";
            this.COMP_TABLE.Size = new System.Drawing.Size(55, 55);
            this.COMP_TABLE.TabIndex = 12;
            this.COMP_TABLE.Click += new System.EventHandler(this.COMP_TABLE_Click);
            this.COMP_TABLE.Load += new System.EventHandler(this.COMP_TABLE_Load);
            this.COMP_TABLE.KeyDown += new System.Windows.Forms.KeyEventHandler(this.COMP_TABLE_KeyDown);
            // 
            // GLOSSARY_
            // 
            this.GLOSSARY_.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(0)))));
            this.GLOSSARY_.GetColor = System.Drawing.Color.Empty;
            this.GLOSSARY_.Location = new System.Drawing.Point(736, 12);
            this.GLOSSARY_.Name = "GLOSSARY_";
            this.GLOSSARY_.Size = new System.Drawing.Size(55, 55);
            this.GLOSSARY_.TabIndex = 13;
            this.GLOSSARY_.Click += new System.EventHandler(this.GLOSSARY__Click);
            this.GLOSSARY_.Load += new System.EventHandler(this.GLOSSARY__Load);
            this.GLOSSARY_.KeyDown += new System.Windows.Forms.KeyEventHandler(this.GLOSSARY__KeyDown);
            // 
            // SETTING
            // 
            this.SETTING.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(0)))));
            this.SETTING.GetColor = System.Drawing.Color.Empty;
            this.SETTING.Location = new System.Drawing.Point(792, 12);
            this.SETTING.Name = "SETTING";
            this.SETTING.Size = new System.Drawing.Size(55, 55);
            this.SETTING.TabIndex = 14;
            this.SETTING.Click += new System.EventHandler(this.SETTING_Click);
            this.SETTING.Load += new System.EventHandler(this.SETTING_Load);
            this.SETTING.KeyDown += new System.Windows.Forms.KeyEventHandler(this.SETTING_KeyDown);
            // 
            // TABLE_
            // 
            this.TABLE_.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(0)))));
            this.TABLE_.GetColor = System.Drawing.Color.Empty;
            this.TABLE_.Location = new System.Drawing.Point(456, 12);
            this.TABLE_.Name = "TABLE_";
            this.TABLE_.Size = new System.Drawing.Size(55, 55);
            this.TABLE_.TabIndex = 8;
            this.TABLE_.Click += new System.EventHandler(this.TABLE__Click);
            this.TABLE_.Load += new System.EventHandler(this.TABLE__Load);
            this.TABLE_.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TABLE__KeyDown);
            // 
            // DELETE_DATA_BASE
            // 
            this.DELETE_DATA_BASE.BackColor = System.Drawing.Color.Silver;
            this.DELETE_DATA_BASE.GetColor = System.Drawing.Color.Empty;
            this.DELETE_DATA_BASE.Location = new System.Drawing.Point(1248, 12);
            this.DELETE_DATA_BASE.Name = "DELETE_DATA_BASE";
            this.DELETE_DATA_BASE.Size = new System.Drawing.Size(55, 55);
            this.DELETE_DATA_BASE.TabIndex = 39;
            this.DELETE_DATA_BASE.Visible = false;
            // 
            // RETREIVE_MATERIAL_
            // 
            this.RETREIVE_MATERIAL_.BackColor = System.Drawing.Color.Silver;
            this.RETREIVE_MATERIAL_.GetColor = System.Drawing.Color.Empty;
            this.RETREIVE_MATERIAL_.Location = new System.Drawing.Point(1192, 12);
            this.RETREIVE_MATERIAL_.Name = "RETREIVE_MATERIAL_";
            this.RETREIVE_MATERIAL_.Size = new System.Drawing.Size(55, 55);
            this.RETREIVE_MATERIAL_.TabIndex = 38;
            this.RETREIVE_MATERIAL_.Visible = false;
            // 
            // SEND_MATERIAL_
            // 
            this.SEND_MATERIAL_.BackColor = System.Drawing.Color.Silver;
            this.SEND_MATERIAL_.GetColor = System.Drawing.Color.Empty;
            this.SEND_MATERIAL_.Location = new System.Drawing.Point(1136, 12);
            this.SEND_MATERIAL_.Name = "SEND_MATERIAL_";
            this.SEND_MATERIAL_.Size = new System.Drawing.Size(55, 55);
            this.SEND_MATERIAL_.TabIndex = 37;
            this.SEND_MATERIAL_.Visible = false;
            // 
            // DATA_BASE_
            // 
            this.DATA_BASE_.BackColor = System.Drawing.Color.Silver;
            this.DATA_BASE_.GetColor = System.Drawing.Color.Empty;
            this.DATA_BASE_.Location = new System.Drawing.Point(1080, 12);
            this.DATA_BASE_.Name = "DATA_BASE_";
            this.DATA_BASE_.Size = new System.Drawing.Size(55, 55);
            this.DATA_BASE_.TabIndex = 36;
            this.DATA_BASE_.Visible = false;
            // 
            // PlacardPanel
            // 
            this.PlacardPanel.Controls.Add(this.PlacardingvScrollBar);
            this.PlacardPanel.Controls.Add(this.placard_1);
            this.PlacardPanel.Controls.Add(this.placard_4);
            this.PlacardPanel.Controls.Add(this.placard_3);
            this.PlacardPanel.Controls.Add(this.placard_2);
            this.PlacardPanel.Location = new System.Drawing.Point(0, 248);
            this.PlacardPanel.Name = "PlacardPanel";
            this.PlacardPanel.Size = new System.Drawing.Size(256, 240);
            this.PlacardPanel.TabIndex = 21;
            // 
            // EZHazMat
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.Silver;
            this.ClientSize = new System.Drawing.Size(980, 701);
            this.Controls.Add(this.PlacardPanel);
            this.Controls.Add(this.ToolBar);
            this.Controls.Add(this.AlternatePlacardLabel);
            this.Controls.Add(this.LoadName);
            this.Controls.Add(this.statusBar);
            this.Controls.Add(this.AlternatePlacardTreeView);
            this.Controls.Add(this.WarningsTextBox);
            this.Controls.Add(this.EZHazMatToolBar);
            this.Controls.Add(this.NoPlcrdngRqrdMsg);
            this.Controls.Add(this.PlacardTreeView);
            this.Controls.Add(this.HMTreeView);
            this.Controls.Add(this.pictureBox1);
            this.Cursor = System.Windows.Forms.Cursors.NoMove2D;
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Menu = this.mainMenu1;
            this.Name = "EZHazMat";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.EZHazMat_KeyDown);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.EZHazMat_MouseDown);
            this.Click += new System.EventHandler(this.EZHazMat_Click);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.EZHazMat_Closing);
            this.SizeChanged += new System.EventHandler(this.EZHazMat_SizeChanged);
            this.Load += new System.EventHandler(this.EZHazMat_Load_1);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.EZHazMat_MouseUp);
            this.BackColorChanged += new System.EventHandler(this.EZHazMat_BackColorChanged);
            this.Closed += new System.EventHandler(this.EZHazMat_Closed);
            this.VisibleChanged += new System.EventHandler(this.EZHazMat_VisibleChanged);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.EZHazMat_Paint);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.EZHazMat_MouseMove);
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel1)).EndInit();
            this.ToolBar.ResumeLayout(false);
            this.PlacardPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
