/*
 * Displays a read-only grid of hazard-class segregation codes on a fixed-size form, with the
 * option to recode one chosen cell so it stands out. The constructor fills a 20 by 20 string
 * chart. Row 0 of the chart is blank, column 0 holds the class labels, and columns 1 to 19 follow
 * the same class order as rows 1 to 19. When the form loads, ShowSegTable applies the heading and
 * cell choice given earlier through SetMsg, SetX and SetY. It then wraps chart rows in segClass
 * objects and binds that list to the DataGrid through a table style keyed to the list's type name.
 * The setters are only read during Load, so callers must set them before the form is shown. The
 * form closes from the ok control's click or Enter key, and dragging with a mouse button held down
 * scrolls it.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

namespace PritaVia
{
    /// <summary>
    /// The chart, the heading and the chosen cell all live in fields. ShowSegTable therefore needs
    /// the constructor to have filled SegregationTable, and needs SetX, SetY and SetMsg to have
    /// been given before the Load event fires.
    /// </summary>
    public class Segregation_Table : System.Windows.Forms.Form
    {
        /// <summary>
        /// The grid is disabled and read-only, so it only displays segList. Cells cannot be
        /// selected or edited, and AllowNavigation is off.
        /// </summary>
        private System.Windows.Forms.DataGrid Seg_dataGrid;
        /// <summary>
        /// Designer container for components. Dispose frees it only when it is non-null.
        /// </summary>
        private System.ComponentModel.Container components = null;
        /// <summary>
        /// Heading text from SetMsg. ShowSegTable strips one leading "~" from it and uses a default
        /// heading if reading it throws.
        /// </summary>
        private string msg = null;
        /// <summary>
        /// Row index of the cell to recode. Together with Y, the value -1 means no cell is chosen;
        /// any other value must lie in 0 to 19 or the array read throws.
        /// </summary>
        private int X = -1;
        /// <summary>
        /// Column index of the cell to recode. It is paired with X, and both must differ from -1
        /// before anything is changed.
        /// </summary>
        private int Y = -1;
        /// <summary>
        /// Rows bound to the grid. ShowSegTable appends to this list on each call rather than
        /// replacing it.
        /// </summary>
        private ArrayList segList = new ArrayList();
        /// <summary>
        /// Shows msg inside the tomato-coloured top panel.
        /// </summary>
        private System.Windows.Forms.Label MsgLabel;
        /// <summary>
        /// This button starts hidden but is still wired to close the form if it is ever made
        /// visible.
        /// </summary>
        private System.Windows.Forms.Button OKButton;
        /// <summary>
        /// Button control from the EZ_BUTTON library. Its Click and Enter-key handlers both close
        /// the form.
        /// </summary>
        private EZ_BUTTON.EZBUTTON ok;
        private System.Windows.Forms.Panel panel;
        /// <summary>
        /// Set by MouseDown and cleared by MouseUp. While it is true, MouseMove scrolls the form.
        /// </summary>
        private bool isMouseDown = false;
        /// <summary>
        /// Indexed [row, column]. Cell [i, j] pairs the class named in [i, 0] with the class named
        /// in [j, 0].
        /// </summary>
        string[,] SegregationTable;
        /// <summary>
        /// The 177.848(d) segregation chart as this dialog builds it, before ShowDialog marks a cell.
        /// </summary>
        internal string[,] Chart
        {
            // Returns the field itself rather than a copy. A caller holding this array therefore
            // sees the letter ShowSegTable writes into the chosen cell once the form has loaded.
            get { return SegregationTable; }
        }

        /// <summary>
        /// Fills the chart before InitializeComponent runs, then shrinks the form if it is at least
        /// as wide as the primary screen.
        /// </summary>
        public Segregation_Table()
        {
            // Every one of the 400 cells is assigned, so no cell is left null for segClass to
            // carry into the grid.
            string[,] SegTable = new string[20, 20];
            // Row 0 is all empty strings. Because ShowSegTable starts its loop at row 0, this row
            // appears as a blank first line in the grid.
            SegTable[0, 0] = "";
            SegTable[0, 1] = "";
            SegTable[0, 2] = "";
            SegTable[0, 3] = "";
            SegTable[0, 4] = "";
            SegTable[0, 5] = "";
            SegTable[0, 6] = "";
            SegTable[0, 7] = "";
            SegTable[0, 8] = "";
            SegTable[0, 9] = "";
            SegTable[0, 10] = "";
            SegTable[0, 11] = "";
            SegTable[0, 12] = "";
            SegTable[0, 13] = "";
            SegTable[0, 14] = "";
            SegTable[0, 15] = "";
            SegTable[0, 16] = "";
            SegTable[0, 17] = "";
            SegTable[0, 18] = "";
            SegTable[0, 19] = "";

            // Each row starts with its label in column 0. Columns 1 to 19 use the class order of
            // the labels in rows 1 to 19, so column 6 is the "2.1" column.
            SegTable[1, 0] = "1.1/1.2";
            SegTable[1, 1] = "*";
            SegTable[1, 2] = "*";
            SegTable[1, 3] = "*";
            SegTable[1, 4] = "*";
            SegTable[1, 5] = "*";
            SegTable[1, 6] = "X";
            SegTable[1, 7] = "X";
            SegTable[1, 8] = "X";
            SegTable[1, 9] = "X";
            SegTable[1, 10] = "X";
            SegTable[1, 11] = "X";
            SegTable[1, 12] = "X";
            SegTable[1, 13] = "X";
            SegTable[1, 14] = "X";
            SegTable[1, 15] = "X";
            SegTable[1, 16] = "X";
            SegTable[1, 17] = "X";
            SegTable[1, 18] = "X";
            SegTable[1, 19] = "";

            SegTable[2, 0] = "1.3";
            SegTable[2, 1] = "*";
            SegTable[2, 2] = "*";
            SegTable[2, 3] = "*";
            SegTable[2, 4] = "*";
            SegTable[2, 5] = "*";
            SegTable[2, 6] = "X";
            SegTable[2, 7] = "";
            SegTable[2, 8] = "X";
            SegTable[2, 9] = "X";
            SegTable[2, 10] = "X";
            SegTable[2, 11] = "";
            SegTable[2, 12] = "X";
            SegTable[2, 13] = "X";
            SegTable[2, 14] = "X";
            SegTable[2, 15] = "X";
            SegTable[2, 16] = "X";
            SegTable[2, 17] = "";
            SegTable[2, 18] = "X";
            SegTable[2, 19] = "";

            SegTable[3, 0] = "1.4";
            SegTable[3, 1] = "*";
            SegTable[3, 2] = "*";
            SegTable[3, 3] = "*";
            SegTable[3, 4] = "*";
            SegTable[3, 5] = "*";
            SegTable[3, 6] = "O";
            SegTable[3, 7] = "";
            SegTable[3, 8] = "O";
            SegTable[3, 9] = "O";
            SegTable[3, 10] = "O";
            SegTable[3, 11] = "";
            SegTable[3, 12] = "O";
            SegTable[3, 13] = "";
            SegTable[3, 14] = "";
            SegTable[3, 15] = "";
            SegTable[3, 16] = "O";
            SegTable[3, 17] = "";
            SegTable[3, 18] = "O";
            SegTable[3, 19] = "";

            SegTable[4, 0] = "1.5";
            SegTable[4, 1] = "*";
            SegTable[4, 2] = "*";
            SegTable[4, 3] = "*";
            SegTable[4, 4] = "*";
            SegTable[4, 5] = "*";
            SegTable[4, 6] = "X";
            SegTable[4, 7] = "X";
            SegTable[4, 8] = "X";
            SegTable[4, 9] = "X";
            SegTable[4, 10] = "X";
            SegTable[4, 11] = "X";
            SegTable[4, 12] = "X";
            SegTable[4, 13] = "X";
            SegTable[4, 14] = "X";
            SegTable[4, 15] = "X";
            SegTable[4, 16] = "X";
            SegTable[4, 17] = "X";
            SegTable[4, 18] = "X";
            SegTable[4, 19] = "";

            SegTable[5, 0] = "1.6";
            SegTable[5, 1] = "*";
            SegTable[5, 2] = "*";
            SegTable[5, 3] = "*";
            SegTable[5, 4] = "*";
            SegTable[5, 5] = "*";
            SegTable[5, 6] = "";
            SegTable[5, 7] = "";
            SegTable[5, 8] = "";
            SegTable[5, 9] = "";
            SegTable[5, 10] = "";
            SegTable[5, 11] = "";
            SegTable[5, 12] = "";
            SegTable[5, 13] = "";
            SegTable[5, 14] = "";
            SegTable[5, 15] = "";
            SegTable[5, 16] = "";
            SegTable[5, 17] = "";
            SegTable[5, 18] = "";
            SegTable[5, 19] = "";

            // Worked example: [6, 3] is row "2.1" against column 3, which is "1.4", and holds "O".
            // The mirror cell [3, 6] also holds "O".
            SegTable[6, 0] = "2.1";
            SegTable[6, 1] = "X";
            SegTable[6, 2] = "X";
            SegTable[6, 3] = "O";
            SegTable[6, 4] = "X";
            SegTable[6, 5] = "";
            SegTable[6, 6] = "";
            SegTable[6, 7] = "";
            SegTable[6, 8] = "X";
            SegTable[6, 9] = "O";
            SegTable[6, 10] = "";
            SegTable[6, 11] = "";
            SegTable[6, 12] = "";
            SegTable[6, 13] = "";
            SegTable[6, 14] = "";
            SegTable[6, 15] = "";
            SegTable[6, 16] = "O";
            SegTable[6, 17] = "O";
            SegTable[6, 18] = "";
            SegTable[6, 19] = "";

            SegTable[7, 0] = "2.2";
            SegTable[7, 1] = "X";
            SegTable[7, 2] = "";
            SegTable[7, 3] = "";
            SegTable[7, 4] = "X";
            SegTable[7, 5] = "";
            SegTable[7, 6] = "";
            SegTable[7, 7] = "";
            SegTable[7, 8] = "";
            SegTable[7, 9] = "";
            SegTable[7, 10] = "";
            SegTable[7, 11] = "";
            SegTable[7, 12] = "";
            SegTable[7, 13] = "";
            SegTable[7, 14] = "";
            SegTable[7, 15] = "";
            SegTable[7, 16] = "";
            SegTable[7, 17] = "";
            SegTable[7, 18] = "";
            SegTable[7, 19] = "";

            SegTable[8, 0] = "2.3 Zone A";
            SegTable[8, 1] = "X";
            SegTable[8, 2] = "X";
            SegTable[8, 3] = "O";
            SegTable[8, 4] = "X";
            SegTable[8, 5] = "";
            SegTable[8, 6] = "X";
            SegTable[8, 7] = "";
            SegTable[8, 8] = "";
            SegTable[8, 9] = "";
            SegTable[8, 10] = "X";
            SegTable[8, 11] = "X";
            SegTable[8, 12] = "X";
            SegTable[8, 13] = "X";
            SegTable[8, 14] = "X";
            SegTable[8, 15] = "X";
            SegTable[8, 16] = "";
            SegTable[8, 17] = "";
            SegTable[8, 18] = "X";
            SegTable[8, 19] = "";

            SegTable[9, 0] = "2.3 Zone B";
            SegTable[9, 1] = "X";
            SegTable[9, 2] = "X";
            SegTable[9, 3] = "O";
            SegTable[9, 4] = "X";
            SegTable[9, 5] = "";
            SegTable[9, 6] = "O";
            SegTable[9, 7] = "";
            SegTable[9, 8] = "";
            SegTable[9, 9] = "";
            SegTable[9, 10] = "O";
            SegTable[9, 11] = "O";
            SegTable[9, 12] = "O";
            SegTable[9, 13] = "O";
            SegTable[9, 14] = "O";
            SegTable[9, 15] = "O";
            SegTable[9, 16] = "";
            SegTable[9, 17] = "";
            SegTable[9, 18] = "O";
            SegTable[9, 19] = "";

            SegTable[10, 0] = "3";
            SegTable[10, 1] = "X";
            SegTable[10, 2] = "X";
            SegTable[10, 3] = "O";
            SegTable[10, 4] = "X";
            SegTable[10, 5] = "";
            SegTable[10, 6] = "";
            SegTable[10, 7] = "";
            SegTable[10, 8] = "X";
            SegTable[10, 9] = "O";
            SegTable[10, 10] = "";
            SegTable[10, 11] = "";
            SegTable[10, 12] = "";
            SegTable[10, 13] = "";
            SegTable[10, 14] = "O";
            SegTable[10, 15] = "";
            SegTable[10, 16] = "X";
            SegTable[10, 17] = "";
            SegTable[10, 18] = "";
            SegTable[10, 19] = "";

            SegTable[11, 0] = "4.1";
            SegTable[11, 1] = "X";
            SegTable[11, 2] = "";
            SegTable[11, 3] = "";
            SegTable[11, 4] = "X";
            SegTable[11, 5] = "";
            SegTable[11, 6] = "";
            SegTable[11, 7] = "";
            SegTable[11, 8] = "X";
            SegTable[11, 9] = "O";
            SegTable[11, 10] = "";
            SegTable[11, 11] = "";
            SegTable[11, 12] = "";
            SegTable[11, 13] = "";
            SegTable[11, 14] = "";
            SegTable[11, 15] = "";
            SegTable[11, 16] = "X";
            SegTable[11, 17] = "";
            SegTable[11, 18] = "O";
            SegTable[11, 19] = "";

            SegTable[12, 0] = "4.2";
            SegTable[12, 1] = "X";
            SegTable[12, 2] = "X";
            SegTable[12, 3] = "O";
            SegTable[12, 4] = "X";
            SegTable[12, 5] = "";
            SegTable[12, 6] = "";
            SegTable[12, 7] = "";
            SegTable[12, 8] = "X";
            SegTable[12, 9] = "O";
            SegTable[12, 10] = "";
            SegTable[12, 11] = "";
            SegTable[12, 12] = "";
            SegTable[12, 13] = "";
            SegTable[12, 14] = "";
            SegTable[12, 15] = "";
            SegTable[12, 16] = "X";
            SegTable[12, 17] = "";
            SegTable[12, 18] = "X";
            SegTable[12, 19] = "";

            SegTable[13, 0] = "4.3";
            SegTable[13, 1] = "X";
            SegTable[13, 2] = "X";
            SegTable[13, 3] = "";
            SegTable[13, 4] = "X";
            SegTable[13, 5] = "";
            SegTable[13, 6] = "";
            SegTable[13, 7] = "";
            SegTable[13, 8] = "X";
            SegTable[13, 9] = "O";
            SegTable[13, 10] = "";
            SegTable[13, 11] = "";
            SegTable[13, 12] = "";
            SegTable[13, 13] = "";
            SegTable[13, 14] = "";
            SegTable[13, 15] = "";
            SegTable[13, 16] = "X";
            SegTable[13, 17] = "";
            SegTable[13, 18] = "O";
            SegTable[13, 19] = "";

            SegTable[14, 0] = "5.1";
            SegTable[14, 1] = "X";
            SegTable[14, 2] = "X";
            SegTable[14, 3] = "";
            SegTable[14, 4] = "X";
            SegTable[14, 5] = "";
            SegTable[14, 6] = "";
            SegTable[14, 7] = "";
            SegTable[14, 8] = "X";
            SegTable[14, 9] = "O";
            SegTable[14, 10] = "O";
            SegTable[14, 11] = "";
            SegTable[14, 12] = "";
            SegTable[14, 13] = "";
            SegTable[14, 14] = "";
            SegTable[14, 15] = "";
            SegTable[14, 16] = "X";
            SegTable[14, 17] = "";
            SegTable[14, 18] = "O";
            SegTable[14, 19] = "";

            SegTable[15, 0] = "5.2";
            SegTable[15, 1] = "X";
            SegTable[15, 2] = "X";
            SegTable[15, 3] = "";
            SegTable[15, 4] = "X";
            SegTable[15, 5] = "";
            SegTable[15, 6] = "";
            SegTable[15, 7] = "";
            SegTable[15, 8] = "X";
            SegTable[15, 9] = "O";
            SegTable[15, 10] = "";
            SegTable[15, 11] = "";
            SegTable[15, 12] = "";
            SegTable[15, 13] = "";
            SegTable[15, 14] = "";
            SegTable[15, 15] = "";
            SegTable[15, 16] = "X";
            SegTable[15, 17] = "";
            SegTable[15, 18] = "O";
            SegTable[15, 19] = "";

            SegTable[16, 0] = "6.1 Zone A PGI Liquid";
            SegTable[16, 1] = "X";
            SegTable[16, 2] = "X";
            SegTable[16, 3] = "O";
            SegTable[16, 4] = "X";
            SegTable[16, 5] = "";
            SegTable[16, 6] = "O";
            SegTable[16, 7] = "";
            SegTable[16, 8] = "";
            SegTable[16, 9] = "";
            SegTable[16, 10] = "X";
            SegTable[16, 11] = "X";
            SegTable[16, 12] = "X";
            SegTable[16, 13] = "X";
            SegTable[16, 14] = "X";
            SegTable[16, 15] = "X";
            SegTable[16, 16] = "";
            SegTable[16, 17] = "";
            SegTable[16, 18] = "X";
            SegTable[16, 19] = "";

            SegTable[17, 0] = "7";
            SegTable[17, 1] = "X";
            SegTable[17, 2] = "";
            SegTable[17, 3] = "";
            SegTable[17, 4] = "X";
            SegTable[17, 5] = "";
            SegTable[17, 6] = "O";
            SegTable[17, 7] = "";
            SegTable[17, 8] = "";
            SegTable[17, 9] = "";
            SegTable[17, 10] = "";
            SegTable[17, 11] = "";
            SegTable[17, 12] = "";
            SegTable[17, 13] = "";
            SegTable[17, 14] = "";
            SegTable[17, 15] = "";
            SegTable[17, 16] = "";
            SegTable[17, 17] = "";
            SegTable[17, 18] = "";
            SegTable[17, 19] = "";

            SegTable[18, 0] = "8 Liquid";
            SegTable[18, 1] = "X";
            SegTable[18, 2] = "X";
            SegTable[18, 3] = "O";
            SegTable[18, 4] = "X";
            SegTable[18, 5] = "";
            SegTable[18, 6] = "";
            SegTable[18, 7] = "";
            SegTable[18, 8] = "X";
            SegTable[18, 9] = "O";
            SegTable[18, 10] = "";
            SegTable[18, 11] = "O";
            SegTable[18, 12] = "X";
            SegTable[18, 13] = "O";
            SegTable[18, 14] = "O";
            SegTable[18, 15] = "O";
            SegTable[18, 16] = "X";
            SegTable[18, 17] = "";
            SegTable[18, 18] = "";
            SegTable[18, 19] = "";

            SegTable[19, 0] = "9";
            SegTable[19, 1] = "";
            SegTable[19, 2] = "";
            SegTable[19, 3] = "";
            SegTable[19, 4] = "";
            SegTable[19, 5] = "";
            SegTable[19, 6] = "";
            SegTable[19, 7] = "";
            SegTable[19, 8] = "";
            SegTable[19, 9] = "";
            SegTable[19, 10] = "";
            SegTable[19, 11] = "";
            SegTable[19, 12] = "";
            SegTable[19, 13] = "";
            SegTable[19, 14] = "";
            SegTable[19, 15] = "";
            SegTable[19, 16] = "";
            SegTable[19, 17] = "";
            SegTable[19, 18] = "";
            SegTable[19, 19] = "";

            // Stored in the field so that both Chart and ShowSegTable read this same array.
            SegregationTable = SegTable;

            // InitializeComponent sets the 1018 by 484 client size. The width check below
            // therefore has to run after it.
            InitializeComponent();

            // The check only applies when the designed width reaches or exceeds the primary
            // screen's width. A smaller form keeps its designed size.
            if (this.Width >= Screen.PrimaryScreen.Bounds.Width)
            {
                // The screen size is divided first and then multiplied. On a 1366 by 768 screen,
                // this gives a width of 136 * 9 = 1224 and a height of 153 * 4 = 612.
                this.Width = (Screen.PrimaryScreen.Bounds.Width / 10) * 9;
                this.Height = (Screen.PrimaryScreen.Bounds.Height / 5) * 4;
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on an explicit Dispose, not when the finalizer
            // path passes false.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            // The base Form disposes its child controls and window handle.
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(Segregation_Table));
            this.Seg_dataGrid = new System.Windows.Forms.DataGrid();
            this.MsgLabel = new System.Windows.Forms.Label();
            this.OKButton = new System.Windows.Forms.Button();
            this.ok = new EZ_BUTTON.EZBUTTON();
            this.panel = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.Seg_dataGrid)).BeginInit();
            this.panel.SuspendLayout();
            this.SuspendLayout();
            // 
            // Seg_dataGrid
            // 
            this.Seg_dataGrid.AllowNavigation = false;
            this.Seg_dataGrid.AllowSorting = false;
            this.Seg_dataGrid.BackgroundColor = System.Drawing.Color.Tan;
            this.Seg_dataGrid.DataMember = "";
            this.Seg_dataGrid.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.Seg_dataGrid.Enabled = false;
            this.Seg_dataGrid.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.Seg_dataGrid.GridLineColor = System.Drawing.SystemColors.InfoText;
            this.Seg_dataGrid.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.Seg_dataGrid.Location = new System.Drawing.Point(0, 79);
            this.Seg_dataGrid.Name = "Seg_dataGrid";
            this.Seg_dataGrid.PreferredColumnWidth = 20;
            this.Seg_dataGrid.PreferredRowHeight = 100;
            this.Seg_dataGrid.ReadOnly = true;
            this.Seg_dataGrid.Size = new System.Drawing.Size(1018, 405);
            this.Seg_dataGrid.TabIndex = 0;
            this.Seg_dataGrid.Navigate += new System.Windows.Forms.NavigateEventHandler(this.Seg_dataGrid_Navigate);
            this.Seg_dataGrid.Paint += new System.Windows.Forms.PaintEventHandler(this.Seg_dataGrid_Paint);
            // 
            // MsgLabel
            // 
            this.MsgLabel.BackColor = System.Drawing.Color.Tomato;
            this.MsgLabel.Cursor = System.Windows.Forms.Cursors.Default;
            this.MsgLabel.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.MsgLabel.ForeColor = System.Drawing.Color.White;
            this.MsgLabel.Location = new System.Drawing.Point(48, 8);
            this.MsgLabel.Name = "MsgLabel";
            this.MsgLabel.Size = new System.Drawing.Size(912, 40);
            this.MsgLabel.TabIndex = 1;
            this.MsgLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // OKButton
            // 
            this.OKButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.OKButton.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(64)), ((System.Byte)(64)));
            this.OKButton.Location = new System.Drawing.Point(16, 56);
            this.OKButton.Name = "OKButton";
            this.OKButton.TabIndex = 2;
            this.OKButton.Text = "OK";
            this.OKButton.Visible = false;
            this.OKButton.Click += new System.EventHandler(this.OKButton_Click);
            // 
            // ok
            // 
            this.ok.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ok.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(255)), ((System.Byte)(0)));
            this.ok.Cursor = System.Windows.Forms.Cursors.Default;
            this.ok.Location = new System.Drawing.Point(968, 8);
            this.ok.Name = "ok";
            this.ok.Size = new System.Drawing.Size(80, 48);
            this.ok.TabIndex = 0;
            this.ok.Click += new System.EventHandler(this.ok_Click);
            this.ok.Load += new System.EventHandler(this.ok_Load);
            this.ok.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ok_KeyDown);
            // 
            // panel
            // 
            this.panel.AutoScroll = true;
            this.panel.BackColor = System.Drawing.Color.Tomato;
            this.panel.Controls.Add(this.MsgLabel);
            this.panel.Controls.Add(this.ok);
            this.panel.Location = new System.Drawing.Point(-40, 8);
            this.panel.Name = "panel";
            this.panel.Size = new System.Drawing.Size(1048, 56);
            this.panel.TabIndex = 5;
            // 
            // Segregation_Table
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.Tomato;
            this.ClientSize = new System.Drawing.Size(1018, 484);
            this.Controls.Add(this.panel);
            this.Controls.Add(this.OKButton);
            this.Controls.Add(this.Seg_dataGrid);
            this.Cursor = System.Windows.Forms.Cursors.NoMove2D;
            this.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(0)), ((System.Byte)(192)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Segregation_Table";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Segregation Table";
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Segregation_Table_MouseDown);
            this.Load += new System.EventHandler(this.Segregation_Table_Load);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Segregation_Table_MouseUp);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Segregation_Table_MouseMove);
            ((System.ComponentModel.ISupportInitialize)(this.Seg_dataGrid)).EndInit();
            this.panel.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Load runs once the form is about to be shown, so the values from SetMsg, SetX and SetY
        /// must already be set.
        /// </summary>
        private void Segregation_Table_Load(object sender, System.EventArgs e)
        {
            // All grid building happens here rather than in the constructor, because the setters
            // are called after construction.
            ShowSegTable();
        }

        /// <summary>
        /// Builds the grid contents from the stored state. It sets the heading, recodes the chosen
        /// cell, turns chart rows into segClass objects, and adds a table style whose column styles
        /// bind those objects' properties to headed columns. Each call appends to segList and adds
        /// another table style, so the method is meant to run once per form.
        /// </summary>
        private void ShowSegTable()
        {
            // When msg holds text, one leading tilde is removed, so "~ALERT" becomes "ALERT". An
            // empty msg stays empty. A null msg makes StartsWith throw, and the catch then sets
            // the default heading.
            try
            {
                if (msg != null || msg != "")
                {
                    if (msg.StartsWith("~"))
                    {
                        msg = msg.Remove(0, 1);
                    }
                }
            }
            catch
            {
                msg = "INCOMPATIBILITY AND SEGREGATION TABLE";
            }

            // All class columns are derived from this value. Most are exactly ca wide, and the
            // wider headers add a fixed extra amount.
            int ca = 32; // Class 각 cell의 기본 크기.

            // An empty msg leaves the label blank, since only a throw leads to the default
            // heading.
            MsgLabel.Text = msg;

            // The grid width is worked out from the cell size: 32 * 8 + 70 = 326 pixels. The
            // height stays as designed.
            Seg_dataGrid.Size = new System.Drawing.Size((ca * 8) + 70, Seg_dataGrid.Height);

            // Both coordinates must have been set. With X = 6 and Y = 3, the "2.1" row's "1.4"
            // cell is looked at.
            if (X != -1 && Y != -1)
            {
                // X picks the row and Y the column, matching the [row, column] layout the
                // constructor fills.
                string ClassReplacement = SegregationTable[X, Y];
                ClassReplacement.Trim().ToUpper();

                // The chart codes are swapped for letters in the stored array itself, so the
                // change shows in the grid and through Chart. Any other value, such as an empty
                // cell, is left as it is.
                if (ClassReplacement == "*")
                {
                    // Worked example: if [6, 3] held "*", it would now read "A".
                    SegregationTable[X, Y] = "A";
                }
                else if (ClassReplacement == "O")
                {
                    // With X = 6 and Y = 3, the stored "O" becomes "B" in the "2.1" row under
                    // "1.4".
                    SegregationTable[X, Y] = "B";
                }
                else if (ClassReplacement == "X")
                {
                    // A chosen cell holding "X", such as [1, 6], becomes "C".
                    SegregationTable[X, Y] = "C";
                }
            }

            // Rows 0 to 18 become grid rows, with row 0 giving the blank first line.
            for (int i = 0; i < 19; i++)
            {
                // The 20 cells of row i are passed in column order. The segClass constructor's
                // parameters follow that same order, so each property lines up with its chart
                // column.
                segList.Add(new segClass(SegregationTable[i, 0], SegregationTable[i, 1], SegregationTable[i, 2], SegregationTable[i, 3], SegregationTable[i, 4], SegregationTable[i, 5], SegregationTable[i, 6], SegregationTable[i, 7], SegregationTable[i, 8], SegregationTable[i, 9], SegregationTable[i, 10], SegregationTable[i, 11], SegregationTable[i, 12], SegregationTable[i, 13], SegregationTable[i, 14], SegregationTable[i, 15], SegregationTable[i, 16], SegregationTable[i, 17], SegregationTable[i, 18], SegregationTable[i, 19]));
            }

            // A DataGrid only uses a table style whose MappingName matches the bound list. For an
            // ArrayList source, that name is the list's type name.
            DataGridTableStyle tableStyle = new DataGridTableStyle();

            tableStyle.SelectionBackColor = Color.BlanchedAlmond;

            // segList is an ArrayList, so the style is keyed to "ArrayList", which is what the
            // DataGrid looks for when DataSource is set to it.
            tableStyle.MappingName = segList.GetType().Name;
            // This row height replaces the designer's preferred row height of 100 for rows drawn
            // through this style.
            tableStyle.PreferredRowHeight = 18;
            // This replaces the BlanchedAlmond set just above, so a selected row keeps a white
            // background.
            tableStyle.SelectionBackColor = Color.White;

            // Property descriptors for the items of segList, obtained through the form's binding
            // context.
            PropertyDescriptorCollection prop = this.BindingContext[segList].GetItemProperties();

            // Each column is a ColumnStyle. Its MappingName picks the segClass property it shows,
            // and its HeaderText labels it, in the same order as the chart columns.
            ColumnStyle columnStyle = new ColumnStyle(prop[segList.GetType().Name]);
            // The MappingName must match a public segClass property name exactly, or the column
            // shows nothing.
            columnStyle.MappingName = "HazardClass";
            columnStyle.HeaderText = "Hazard Class";
            columnStyle.Alignment = System.Windows.Forms.HorizontalAlignment.Left;
            // The label column is widest, at 180 pixels, so long labels such as "6.1 Zone A PGI
            // Liquid" fit.
            columnStyle.Width = 180;
            tableStyle.GridColumnStyles.Add(columnStyle);

            columnStyle = new ColumnStyle(prop[segList.GetType().Name]);
            columnStyle.MappingName = "One_1_2";
            columnStyle.HeaderText = "1.1/1.2";
            columnStyle.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
            // The first class column is 32 + 5 = 37 pixels wide.
            columnStyle.Width = ca + 5;
            tableStyle.GridColumnStyles.Add(columnStyle);

            columnStyle = new ColumnStyle(prop[segList.GetType().Name]);
            columnStyle.MappingName = "One_3";
            columnStyle.HeaderText = "1.3";
            columnStyle.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
            columnStyle.Width = ca;
            tableStyle.GridColumnStyles.Add(columnStyle);

            columnStyle = new ColumnStyle(prop[segList.GetType().Name]);
            columnStyle.MappingName = "One_4";
            columnStyle.HeaderText = "1.4";
            columnStyle.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
            columnStyle.Width = ca;
            tableStyle.GridColumnStyles.Add(columnStyle);

            columnStyle = new ColumnStyle(prop[segList.GetType().Name]);
            columnStyle.MappingName = "One_5";
            columnStyle.HeaderText = "1.5";
            columnStyle.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
            columnStyle.Width = ca;
            tableStyle.GridColumnStyles.Add(columnStyle);

            columnStyle = new ColumnStyle(prop[segList.GetType().Name]);
            columnStyle.MappingName = "One_6";
            columnStyle.HeaderText = "1.6";
            columnStyle.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
            columnStyle.Width = ca;
            tableStyle.GridColumnStyles.Add(columnStyle);

            columnStyle = new ColumnStyle(prop[segList.GetType().Name]);
            columnStyle.MappingName = "Two_1";
            columnStyle.HeaderText = "2.1";
            columnStyle.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
            columnStyle.Width = ca;
            tableStyle.GridColumnStyles.Add(columnStyle);

            columnStyle = new ColumnStyle(prop[segList.GetType().Name]);
            columnStyle.MappingName = "Two_2";
            columnStyle.HeaderText = "2.2";
            columnStyle.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
            columnStyle.Width = ca;
            tableStyle.GridColumnStyles.Add(columnStyle);

            columnStyle = new ColumnStyle(prop[segList.GetType().Name]);
            columnStyle.MappingName = "Two_3_a";
            columnStyle.HeaderText = "2.3 Zone A";
            columnStyle.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
            // The zone headers need more room, so this column is 32 + 35 = 67 pixels wide.
            columnStyle.Width = ca + 35;
            tableStyle.GridColumnStyles.Add(columnStyle);

            columnStyle = new ColumnStyle(prop[segList.GetType().Name]);
            columnStyle.MappingName = "Two_3_b";
            columnStyle.HeaderText = "2.3 Zone B";
            columnStyle.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
            columnStyle.Width = ca + 35;
            tableStyle.GridColumnStyles.Add(columnStyle);

            columnStyle = new ColumnStyle(prop[segList.GetType().Name]);
            columnStyle.MappingName = "Three";
            columnStyle.HeaderText = "3";
            columnStyle.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
            columnStyle.Width = ca;
            tableStyle.GridColumnStyles.Add(columnStyle);

            columnStyle = new ColumnStyle(prop[segList.GetType().Name]);
            columnStyle.MappingName = "Four_1";
            columnStyle.HeaderText = "4.1";
            columnStyle.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
            columnStyle.Width = ca;
            tableStyle.GridColumnStyles.Add(columnStyle);

            columnStyle = new ColumnStyle(prop[segList.GetType().Name]);
            columnStyle.MappingName = "Four_2";
            columnStyle.HeaderText = "4.2";
            columnStyle.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
            columnStyle.Width = ca;
            tableStyle.GridColumnStyles.Add(columnStyle);

            columnStyle = new ColumnStyle(prop[segList.GetType().Name]);
            columnStyle.MappingName = "Four_3";
            columnStyle.HeaderText = "4.3";
            columnStyle.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
            columnStyle.Width = ca;
            tableStyle.GridColumnStyles.Add(columnStyle);

            columnStyle = new ColumnStyle(prop[segList.GetType().Name]);
            columnStyle.MappingName = "Five_1";
            columnStyle.HeaderText = "5.1";
            columnStyle.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
            columnStyle.Width = ca;
            tableStyle.GridColumnStyles.Add(columnStyle);

            columnStyle = new ColumnStyle(prop[segList.GetType().Name]);
            columnStyle.MappingName = "Five_2";
            columnStyle.HeaderText = "5.2";
            columnStyle.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
            columnStyle.Width = ca;
            tableStyle.GridColumnStyles.Add(columnStyle);

            columnStyle = new ColumnStyle(prop[segList.GetType().Name]);
            columnStyle.MappingName = "Six_1";
            columnStyle.HeaderText = "6.1 Zone A PGI Liquid";
            columnStyle.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
            // The longest class header gets 32 + 110 = 142 pixels.
            columnStyle.Width = ca + 110;
            tableStyle.GridColumnStyles.Add(columnStyle);

            columnStyle = new ColumnStyle(prop[segList.GetType().Name]);
            columnStyle.MappingName = "Seven";
            columnStyle.HeaderText = "7";
            columnStyle.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
            columnStyle.Width = ca;
            tableStyle.GridColumnStyles.Add(columnStyle);

            columnStyle = new ColumnStyle(prop[segList.GetType().Name]);
            columnStyle.MappingName = "Eight";
            columnStyle.HeaderText = "8 Liquid";
            columnStyle.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
            // The "8 Liquid" header gets 32 + 45 = 77 pixels.
            columnStyle.Width = ca + 45;
            tableStyle.GridColumnStyles.Add(columnStyle);

            // The style has to be added before DataSource is set so the grid picks it up when it
            // binds to segList.
            Seg_dataGrid.TableStyles.Add(tableStyle);
            // Binding the list makes the DataGrid look up the table style keyed "ArrayList" and
            // draw one line per segClass.
            Seg_dataGrid.DataSource = segList;
        }

        private void Seg_dataGrid_Navigate(object sender, System.Windows.Forms.NavigateEventArgs ne)
        {
        }

        /// <summary>
        /// Closes the form. The button it handles is hidden in InitializeComponent.
        /// </summary>
        private void OKButton_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        private void userControl11_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Clicking the ok control closes the form.
        /// </summary>
        private void ok_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Runs when the ok control raises its Load event. It gives the control the tip text "OK",
        /// calls its OK method, and passes the form's back colour to SetBackColor.
        /// </summary>
        private void ok_Load(object sender, System.EventArgs e)
        {
            ok.setTipTxt = "OK";
            ok.OK();
            ok.SetBackColor(this.BackColor);
        }

        /// <summary>
        /// Enter pressed while the ok control has focus closes the form the same way a click does.
        /// Other keys are ignored.
        /// </summary>
        private void ok_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                this.Close();
            }
        }

        private void Seg_dataGrid_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
        }

        /// <summary>
        /// Write-only. It is read only once, in ShowSegTable, so any value set after the form has
        /// loaded is not shown.
        /// </summary>
        public string SetMsg
        {
            set
            {
                msg = value;
            }
        }

        /// <summary>
        /// Write-only row index for the cell to recode. Leaving it at -1 skips recoding.
        /// </summary>
        public int SetX
        {
            set
            {
                this.X = value;
            }
        }

        /// <summary>
        /// Write-only column index for the cell to recode. It works together with SetX.
        /// </summary>
        public int SetY
        {
            set
            {
                this.Y = value;
            }
        }


        /// <summary>
        /// Starts drag scrolling when any mouse button is pressed on the form itself.
        /// </summary>
        private void Segregation_Table_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            isMouseDown = true;
        }
        /// <summary>
        /// MouseMove fires whether or not a button is down. The flag limits scrolling to drags.
        /// </summary>
        private void Segregation_Table_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (isMouseDown)
            {
                // The cursor position in client coordinates becomes the scroll offset. Moving to
                // (200, 40) asks the form to scroll to offset 200, 40.
                this.AutoScrollPosition = new Point(e.X, e.Y);
            }
        }
        /// <summary>
        /// Releasing the button ends the drag, so later moves no longer scroll.
        /// </summary>
        private void Segregation_Table_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            isMouseDown = false;
        }

        /// <summary>
        /// One read-only chart row. The grid reads its properties through the column styles'
        /// MappingName values.
        /// </summary>
        public class segClass
        {
            /// <summary>
            /// Each field holds the text of one chart column for this row. Values are set only by
            /// the constructor.
            /// </summary>
            private string hazardClass = null;
            private string one_1_2 = null;
            private string one_3 = null;
            private string one_4 = null;
            private string one_5 = null;
            private string one_6 = null;
            private string two_1 = null;
            private string two_2 = null;
            private string two_3_a = null;
            private string two_3_b = null;
            private string three = null;
            private string four_1 = null;
            private string four_2 = null;
            private string four_3 = null;
            private string five_1 = null;
            private string five_2 = null;
            private string six_1 = null;
            private string seven = null;
            private string eight = null;
            private string nine = null;

            /// <summary>
            /// Takes the row label followed by the 19 class cells, in the same order as the chart's
            /// columns 1 to 19.
            /// </summary>
            public segClass(string HazardClass, string One_1_2, string One_3, string One_4, string One_5,
                            string One_6, string Two_1, string Two_2, string Two_3_a, string Two_3_b,
                            string Three, string Four_1, string Four_2, string Four_3, string Five_1, string Five_2, string Six_1,
                            string Seven, string Eight, string Nine)
            {
                this.hazardClass = HazardClass;
                this.one_1_2 = One_1_2;
                this.one_3 = One_3;
                this.one_4 = One_4;
                this.one_5 = One_5;
                this.one_6 = One_6;
                this.two_1 = Two_1;
                this.two_2 = Two_2;
                this.two_3_a = Two_3_a;
                this.two_3_b = Two_3_b;
                this.three = Three;
                this.four_1 = Four_1;
                this.four_2 = Four_2;
                this.four_3 = Four_3;
                this.five_1 = Five_1;
                this.five_2 = Five_2;
                this.six_1 = Six_1;
                this.seven = Seven;
                this.eight = Eight;
                this.nine = Nine;
            }
            /// <summary>
            /// Row label shown in the first column, for example "2.3 Zone A".
            /// </summary>
            public string HazardClass
            { get { return this.hazardClass; } }
            /// <summary>
            /// Cell for this row's class against "1.1/1.2", chart column 1.
            /// </summary>
            public string One_1_2
            { get { return this.one_1_2; } }
            public string One_3
            { get { return this.one_3; } }
            public string One_4
            { get { return this.one_4; } }
            public string One_5
            { get { return this.one_5; } }
            public string One_6
            { get { return this.one_6; } }
            public string Two_1
            { get { return this.two_1; } }
            public string Two_2
            { get { return this.two_2; } }
            public string Two_3_a
            { get { return this.two_3_a; } }
            public string Two_3_b
            { get { return this.two_3_b; } }
            public string Three
            { get { return this.three; } }
            public string Four_1
            { get { return this.four_1; } }
            public string Four_2
            { get { return this.four_2; } }
            public string Four_3
            { get { return this.four_3; } }
            public string Five_1
            { get { return this.five_1; } }
            public string Five_2
            { get { return this.five_2; } }
            public string Six_1
            { get { return this.six_1; } }
            public string Seven
            { get { return this.seven; } }
            public string Eight
            { get { return this.eight; } }
            /// <summary>
            /// Cell for this row's class against "9", chart column 19.
            /// </summary>
            public string Nine
            { get { return this.nine; } }
        }
    }
}
