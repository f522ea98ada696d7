/*
 * Modal picker that shows a caller-supplied list of class/division strings and returns the one the
 * user chooses. Before showing the form, the caller sets the list and an optional shipping name
 * through the write-only properties, and Load copies them into the label and list box. Selecting
 * an item stores its text in Class, which GetClassID returns afterwards. The Closing handler
 * refuses every close until OK with a selection, or Cancel, sets closeIt, so the dialog ends only
 * through those buttons, each of which sets DialogResult.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using Microsoft.Win32;

 namespace PritaVia
{
	public class SelectClassIDDialogBox : System.Windows.Forms.Form
	{
		private System.Windows.Forms.ListBox ClassIDListBox;

		private System.Windows.Forms.Label SelectLabel;
		private System.Windows.Forms.Label shipNameLabel;
		private EZ_BUTTON.EZBUTTON Cancel_;
		private EZ_BUTTON.EZBUTTON OK_;

		/// <summary>
		/// Caller-supplied entries; GetClassIDList replaces the reference, and Load reads it only
		/// once, so later changes to the list do not reach the list box.
		/// </summary>
		private ArrayList ClassIDList = new ArrayList();
		/// <summary>
		/// Text of the current selection; null until the user picks an item, and the OK paths
		/// refuse to close while it is null.
		/// </summary>
		private string Class = null;
		private string str = null;
		
		private string shipping_name = null;

		/// <summary>
		/// Gate checked by the Closing handler; only the OK and Cancel paths set it to true.
		/// </summary>
		private bool closeIt = false;

		private System.ComponentModel.Container components = null;

		public SelectClassIDDialogBox()
		{
			InitializeComponent();
			try
			{
				// Optional background color from the local-machine registry; any failure opening,
				// reading or casting the value is swallowed, leaving the designer's Silver
				// background.
				RegistryKey DialogBoxesColorPrefValue = Registry.LocalMachine.OpenSubKey(@"Software\zalbero_DialogBoxesColorPref"); 
				if (DialogBoxesColorPrefValue != null)
				{
					this.BackColor = Color.FromArgb((int)DialogBoxesColorPrefValue.GetValue(@"Software\zalbero_DialogBoxesColorPref", true));
					DialogBoxesColorPrefValue.Close();
				}
			}
			catch
			{
			}
			// Runs after the registry step so the list box matches whichever background the form
			// ended up with.
			ClassIDListBox.BackColor = this.BackColor;
		}

	
		 ///  <summary> 
		 /// Clean up any resources being used.
		 /// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		 #region Windows Form Designer generated code
		 /// <summary>
		 /// Required method for Designer support - do not modify
		 /// the contents of this method with the code editor.
		 /// </summary>
		private void InitializeComponent()
		{
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(SelectClassIDDialogBox));
            this.ClassIDListBox = new System.Windows.Forms.ListBox();
            this.SelectLabel = new System.Windows.Forms.Label();
            this.shipNameLabel = new System.Windows.Forms.Label();
            this.Cancel_ = new EZ_BUTTON.EZBUTTON();
            this.OK_ = new EZ_BUTTON.EZBUTTON();
            this.SuspendLayout();
            // 
            // ClassIDListBox
            // 
            this.ClassIDListBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ClassIDListBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ClassIDListBox.ForeColor = System.Drawing.Color.Black;
            this.ClassIDListBox.ItemHeight = 20;
            this.ClassIDListBox.Location = new System.Drawing.Point(89, 112);
            this.ClassIDListBox.Name = "ClassIDListBox";
            this.ClassIDListBox.Size = new System.Drawing.Size(120, 82);
            this.ClassIDListBox.TabIndex = 0;
            this.ClassIDListBox.SelectedIndexChanged += new System.EventHandler(this.ClassIDListBox_SelectedIndexChanged);
            // 
            // SelectLabel
            // 
            this.SelectLabel.BackColor = System.Drawing.Color.Transparent;
            this.SelectLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SelectLabel.ForeColor = System.Drawing.Color.Black;
            this.SelectLabel.Location = new System.Drawing.Point(30, 64);
            this.SelectLabel.Name = "SelectLabel";
            this.SelectLabel.Size = new System.Drawing.Size(238, 32);
            this.SelectLabel.TabIndex = 3;
            this.SelectLabel.Text = "Select Proper Class/Division";
            this.SelectLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // shipNameLabel
            // 
            this.shipNameLabel.ForeColor = System.Drawing.Color.Blue;
            this.shipNameLabel.Location = new System.Drawing.Point(13, 16);
            this.shipNameLabel.Name = "shipNameLabel";
            this.shipNameLabel.Size = new System.Drawing.Size(272, 40);
            this.shipNameLabel.TabIndex = 13;
            this.shipNameLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // Cancel_
            // 
            this.Cancel_.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(0)))));
            this.Cancel_.Location = new System.Drawing.Point(64, 184);
            this.Cancel_.Name = "Cancel_";
            this.Cancel_.Size = new System.Drawing.Size(165, 48);
            this.Cancel_.TabIndex = 15;
            this.Cancel_.Visible = false;
            this.Cancel_.Click += new System.EventHandler(this.Cancel__Click);
            this.Cancel_.Load += new System.EventHandler(this.Cancel__Load);
            this.Cancel_.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Cancel__KeyDown);
            // 
            // OK_
            // 
            this.OK_.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(0)))));
            this.OK_.Location = new System.Drawing.Point(110, 216);
            this.OK_.Name = "OK_";
            this.OK_.Size = new System.Drawing.Size(79, 48);
            this.OK_.TabIndex = 0;
            this.OK_.Click += new System.EventHandler(this.OK__Click);
            this.OK_.Load += new System.EventHandler(this.OK__Load);
            this.OK_.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OK__KeyDown);
            // 
            // SelectClassIDDialogBox
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.Silver;
            this.ClientSize = new System.Drawing.Size(298, 292);
            this.Controls.Add(this.Cancel_);
            this.Controls.Add(this.OK_);
            this.Controls.Add(this.shipNameLabel);
            this.Controls.Add(this.SelectLabel);
            this.Controls.Add(this.ClassIDListBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(300, 300);
            this.MinimizeBox = false;
            this.Name = "SelectClassIDDialogBox";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Select The Appropriate Class/Division";
            this.Closing += new System.ComponentModel.CancelEventHandler(this.SelectClassIDDialogBox_Closing);
            this.Load += new System.EventHandler(this.SelectClassIDDialogBox_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.SelectClassIDDialogBox_Paint);
            this.ResumeLayout(false);

        }
		#endregion

		private void OKButton_Click(object sender, System.EventArgs e)
		{

			if(Class==null)
			{
				try
				{
					MessageDialog msg = new MessageDialog();
					msg.EXCLAMATION();
					msg.OK();
					msg.MSG = "Please select a class/Division number";
					msg.ShowDialog();
					msg.Dispose();
				}
				catch
				{
					MessageBox.Show("Please select a class/Division number","ZalbeRo",MessageBoxButtons.OK,MessageBoxIcon.Warning,MessageBoxDefaultButton.Button1);
				}									 		
			}
			else
			{
				closeIt =true;
				this.Close();
			}		
							
		}

		/// <summary>
		/// Keeps Class in step with the list box so the OK handlers can test it without reading the
		/// control.
		/// </summary>
		private void ClassIDListBox_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			Class = this.ClassIDListBox.SelectedItem.ToString();

		}

		private void SelectClassIDDialogBox_Load(object sender, System.EventArgs e)
		{
			if (shipping_name!=null && shipping_name != "")
			{
				this.shipNameLabel.Text = shipping_name;
			}

			// Items are added as their ToString text, so GetClassID returns a string even when the
			// caller's list held other objects.
			for (int i =0 ; i < ClassIDList.Count; i++)
			{
				str = ClassIDList[i].ToString();				
				ClassIDListBox.Items.Add(str);
			}

		}

		/// <summary>
		/// Setting e.Cancel blocks the title-bar close button and any other close not preceded by
		/// closeIt = true.
		/// </summary>
		private void SelectClassIDDialogBox_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if(!closeIt)
			{
				e.Cancel = true;
			}
		}

		public System.Collections.ArrayList GetClassIDList
		{
			set
			{
				this.ClassIDList = value;
			}
		}

		public string GetClassID
		{
			get
			{
				return Class;
			}
		}

		public string SetShippingName
		{
			set
			{
				this.shipping_name = value;
			}
		}

		/// <summary>
		/// Without a selection it shows a warning, using the program's MessageDialog and falling
		/// back to a standard MessageBox if that throws; with a selection it sets closeIt, reports
		/// OK and closes.
		/// </summary>
		private void OK__Click(object sender, System.EventArgs e)
		{
			if(Class==null)
			{
				try
				{
					MessageDialog msg = new MessageDialog();
					msg.EXCLAMATION();
					msg.OK();
					msg.MSG = "Please select a class/Division number";
					msg.ShowDialog();
					msg.Dispose();
				}
				catch
				{
					MessageBox.Show("Please select a class/Division number","ZalbeRo",MessageBoxButtons.OK,MessageBoxIcon.Warning,MessageBoxDefaultButton.Button1);
				}	
			}
			else
			{
				closeIt =true;
				this.DialogResult = DialogResult.OK;
				this.Close();
			}	
								 	
			
		}

		/// <summary>
		/// Same outcome as clicking OK, but only for the Enter key while this button has focus.
		/// </summary>
		private void OK__KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if(e.KeyCode==Keys.Enter)
			{
				if(Class==null)
				{
					try
					{
						MessageDialog msg = new MessageDialog();
						msg.EXCLAMATION();
						msg.OK();
						msg.MSG = "Please select a class/Division number";
						msg.ShowDialog();
						msg.Dispose();
					}
					catch
					{
						MessageBox.Show("Please select a class/Division number","ZalbeRo",MessageBoxButtons.OK,MessageBoxIcon.Warning,MessageBoxDefaultButton.Button1);
					}	
				}
				else
				{
					closeIt =true;
					this.DialogResult = DialogResult.OK;
					this.Close();
				}	
			}
		}

		/// <summary>
		/// Class keeps any earlier selection, so DialogResult.Cancel is what tells the caller
		/// nothing was confirmed.
		/// </summary>
		private void Cancel__Click(object sender, System.EventArgs e)
		{
			closeIt = true;
			this.DialogResult = DialogResult.Cancel;
			this.Close();
		}

		private void Cancel__KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if(e.KeyCode==Keys.Enter)
			{
				closeIt= true;
				this.DialogResult = DialogResult.Cancel;
				this.Close();
			}
		}

		/// <summary>
		/// The buttons' Load events run after the constructor, so SetBackColor picks up any
		/// registry color already applied to the form.
		/// </summary>
		private void OK__Load(object sender, System.EventArgs e)
		{
			OK_.setTipTxt = "OK";
			OK_.OK();				        
            OK_.SetBackColor(this.BackColor);
		}

		private void Cancel__Load(object sender, System.EventArgs e)
		{
			Cancel_.CANCEL();
            Cancel_.SetBackColor(this.BackColor);
			Cancel_.setTipTxt = "CANCEL";
		}

		/// <summary>
		/// Draws a translucent shadow behind the list box with five fills of alpha 50 and 20, each
		/// shifted 1 or 2 pixels right or down. The list box hides the overlap, so only strips
		/// along its right and bottom edges show. With the list box at (89,112) and 120 by 82 in
		/// size, the strips cover x 209 to 210 and y 194 to 195. Any drawing error is swallowed.
		/// </summary>
		private void SelectClassIDDialogBox_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			try
			{
				System.Drawing.Point upLeftCorner = new System.Drawing.Point (ClassIDListBox.Location.X, ClassIDListBox.Location.Y); 

				Brush darkerBrush = new SolidBrush(Color.FromArgb(50, Color.Black));
				Brush lighterBrush = new SolidBrush(Color.FromArgb(20, Color.Black));
				e.Graphics.FillRectangle(darkerBrush, upLeftCorner.X, upLeftCorner.Y + 1, ClassIDListBox.Width, ClassIDListBox.Height);
				e.Graphics.FillRectangle(darkerBrush, upLeftCorner.X + 1, upLeftCorner.Y, ClassIDListBox.Width, ClassIDListBox.Height);
				e.Graphics.FillRectangle(lighterBrush, upLeftCorner.X, upLeftCorner.Y + 1, ClassIDListBox.Width, ClassIDListBox.Height);
				e.Graphics.FillRectangle(lighterBrush, upLeftCorner.X, upLeftCorner.Y + 2, ClassIDListBox.Width, ClassIDListBox.Height);
				e.Graphics.FillRectangle(lighterBrush, upLeftCorner.X + 2, upLeftCorner.Y, ClassIDListBox.Width, ClassIDListBox.Height);

				darkerBrush.Dispose();
				lighterBrush.Dispose();
			}
			catch
			{
			}
		}

	}
}
