/*
 * Shows a fixed help window of 18 link labels, each naming a program task or reference topic.
 * Clicking a link runs its own handler, which creates a new Video form, assigns a key string to
 * its SetVideo property and shows it modally. The key ties each link to what Video plays, so the
 * keys here must match the ones Video accepts. This form holds no other state between clicks.
 */
namespace PritaVia
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;

	/// <summary>
	/// A fixed-size dialog titled Help that opens centred on its parent and does not appear in the
	/// taskbar.
	/// </summary>
	public class Documentation : System.Windows.Forms.Form
	{
		/// <summary>
		/// Sixteen links sit in one column at x=16, stepping 24 pixels down from y=16 to y=376;
		/// linkLabel1 and createBOLLabel start further columns at y=16.
		/// </summary>
		private System.Windows.Forms.LinkLabel createLoadLink;
		private System.Windows.Forms.LinkLabel addMaterialLabel;
		private System.Windows.Forms.LinkLabel deleteMaterialLabel;
		private System.Windows.Forms.LinkLabel editWeight;
		private System.Windows.Forms.LinkLabel openLoadLabel;
		private System.Windows.Forms.LinkLabel deleteLoad;
		private System.Windows.Forms.LinkLabel saveLoad;
		private System.Windows.Forms.LinkLabel infoLabel;
		private System.Windows.Forms.LinkLabel tableLabel;
		private System.Windows.Forms.LinkLabel clipboardLabel;
		private System.Windows.Forms.LinkLabel bolLabel;
		private System.Windows.Forms.LinkLabel updateLabel;
		private System.Windows.Forms.LinkLabel ergLabel;
		private System.Windows.Forms.LinkLabel compLabel;
		private System.Windows.Forms.LinkLabel glossaryLabel;
		private System.Windows.Forms.LinkLabel prefLabel;
		/// <summary>
		/// Its text reads Alternate Placard and its handler passes the key alternatePlacard.
		/// </summary>
		private System.Windows.Forms.LinkLabel linkLabel1;
		private System.Windows.Forms.LinkLabel createBOLLabel;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// The links and their click handlers only exist once InitializeComponent has run, so it
		/// must stay the first call.
		/// </summary>
		public Documentation()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Managed components are released only on an explicit dispose, not when called from a
			// finalizer.
			if (disposing)
			{
				if(components != null)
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(Documentation));
			this.createLoadLink = new System.Windows.Forms.LinkLabel();
			this.addMaterialLabel = new System.Windows.Forms.LinkLabel();
			this.deleteMaterialLabel = new System.Windows.Forms.LinkLabel();
			this.editWeight = new System.Windows.Forms.LinkLabel();
			this.openLoadLabel = new System.Windows.Forms.LinkLabel();
			this.deleteLoad = new System.Windows.Forms.LinkLabel();
			this.saveLoad = new System.Windows.Forms.LinkLabel();
			this.infoLabel = new System.Windows.Forms.LinkLabel();
			this.tableLabel = new System.Windows.Forms.LinkLabel();
			this.clipboardLabel = new System.Windows.Forms.LinkLabel();
			this.bolLabel = new System.Windows.Forms.LinkLabel();
			this.updateLabel = new System.Windows.Forms.LinkLabel();
			this.ergLabel = new System.Windows.Forms.LinkLabel();
			this.compLabel = new System.Windows.Forms.LinkLabel();
			this.glossaryLabel = new System.Windows.Forms.LinkLabel();
			this.prefLabel = new System.Windows.Forms.LinkLabel();
			this.linkLabel1 = new System.Windows.Forms.LinkLabel();
			this.createBOLLabel = new System.Windows.Forms.LinkLabel();
			this.SuspendLayout();
			// 
			// createLoadLink
			// 
			this.createLoadLink.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.createLoadLink.LinkColor = System.Drawing.Color.Blue;
			this.createLoadLink.Location = new System.Drawing.Point(16, 16);
			this.createLoadLink.Name = "createLoadLink";
			this.createLoadLink.Size = new System.Drawing.Size(168, 23);
			this.createLoadLink.TabIndex = 0;
			this.createLoadLink.TabStop = true;
			this.createLoadLink.Text = "Create A Load";
			this.createLoadLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.createLoadLink_LinkClicked);
			// 
			// addMaterialLabel
			// 
			this.addMaterialLabel.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.addMaterialLabel.LinkColor = System.Drawing.Color.Blue;
			this.addMaterialLabel.Location = new System.Drawing.Point(16, 40);
			this.addMaterialLabel.Name = "addMaterialLabel";
			this.addMaterialLabel.Size = new System.Drawing.Size(168, 23);
			this.addMaterialLabel.TabIndex = 1;
			this.addMaterialLabel.TabStop = true;
			this.addMaterialLabel.Text = "Add A Material";
			this.addMaterialLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.addMaterialLabel_LinkClicked);
			// 
			// deleteMaterialLabel
			// 
			this.deleteMaterialLabel.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.deleteMaterialLabel.LinkColor = System.Drawing.Color.Blue;
			this.deleteMaterialLabel.Location = new System.Drawing.Point(16, 64);
			this.deleteMaterialLabel.Name = "deleteMaterialLabel";
			this.deleteMaterialLabel.Size = new System.Drawing.Size(168, 23);
			this.deleteMaterialLabel.TabIndex = 2;
			this.deleteMaterialLabel.TabStop = true;
			this.deleteMaterialLabel.Text = "Delete A Material";
			this.deleteMaterialLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.deleteMaterialLabel_LinkClicked);
			// 
			// editWeight
			// 
			this.editWeight.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.editWeight.LinkColor = System.Drawing.Color.Blue;
			this.editWeight.Location = new System.Drawing.Point(16, 88);
			this.editWeight.Name = "editWeight";
			this.editWeight.Size = new System.Drawing.Size(227, 23);
			this.editWeight.TabIndex = 3;
			this.editWeight.TabStop = true;
			this.editWeight.Text = "Edit The Weight of A Material";
			this.editWeight.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.editWeight_LinkClicked);
			// 
			// openLoadLabel
			// 
			this.openLoadLabel.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.openLoadLabel.LinkColor = System.Drawing.Color.Blue;
			this.openLoadLabel.Location = new System.Drawing.Point(16, 112);
			this.openLoadLabel.Name = "openLoadLabel";
			this.openLoadLabel.Size = new System.Drawing.Size(227, 23);
			this.openLoadLabel.TabIndex = 4;
			this.openLoadLabel.TabStop = true;
			this.openLoadLabel.Text = "Open A Load";
			this.openLoadLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.openLoadLabel_LinkClicked);
			// 
			// deleteLoad
			// 
			this.deleteLoad.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.deleteLoad.LinkColor = System.Drawing.Color.Blue;
			this.deleteLoad.Location = new System.Drawing.Point(16, 136);
			this.deleteLoad.Name = "deleteLoad";
			this.deleteLoad.Size = new System.Drawing.Size(227, 23);
			this.deleteLoad.TabIndex = 5;
			this.deleteLoad.TabStop = true;
			this.deleteLoad.Text = "Delete A Load";
			this.deleteLoad.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.deleteLoad_LinkClicked);
			// 
			// saveLoad
			// 
			this.saveLoad.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.saveLoad.LinkColor = System.Drawing.Color.Blue;
			this.saveLoad.Location = new System.Drawing.Point(16, 160);
			this.saveLoad.Name = "saveLoad";
			this.saveLoad.Size = new System.Drawing.Size(227, 23);
			this.saveLoad.TabIndex = 6;
			this.saveLoad.TabStop = true;
			this.saveLoad.Text = "Save A Load";
			this.saveLoad.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.saveLoad_LinkClicked);
			// 
			// infoLabel
			// 
			this.infoLabel.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.infoLabel.LinkColor = System.Drawing.Color.Blue;
			this.infoLabel.Location = new System.Drawing.Point(16, 184);
			this.infoLabel.Name = "infoLabel";
			this.infoLabel.Size = new System.Drawing.Size(227, 23);
			this.infoLabel.TabIndex = 7;
			this.infoLabel.TabStop = true;
			this.infoLabel.Text = "CFR Info";
			this.infoLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.infoLabel_LinkClicked);
			// 
			// tableLabel
			// 
			this.tableLabel.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.tableLabel.LinkColor = System.Drawing.Color.Blue;
			this.tableLabel.Location = new System.Drawing.Point(16, 208);
			this.tableLabel.Name = "tableLabel";
			this.tableLabel.Size = new System.Drawing.Size(227, 23);
			this.tableLabel.TabIndex = 8;
			this.tableLabel.TabStop = true;
			this.tableLabel.Text = "Hazmat Table";
			this.tableLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.tableLabel_LinkClicked);
			// 
			// clipboardLabel
			// 
			this.clipboardLabel.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.clipboardLabel.LinkColor = System.Drawing.Color.Blue;
			this.clipboardLabel.Location = new System.Drawing.Point(16, 232);
			this.clipboardLabel.Name = "clipboardLabel";
			this.clipboardLabel.Size = new System.Drawing.Size(227, 23);
			this.clipboardLabel.TabIndex = 9;
			this.clipboardLabel.TabStop = true;
			this.clipboardLabel.Text = "Clipboard";
			this.clipboardLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.clipboardLabel_LinkClicked);
			// 
			// bolLabel
			// 
			this.bolLabel.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.bolLabel.LinkColor = System.Drawing.Color.Blue;
			this.bolLabel.Location = new System.Drawing.Point(16, 256);
			this.bolLabel.Name = "bolLabel";
			this.bolLabel.Size = new System.Drawing.Size(227, 23);
			this.bolLabel.TabIndex = 10;
			this.bolLabel.TabStop = true;
			this.bolLabel.Text = "Bill of Lading";
			this.bolLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.bolLabel_LinkClicked);
			// 
			// updateLabel
			// 
			this.updateLabel.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.updateLabel.LinkColor = System.Drawing.Color.Blue;
			this.updateLabel.Location = new System.Drawing.Point(16, 280);
			this.updateLabel.Name = "updateLabel";
			this.updateLabel.Size = new System.Drawing.Size(227, 23);
			this.updateLabel.TabIndex = 11;
			this.updateLabel.TabStop = true;
			this.updateLabel.Text = "Updates";
			this.updateLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.updateLabel_LinkClicked);
			// 
			// ergLabel
			// 
			this.ergLabel.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.ergLabel.LinkColor = System.Drawing.Color.Blue;
			this.ergLabel.Location = new System.Drawing.Point(16, 304);
			this.ergLabel.Name = "ergLabel";
			this.ergLabel.Size = new System.Drawing.Size(227, 23);
			this.ergLabel.TabIndex = 12;
			this.ergLabel.TabStop = true;
			this.ergLabel.Text = "Emergency Response Guide";
			this.ergLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.ergLabel_LinkClicked);
			// 
			// compLabel
			// 
			this.compLabel.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.compLabel.LinkColor = System.Drawing.Color.Blue;
			this.compLabel.Location = new System.Drawing.Point(16, 328);
			this.compLabel.Name = "compLabel";
			this.compLabel.Size = new System.Drawing.Size(227, 23);
			this.compLabel.TabIndex = 13;
			this.compLabel.TabStop = true;
			this.compLabel.Text = "Compatibility table";
			this.compLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.compLabel_LinkClicked);
			// 
			// glossaryLabel
			// 
			this.glossaryLabel.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.glossaryLabel.LinkColor = System.Drawing.Color.Blue;
			this.glossaryLabel.Location = new System.Drawing.Point(16, 352);
			this.glossaryLabel.Name = "glossaryLabel";
			this.glossaryLabel.Size = new System.Drawing.Size(227, 23);
			this.glossaryLabel.TabIndex = 14;
			this.glossaryLabel.TabStop = true;
			this.glossaryLabel.Text = "Glossary";
			this.glossaryLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.glossaryLabel_LinkClicked);
			// 
			// prefLabel
			// 
			this.prefLabel.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.prefLabel.LinkColor = System.Drawing.Color.Blue;
			this.prefLabel.Location = new System.Drawing.Point(16, 376);
			this.prefLabel.Name = "prefLabel";
			this.prefLabel.Size = new System.Drawing.Size(227, 23);
			this.prefLabel.TabIndex = 15;
			this.prefLabel.TabStop = true;
			this.prefLabel.Text = "Settings";
			this.prefLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.prefLabel_LinkClicked);
			// 
			// linkLabel1
			// 
			this.linkLabel1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.linkLabel1.LinkColor = System.Drawing.Color.Blue;
			this.linkLabel1.Location = new System.Drawing.Point(280, 16);
			this.linkLabel1.Name = "linkLabel1";
			this.linkLabel1.Size = new System.Drawing.Size(227, 23);
			this.linkLabel1.TabIndex = 16;
			this.linkLabel1.TabStop = true;
			this.linkLabel1.Text = "Alternate Placard";
			this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
			// 
			// createBOLLabel
			// 
			this.createBOLLabel.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.createBOLLabel.LinkColor = System.Drawing.Color.Blue;
			this.createBOLLabel.Location = new System.Drawing.Point(488, 16);
			this.createBOLLabel.Name = "createBOLLabel";
			this.createBOLLabel.Size = new System.Drawing.Size(227, 23);
			this.createBOLLabel.TabIndex = 17;
			this.createBOLLabel.TabStop = true;
			this.createBOLLabel.Text = "Create A Bill of Lading";
			this.createBOLLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.createBOLLabel_LinkClicked);
			// 
			// Documentation
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.AutoScroll = true;
			this.BackColor = System.Drawing.Color.Silver;
			this.ClientSize = new System.Drawing.Size(834, 436);
			this.Controls.Add(this.createBOLLabel);
			this.Controls.Add(this.linkLabel1);
			this.Controls.Add(this.prefLabel);
			this.Controls.Add(this.glossaryLabel);
			this.Controls.Add(this.compLabel);
			this.Controls.Add(this.ergLabel);
			this.Controls.Add(this.updateLabel);
			this.Controls.Add(this.bolLabel);
			this.Controls.Add(this.clipboardLabel);
			this.Controls.Add(this.tableLabel);
			this.Controls.Add(this.infoLabel);
			this.Controls.Add(this.saveLoad);
			this.Controls.Add(this.deleteLoad);
			this.Controls.Add(this.openLoadLabel);
			this.Controls.Add(this.editWeight);
			this.Controls.Add(this.deleteMaterialLabel);
			this.Controls.Add(this.addMaterialLabel);
			this.Controls.Add(this.createLoadLink);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.Name = "Documentation";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Help";
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Opens the video for the Create A Load link; every handler below follows the same three
		/// steps and differs only in its key.
		/// </summary>
		private void createLoadLink_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			Video vid = new Video();
			// The key is set before ShowDialog so Video has it when it opens.
			vid.SetVideo = "newLoad";
			// ShowDialog blocks until the Video window closes, so only one video is open from this
			// form at a time.
			vid.ShowDialog();
		}

		private void addMaterialLabel_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			Video vid = new Video();
			vid.SetVideo = "addMaterial";
			vid.ShowDialog();
		}

		private void deleteMaterialLabel_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			Video vid = new Video();
			vid.SetVideo = "deleteMaterial";
			vid.ShowDialog();
		}

		private void editWeight_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			Video vid = new Video();
			vid.SetVideo = "editWeight";
			vid.ShowDialog();
		}

		private void openLoadLabel_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			Video vid = new Video();
			vid.SetVideo = "openLoad";
			vid.ShowDialog();
		}

		private void deleteLoad_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			Video vid = new Video();
			vid.SetVideo = "deleteLoad";
			vid.ShowDialog();
		}

		private void saveLoad_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			Video vid = new Video();
			vid.SetVideo = "saveLoad";
			vid.ShowDialog();
		}

		private void infoLabel_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			Video vid = new Video();
			vid.SetVideo = "info";
			vid.ShowDialog();
		}

		private void tableLabel_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			Video vid = new Video();
			vid.SetVideo = "table";
			vid.ShowDialog();
		}

		private void clipboardLabel_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			Video vid = new Video();
			vid.SetVideo = "clipboard";
			vid.ShowDialog();
		}

		/// <summary>
		/// Uses the key bol, which is not the same as the bolBasic key used by the Create A Bill of
		/// Lading link.
		/// </summary>
		private void bolLabel_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			Video vid = new Video();
			vid.SetVideo = "bol";
			vid.ShowDialog();
		}

		private void updateLabel_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			Video vid = new Video();
			vid.SetVideo = "update";
			vid.ShowDialog();
		}

		private void ergLabel_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			Video vid = new Video();
			vid.SetVideo = "erg";
			vid.ShowDialog();
		}

		private void compLabel_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			Video vid = new Video();
			vid.SetVideo = "comp";
			vid.ShowDialog();
		}

		private void glossaryLabel_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			Video vid = new Video();
			vid.SetVideo = "glossary";
			vid.ShowDialog();
		}

		private void prefLabel_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			Video vid = new Video();
			vid.SetVideo = "pref";
			vid.ShowDialog();
		}

		/// <summary>
		/// Handles the Alternate Placard link in the second column.
		/// </summary>
		private void linkLabel1_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			Video vid = new Video();
			vid.SetVideo = "alternatePlacard";
			vid.ShowDialog();
		}

		/// <summary>
		/// Handles the Create A Bill of Lading link in the third column, passing bolBasic.
		/// </summary>
		private void createBOLLabel_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			Video vid = new Video();
			vid.SetVideo = "bolBasic";
			vid.ShowDialog();
		}

    }
}
