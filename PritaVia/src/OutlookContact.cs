/*
 * Opens Outlook through COM interop when the form loads and collects every ContactItem from the
 * default contacts folder into a list. That list is bound to a read-only grid with seven fixed
 * columns. OK or a double-click copies the current row's name, mailing address and business phone
 * into private fields and sets Selected, while Cancel only sets the dialog result. The caller
 * reads the Get properties afterwards, and they stay null and false until a row is taken. If
 * Outlook cannot be opened, an error is shown and the grid stays empty.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace PritaVia
{
	/// <summary>
	/// Lists the contacts of Outlook's contacts folder; the one picked is handed back through the
	/// Get properties.
	/// </summary>
	public class OutlookContact : System.Windows.Forms.Form
	{
		private System.Windows.Forms.DataGrid ContactsDataGrid;
		private EZ_BUTTON.EZBUTTON ok;
		private EZ_BUTTON.EZBUTTON cancel;
		/// <summary>
		/// Holds the ContactItem objects in grid row order, so a row index picks its contact
		/// directly.
		/// </summary>
		private ArrayList Contacts = new ArrayList();
		private bool Selected = false;
		private string First = null;
		private string Last = null;
		private string Street = null;
		private string City = null;
		private string State = null;
		private string Zip = null;
		private string Phone = null;
		private System.ComponentModel.Container components = null;

		public OutlookContact()
		{
			InitializeComponent();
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(OutlookContact));
			this.ContactsDataGrid = new System.Windows.Forms.DataGrid();
			this.ok = new EZ_BUTTON.EZBUTTON();
			this.cancel = new EZ_BUTTON.EZBUTTON();
			((System.ComponentModel.ISupportInitialize)(this.ContactsDataGrid)).BeginInit();
			this.SuspendLayout();
			// 
			// ContactsDataGrid
			// 
			this.ContactsDataGrid.BackgroundColor = System.Drawing.Color.Gray;
			this.ContactsDataGrid.CaptionText = "Outlook Contacts";
			this.ContactsDataGrid.DataMember = "";
			this.ContactsDataGrid.Dock = System.Windows.Forms.DockStyle.Top;
			this.ContactsDataGrid.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.ContactsDataGrid.Location = new System.Drawing.Point(0, 0);
			this.ContactsDataGrid.Name = "ContactsDataGrid";
			this.ContactsDataGrid.ReadOnly = true;
			this.ContactsDataGrid.Size = new System.Drawing.Size(760, 328);
			this.ContactsDataGrid.TabIndex = 0;
			this.ContactsDataGrid.DoubleClick += new System.EventHandler(this.ContactsDataGrid_DoubleClick);
			// 
			// ok
			// 
			this.ok.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(255)), ((System.Byte)(0)));
			this.ok.Location = new System.Drawing.Point(8, 336);
			this.ok.Name = "ok";
			this.ok.Size = new System.Drawing.Size(88, 48);
			this.ok.TabIndex = 1;
			this.ok.Click += new System.EventHandler(this.ok_Click);
			this.ok.Load += new System.EventHandler(this.ok_Load);
			// 
			// cancel
			// 
			this.cancel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(255)), ((System.Byte)(0)));
			this.cancel.Location = new System.Drawing.Point(104, 336);
			this.cancel.Name = "cancel";
			this.cancel.Size = new System.Drawing.Size(112, 48);
			this.cancel.TabIndex = 2;
			this.cancel.Click += new System.EventHandler(this.cancel_Click);
			this.cancel.Load += new System.EventHandler(this.cancel_Load);
			// 
			// OutlookContact
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.Gainsboro;
			this.ClientSize = new System.Drawing.Size(760, 390);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
			this.cancel,
			this.ok,
			this.ContactsDataGrid});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "OutlookContact";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Import Contact From Outlook";
			this.Load += new System.EventHandler(this.OutlookContact_Load);
			((System.ComponentModel.ISupportInitialize)(this.ContactsDataGrid)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		private void OutlookContact_Load(object sender, System.EventArgs e)
		{
			try
			{
				Microsoft.Office.Interop.Outlook._Application outlook = new Microsoft.Office.Interop.Outlook.Application();
				Microsoft.Office.Interop.Outlook.MAPIFolder folder = outlook.Session.GetDefaultFolder(Microsoft.Office.Interop.Outlook.OlDefaultFolders.olFolderContacts);
				// The folder can hold items other than contacts, and only ContactItem objects are
				// kept, so every list element can be cast in OnOK.
				foreach (object item in folder.Items)
				{
					if (item is Microsoft.Office.Interop.Outlook.ContactItem)
					{
						Contacts.Add(item);
					}
				}
			}
			catch
			{
				// The custom dialog is tried first, and if it throws, a plain MessageBox shows the
				// same text.
				try
				{
					MessageDialog msg = new MessageDialog();
					msg.OK();
					msg.EXCLAMATION();
					msg.MSG = "Error opening Outlook, or Outlook might not be installed on your machine";
					msg.ShowDialog();
					msg.Dispose();
				}
				catch
				{
					MessageBox.Show("Error opening Outlook, or Outlook might not be installed on your machine");
				}
			}

			// With no contacts, the grid gets no table style and no data source.
			if (Contacts.Count > 0)
			{
				LoadContactsDataGrid();
			}
		}

		private void LoadContactsDataGrid()
		{
			DataGridTableStyle ts = new DataGridTableStyle();
			// The style applies to a bound ArrayList only when MappingName is its type name.
			ts.MappingName = Contacts.GetType().Name;
			ts.PreferredRowHeight = 22;
			// Descriptors come from the list's binding context, so each column style is built on a
			// property of the bound items.
			PropertyDescriptorCollection pdc = BindingContext[Contacts].GetItemProperties();

			string[] names = new string[] { "FirstName", "LastName", "MailingAddressStreet", "MailingAddressCity", "MailingAddressState", "MailingAddressPostalCode", "BusinessTelephoneNumber" };
			string[] headers = new string[] { "First", "Last", "Address", "City", "State", "Zip", "Phone" };
			int[] widths = new int[] { 90, 130, 170, 110, 45, 60, 110 };
			for (int i = 0; i < names.Length; i++)
			{
				// One index ties names, headers and widths together, so the three arrays must keep
				// the same length and order; for example, i = 4 maps MailingAddressState to header
				// "State", 45 pixels wide.
				OutlookColumnStyle column = new OutlookColumnStyle(pdc[names[i]]);
				column.MappingName = names[i];
				column.HeaderText = headers[i];
				column.Width = widths[i];
				ts.GridColumnStyles.Add(column);
			}
			// Clearing first leaves this style as the only one the grid can match.
			ContactsDataGrid.TableStyles.Clear();
			ContactsDataGrid.TableStyles.Add(ts);
			ContactsDataGrid.DataSource = Contacts;
		}

		/// <summary>
		/// Takes the contact of the current row; with no contacts nothing is selected.
		/// </summary>
		private void OnOK()
		{
			if (Contacts.Count > 0)
			{
				// CurrentRowIndex is used as an index into Contacts, which relies on the grid rows
				// matching the list order.
				Microsoft.Office.Interop.Outlook.ContactItem contact = (Microsoft.Office.Interop.Outlook.ContactItem)Contacts[ContactsDataGrid.CurrentRowIndex];
				First = contact.FirstName;
				Last = contact.LastName;
				Street = contact.MailingAddressStreet;
				City = contact.MailingAddressCity;
				State = contact.MailingAddressState;
				Zip = contact.MailingAddressPostalCode;
				Phone = contact.BusinessTelephoneNumber;
				Selected = true;
			}
			// The result is OK even when nothing was selected, so callers tell the cases apart
			// with GetSelected.
			DialogResult = DialogResult.OK;
		}

		private void ok_Load(object sender, System.EventArgs e)
		{
			ok.setTipTxt = "OK";
			ok.OK();
			ok.SetBackColor(BackColor);
		}

		private void ok_Click(object sender, System.EventArgs e)
		{
			OnOK();
		}

		private void ContactsDataGrid_DoubleClick(object sender, System.EventArgs e)
		{
			OnOK();
		}

		private void cancel_Load(object sender, System.EventArgs e)
		{
			cancel.setTipTxt = "Cancel";
			cancel.CANCEL();
			cancel.SetBackColor(BackColor);
		}

		private void cancel_Click(object sender, System.EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
		}

		public bool GetSelected
		{
			get{return Selected;}
		}

		public string GetFirst
		{
			get{return First;}
		}

		public string GetLast
		{
			get{return Last;}
		}

		public string GetStreetAddress
		{
			get{return Street;}
		}

		public string GetCity
		{
			get{return City;}
		}

		public string GetState
		{
			get{return State;}
		}

		public string GetZip
		{
			get{return Zip;}
		}

		public string GetPhone
		{
			get{return Phone;}
		}
	}
}
