/*
 * Lists, in a read-only grid, the marine-pollutant entries from a tab-separated embedded text
 * resource that share a word with a given shipping name. The caller sets the shipping name before
 * the form loads; Load filters the resource into ListOfSubstance, then looks for an entry whose
 * name equals the shipping name exactly. A match is moved to the first row and the grid is
 * restyled with the "red" brush; otherwise the "orange" style stays and the first row is
 * unselected. Enter or the OK button closes the form.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using System.Drawing;
using System.Collections;
using System.Reflection;

namespace PritaVia
{
	public class marine_pollutant : System.Windows.Forms.Form
	{
		private System.Windows.Forms.DataGrid marine_pollutantDataGrid;
		/// <summary>
		/// Holds SubstanceMarineClass items in resource order; it is both the filter result and the
		/// grid's data source.
		/// </summary>
		private ArrayList ListOfSubstance = new ArrayList();
        private string ShippingName = null;
        private string SubstanceStr = null;
        /// <summary>
        /// Position of the exact match in ListOfSubstance, or -1 when there is none.
        /// </summary>
        private int index = -1;
        private EZ_BUTTON.EZBUTTON OK_;
        private System.Windows.Forms.Label MsgLabel;
        

		private System.ComponentModel.Container components = null;

		public marine_pollutant()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// One resource line: Name comes from the second tab-separated column and Smp from the
		/// first. The grid binds through the Substance and SMP properties, whose names equal the
		/// column styles' MappingName values.
		/// </summary>
		public class SubstanceMarineClass{
			public string Name;
            public string Smp;
            
            public SubstanceMarineClass(string name, string smp){
                Name = name;
                Smp = smp;
			}
			public string Substance{
				get {return Name;}
			}

            public string SMP{
                get {return Smp;}
            }           
			

		}

        private void marine_pollutant_Load(object sender, System.EventArgs e)
        {
            LoadSubstanceMarineFile(ShippingName);
            if(ListOfSubstance.Count > 0){
                SubstanceMarineClass smc;
                string str = null;
                for(int x = 0; x < ListOfSubstance.Count; x++){
                    smc = (SubstanceMarineClass)ListOfSubstance[x];
                    str = smc.Name.ToUpper().Trim();
                    // Both sides are trimmed and uppercased, so " abc " and "ABC" count as an
                    // exact match; afterwards the field keeps the normalised form.
                    ShippingName = ShippingName.ToUpper().Trim();
                    if(str == ShippingName){
                        index = x;
                        break;
                    }
                }
                // The red style is applied only after a match has been moved to row 0, so red
                // always means the first row is the exact match.
                this.LoadTable("orange");
                if(index == -1){
                    // Without an exact match, no row stays highlighted.
                    marine_pollutantDataGrid.UnSelect(0);
                    return;    
                }else{
                    smc = (SubstanceMarineClass)ListOfSubstance[index];
                    // Index 0 is the row LoadTable selects when it sets the currency position to
                    // 0.
                    ListOfSubstance.RemoveAt(index);
                    ListOfSubstance.Insert(0, smc);
                    marine_pollutantDataGrid.DataSource = ListOfSubstance;
                }
                this.LoadTable("red");
            }else{
                // Also reached when the resource cannot be read, because the loader reports its
                // errors and returns an empty list.
                this.MsgLabel.Text = "NO DATA";
            }
        }

        /// <summary>
        /// Rebuilds the grid's only table style: two columns bound to Substance and SMP, both given
        /// the same brush name. The source is detached first and attached again after the style is
        /// added. Any exception is swallowed, leaving the grid as far as it got.
        /// </summary>
        private void LoadTable(string brush){
            try{
                marine_pollutantDataGrid.TableStyles.Clear();
                marine_pollutantDataGrid.DataSource = null;
			
                DataGridTableStyle myTableStyle = new DataGridTableStyle();
                // For a plain list source, the DataGrid applies the style whose MappingName equals
                // the list's type name, here "ArrayList".
                myTableStyle.MappingName = ListOfSubstance.GetType().Name;

                myTableStyle.PreferredRowHeight = 25;
                
                PropertyDescriptorCollection propDescCol = BindingContext[ListOfSubstance].GetItemProperties();

				RQAndMPColumnStyle mySortedColumn = new RQAndMPColumnStyle(propDescCol[ListOfSubstance.GetType().Name]);
                
                mySortedColumn.SetSelectBrush = brush;						
                mySortedColumn.MappingName = "Substance";
                mySortedColumn.HeaderText = "Substance";
                mySortedColumn.Width = 620;
				myTableStyle.GridColumnStyles.Add(mySortedColumn);
                
                mySortedColumn = new RQAndMPColumnStyle(propDescCol[ListOfSubstance.GetType().Name]);
                mySortedColumn.SetSelectBrush = brush;
                mySortedColumn.MappingName = "SMP";
                mySortedColumn.HeaderText = "SMP (Severe Marine Pollutant)";
                mySortedColumn.Width = 250;
                myTableStyle.GridColumnStyles.Add(mySortedColumn);
                
                

                marine_pollutantDataGrid.TableStyles.Add(myTableStyle);

                marine_pollutantDataGrid.DataSource = ListOfSubstance;

                // Refresh makes the grid reread the reordered list, and position 0 selects its
                // first row.
                CurrencyManager cm = (CurrencyManager)this.marine_pollutantDataGrid.BindingContext[this.marine_pollutantDataGrid.DataSource];
                cm.Refresh();
                cm.Position = 0;
            }catch{}
        }

		/// <summary>
		/// Adds an entry for each line with exactly two tab-separated columns where any word of the
		/// name column equals any word of the shipping name. Only the resource words lose leading
		/// and trailing quotes, periods, slashes and commas: "Mixture." matches a shipping-name
		/// word "mixture", but "mixture," in the shipping name matches nothing.
		/// </summary>
		private void LoadSubstanceMarineFile(string shippingName ){
			string str1 = null, str2 = null;
			bool found = false;
			string [] arr = null;
			string [] shippArr = null;
			// An empty separator array makes Split break on whitespace. This runs before the try
			// block, so a null shipping name throws here uncaught.
			shippArr = shippingName.Split( new Char [0]);
            string line = null;
            string[] lineArr;
            try {	
                Assembly asm = this.GetType().Assembly;
                Stream strm = asm.GetManifestResourceStream("PritaVia.marine_pollutant.txt");
                StreamReader sr = new StreamReader(strm);
                while((line =  sr.ReadLine())!= null){
                    found = false;
					lineArr = line.Split(new Char [] {'\t'});    
                    if(lineArr.Length == 2){
                        arr = lineArr[1].Split(new Char [0]);
                        
                        for(int x = 0; x < shippArr.Length; x++){
                            for(int y = 0; y < arr.Length; y++){
                                str1 =  arr[y].Trim().ToUpper();
                                str2 =  shippArr[x].Trim().ToUpper();
                                str1 = str1.Trim(new Char[]{'"', '.', '/' ,','});
                                // The break leaves only the inner loop, but found stays true, so a
                                // line is added once however many words match.
                                if(str1 == str2){
                                    found = true;
                                    break;
                                }
                            }
                        }
                        if(found){
                            try {
                                ListOfSubstance.Add(new SubstanceMarineClass(lineArr[1].Trim(), lineArr[0].Trim()));
                            }
                            catch(System.Exception ex) {
                                try {
                                    MessageDialog ez = new MessageDialog();
                                    ez.ERROR();
                                    ez.OK();
                                    ez.MSG = ex.Message;
                                    ez.ShowDialog();
                                    ez.Dispose();
                                }
                                catch{
                                    MessageBox.Show(ex.Message, "EZHazmat", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                                }
                            }
                        }
                    }
                }
            }
            catch(System.Exception ex) {
                try {
                    MessageDialog ez = new MessageDialog();
                    ez.ERROR();
                    ez.OK();
                    ez.MSG = ex.Message;
                    ez.ShowDialog();
                    ez.Dispose();
                }
                catch{
                    MessageBox.Show(ex.Message, "EZHazmat", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                }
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

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(marine_pollutant));
            this.marine_pollutantDataGrid = new System.Windows.Forms.DataGrid();
            this.MsgLabel = new System.Windows.Forms.Label();
            this.OK_ = new EZ_BUTTON.EZBUTTON();
            ((System.ComponentModel.ISupportInitialize)(this.marine_pollutantDataGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // marine_pollutantDataGrid
            // 
            this.marine_pollutantDataGrid.AllowNavigation = false;
            this.marine_pollutantDataGrid.CaptionText = "Marine Pollutant";
            this.marine_pollutantDataGrid.DataMember = "";
            this.marine_pollutantDataGrid.Dock = System.Windows.Forms.DockStyle.Top;
            this.marine_pollutantDataGrid.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.marine_pollutantDataGrid.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.marine_pollutantDataGrid.Location = new System.Drawing.Point(0, 0);
            this.marine_pollutantDataGrid.Name = "marine_pollutantDataGrid";
            this.marine_pollutantDataGrid.ParentRowsForeColor = System.Drawing.Color.Black;
            this.marine_pollutantDataGrid.PreferredColumnWidth = 440;
            this.marine_pollutantDataGrid.ReadOnly = true;
            this.marine_pollutantDataGrid.SelectionBackColor = System.Drawing.Color.Turquoise;
            this.marine_pollutantDataGrid.Size = new System.Drawing.Size(922, 160);
            this.marine_pollutantDataGrid.TabIndex = 1;
            // 
            // MsgLabel
            // 
            this.MsgLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.MsgLabel.ForeColor = System.Drawing.Color.Yellow;
            this.MsgLabel.Location = new System.Drawing.Point(12, 168);
            this.MsgLabel.Name = "MsgLabel";
            this.MsgLabel.Size = new System.Drawing.Size(436, 32);
            this.MsgLabel.TabIndex = 2;
            // 
            // OK_
            // 
            this.OK_.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(255)), ((System.Byte)(0)));
            this.OK_.Location = new System.Drawing.Point(824, 168);
            this.OK_.Name = "OK_";
            this.OK_.Size = new System.Drawing.Size(88, 48);
            this.OK_.TabIndex = 3;
            this.OK_.Click += new System.EventHandler(this.OK__Click);
            this.OK_.Load += new System.EventHandler(this.OK__Load);
            this.OK_.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OK__KeyDown);
            // 
            // marine_pollutant
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.LightSteelBlue;
            this.ClientSize = new System.Drawing.Size(922, 220);
            this.Controls.Add(this.OK_);
            this.Controls.Add(this.MsgLabel);
            this.Controls.Add(this.marine_pollutantDataGrid);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "marine_pollutant";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Marine Pollutant";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.marine_pollutant_KeyDown);
            this.Load += new System.EventHandler(this.marine_pollutant_Load);
            ((System.ComponentModel.ISupportInitialize)(this.marine_pollutantDataGrid)).EndInit();
            this.ResumeLayout(false);

        }
		#endregion

        /// <summary>
        /// Enter on the form closes it, as the OK button does.
        /// </summary>
        private void marine_pollutant_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if(e.KeyCode == Keys.Enter){
                this.Close();
            }
        }

        

        /// <summary>
        /// Sets up the custom OK button when it loads, with its background matched to the form's.
        /// </summary>
        private void OK__Load(object sender, System.EventArgs e)
        {
            OK_.setTipTxt = "OK";
            OK_.OK();
            OK_.SetBackColor(this.BackColor);
        }

        private void OK__Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        private void OK__KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if(e.KeyCode == Keys.Enter){
                this.Close();
            }
        }

        public string SetSubstance{
            set{
                this.SubstanceStr = value;
            }
        }
        
        public string SetShippingName{
            set{
                this.ShippingName = value;
            }
        }

	}
}
