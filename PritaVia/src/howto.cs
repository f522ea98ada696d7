/*
 * A help window in which the user picks a topic from a drop-down list and reads its instructions
 * in a text box below it. The designer code builds the two controls. Loading the form selects the
 * first topic, which raises the selection handler. On each selection, the handler looks up the
 * topic's text in a shared Hashtable that it fills the first time it runs, maps it to a case
 * number and writes that case's instructions into the text box.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

namespace PritaVia
	{
	public class howto : System.Windows.Forms.Form
		{
		/// <summary>
		/// Created inside the components container, so it is disposed along with that container.
		/// </summary>
		private System.Windows.Forms.ImageList ButtonImageList;
		/// <summary>
		/// Read-only drop-down of topic titles; the selection handler looks up each title's exact
		/// text as a key, so any title added here needs a matching key in the table.
		/// </summary>
		private System.Windows.Forms.ComboBox HelpComboBox;
		/// <summary>
		/// Multiline box that shows the instructions for the chosen topic.
		/// </summary>
		private System.Windows.Forms.TextBox HelpTextBox;
		string[] msg = new string[]{ "You can rest your mouse over the icons to find out what they do" ,
			"Getting started...",
			"click on New Load (truck with file icon) to create a truck load...",
			 "enter your load number (trailer number), click OK...",
			 "click on the Load HM (diamond shape sign with plus sign icon) to open identification number box...",
			 "select from the list of identification numbers, or enter a number in the text box, click OK...",
			 "select the appropriate hazardous material from subsequent dialog boxe(s) (packaging group, PIH zone, shipping name etc...)...",
			 "check the appropriate boxes (limited quantity, marine poluttant etc...)...",
			 "enter the weight (in pounds), and click OK",
			 "You can find out more about a hazardous material (CFR49, shipping name sequence variations, labeling, marking) by clicking on its name and clicking on the info icon (oval sign with 'I' )",
			 "You can find out about Special Provisions for a hazardous material by clicking on the plus sign of its name, selecting the special provisions node, and clicking on the info icon",
			 "Click on the placard icon (below the shipping name(s), and see which hazardous material are covered by the placard",
			 "The bottom of the screen shows important messages about the load (segregations etc..)",
			 "EZHazmat won't load a hazardous material which is not compatible with other loaded material(s)",
			 "Edit the weight of a material by clicking on the plus sign of its name, clicking the plus sign of the weight node, selecting the weight entry, and clicking on the weigth icon (weights icon with plus and minus signs) ",
			 "Found out about alternate placards by clicking on the placard, the alternate placard(s) if applicable will show on the right hand side of the window" };
		/// <summary>
		/// Owns the image list; Dispose releases it.
		/// </summary>
		private System.ComponentModel.IContainer components;

		public howto()
			{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			}

		#region Dispose
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
			{
			// Managed components are released only on an explicit Dispose, not when the finalizer
			// calls with false.
			if( disposing )
				{
				if (components != null)
					{
					components.Dispose();
					}
				}
			base.Dispose( disposing );
			}
		#endregion Dispose

		#region Windows Form Designer generated code
		/// <summary>
		/// Images and the form icon come from the resources stored under this form's type. Because
		/// Sorted is true, the list shows the titles in sorted order rather than in the order they
		/// are added here.
		/// </summary>
		private void InitializeComponent()
			{
			components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(howto));
			this.ButtonImageList = new System.Windows.Forms.ImageList(components);
			this.HelpComboBox = new System.Windows.Forms.ComboBox();
			this.HelpTextBox = new System.Windows.Forms.TextBox();
			this.SuspendLayout();
			// 
			// ButtonImageList
			// 
			this.ButtonImageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
			this.ButtonImageList.ImageSize = new System.Drawing.Size(48, 48);
			this.ButtonImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ButtonImageList.ImageStream")));
			this.ButtonImageList.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// HelpComboBox
			// 
			this.HelpComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.HelpComboBox.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.HelpComboBox.Items.AddRange(new object[] {
															  "Add a hazardous material",
															  "Adding a material with the hazardous material table",
															  "Create a bill of lading",
															  "Create a load",
															  "Delete a hazardous material",
															  "Deleting a hazmat load",
															  "Editing a hazardous material weight",
															  "Importing hazardous materials to a bill of lading",
															  "Key",
															  "Overview",
															  "Saving a bill of lading template",
															  "Saving a hazmat load"});
			this.HelpComboBox.Location = new System.Drawing.Point(24, 40);
			this.HelpComboBox.Name = "HelpComboBox";
			this.HelpComboBox.Size = new System.Drawing.Size(376, 24);
			this.HelpComboBox.Sorted = true;
			this.HelpComboBox.TabIndex = 0;
			this.HelpComboBox.SelectedIndexChanged += new System.EventHandler(this.HelpComboBox_SelectedIndexChanged);
			// 
			// HelpTextBox
			// 
			this.HelpTextBox.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.HelpTextBox.Location = new System.Drawing.Point(24, 104);
			this.HelpTextBox.Multiline = true;
			this.HelpTextBox.Name = "HelpTextBox";
			this.HelpTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.HelpTextBox.Size = new System.Drawing.Size(376, 184);
			this.HelpTextBox.TabIndex = 6;
			this.HelpTextBox.Text = "";
			// 
			// howto
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.AutoScroll = true;
			this.BackColor = System.Drawing.Color.DarkGray;
			this.ClientSize = new System.Drawing.Size(426, 312);
			this.Controls.Add(this.HelpTextBox);
			this.Controls.Add(this.HelpComboBox);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "howto";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "  help";
			this.Load += new System.EventHandler(this.howto_Load);
			this.ResumeLayout(false);

			}
		#endregion Windows Form Designer generated code

		#region Event Handlers
		#region howto_Load
		/// <summary>
		/// Setting SelectedIndex to 0 raises SelectedIndexChanged, so the form opens with the first
		/// sorted topic already filled in, and the lookup table is built at that point.
		/// </summary>
		private void howto_Load(object sender, System.EventArgs e)
			{
			// Throws if the list were empty; it always holds twelve titles from the designer code.
			HelpComboBox.SelectedIndex = 0;
			HelpComboBox.Focus();
			
			}
		#endregion howto_Load


		#region HelpComboBox_SelectedIndexChanged
		private void HelpComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
			{
			// The table is built only once, when the field is null; later selections, including
			// those in other instances of this form, reuse it.
			if (HelpTopicCache.br == null)
				{
				// Initial capacity 26 with load factor 0.5 leaves room for the twelve keys added
				// below.
				HelpTopicCache.br = new Hashtable(26, (Single)0.5);
				// Keys must match the combo titles exactly, including case, since the lookup uses
				// the item's text. The numbers follow this list rather than the sorted display
				// order, so a topic's number is unrelated to its index in the combo box.
				HelpTopicCache.br.Add("Add a hazardous material", 0);
				HelpTopicCache.br.Add("Create a bill of lading", 1);
				HelpTopicCache.br.Add("Create a load", 2);
				HelpTopicCache.br.Add("Delete a hazardous material", 3);
				HelpTopicCache.br.Add("Deleting a hazmat load", 4);
				HelpTopicCache.br.Add("Editing a hazardous material weight", 5);
				HelpTopicCache.br.Add("Importing hazardous materials to a bill of lading", 6);
				HelpTopicCache.br.Add("Saving a bill of lading template", 7);
				HelpTopicCache.br.Add("Saving a hazmat load", 8);
				HelpTopicCache.br.Add("Key", 9);
				HelpTopicCache.br.Add("Adding a material with the hazardous material table", 10);
				HelpTopicCache.br.Add("Overview", 11);
				}
			// Clears the previous topic before the new text is written.
			HelpTextBox.Text = null;
			// The title is read from the item text because sorting makes list positions differ
			// from the case numbers; for example, selecting "Key" gives case 9 whatever its
			// position.
			string s = HelpComboBox.Items[HelpComboBox.SelectedIndex].ToString();
			// Unboxes the stored number; a title with no key would return null here and the cast
			// would throw.
			switch((int)HelpTopicCache.br[s])
				{
				case 0:
					HelpTextBox.Text = "Click on the \"plus\" icon in the tool bar, or select a material from the hazmat table. NOTE: A load needs to be created first (see create a load)";
					break;
				case 1:
					HelpTextBox.Text = "Click on the \"bol\" icon in the tool bar, you will be asked if you want to import any materials from an existing load if any. You also have the options to import existing materials anytime after opening the bill of lading form";
					break;
				case 2:
					HelpTextBox.Text = "Click on the \"new file\" icon in the toolbar, enter a load number, then click OK, or start a new load by selecting a material through the HMT";
					break;
				case 3:
					HelpTextBox.Text = "Select a material from the list of hm's (top left hand corner), then click on the \"minus\" icon in the tool bar";
					break;
				case 4:
					HelpTextBox.Text = "Click on the \"truck with X\" icon in the tool bar to delete current load or open a load by clicking on \"truck with open folder\" icon then selecting the file to be deleted";
					break;
				case 5:
					HelpTextBox.Text = "Select the material you wish to edit from the list of hm's (top left hand corner). Expand the node (click on the \"plus\" sign or double click with the mouse). Expand the \"Weight\" node, and click on the weight entry. Click on the \"plus and minus weight\" icon in the tool bar, edit the weight, and click OK";
					break;
				case 6:
					HelpTextBox.Text = "You can import materials in two ways: when you create a bill of lading (you will be prompted to import then), or after you have opened the bill of lading form by clicking on the \"Import Loaded Hazmats\" button (bottom right hand side of form).";
					break;
				case 7:
					HelpTextBox.Text = "Fill out a bill of lading, then save a template by clicking on \"Save Template\" button (bottom right hand side)";
					// Cases 7, 10 and 11 build their text in pieces: the first piece is assigned
					// and the rest are appended, so the order of these lines is the order shown.
					HelpTextBox.Text += " When opening a saved template, all the commodities if any, that were saved in the template will be displayed consecutively to give you the opportunity for any editing";
					break;
				case 8:
					HelpTextBox.Text = "Create a load, then click on the \"truck with floppy disk\" icon in the toolbar";
					break;
				case 9:
					HelpTextBox.Text = "To display the Key entry form, click on the \"Registration Key\"menu above the tool bar";
					break;
				case 10:
					HelpTextBox.Text = "Click on the \"magnifier\" icon in the toolbar. Select a search criterion form the drop down list (which column of the HTM to look in), and type what you're looking for in the box above. Click on the \"search\" button.";
					// Appended without a leading space, so this sentence runs straight on from the
					// one before.
					HelpTextBox.Text += "Select from the grid, then click the \"Add\" button.";
					break;
				case 11:
					// The longest topic: nine pieces joined into one paragraph that walks through
					// a whole load from start to finish; each piece ends with a space so the
					// sentences stay apart.
					HelpTextBox.Text = "Create a load: Click on \"New file\", and type a load number, click OK. Add a hazardous material: Click on \"Add HM\", select a UN or NA number from the list or type a number in the box. Click OK. ";
					HelpTextBox.Text += "Check the appropriate check boxes in the following dialog boxes if applicable. The material is added to the load. ";
					HelpTextBox.Text += "The basic hazardous material shipping paperwork description is displayed at the top of the main window. The placards if any required are displayed right below the hazmat shipping description. ";
					HelpTextBox.Text += "Click on the placards if any, and the alternate placards will be displayed at the right of the main window. ";
					HelpTextBox.Text += "Any messages pertaining to the load in general will be posted at the bottom of the window. ";
					HelpTextBox.Text += "Double click on the hazardous material shipping description, and the nodes will expand revealing the entries of the HMT (provisions, class, label etc...). ";
					HelpTextBox.Text += "Expand the weight node further, and click on the weight. A \"plus and minus\" icon will appear in the tool bar. Click on it, and the weight edit box will display. Edit the weight, the changes will reflect immediately. ";
					HelpTextBox.Text += "Expand the special provisions node, and click on the entry. A \"info\" icon appears in the tool bar, click on it, and a window will open with the information regarding the provisions. ";
					HelpTextBox.Text += "Click on the shipping description. A \"info\" icon appears in the tool bar, click on it and a window will open which displays in depth information regarding the material (proper sequence, alternate sequence, additional required entries, markings, labeling). ";
					break;
				}
			}
		#endregion HelpComboBox_SelectedIndexChanged
		#endregion Event Handlers
		}
	}
