/*
 * Runs a modal dialog that lets the user pick one city, state and zip record from a list read out
 * of embedded text resources. On Load it parses the zip resource into LookUpArray and fills the
 * state drop-down from a second resource. From then on, every change to the state or the prefix
 * text box rebuilds the filtered list temp and rebinds the grid to it. OK, Enter on OK, or a grid
 * double-click copies the current temp row into lookUpResult, which the Get properties read. The
 * Closing handler cancels every close until IsOKToClose is set. A VirtualKey form is toggled by
 * kb1 and kept just below the dialog.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Reflection;
using Microsoft.Win32;
using EZ_BUTTON;

namespace PritaVia
{
	/// <summary>
	/// Summary description for CityStateAddresses.
	/// </summary>
	public class CityStateAddresses : System.Windows.Forms.Form
	{
		private System.Windows.Forms.DataGrid LookUpCityStateDataGrid;
		public LookUp lookUpResult;
		private System.Windows.Forms.ComboBox StateAbrComboBox;
		/// <summary>
		/// Full record list that every filter pass scans; SetList can replace it before the form
		/// loads.
		/// </summary>
		public System.Collections.ArrayList LookUpArray;
		/// <summary>
		/// Filtered records currently bound to the grid; a grid row number is an index into this
		/// list.
		/// </summary>
		private System.Collections.ArrayList temp;
		private System.Windows.Forms.ImageList imageList1;
		/// <summary>
		/// True while the virtual keyboard is shown by kb1, so the next click or Enter hides it
		/// instead.
		/// </summary>
		private bool kebInit;
		private EZ_BUTTON.EZBUTTON ok;
		private EZ_BUTTON.EZBUTTON kb1;
		private System.ComponentModel.IContainer components;

		private TextBox textBox;
		private EZ_BUTTON.EZBUTTON Cancel_;
		private VirtualKey keyb;
		/// <summary>
		/// Gate read by the Closing handler; closes requested while it is false are cancelled.
		/// </summary>
		bool IsOKToClose;
		public CityStateAddresses()
		{
			IsOKToClose = false;
			LookUpArray = new System.Collections.ArrayList();
			temp = new System.Collections.ArrayList();
			kebInit = false;
			keyb = new VirtualKey();
			InitializeComponent();
			try 
			{
				// A missing key leaves the designer colour. A missing value makes GetValue return
				// the boolean default, so the int cast throws and the empty catch keeps the
				// designer colour.
				Microsoft.Win32.RegistryKey ReyKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("Software\\zalbero_DialogBoxesColorPref");
				if (ReyKey != null)
				{
					int passedColor = (int)ReyKey.GetValue("Software\\zalbero_DialogBoxesColorPref", true);
					System.Drawing.Color BG_Color = System.Drawing.Color.FromArgb(passedColor);
					this.BackColor = BG_Color;
					ReyKey.Close();
				}

			} 
			catch {}
			this.Location = new Point(this.Location.X, 100);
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
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(CityStateAddresses));
			this.LookUpCityStateDataGrid = new System.Windows.Forms.DataGrid();
			this.StateAbrComboBox = new System.Windows.Forms.ComboBox();
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.ok = new EZ_BUTTON.EZBUTTON();
			this.kb1 = new EZ_BUTTON.EZBUTTON();
			this.textBox = new System.Windows.Forms.TextBox();
			this.Cancel_ = new EZ_BUTTON.EZBUTTON();
			((System.ComponentModel.ISupportInitialize)(this.LookUpCityStateDataGrid)).BeginInit();
			this.SuspendLayout();
			// 
			// LookUpCityStateDataGrid
			// 
			this.LookUpCityStateDataGrid.AlternatingBackColor = System.Drawing.Color.GhostWhite;
			this.LookUpCityStateDataGrid.BackColor = System.Drawing.Color.GhostWhite;
			this.LookUpCityStateDataGrid.BackgroundColor = System.Drawing.Color.Lavender;
			this.LookUpCityStateDataGrid.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.LookUpCityStateDataGrid.CaptionBackColor = System.Drawing.Color.RoyalBlue;
			this.LookUpCityStateDataGrid.CaptionFont = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
			this.LookUpCityStateDataGrid.CaptionForeColor = System.Drawing.Color.White;
			this.LookUpCityStateDataGrid.CaptionText = "Look Up City And State";
			this.LookUpCityStateDataGrid.DataMember = "";
			this.LookUpCityStateDataGrid.Dock = System.Windows.Forms.DockStyle.Top;
			this.LookUpCityStateDataGrid.FlatMode = true;
			this.LookUpCityStateDataGrid.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
			this.LookUpCityStateDataGrid.ForeColor = System.Drawing.Color.MidnightBlue;
			this.LookUpCityStateDataGrid.GridLineColor = System.Drawing.Color.RoyalBlue;
			this.LookUpCityStateDataGrid.HeaderBackColor = System.Drawing.Color.MidnightBlue;
			this.LookUpCityStateDataGrid.HeaderFont = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
			this.LookUpCityStateDataGrid.HeaderForeColor = System.Drawing.Color.Lavender;
			this.LookUpCityStateDataGrid.LinkColor = System.Drawing.Color.Teal;
			this.LookUpCityStateDataGrid.Location = new System.Drawing.Point(0, 0);
			this.LookUpCityStateDataGrid.Name = "LookUpCityStateDataGrid";
			this.LookUpCityStateDataGrid.ParentRowsBackColor = System.Drawing.Color.Lavender;
			this.LookUpCityStateDataGrid.ParentRowsForeColor = System.Drawing.Color.MidnightBlue;
			this.LookUpCityStateDataGrid.ReadOnly = true;
			this.LookUpCityStateDataGrid.SelectionBackColor = System.Drawing.Color.Teal;
			this.LookUpCityStateDataGrid.SelectionForeColor = System.Drawing.Color.PaleGreen;
			this.LookUpCityStateDataGrid.Size = new System.Drawing.Size(898, 328);
			this.LookUpCityStateDataGrid.TabIndex = 5;
			this.LookUpCityStateDataGrid.DoubleClick += new System.EventHandler(this.LookUpCityStateDataGrid_DoubleClick);
			// 
			// StateAbrComboBox
			// 
			this.StateAbrComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.StateAbrComboBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((System.Byte)(0)));
			this.StateAbrComboBox.ForeColor = System.Drawing.SystemColors.HotTrack;
			this.StateAbrComboBox.Location = new System.Drawing.Point(264, 336);
			this.StateAbrComboBox.Name = "StateAbrComboBox";
			this.StateAbrComboBox.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.StateAbrComboBox.Size = new System.Drawing.Size(336, 28);
			this.StateAbrComboBox.TabIndex = 0;
			this.StateAbrComboBox.TextChanged += new System.EventHandler(this.StateAbrComboBox_TextChanged);
			this.StateAbrComboBox.SelectedValueChanged += new System.EventHandler(this.StateAbrComboBox_SelectedValueChanged);
			// 
			// imageList1
			// 
			this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
			this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// ok
			// 
			this.ok.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(255)), ((System.Byte)(0)));
			this.ok.Location = new System.Drawing.Point(8, 336);
			this.ok.Name = "ok";
			this.ok.Size = new System.Drawing.Size(88, 48);
			this.ok.TabIndex = 2;
			this.ok.Click += new System.EventHandler(this.ok_Click);
			this.ok.Load += new System.EventHandler(this.ok_Load);
			this.ok.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ok_KeyDown);
			// 
			// kb1
			// 
			this.kb1.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			this.kb1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(255)), ((System.Byte)(0)));
			this.kb1.Location = new System.Drawing.Point(816, 338);
			this.kb1.Name = "kb1";
			this.kb1.Size = new System.Drawing.Size(80, 48);
			this.kb1.TabIndex = 4;
			this.kb1.Click += new System.EventHandler(this.kb1_Click);
			this.kb1.Load += new System.EventHandler(this.kb1_Load);
			this.kb1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.kb1_KeyDown);
			// 
			// textBox
			// 
			this.textBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.textBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((System.Byte)(0)));
			this.textBox.ForeColor = System.Drawing.SystemColors.HotTrack;
			this.textBox.Location = new System.Drawing.Point(608, 336);
			this.textBox.Name = "textBox";
			this.textBox.Size = new System.Drawing.Size(200, 26);
			this.textBox.TabIndex = 1;
			this.textBox.Text = "";
			this.textBox.TextChanged += new System.EventHandler(this.textBox_TextChanged);
			// 
			// Cancel_
			// 
			this.Cancel_.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(255)), ((System.Byte)(0)));
			this.Cancel_.Location = new System.Drawing.Point(88, 336);
			this.Cancel_.Name = "Cancel_";
			this.Cancel_.Size = new System.Drawing.Size(152, 48);
			this.Cancel_.TabIndex = 3;
			this.Cancel_.Click += new System.EventHandler(this.Cancel__Click);
			this.Cancel_.Load += new System.EventHandler(this.Cancel__Load);
			this.Cancel_.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Cancel__KeyDown);
			// 
			// CityStateAddresses
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(898, 388);
			this.Controls.Add(this.Cancel_);
			this.Controls.Add(this.textBox);
			this.Controls.Add(this.kb1);
			this.Controls.Add(this.ok);
			this.Controls.Add(this.StateAbrComboBox);
			this.Controls.Add(this.LookUpCityStateDataGrid);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "CityStateAddresses";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Look Up City And State";
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CityStateAddresses_KeyDown);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.CityStateAddresses_Closing);
			this.Load += new System.EventHandler(this.CityStateAddresses_Load);
			this.LocationChanged += new System.EventHandler(this.CityStateAddresses_LocationChanged);
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.CityStateAddresses_Paint);
			((System.ComponentModel.ISupportInitialize)(this.LookUpCityStateDataGrid)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		private void CityStateAddresses_Load(object sender, System.EventArgs e)
		{
			// Order matters: records must be loaded before any filtering. Setting SelectedIndex
			// raises SelectedValueChanged, which already filters once. The last call then rebinds
			// the grid to the filtered temp, so OnOK's row index points into temp.
			GetCityStateZip();
			LoadCityAndStateComboBox();
			StateAbrComboBox.SelectedIndex = 0;
			LoadLookUpDataGrid(LookUpArray);
			GetCityByAlpha(textBox.Text.Trim());
			textBox.Focus();
		}
		#region LoadCityAndStateComboBox()
		private void LoadCityAndStateComboBox()
		{
			string cityState = null;
			Assembly assem = this.GetType().Assembly;
			Stream s ;
			// If the resource is absent, s is null and the StreamReader constructor throws, which
			// lands in the catch below. Each line becomes one drop-down item unchanged.
			s = assem.GetManifestResourceStream("PritaVia.CityState.txt");
			try
			{
				StreamReader cityStateSR = new StreamReader(s);
				while((cityState = cityStateSR.ReadLine()) != null)
					StateAbrComboBox.Items.Add(cityState);
			}
			catch(Exception ee)
			{
				try
				{
					// If the custom dialog itself fails, the plain MessageBox below still shows
					// the error.
					MessageDialog msgInfo = new MessageDialog();
					msgInfo.ERROR();
					msgInfo.OK();
					msgInfo.MSG = ee.Message;
					msgInfo.ShowDialog();
					msgInfo.Dispose();
				}
				catch
				{
					MessageBox.Show(ee.Message);
				}
			}
		}
		#endregion
		#region GetCityStateZip();
		private void GetCityStateZip()
		{
			string cityStateZip = null;
			string state = null;
			string city = null;
			string zip = null;
			string[] cityAndState = null;

			Assembly assem = this.GetType().Assembly;
			Stream s ;
			s = assem.GetManifestResourceStream("PritaVia.Zips.txt");
			
			string readtemp = null;
			try
			{
				StreamReader cityStateZipSR = new StreamReader(s);
				while((readtemp = cityStateZipSR.ReadLine()) != null)
				{
					cityStateZip = readtemp;
					//split string into array of strings
					cityAndState = cityStateZip.Split('|');

					// Field 0 is ignored and lines with fewer than four fields are skipped;
					// "0|NY|ALBANY|12207" yields LookUp("ALBANY", "NY", "12207").
					if (cityAndState.Length > 3)
					{
						//get city and state into a string
						state = cityAndState[1].Trim();
						city = cityAndState[2].Trim();
						zip = cityAndState[3].Trim();
						
						// Records are appended to whatever list SetList supplied, and the RemoveAt
						// below then drops that list's first element. With no records at all,
						// RemoveAt throws and the error dialog appears.
						LookUpArray.Add(new LookUp(city, state, zip));
					}
		
				}
				//remove first element, the file's header line
				LookUpArray.RemoveAt(0);
			}
			catch(Exception ee)
			{
				try
				{
					MessageDialog msgInfo = new MessageDialog();
					msgInfo.ERROR();
					msgInfo.OK();
					msgInfo.MSG = ee.Message;
					msgInfo.ShowDialog();
					msgInfo.Dispose();
				}
				catch
				{
					MessageBox.Show(ee.Message);
				}
			}
		}
		#endregion
		#region private void button1_Click(object sender, System.EventArgs e)
		private void button1_Click(object sender, System.EventArgs e)
		{
			int rowToAdd = 0;
			rowToAdd = LookUpCityStateDataGrid.CurrentCell.RowNumber;
			if (temp.Count > 0)
			{
				lookUpResult = (LookUp)temp[rowToAdd];
			}
			else
			{
				// The grid shows only the filtered list; with no match there is no result.
				lookUpResult = null;
			}
			this.Close();
		}
		#endregion
		#region LoadLookUpDataGrid(ArrayList arrayList)
		private void LoadLookUpDataGrid(ArrayList arrayList)
		{
			//load the data grid
			//Remove existing tableStyles
			LookUpCityStateDataGrid.TableStyles.Clear();
			LookUpCityStateDataGrid.DataSource = null;
			DataGridTableStyle mainTableStyle = new DataGridTableStyle();
			// The grid applies a table style only when MappingName equals the bound list's type
			// name, here "ArrayList" for both LookUpArray and temp.
			mainTableStyle.MappingName = LookUpArray.GetType().Name;
			// Set other properties.
			mainTableStyle.PreferredRowHeight = 23;

			PropertyDescriptorCollection pdc = BindingContext[arrayList].GetItemProperties();

			//load city table column
			CityStateColumnStyle column = new CityStateColumnStyle(pdc[arrayList.GetType().Name]);
			// Each column's MappingName must equal a LookUp property name for the grid to fill it;
			// widths 710 + 70 + 70 fit inside the 898-pixel grid.
			column.MappingName = "City";
			column.HeaderText = "City";
			column.Alignment = HorizontalAlignment.Left;
			column.Width = 710;
			mainTableStyle.GridColumnStyles.Add(column);

			//load state table column

			column = new CityStateColumnStyle(pdc[arrayList.GetType().Name]);
			column.MappingName = "State";
			column.HeaderText = "State";
			column.Alignment = HorizontalAlignment.Left;
			column.Width = 70;
			mainTableStyle.GridColumnStyles.Add(column);

			//load zip table column

			column = new CityStateColumnStyle(pdc[arrayList.GetType().Name]);
			column.MappingName = "Zip";
			column.HeaderText = "Zip";
			column.Alignment = HorizontalAlignment.Left;
			column.Width = 70;
			mainTableStyle.GridColumnStyles.Add(column);

			LookUpCityStateDataGrid.TableStyles.Add(mainTableStyle);

			//finally load the datagrid
			LookUpCityStateDataGrid.DataSource = arrayList;
			// Refreshing and moving to position 0 puts the selection on the first row after every
			// rebind, so a stale row number cannot outlast a new filter.
			CurrencyManager cm = (CurrencyManager)LookUpCityStateDataGrid.BindingContext[LookUpCityStateDataGrid.DataSource];
			cm.Refresh();
			cm.Position = 0;
		}
		#endregion

		/// <summary>
		/// Shows only the selected state's cities that begin with "a" or "A".
		/// </summary>
		private void AButton_Click(object sender, System.EventArgs e)
		{
			GetCityByAlpha("a");
		}

		private void BButton_Click(object sender, System.EventArgs e)
		{
			GetCityByAlpha("b");
		}

		private void CButton_Click(object sender, System.EventArgs e)
		{
			GetCityByAlpha("c");
		}

		#region void GetCityByAlpha(string alpha)
		void GetCityByAlpha(string alpha)
		{
			string[] cityAndState = null;
			string State = null;
			// Split(null) splits on whitespace and the last token is taken as the state code, e.g.
			// "New York NY" gives "NY", so drop-down lines must end with the code.
			cityAndState = StateAbrComboBox.Text.Split(null);
			if (cityAndState.Length > 0)
			{
				State = cityAndState[cityAndState.Length -1];
				State = State.Trim().ToUpper();
			}
		

			// Rebuilt from scratch each time; an empty prefix matches every city of the state
			// because StartsWith("") is true.
			temp.Clear();
			for (int i=0; i<LookUpArray.Count;i++)
			{
				try
				{
					//get city and state info from array
					LookUp lk = (LookUp)LookUpArray[i];
			
					//check the alpha, state, if so add to a list of array
					if (lk.City.StartsWith(alpha)||lk.City.StartsWith(alpha.ToUpper()))
					{
						if (lk.State == State)
						{
							temp.Add(new LookUp(lk.City, lk.State, lk.Zip));
						}
					}
				}
				catch{}
			}
			//load the data grid
			LoadLookUpDataGrid(temp);
		}
		#endregion

		#region private void CityStateAddresses_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		/// <summary>
		/// KeyPreview lets the form see Escape first, but this Close is cancelled by the Closing
		/// handler unless IsOKToClose is already true.
		/// </summary>
		private void CityStateAddresses_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Escape)
				this.Close();
		}
		#endregion 

		private void ok_Load(object sender, System.EventArgs e)
		{
			ok.setTipTxt = "OK";
			ok.OK();
			ok.SetBackColor(this.BackColor);
		}

		private void ok_Click(object sender, System.EventArgs e)
		{
			OnOK();
		}
		void OnOK()
		{
			try
			{
				// The keyboard is only minimized here; the Closing handler closes it once the
				// close is allowed.
				keyb.WindowState = FormWindowState.Minimized;
			}
			catch{}

			int rowToAdd = 0;
			// The current cell's row number indexes temp because the grid is bound to temp.
			rowToAdd = LookUpCityStateDataGrid.CurrentCell.RowNumber;
			if (temp.Count > 0)
			{
				lookUpResult = (LookUp)temp[rowToAdd];
			}
			else
			{
				// The grid shows only the filtered list; with no match there is no result.
				lookUpResult = null;
			}

			// Must be set before Close, otherwise the Closing handler cancels the close.
			IsOKToClose = true;
			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		/// <summary>
		/// This is valid only after OK has set lookUpResult; after Cancel, or OK with no match, it
		/// is null and the getter throws.
		/// </summary>
		public string GetState
		{
			get
			{
				return lookUpResult.State;
			}
		}

		public string GetZip
		{
			get
			{
				return lookUpResult.Zip;
			}
		}

		public string GetCity
		{
			get
			{
				// Returns the city in title case, e.g. "SAN JOSE" becomes "San Jose".
				return MakeCityLowerCaps(lookUpResult.City);

			}
		}

		public ArrayList SetList
		{
			set
			{
				// Must be set before Load, because Load appends file records to this list.
				this.LookUpArray = value;
			}
		}

		public string MakeCityLowerCaps(string city)
		{
			string result = null;
			string[] cityWords;
			string singleWord = null;
			try
			{
				// Each word is lower-cased and then gets an upper-case first letter. A run of
				// spaces yields empty words that keep the spacing. A null city makes Trim throw,
				// and the outer catch returns it unchanged.
				cityWords = city.Trim().Split(null);

				foreach (string getWord in cityWords)
				{
					singleWord = getWord;
					singleWord = singleWord.Trim().ToLower();
					char[] lookUpChars = singleWord.ToCharArray();
					for (int p = 0; p < lookUpChars.Length; p++)
					{
						try
						{
							if (p == 0)
							{
								char eachChar = lookUpChars[p];
								eachChar = Char.ToUpper(eachChar);
								result += eachChar.ToString();
							}
							else
							{
								result += lookUpChars[p].ToString();
							}
						}
						catch
						{
							return city;
						}
					}
					result += " ";
				}
				result = result.Trim();
				return result;
			}
			catch
			{
				return city;
			}
		}
		private void kb1_Click(object sender, System.EventArgs e)
		{
			// Toggles the keyboard form, with kebInit recording which state it is in.
			if (kebInit)
			{
				try
				{
					keyb.Close();
					kebInit = false;
				}
				catch{}
			}
			else if (kebInit == false)
			{
				keyb.Show();
				keyb.WindowState = FormWindowState.Normal;
				try
				{
					// Centres the keyboard under the dialog: a dialog at x = 100, width 904, and a
					// keyboard 600 wide gives x = 100 + 452 - 300 = 252, with y at the dialog's
					// bottom edge.
					keyb.Location = new Point((this.Width/2 + this.Location.X) - keyb.Width/2, this.Location.Y + this.Height);
				}catch{}
				kebInit = true;
				textBox.Focus();
			}
		}

		private void kb1_Load(object sender, System.EventArgs e)
		{
			kb1.setTipTxt = "Virtual keyboard";
			kb1.KEYBOARD();
			kb1.SetBackColor(this.BackColor);

		}

		private void kb1_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Enter on the keyboard button does the same toggle as a click.
			if (e.KeyCode == Keys.Enter)
			{
				if (kebInit)
				{
					try
					{
						keyb.Close();
						kebInit = false;
					}
					catch{}
				}
				else if (kebInit == false)
				{
					keyb.Show();
					keyb.WindowState = FormWindowState.Normal;
					try
					{
						keyb.Location = new Point((this.Width/2 + this.Location.X) - keyb.Width/2, this.Location.Y + this.Height);
					}catch{}
					kebInit = true;
					textBox.Focus();
				}
			}
		}

		private void textBox_TextChanged(object sender, System.EventArgs e)
		{
			// Refilters on every keystroke, using the trimmed text as the city prefix.
			GetCityByAlpha(textBox.Text.Trim());
		}

		private void CityStateAddresses_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Blocks Escape, the title-bar close and any other close until OK or Cancel has set
			// IsOKToClose.
			if(IsOKToClose == false)
			{
				e.Cancel = true;
				return;
			}

			try
			{
				// End is set on the keyboard form before it is closed along with this dialog.
				keyb.End = true;
				keyb.Close();
			}
			catch{}		
		}

		private void StateAbrComboBox_TextChanged(object sender, System.EventArgs e)
		{
			try
			{
				// Refilters using the new state and the current prefix; any exception is
				// swallowed.
				GetCityByAlpha(textBox.Text.Trim());
			}
			catch{}		
		}

		private void StateAbrComboBox_SelectedValueChanged(object sender, System.EventArgs e)
		{
			try
			{
				GetCityByAlpha(textBox.Text.Trim());
			}
			catch{}		
		}

		private void Cancel__Load(object sender, System.EventArgs e)
		{
			Cancel_.setTipTxt = "CANCEL";
			Cancel_.CANCEL();
			Cancel_.SetBackColor(this.BackColor);

		}

		private void Cancel__Click(object sender, System.EventArgs e)
		{
			// On a form shown modally, setting DialogResult closes it. IsOKToClose is set first so
			// Closing lets it through, and lookUpResult is left unchanged.
			IsOKToClose = true;
			this.DialogResult = DialogResult.Cancel;
			return;		
		}

		private void Cancel__KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Enter)
			{
				IsOKToClose = true;
				this.DialogResult = DialogResult.Cancel;
				return;		
			}
		}

		private void CityStateAddresses_LocationChanged(object sender, System.EventArgs e)
		{
			try
			{
				// Keeps the shown, unminimized keyboard glued below the dialog while the dialog is
				// dragged.
				if (kebInit && keyb.WindowState == FormWindowState.Normal)
				{
					keyb.Location = new Point((this.Width/2 + this.Location.X) - keyb.Width/2, this.Location.Y + this.Height);
				}
			}
			catch{}		
		}

		private void ok_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Enter)
			{
				OnOK();
			}
		}
		#region CityStateAddresses_Paint
		private void CityStateAddresses_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			try
			{
				Point p = new Point(textBox.Location.X, textBox.Location.Y);
				// Two translucent black brushes, alpha 50 and 20, offset by 1 to 2 pixels, paint a
				// soft shadow behind the text box. Only the strip to its right and below it shows.
				Brush br = new SolidBrush(Color.FromArgb(50, Color.Black));
				Brush brL = new SolidBrush(Color.FromArgb(20, Color.Black));
				e.Graphics.FillRectangle(br, p.X, p.Y + 1, textBox.Width, textBox.Height);
				e.Graphics.FillRectangle(br, p.X + 1, p.Y, textBox.Width, textBox.Height);
				e.Graphics.FillRectangle(brL, p.X, p.Y + 1, textBox.Width, textBox.Height);
				e.Graphics.FillRectangle(brL, p.X, p.Y + 2, textBox.Width, textBox.Height);
				e.Graphics.FillRectangle(brL, p.X + 2, p.Y, textBox.Width, textBox.Height);
				br.Dispose();
				brL.Dispose();
			}
			catch{}
		}
		#endregion

		private void LookUpCityStateDataGrid_DoubleClick(object sender, System.EventArgs e)
		{
			try
			{
				// Same as OK; exceptions are swallowed, e.g. when the grid has no current cell.
				OnOK();
			}
			catch{}
		}
	}
}
