/*
 * Shows one SelectedHM record as a fully expanded, read-only tree in a fixed dialog. Before
 * showing the form, the caller passes the record, a display name and a description through the
 * write-only Set properties. Load uses the name as the window title and builds the tree from the
 * record. The tree has a single root that sums up reference, description and weight, and under it
 * each non-empty text field of hm.Hm appears as a caption node holding one value node. Nothing is
 * read back from the form.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace PritaVia
{
	public class SelectedHMBigView : System.Windows.Forms.Form
	{
		private System.Windows.Forms.TreeView HMTreeView;

		/// <summary>
		/// Record to display; it must be set before the form loads, since Load dereferences it and
		/// its Hm member without a null check.
		/// </summary>
		private SelectedHM hm;
		/// <summary>
		/// Display name used both as the upper-cased window title and as the Shipping Name value;
		/// Load calls ToUpper on it, so it must be set first.
		/// </summary>
		private string proper = null;
		/// <summary>
		/// Appears only in the root node text, between the reference and the weight.
		/// </summary>
		private string desc = null;
		private System.ComponentModel.Container components = null;

		public SelectedHMBigView()
		{
			//
			// Required for Windows Form Designer support
			//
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
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(SelectedHMBigView));
            this.HMTreeView = new System.Windows.Forms.TreeView();
            this.SuspendLayout();
            // 
            // HMTreeView
            // 
            this.HMTreeView.BackColor = System.Drawing.Color.Silver;
            this.HMTreeView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.HMTreeView.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.HMTreeView.ForeColor = System.Drawing.Color.SlateBlue;
            this.HMTreeView.ImageIndex = -1;
            this.HMTreeView.Location = new System.Drawing.Point(0, 0);
            this.HMTreeView.Name = "HMTreeView";
            this.HMTreeView.SelectedImageIndex = -1;
            this.HMTreeView.Size = new System.Drawing.Size(954, 496);
            this.HMTreeView.TabIndex = 0;
            // 
            // SelectedHMBigView
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(954, 496);
            this.Controls.Add(this.HMTreeView);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SelectedHMBigView";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Load += new System.EventHandler(this.SelectedHMBigView_Load);
            this.ResumeLayout(false);

        }
		#endregion

        private void SelectedHMBigView_Load(object sender, System.EventArgs e)
		{
			this.Text = this.proper.ToUpper();

			// Load runs once per form, so the tree ends up with exactly one root.
			AddToHMTreeBigView(hm);
		}

		/// <summary>
		/// Builds one root node, then appends caption/value pairs in a fixed order, skipping any
		/// field that equals the empty string.
		/// </summary>
		private void AddToHMTreeBigView(SelectedHM hm)
		{
			
			string temp_str = null;

            // The leading empty string makes the whole expression string concatenation; with
            // Reference "R1", desc "D" and Weight 10 the root reads "R1 D 10 Lbs".
            System.Windows.Forms.TreeNode Info = new System.Windows.Forms.TreeNode("" + hm.Reference + " " + desc
                + " " + hm.Weight + " Lbs");

			HMTreeView.Nodes.Add(Info);

            // Weight is the one caption added unconditionally, and its value repeats the figure
            // already shown in the root.
            System.Windows.Forms.TreeNode Weight = new System.Windows.Forms.TreeNode("Weight");
			Info.Nodes.Add(Weight);

            System.Windows.Forms.TreeNode weight = new System.Windows.Forms.TreeNode(hm.Weight.ToString() + " Lbs");
			Weight.Nodes.Add(weight);

			// Bulk is a flag, so it gets a caption node with no value child.
			if (hm.Bulk)
			{
				System.Windows.Forms.TreeNode Bulk = new System.Windows.Forms.TreeNode("Bulk");
				Info.Nodes.Add(Bulk);				
			}

			if(hm.Hm.Symbols != "")
			{
                System.Windows.Forms.TreeNode Symbols = new System.Windows.Forms.TreeNode("Symbols");
				Info.Nodes.Add(Symbols);

                System.Windows.Forms.TreeNode _symbols = new System.Windows.Forms.TreeNode(hm.Hm.Symbols);
				Symbols.Nodes.Add(_symbols);
			}

            // The test is on the record's own shipping name, but the value shown is the proper
            // string supplied by the caller.
            if (hm.Hm.ShippingName != "")
            {
                System.Windows.Forms.TreeNode ShippingName = new System.Windows.Forms.TreeNode("Shipping Name");
                Info.Nodes.Add(ShippingName);

                System.Windows.Forms.TreeNode _shippingName = new System.Windows.Forms.TreeNode(proper);
                ShippingName.Nodes.Add(_shippingName);
            }

			if(hm.Hm.ClassID != "")
			{
                System.Windows.Forms.TreeNode Class = new System.Windows.Forms.TreeNode("Class");
				Info.Nodes.Add(Class);

				// Class and its name are joined with a comma and a space: ClassID "A" with
				// ClassName "B" gives "A, B".
				temp_str=hm.Hm.ClassID+", "+hm.ClassName;

                System.Windows.Forms.TreeNode _class = new System.Windows.Forms.TreeNode(temp_str);
				Class.Nodes.Add(_class);
			}

			if(hm.Hm.ID != "")
			{
                System.Windows.Forms.TreeNode idNumberLabel = new System.Windows.Forms.TreeNode("Identification Number");
				Info.Nodes.Add(idNumberLabel);

                System.Windows.Forms.TreeNode idNumber = new System.Windows.Forms.TreeNode(hm.Hm.ID);
				idNumberLabel.Nodes.Add(idNumber);
			}

			// From here on each field follows the same caption-then-value pattern, and the order
			// of these blocks fixes the order of captions in the tree.
			if(hm.Hm.Label != "")
			{
                System.Windows.Forms.TreeNode Label = new System.Windows.Forms.TreeNode("Label");
				Info.Nodes.Add(Label);

                System.Windows.Forms.TreeNode label = new System.Windows.Forms.TreeNode(hm.Hm.Label);
				Label.Nodes.Add(label);
			}

			if(hm.Hm.PG != "")
			{
                System.Windows.Forms.TreeNode PG = new System.Windows.Forms.TreeNode("Packing Group");
				Info.Nodes.Add(PG);

                System.Windows.Forms.TreeNode pg = new System.Windows.Forms.TreeNode(hm.Hm.PG);
				PG.Nodes.Add(pg);
			}

			if(hm.Hm.Provisions != "")
			{
                System.Windows.Forms.TreeNode Provisions = new System.Windows.Forms.TreeNode("Special Provisions");
				Info.Nodes.Add(Provisions);

                System.Windows.Forms.TreeNode provisions = new System.Windows.Forms.TreeNode(hm.Hm.Provisions);
				Provisions.Nodes.Add(provisions);
			}

			if(hm.Hm.Packaging_exceptions != "")
			{
                System.Windows.Forms.TreeNode Packaging_exceptions = new System.Windows.Forms.TreeNode("Packaging Exceptions");
				Info.Nodes.Add(Packaging_exceptions);

                System.Windows.Forms.TreeNode packaging_exceptions = new System.Windows.Forms.TreeNode(hm.Hm.Packaging_exceptions);
				Packaging_exceptions.Nodes.Add(packaging_exceptions);
			}

			if(hm.Hm.Packaging_non_bulk != "")
			{
                System.Windows.Forms.TreeNode Packaging_non_bulk = new System.Windows.Forms.TreeNode("Packaging Non-Bulk");
				Info.Nodes.Add(Packaging_non_bulk);

                System.Windows.Forms.TreeNode packaging_non_bulk = new System.Windows.Forms.TreeNode(hm.Hm.Packaging_non_bulk);
				Packaging_non_bulk.Nodes.Add(packaging_non_bulk);
			}

			if(hm.Hm.Packaging_bulk != "")
			{
                System.Windows.Forms.TreeNode Packaging_bulk = new System.Windows.Forms.TreeNode("Packaging Bulk");
				Info.Nodes.Add(Packaging_bulk);

                System.Windows.Forms.TreeNode packaging_bulk = new System.Windows.Forms.TreeNode(hm.Hm.Packaging_bulk);
				Packaging_bulk.Nodes.Add(packaging_bulk);
			}

			if(hm.Hm.QuantityLimitations_passengerAircraftRail != "")
			{
                System.Windows.Forms.TreeNode QuantityLimitations_passengerAircraftRail = new System.Windows.Forms.TreeNode("Quantity Limitations Aircraft/Rail");
				Info.Nodes.Add(QuantityLimitations_passengerAircraftRail);

                System.Windows.Forms.TreeNode quantityLimitations_passengerAircraftRail = new System.Windows.Forms.TreeNode(hm.Hm.QuantityLimitations_passengerAircraftRail);
				QuantityLimitations_passengerAircraftRail.Nodes.Add(quantityLimitations_passengerAircraftRail);
			}

			if(hm.Hm.QuantityLimitations_CargoAirOnly != "")
			{
                System.Windows.Forms.TreeNode QuantityLimitations_cargoAirOnly = new System.Windows.Forms.TreeNode("Quantity Limitations Cargo Air-Craft Only");
				Info.Nodes.Add(QuantityLimitations_cargoAirOnly);

                System.Windows.Forms.TreeNode quantityLimitations_cargoAirOnly = new System.Windows.Forms.TreeNode(hm.Hm.QuantityLimitations_CargoAirOnly);
				QuantityLimitations_cargoAirOnly.Nodes.Add(quantityLimitations_cargoAirOnly);
			}

			if(hm.Hm.VesselStowage_location != "")
			{
                System.Windows.Forms.TreeNode VesselStowageLocation = new System.Windows.Forms.TreeNode("Vessel Stowage Location");
				Info.Nodes.Add(VesselStowageLocation);

                System.Windows.Forms.TreeNode vesselStowageLocation = new System.Windows.Forms.TreeNode(hm.Hm.VesselStowage_location);
				VesselStowageLocation.Nodes.Add(vesselStowageLocation);
			}

			if(hm.Hm.VesselStowage_other != "")
			{
				System.Windows.Forms.TreeNode VesselStowageOther = new System.Windows.Forms.TreeNode("Vessel Stowage Other");
				Info.Nodes.Add(VesselStowageOther);

                System.Windows.Forms.TreeNode vesselStowageOther = new System.Windows.Forms.TreeNode(hm.Hm.VesselStowage_other);
				VesselStowageOther.Nodes.Add(vesselStowageOther);
			}
			// Expands every node after all are added so the whole record is visible without
			// clicking.
			HMTreeView.ExpandAll();
		}

		/// <summary>
		/// The three setters take effect only if used before the form is shown, because the title
		/// and tree are built once, in Load.
		/// </summary>
		public SelectedHM SetHM
		{
			set
			{
				this.hm = value; 
			}
		}

		public string SetProper
		{
			set
			{
				proper = value;
			}
		}

		public string SetDesc
		{
			set
			{
				desc = value;
			}
		}

		
	}
}
