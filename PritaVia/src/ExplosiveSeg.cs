/*
 * Shows a disabled grid holding a compatibility chart for explosive groups A through S, and can
 * mark one cell of it. A caller sets the message, row and column through SetMsg, SetX and SetY
 * before the form loads. ExplosiveSeg_Load then removes a leading '~' from the message and
 * replaces the chosen cell's value with a letter code. It next copies each chart row into an
 * ExpSegClass object and binds that list to the DataGrid, with one column style per group. Escape,
 * Enter on the ok button, or a click on it closes the form.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

namespace PritaVia
{
	public class ExplosiveSeg : System.Windows.Forms.Form
	{
		/// <summary>
		/// Rows bound to the grid. Load appends 13 ExpSegClass objects each time it runs, so the
		/// list holds exactly one chart only when Load runs once per instance.
		/// </summary>
		ArrayList ExpSegList = new ArrayList();
		/// <summary>
		/// A 13 by 14 chart: column 0 holds the group letter and columns 1 to 13 hold the entries
		/// under groups A to S. A zero-based group index therefore maps to its array column plus
		/// one.
		/// </summary>
		string[,] ExplosiveSegTable;
		/// <summary>
		/// The 177.848(f) compatibility chart as this dialog builds it, before ShowDialog marks a cell.
		/// </summary>
		internal string[,] Chart
		{
			// Returns the array the form edits, not a copy, so a read after Load already includes
			// the replaced cell.
			get { return ExplosiveSegTable; }
		}
		string msg = null;
		/// <summary>
		/// Row and column of the cell to mark; -1 in either leaves the chart untouched. Y is a
		/// zero-based group column that Load increments to skip the label column.
		/// </summary>
		int X = -1 ,Y = -1;

		private System.Windows.Forms.DataGrid ExplosiveCompDataGrid;
		private System.Windows.Forms.Label MsgLabel;
		private System.Windows.Forms.Button OKButton;
		private EZ_BUTTON.EZBUTTON ok;
		private System.Windows.Forms.Panel panel1;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public ExplosiveSeg()
		{
			// The Explosive Segration Table 
			// Includes the Grout and Row names
			string[,] ExSegTable = {
				{"A","","X","X","X","X","X","X","X","X","X","X","X","X"},
				{"B","X","","X","4","X","X","X","X","X","X","X","X","4/5"},
				{"C","X","X","","2","2","X","6","X","X","X","X","3","4/5"},
				{"D","X","4","2","","2","X","6","X","X","X","X","3","4/5"},
				{"E","X","X","2","2","","X","6","X","X","X","X","3","4/5"},
				{"F","X","X","X","X","X","","X","X","X","X","X","X","4/5"},
				{"G","X","X","6","6","6","X","","X","X","X","X","X","4/5"},
				{"H","X","X","X","X","X","X","X","","X","X","X","X","4/5"},
				{"J","X","X","X","X","X","X","X","X","","X","X","X","4/5"},
				{"K","X","X","X","X","X","X","X","X","X","","X","X","4/5"},
				{"L","X","X","X","X","X","X","X","X","X","X","1","X","X"},
				{"N","X","X","3","3","3","X","X","X","X","X","X","","4/5"},
				{"S","X","4/5","4/5","4/5","4/5","4/5","4/5","4/5","4/5","4/5","X","4/5",""}};
			// Keeps a reference to the literal, so later edits to ExplosiveSegTable change this
			// same array.
			ExplosiveSegTable=ExSegTable;

			InitializeComponent();
			// Shrinks only a form at least as wide as the primary screen, using integer division:
			// on a 1024 by 768 screen, (1024/6)*5 = 850 wide and (768/5)*4 = 612 high.
			if(this.Width>=Screen.PrimaryScreen.Bounds.Width)
			{
				this.Width=(Screen.PrimaryScreen.Bounds.Width/6)*5;
				this.Height=(Screen.PrimaryScreen.Bounds.Height/5)*4;
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ExplosiveSeg));
			this.ExplosiveCompDataGrid = new System.Windows.Forms.DataGrid();
			this.MsgLabel = new System.Windows.Forms.Label();
			this.OKButton = new System.Windows.Forms.Button();
			this.ok = new EZ_BUTTON.EZBUTTON();
			this.panel1 = new System.Windows.Forms.Panel();
			((System.ComponentModel.ISupportInitialize)(this.ExplosiveCompDataGrid)).BeginInit();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// ExplosiveCompDataGrid
			// 
			this.ExplosiveCompDataGrid.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.ExplosiveCompDataGrid.DataMember = "";
			this.ExplosiveCompDataGrid.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.ExplosiveCompDataGrid.Enabled = false;
			this.ExplosiveCompDataGrid.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.ExplosiveCompDataGrid.Location = new System.Drawing.Point(0, 78);
			this.ExplosiveCompDataGrid.Name = "ExplosiveCompDataGrid";
			this.ExplosiveCompDataGrid.Size = new System.Drawing.Size(750, 316);
			this.ExplosiveCompDataGrid.TabIndex = 0;
			this.ExplosiveCompDataGrid.TabStop = false;
			this.ExplosiveCompDataGrid.Navigate += new System.Windows.Forms.NavigateEventHandler(this.ExplosiveCompDataGrid_Navigate);
			// 
			// MsgLabel
			// 
			this.MsgLabel.BackColor = System.Drawing.Color.Coral;
			this.MsgLabel.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.MsgLabel.ForeColor = System.Drawing.Color.White;
			this.MsgLabel.Location = new System.Drawing.Point(24, 8);
			this.MsgLabel.Name = "MsgLabel";
			this.MsgLabel.Size = new System.Drawing.Size(648, 48);
			this.MsgLabel.TabIndex = 0;
			this.MsgLabel.Text = "label1";
			this.MsgLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// OKButton
			// 
			this.OKButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.OKButton.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(64)), ((System.Byte)(64)));
			this.OKButton.Location = new System.Drawing.Point(328, 32);
			this.OKButton.Name = "OKButton";
			this.OKButton.TabIndex = 0;
			this.OKButton.Text = "OK";
			this.OKButton.Visible = false;
			this.OKButton.Click += new System.EventHandler(this.OKButton_Click);
			// 
			// ok
			// 
			this.ok.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.ok.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(255)), ((System.Byte)(0)));
			this.ok.Location = new System.Drawing.Point(672, 8);
			this.ok.Name = "ok";
			this.ok.Size = new System.Drawing.Size(80, 48);
			this.ok.TabIndex = 2;
			this.ok.Click += new System.EventHandler(this.ok_Click);
			this.ok.Load += new System.EventHandler(this.ok_Load);
			this.ok.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ok_KeyDown);
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.MsgLabel);
			this.panel1.Controls.Add(this.ok);
			this.panel1.Location = new System.Drawing.Point(-8, 8);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(752, 64);
			this.panel1.TabIndex = 3;
			// 
			// ExplosiveSeg
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.AutoScroll = true;
			this.BackColor = System.Drawing.Color.Coral;
			this.ClientSize = new System.Drawing.Size(750, 394);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.OKButton);
			this.Controls.Add(this.ExplosiveCompDataGrid);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ExplosiveSeg";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Explosive Compatibility Table";
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ExplosiveSeg_KeyDown);
			this.Load += new System.EventHandler(this.ExplosiveSeg_Load);
			((System.ComponentModel.ISupportInitialize)(this.ExplosiveCompDataGrid)).EndInit();
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		private void ExplosiveSeg_Load(object sender, System.EventArgs e)
		{
			try
			{
				// Removes one leading '~' so it is not shown in the label; any exception here is
				// swallowed and msg is shown as it stands.
				if(msg!=null || msg!="")
				{
					if(msg.StartsWith("~"))
					{
						msg=msg.Remove(0,1);
					}

				}
			}
			catch{}
			int ColWidth=46;
			MsgLabel.Text=msg;

			// Example: SetX=2 and SetY=3 select row C, Y becomes 4 (the D column), whose "2" is
			// replaced by "U".
			if(X!=-1 && Y!=-1)
			{
				try
				{
					Y++;//Convert col to the right table index
					// An X outside 0..12, or a Y outside 0..13 after the increment, throws here,
					// and the empty catch leaves the chart unmarked.
					string item=ExplosiveSegTable[X,Y];
					item=item.Trim().ToUpper();
					// Each listed value gets its own letter, so a marked cell still shows which
					// entry it held. Blank diagonal cells and any other value are left as they
					// are.
					if(item=="X")
					{
						ExplosiveSegTable[X,Y]="T";
					}
					else if(item=="1")
					{
						ExplosiveSegTable[X,Y]="I";
					}
					else if(item=="2")
					{
						ExplosiveSegTable[X,Y]="U";
					}
					else if(item=="3")
					{
						ExplosiveSegTable[X,Y]="V";
					}
					else if(item=="4")
					{
						ExplosiveSegTable[X,Y]="W";
					}
					else if(item=="4/5")
					{
						ExplosiveSegTable[X,Y]="Y";
					}
					else if(item=="6")
					{
						ExplosiveSegTable[X,Y]="Z";
					}
					
				}
				catch{}
			}
			
			// Copies all 14 columns of each of the 13 rows, so it must run after the cell is
			// marked for the mark to reach the grid.
			for(int i=0; i<13; i++)
			{
				ExpSegList.Add(new ExpSegClass(ExplosiveSegTable[i,0],ExplosiveSegTable[i,1],ExplosiveSegTable[i,2],ExplosiveSegTable[i,3],
					ExplosiveSegTable[i,4],ExplosiveSegTable[i,5],ExplosiveSegTable[i,6],
					ExplosiveSegTable[i,7],ExplosiveSegTable[i,8],ExplosiveSegTable[i,9],
					ExplosiveSegTable[i,10],ExplosiveSegTable[i,11],ExplosiveSegTable[i,12],
					ExplosiveSegTable[i,13]));
			}

			//Create the style need to convert the a data row into a dotnet table style
			System.Windows.Forms.DataGridTableStyle dataGridTableStyle = new System.Windows.Forms.DataGridTableStyle();
			// For an ArrayList data source the DataGrid matches a table style by the list's type
			// name, "ArrayList", which is why the style is named from ExpSegList.
			dataGridTableStyle.MappingName = ExpSegList.GetType().Name;
			dataGridTableStyle.PreferredRowHeight = 21;

			//Map the column through there properties
			System.ComponentModel.PropertyDescriptorCollection pdc =this.BindingContext[ExpSegList].GetItemProperties();
			ExplosiveColumnStyle textColumn = new ExplosiveColumnStyle(pdc[ExpSegList.GetType().Name]);

			//Map to the column name and style
			textColumn.MappingName = "ExCompGroup";
			textColumn.HeaderText = "Compatibility Group";
			textColumn.Alignment = HorizontalAlignment.Left;
			textColumn.Width = 110;		
			dataGridTableStyle.GridColumnStyles.Add(textColumn); 

			textColumn= new ExplosiveColumnStyle(pdc[ExpSegList.GetType().Name]);
			textColumn.MappingName = "ColumnA";
			textColumn.HeaderText = "A";
			textColumn.Alignment = HorizontalAlignment.Center;
			textColumn.Width = ColWidth;		
			dataGridTableStyle.GridColumnStyles.Add(textColumn); 

			textColumn= new ExplosiveColumnStyle(pdc[ExpSegList.GetType().Name]);
			textColumn.MappingName = "ColumnB";
			textColumn.HeaderText = "B";
			textColumn.Alignment = HorizontalAlignment.Center;
			textColumn.Width = ColWidth;		
			dataGridTableStyle.GridColumnStyles.Add(textColumn); 

			textColumn= new ExplosiveColumnStyle(pdc[ExpSegList.GetType().Name]);
			textColumn.MappingName = "ColumnC";
			textColumn.HeaderText = "C";
			textColumn.Alignment = HorizontalAlignment.Center;
			textColumn.Width = ColWidth;		
			dataGridTableStyle.GridColumnStyles.Add(textColumn); 

			textColumn= new ExplosiveColumnStyle(pdc[ExpSegList.GetType().Name]);
			textColumn.MappingName = "ColumnD";
			textColumn.HeaderText = "D";
			textColumn.Alignment = HorizontalAlignment.Center;
			textColumn.Width = ColWidth;		
			dataGridTableStyle.GridColumnStyles.Add(textColumn); 
        
			textColumn= new ExplosiveColumnStyle(pdc[ExpSegList.GetType().Name]);
			textColumn.MappingName = "ColumnE";
			textColumn.HeaderText = "E";
			textColumn.Alignment = HorizontalAlignment.Center;
			textColumn.Width = ColWidth;		
			dataGridTableStyle.GridColumnStyles.Add(textColumn); 
        
			textColumn= new ExplosiveColumnStyle(pdc[ExpSegList.GetType().Name]);
			textColumn.MappingName = "ColumnF";
			textColumn.HeaderText = "F";
			textColumn.Alignment = HorizontalAlignment.Center;
			textColumn.Width = ColWidth;		
			dataGridTableStyle.GridColumnStyles.Add(textColumn); 
        
			textColumn= new ExplosiveColumnStyle(pdc[ExpSegList.GetType().Name]);
			textColumn.MappingName = "ColumnG";
			textColumn.HeaderText = "G";
			textColumn.Alignment = HorizontalAlignment.Center;
			textColumn.Width = ColWidth;		
			dataGridTableStyle.GridColumnStyles.Add(textColumn); 
        
			textColumn= new ExplosiveColumnStyle(pdc[ExpSegList.GetType().Name]);
			textColumn.MappingName = "ColumnH";
			textColumn.HeaderText = "H";
			textColumn.Alignment = HorizontalAlignment.Center;
			textColumn.Width = ColWidth;		
			dataGridTableStyle.GridColumnStyles.Add(textColumn); 
        
			textColumn= new ExplosiveColumnStyle(pdc[ExpSegList.GetType().Name]);
			textColumn.MappingName = "ColumnJ";
			textColumn.HeaderText = "J";
			textColumn.Alignment = HorizontalAlignment.Center;
			textColumn.Width = ColWidth;		
			dataGridTableStyle.GridColumnStyles.Add(textColumn); 
        
			textColumn= new ExplosiveColumnStyle(pdc[ExpSegList.GetType().Name]);
			textColumn.MappingName = "ColumnK";
			textColumn.HeaderText = "K";
			textColumn.Alignment = HorizontalAlignment.Center;
			textColumn.Width = ColWidth;		
			dataGridTableStyle.GridColumnStyles.Add(textColumn); 
        
			textColumn= new ExplosiveColumnStyle(pdc[ExpSegList.GetType().Name]);
			textColumn.MappingName = "ColumnL";
			textColumn.HeaderText = "L";
			textColumn.Alignment = HorizontalAlignment.Center;
			textColumn.Width = ColWidth;		
			dataGridTableStyle.GridColumnStyles.Add(textColumn); 
        
			textColumn= new ExplosiveColumnStyle(pdc[ExpSegList.GetType().Name]);
			textColumn.MappingName = "ColumnN";
			textColumn.HeaderText = "N";
			textColumn.Alignment = HorizontalAlignment.Center;
			textColumn.Width = ColWidth;		
			dataGridTableStyle.GridColumnStyles.Add(textColumn); 
        
			textColumn= new ExplosiveColumnStyle(pdc[ExpSegList.GetType().Name]);
			textColumn.MappingName = "ColumnS";
			textColumn.HeaderText = "S";
			textColumn.Alignment = HorizontalAlignment.Center;
			textColumn.Width = ColWidth;		
			dataGridTableStyle.GridColumnStyles.Add(textColumn); 

			//Add the style to the interface
			this.ExplosiveCompDataGrid.TableStyles.Add(dataGridTableStyle); 
			//Add the data to the interface
			this.ExplosiveCompDataGrid.DataSource = ExpSegList;
			this.Focus();
		}
		/// <summary>
		/// Read-only row object whose properties expose one chart row to DataGrid binding, in the
		/// same order as the array columns.
		/// </summary>
		public class ExpSegClass
		{
			/// <summary>
			/// Fields hold the group label and its entries under groups A to S, copied in by the
			/// constructor and never changed.
			/// </summary>
			string compGroup=null, A=null, B=null, C=null, D=null, E=null, F=null;
			string G=null, H=null, J=null, K=null, L=null, N=null, S=null;
			public ExpSegClass(string CompGroup,string a, string b, string c, string d, string e, string f,
				string g, string h, string j, string k, string l, string n, string s )
			{
				compGroup = CompGroup;
				A = a;
				B = b;
				C = c;
				D = d;
				E = e;
				F = f;
				G = g;
				H = h;
				J = j;
				K = k;
				L = l;
				N = n;
				S = s;
			}
			public string ExCompGroup
			{
				get
				{
					return compGroup;
				}
			}
			public string ColumnA
			{
				get
				{
					return A;
				}
			}
			public string ColumnB
			{
				get
				{
					return B;
				}
			
			}
			public string ColumnC
			{
				get
				{
					return C;
				}
			
			}
			public string ColumnD
			{
				get
				{
					return D;
				}
			
			}
			public string ColumnE
			{
				get
				{
					return E;
				}
			
			}
			public string ColumnF
			{
				get
				{
					return F;
				}
			
			}
			public string ColumnG
			{
				get
				{
					return G;
				}
			
			}
			public string ColumnH
			{
				get
				{
					return H;
				}
			
			}
			public string ColumnJ
			{
				get
				{
					return J;
				}
			
			}
			public string ColumnK
			{
				get
				{
					return K;
				}
			
			}
			public string ColumnL
			{
				get
				{
					return L;
				}
			
			}
			public string ColumnN
			{
				get
				{
					return N;
				}
			
			}
			public string ColumnS
			{
				get
				{
					return S;
				}
			
			}	
		}
		/// <summary>
		/// OKButton is created hidden, so only the ok button's click and Enter handlers close the
		/// form by that route.
		/// </summary>
		private void OKButton_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		/// <summary>
		/// The three setters take effect only if used before the form loads, since Load reads msg,
		/// X and Y once.
		/// </summary>
		public string SetMsg
		{
			set
			{
				msg=value;
			}
		}
		public int SetX
		{
			set
			{
				X=value;
			}
		}

		public int SetY
		{
			set
			{
				Y=value;
			}
		}
		/// <summary>
		/// KeyPreview is enabled, so Escape reaches this handler even when a child control has
		/// focus.
		/// </summary>
		private void ExplosiveSeg_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if(e.KeyCode== Keys.Escape)
			{
				this.Close();
			}
		}

		private void userControl11_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		private void ok_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		private void ok_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if(e.KeyCode==Keys.Enter)
			{
				this.Close();
			}
		}

		/// <summary>
		/// Runs when the custom button loads, setting it up with the form's back colour and an "OK"
		/// tip.
		/// </summary>
		private void ok_Load(object sender, System.EventArgs e)
		{
			ok.OK();
			ok.SetBackColor(this.BackColor);
			ok.setTipTxt="OK";		
		}

		private void ExplosiveCompDataGrid_Navigate(object sender, System.Windows.Forms.NavigateEventArgs ne)
		{
		}




	}
}
