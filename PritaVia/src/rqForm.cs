/*
 * Shows a dialog listing reportable quantities for substances whose names share a word with a
 * shipping name. The caller sets the shipping name before showing the form. On load,
 * LoadSubstanceFile reads a tab-separated embedded resource into ListOfSubstance, then rqForm_Load
 * looks for a row whose full name equals the shipping name. If one is found it is moved to the top
 * and LoadTable rebinds the grid with a red selection brush; otherwise the grid uses orange with
 * no row selected. Enter or the OK button closes the dialog.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
namespace PritaVia
{
	public class rqForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// One grid row: a substance name and the first token of its quantity column, both kept as
		/// text. The grid columns bind through the Substance and Pounds properties, since data
		/// binding reads properties, not fields.
		/// </summary>
		public class SubstanceStuct
		{
			public string Name;
			public string RqLbs;
			public SubstanceStuct(string name, string rqLbs)
			{
				this.Name = name;
				this.RqLbs = rqLbs;
			}
			public string Substance			{ get { return Name;}}
			public string Pounds			{ get { return RqLbs;}}
		}
		private System.Windows.Forms.DataGrid rqDataGrid;
		private System.Windows.Forms.Label MsgLabel;
		private EZ_BUTTON.EZBUTTON OK_;
		private string SubstanceStr=null;
		public string ShippingName=null;
		/// <summary>
		/// Rows matched by LoadSubstanceFile. The grid binds directly to this list, so reordering
		/// it changes the displayed order.
		/// </summary>
		private System.Collections.ArrayList ListOfSubstance=new System.Collections.ArrayList();
		/// <summary>
		/// Position of the row whose name equals the shipping name, or -1 when no row does.
		/// </summary>
		private int index=-1;

		private System.ComponentModel.Container components = null;

		public rqForm()
		{
			InitializeComponent();
		}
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
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(rqForm));
			this.rqDataGrid = new System.Windows.Forms.DataGrid();
			this.MsgLabel = new System.Windows.Forms.Label();
			this.OK_ = new EZ_BUTTON.EZBUTTON();
			((System.ComponentModel.ISupportInitialize)(this.rqDataGrid)).BeginInit();
			this.SuspendLayout();
			// 
			// rqDataGrid
			// 
			this.rqDataGrid.AllowNavigation = false;
			this.rqDataGrid.CaptionForeColor = System.Drawing.Color.Black;
			this.rqDataGrid.DataMember = "";
			this.rqDataGrid.Dock = System.Windows.Forms.DockStyle.Top;
			this.rqDataGrid.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.rqDataGrid.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.rqDataGrid.Location = new System.Drawing.Point(0, 0);
			this.rqDataGrid.Name = "rqDataGrid";
			this.rqDataGrid.PreferredColumnWidth = 380;
			this.rqDataGrid.ReadOnly = true;
			this.rqDataGrid.SelectionBackColor = System.Drawing.Color.Turquoise;
			this.rqDataGrid.Size = new System.Drawing.Size(826, 160);
			this.rqDataGrid.TabIndex = 0;
			// 
			// MsgLabel
			// 
            this.MsgLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.MsgLabel.ForeColor = System.Drawing.Color.Yellow;
			this.MsgLabel.Location = new System.Drawing.Point(13, 168);
			this.MsgLabel.Name = "MsgLabel";
			this.MsgLabel.Size = new System.Drawing.Size(371, 24);
			this.MsgLabel.TabIndex = 1;
			// 
			// OK_
			// 
			this.OK_.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(255)), ((System.Byte)(0)));
			this.OK_.Location = new System.Drawing.Point(728, 168);
			this.OK_.Name = "OK_";
			this.OK_.Size = new System.Drawing.Size(88, 48);
			this.OK_.TabIndex = 1;
			this.OK_.Click += new System.EventHandler(this.OK__Click);
			this.OK_.Load += new System.EventHandler(this.OK__Load);
			this.OK_.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OK__KeyDown);
			// 
			// rqForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.LightSteelBlue;
			this.ClientSize = new System.Drawing.Size(826, 220);
			this.Controls.Add(this.OK_);
			this.Controls.Add(this.MsgLabel);
			this.Controls.Add(this.rqDataGrid);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "rqForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Reportable Quantities";
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.rqForm_KeyDown);
			this.Load += new System.EventHandler(this.rqForm_Load);
			((System.ComponentModel.ISupportInitialize)(this.rqDataGrid)).EndInit();
			this.ResumeLayout(false);

		}
		public string SetSubstance
		{
			set
			{
				this.SubstanceStr=value;
			}
		}
		public string SetShippingName
		{
			set
			{
				this.ShippingName=value;
			}
		}
		/// <summary>
		/// Order matters here: the list must be filled before searching, and the grid is bound once
		/// before the match is known so that a list with no exact match still shows.
		/// </summary>
		private void rqForm_Load(object sender, System.EventArgs e)
		{
			LoadSubstanceFile(ShippingName);
			if(ListOfSubstance.Count>0)
			{
				SubstanceStuct ss;
				string a=null;
				for(int i=0; i<ListOfSubstance.Count;i++)
				{
					ss=(SubstanceStuct)ListOfSubstance[i];
					a=ss.Name.ToUpper().Trim();
					// Rewrites the public ShippingName with its upper-cased, trimmed form, so
					// callers reading it afterwards see that form.
					ShippingName=ShippingName.ToUpper().Trim();
					if(a==ShippingName)
					{
						index=i;
						break;
					}
				}
				LoadTable("orange");
				if(index == -1)
				{
					// With no exact match, this clears the default selection of the first row so
					// nothing looks picked.
					this.rqDataGrid.UnSelect(0);
					return;
				}
				// Moves the match to the front and rebinds, so row 0, the current position, is
				// highlighted in red. For example, [A, B, C] with a match at 2 becomes [C, A, B].
				rqDataGrid.DataSource=null;
				ss=(SubstanceStuct)ListOfSubstance[index];
				ListOfSubstance.RemoveAt(index);
				ListOfSubstance.Insert(0,ss);
				LoadTable("red");
			}
			else
			{
				// Nothing matched a word of the shipping name, or the resource could not be read.
				MsgLabel.Text="NO DATA";
			}
		}
		/// <summary>
		/// Rebuilds the grid's table style and binding; brush is handed to both column styles as
		/// their selection colour.
		/// </summary>
		private void LoadTable(string brush)
		{
			try
			{
				// Styles and data source are cleared first so the new style replaces the old one
				// when the list is bound again.
				rqDataGrid.TableStyles.Clear();

				rqDataGrid.DataSource=null;
				DataGridTableStyle tableStyleHeader=new DataGridTableStyle();
				// A DataGrid bound to a list uses the table style whose MappingName equals the
				// list's type name.
				tableStyleHeader.MappingName=ListOfSubstance.GetType().Name;
				tableStyleHeader.PreferredRowHeight=25;

				PropertyDescriptorCollection Pc=this.BindingContext[ListOfSubstance].GetItemProperties();
				RQAndMPColumnStyle textColHeader=new RQAndMPColumnStyle(Pc[ListOfSubstance.GetType().Name]);
				textColHeader.SetSelectBrush=brush;
				textColHeader.MappingName="Substance";
				textColHeader.HeaderText="Substance";
				textColHeader.Width=620;
				tableStyleHeader.GridColumnStyles.Add(textColHeader);
				textColHeader=new RQAndMPColumnStyle(Pc[ListOfSubstance.GetType().Name]);
				textColHeader.SetSelectBrush=brush;
				textColHeader.MappingName="Pounds";
				textColHeader.HeaderText="Weight in pounds";
				textColHeader.Width=150;
				tableStyleHeader.GridColumnStyles.Add(textColHeader);

				rqDataGrid.TableStyles.Add(tableStyleHeader);

				rqDataGrid.DataSource=ListOfSubstance;
				// Refresh makes the grid re-read the list after reordering, and position 0 makes
				// the first row current.
				CurrencyManager cm =(CurrencyManager)rqDataGrid.BindingContext[rqDataGrid.DataSource]; 
				cm.Refresh();
				cm.Position = 0;
			}
			catch
			{

			}
		}

        /// <summary>
        /// Adds a row for every resource line whose name shares a word with shippingName. Words are
        /// compared case-insensitively after stripping quotes, periods, slashes and commas from
        /// their ends. For example, the shipping name "Acetone, solution" yields ACETONE and
        /// SOLUTION, so a line whose first column is Acetone and second begins with 5000 is added
        /// as Acetone / 5000. shippingName must not be null, since it is split before the try
        /// block.
        /// </summary>
        private void LoadSubstanceFile(string shippingName)
        {
            string[] values = null;
            string s1 = null;
            string s2 = null;
            bool found = false;

            string[] nameArray = null;
            string[] shippanArray = null;

            shippanArray = shippingName.Split();
            string lineStr = null;

            string[] la = null;
            try
            {
                System.Reflection.Assembly assembly = this.GetType().Assembly;
                System.IO.Stream stream = assembly.GetManifestResourceStream("PritaVia.rq.txt");
                System.IO.StreamReader reader = new System.IO.StreamReader(stream);

                while ((lineStr = reader.ReadLine()) != null)
                {
                    found = false;
                    la = lineStr.Split('\t');
                    // Lines without exactly one tab are skipped.
                    if (la.Length == 2)
                    {
                        nameArray = la[0].Split();
                        for (int i = 0; i < shippanArray.Length; i++)
                        {
                            for (int k = 0; k < nameArray.Length; k++)
                            {
                                s1 = nameArray[k].Trim().ToUpper();
                                s2 = shippanArray[i].Trim().ToUpper();
                                s1 = s1.Trim(new char[] { '"', '.', '/', ',' });
                                s2 = s2.Trim(new char[] { '"', '.', '/', ',' });
                                if (s1 == s2)
                                {
                                    found = true;
                                    break;
                                }
                            }
                        }
                        if (found)
                        {
                            try
                            {
                                // Only the first whitespace-separated token of the second column
                                // is kept as the quantity.
                                values = la[1].Split();
                                ListOfSubstance.Add(new SubstanceStuct(la[0].Trim(), values[0]));
                            }
                            catch (Exception ex)
                            {
                                // A failure while adding a row is reported for that line and
                                // reading continues. If the custom dialog itself fails, a standard
                                // MessageBox is shown instead.
                                try
                                {
                                    MessageDialog errorMSG = new MessageDialog();
                                    errorMSG.ERROR();
                                    errorMSG.OK();
                                    errorMSG.MSG = ex.Message;
                                    errorMSG.ShowDialog();
                                    errorMSG.Dispose();
                                }
                                catch
                                {
                                    MessageBox.Show(ex.Message, "EZHazmat", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Reached when the resource cannot be opened or read; rows added before the
                // failure stay in the list.
                try
                {
                    MessageDialog errorMSG = new MessageDialog();
                    errorMSG.ERROR();
                    errorMSG.OK();
                    errorMSG.MSG = ex.Message;
                    errorMSG.ShowDialog();
                    errorMSG.Dispose();
                }
                catch
                {
                    MessageBox.Show(ex.Message, "EZHazmat", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                }
            }
        }

		/// <summary>
		/// Enter closes the dialog whether focus is on the form or on the OK button.
		/// </summary>
		private void rqForm_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if(e.KeyCode == Keys.Enter)
				this.Close();
		}

		private void OK__Load(object sender, System.EventArgs e)
		{
			// Sets up the OK button when it loads and matches its background to the form's.
			OK_.setTipTxt="OK";
			OK_.OK();
			OK_.SetBackColor(this.BackColor);
		}

		private void OK__Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		private void OK__KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if(e.KeyCode == Keys.Enter)
				this.Close();
		}
	}
}
