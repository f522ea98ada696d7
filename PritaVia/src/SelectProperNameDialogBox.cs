/*
 * Lets the user pick one proper shipping name from a list in a modal dialog. The caller sets
 * GetProperNameList and SetShippingName. Load then fills the list box and the label from them.
 * Picking an item stores its text in Proper. OK, by click or Enter, either warns the user or sets
 * closeIt and closes with DialogResult.OK, after which the caller reads GetProper.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using Microsoft.Win32;

namespace PritaVia
{
	/// <summary>
	/// Modal picker of the proper shipping name, used when the entries left for an ID differ only
	/// by name. It will not close until a name is chosen.
	/// </summary>
	public class SelectProperNameDialogBox : System.Windows.Forms.Form
	{
		private System.Windows.Forms.ListBox ProperNameListBox;
		private System.Windows.Forms.Label SelectLabel;
		private System.Windows.Forms.Label shipNameLabel;
		private EZ_BUTTON.EZBUTTON OK_;

		private ArrayList ProperNameList = new ArrayList();
		private string Proper = null;
		private string shipping_name = null;

		/// <summary>
		/// The Closing handler cancels every close while this is false.
		/// </summary>
		private bool closeIt = false;

		private System.ComponentModel.Container components = null;

		public SelectProperNameDialogBox()
		{
			InitializeComponent();
			try
			{
				// The colour comes from a LocalMachine key whose value name repeats the key path.
				// A missing key keeps the designer's Silver, and any failure, such as a missing
				// value whose default true fails the int cast, is swallowed.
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
			// The list box takes the form's colour whether or not the registry changed it.
			ProperNameListBox.BackColor = this.BackColor;
		}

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
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(SelectProperNameDialogBox));
			this.ProperNameListBox = new System.Windows.Forms.ListBox();
			this.SelectLabel = new System.Windows.Forms.Label();
			this.shipNameLabel = new System.Windows.Forms.Label();
			this.OK_ = new EZ_BUTTON.EZBUTTON();
			this.SuspendLayout();
			// 
			// ProperNameListBox
			// 
			this.ProperNameListBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.ProperNameListBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ProperNameListBox.ForeColor = System.Drawing.Color.Black;
			this.ProperNameListBox.HorizontalScrollbar = true;
			this.ProperNameListBox.ItemHeight = 20;
			this.ProperNameListBox.Location = new System.Drawing.Point(24, 112);
			this.ProperNameListBox.Name = "ProperNameListBox";
			this.ProperNameListBox.Size = new System.Drawing.Size(392, 102);
			this.ProperNameListBox.TabIndex = 0;
			this.ProperNameListBox.SelectedIndexChanged += new System.EventHandler(this.ProperNameListBox_SelectedIndexChanged);
			// 
			// SelectLabel
			// 
			this.SelectLabel.BackColor = System.Drawing.Color.Transparent;
			this.SelectLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.SelectLabel.ForeColor = System.Drawing.Color.Black;
			this.SelectLabel.Location = new System.Drawing.Point(24, 64);
			this.SelectLabel.Name = "SelectLabel";
			this.SelectLabel.Size = new System.Drawing.Size(392, 32);
			this.SelectLabel.TabIndex = 3;
			this.SelectLabel.Text = "Select Proper Shipping Name";
			this.SelectLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// shipNameLabel
			// 
			this.shipNameLabel.ForeColor = System.Drawing.Color.Blue;
			this.shipNameLabel.Location = new System.Drawing.Point(24, 16);
			this.shipNameLabel.Name = "shipNameLabel";
			this.shipNameLabel.Size = new System.Drawing.Size(392, 40);
			this.shipNameLabel.TabIndex = 13;
			this.shipNameLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// OK_
			// 
			this.OK_.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(0)))));
			this.OK_.Location = new System.Drawing.Point(180, 232);
			this.OK_.Name = "OK_";
			this.OK_.Size = new System.Drawing.Size(79, 48);
			this.OK_.TabIndex = 1;
			this.OK_.Click += new System.EventHandler(this.OK__Click);
			this.OK_.Load += new System.EventHandler(this.OK__Load);
			this.OK_.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OK__KeyDown);
			// 
			// SelectProperNameDialogBox
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.Silver;
			this.ClientSize = new System.Drawing.Size(440, 296);
			this.Controls.Add(this.OK_);
			this.Controls.Add(this.shipNameLabel);
			this.Controls.Add(this.SelectLabel);
			this.Controls.Add(this.ProperNameListBox);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SelectProperNameDialogBox";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Select The Proper Shipping Name";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.SelectProperNameDialogBox_Closing);
			this.Load += new System.EventHandler(this.SelectProperNameDialogBox_Load);
			this.ResumeLayout(false);

		}
		#endregion

		private void ProperNameListBox_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Stores the displayed string, which is the ToString text that Load added for this
			// entry.
			Proper = this.ProperNameListBox.SelectedItem.ToString();
		}

		/// <summary>
		/// The list and the shipping name are read here, so both are set before ShowDialog.
		/// </summary>
		private void SelectProperNameDialogBox_Load(object sender, System.EventArgs e)
		{
			if (shipping_name != null && shipping_name != "")
			{
				this.shipNameLabel.Text = shipping_name;
			}
			for (int i = 0; i < ProperNameList.Count; i++)
			{
				ProperNameListBox.Items.Add(ProperNameList[i].ToString());
			}
		}

		private void SelectProperNameDialogBox_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if (!closeIt)
			{
				e.Cancel = true;
			}
		}

		/// <summary>
		/// Write-only despite its name; set before Load.
		/// </summary>
		public System.Collections.ArrayList GetProperNameList
		{
			set
			{
				this.ProperNameList = value;
			}
		}

		/// <summary>
		/// The chosen name, null until a choice is made.
		/// </summary>
		public string GetProper
		{
			get
			{
				return Proper;
			}
		}

		public string SetShippingName
		{
			set
			{
				this.shipping_name = value;
			}
		}

		private void OK__Click(object sender, System.EventArgs e)
		{
			// Proper is null until an item has been selected, so OK with no choice only warns and
			// leaves closeIt false.
			if (Proper == null)
			{
				try
				{
					// Tries the program's own message dialog first and falls back to the standard
					// MessageBox if that throws.
					MessageDialog msg = new MessageDialog();
					msg.EXCLAMATION();
					msg.OK();
					msg.MSG = "Please select a proper shipping name";
					msg.ShowDialog();
					msg.Dispose();
				}
				catch
				{
					MessageBox.Show("Please select a proper shipping name", "ZalbeRo", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
				}
			}
			else
			{
				// closeIt first: under Mono, DialogResult raises Closing at once.
				closeIt = true;
				this.DialogResult = DialogResult.OK;
				this.Close();
			}
		}

		private void OK__KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Enter)
			{
				// Enter on the button takes the same path as a click.
				OK__Click(sender, e);
			}
		}

		private void OK__Load(object sender, System.EventArgs e)
		{
			// Gives the button its tip text and matches its background to the form's colour.
			OK_.setTipTxt = "OK";
			OK_.OK();
			OK_.SetBackColor(this.BackColor);
		}
	}
}
