/*
 * Shows explanatory text for a table entry in a read-only rich text box, in one of two modes
 * chosen through the info property. In "Symbols" mode the setSP value is split on whitespace, and
 * each token is matched case-insensitively against a fixed set of symbol explanations. Otherwise
 * the value is split on commas, and each line of an embedded special-provisions resource whose
 * first word equals one of the codes is appended. Both properties are read only by the Load
 * handler, so they must be set before the form is shown.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace PritaVia
{
	/// <summary>
	/// Summary description for CFRSP.
	/// </summary>
	public class CFRSP : System.Windows.Forms.Form
	{
		private RichTextBoxEx richTextSP;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Must be non-null when the form loads, since both branches split it without a null check.
		/// </summary>
		private string SP = null;
		/// <summary>
		/// Only the exact value "Symbols" selects the symbol texts; any other value, null included,
		/// selects the special provisions.
		/// </summary>
		private string Info = null;

		public CFRSP()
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(CFRSP));
			this.richTextSP = new PritaVia.RichTextBoxEx();
			this.SuspendLayout();
			// 
			// richTextSP
			// 
			this.richTextSP.BackColor = System.Drawing.Color.Gainsboro;
			this.richTextSP.Dock = System.Windows.Forms.DockStyle.Fill;
			this.richTextSP.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.richTextSP.ForeColor = System.Drawing.SystemColors.HotTrack;
			this.richTextSP.Location = new System.Drawing.Point(0, 0);
			this.richTextSP.Name = "richTextSP";
			this.richTextSP.ReadOnly = true;
			this.richTextSP.Size = new System.Drawing.Size(688, 494);
			this.richTextSP.TabIndex = 1;
			this.richTextSP.Text = "";
			this.richTextSP.TextChanged += new System.EventHandler(this.richTextSP_TextChanged);
			// 
			// CFRSP
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(688, 494);
			this.Controls.Add(this.richTextSP);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "CFRSP";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Special Provisions";
			this.Load += new System.EventHandler(this.CFRSP_Load);
			this.ResumeLayout(false);

		}
		#endregion

		private void CFRSP_Load(object sender, EventArgs e)
		{
			string[] strArray = null;
			if (Info == "Symbols")
			{
				string SPWord = null;
				this.Text="Symbols";
				// Tokens are uppercased, so "a" matches "A"; unknown tokens add nothing. Output
				// follows token order, and a repeated token appends its text again.
				if (SP!="")
				{
					strArray = SP.Split();
					for(int i=0;i<strArray.Length;i++)
					{
						SPWord = strArray[i].Trim().ToUpper();
						if (SPWord == "+")
						{
							this.richTextSP.Text+="172.101(b)(1) The plus (+) sign fixes the proper shipping name, hazard class and packing group for that entry without regard to whether the material meets the definition of that class, packing group or any other hazard class definition. When the plus sign is assigned to a proper shipping name in Column (1) of the §172.101 Table, it means that the material is known to pose a risk to humans. When a plus sign is assigned to mixtures or solutions containing a material where the hazard to humans is significantly different from that of the pure material or where no hazard to humans is posed, the material may be described using an alternative shipping name that represents the hazards posed by the material. An appropriate alternate proper shipping name and hazard class may be authorized by the Associate Administrator."+"\r"+"\r";
						}
						else if(SPWord =="A")
						{
							this.richTextSP.Text+="172.101(b)(2) The letter “A” denotes a material that is subject to the requirements of this subchapter only when offered or intended for transportation by aircraft, unless the material is a hazardous substance or a hazardous waste. A shipping description entry preceded by an “A” may be used to describe a material for other modes of transportation provided all applicable requirements for the entry are met."+"\r"+"\r";
						}
						else if(SPWord == "D")
						{
							this.richTextSP.Text+="172.101(b)(3) The letter “D” identifies proper shipping names which are appropriate for describing materials for domestic transportation but may be inappropriate for international transportation under the provisions of international regulations (e.g., IMO, ICAO). An alternate proper shipping name may be selected when either domestic or international transportation is involved."+"\r"+"\r";
						}
						else if(SPWord == "G")
						{
							this.richTextSP.Text+="172.101(b)(4) The letter “G” identifies proper shipping names for which one or more technical names of the hazardous material must be entered in parentheses, in association with the basic description. (See §172.203(k).)"+"\r"+"\r";
						}
						else if(SPWord == "I")
						{
							this.richTextSP.Text+="172.101(b)(5) The letter “I” identifies proper shipping names which are appropriate for describing materials in international transportation. An alternate proper shipping name may be selected when only domestic transportation is involved."+"\r"+"\r";
						}
						else if(SPWord == "W")
						{
							this.richTextSP.Text+="172.101(b)(6) The letter “W” denotes a material that is subject to the requirements of this subchapter only when offered or intended for transportation by vessel, unless the material is a hazardous substance or a hazardous waste. A shipping description entry preceded by a “W” may be used to describe a material for other modes of transportation provided all applicable requirements for the entry are met."+"\r"+"\r";
						}
					}
				}            
			}
			else
			{
				if(SP!="")
				{
					string SPWord = null;
                    string b = "";
					string[] line=null;
					// "A1, B2" becomes "A1" and " B2"; the loop below trims each code before
					// comparing.
					strArray = SP.Trim().Split(',');
					System.Reflection.Assembly a;
                    a = this.GetType().Assembly;

	                Stream ofs = a.GetManifestResourceStream("PritaVia.CFRSpecialProvisions.dat");
                    StreamReader spFile = new StreamReader(ofs);

                    // Output follows the resource's line order, not the order of the codes. A line
                    // is appended once for each code it equals, so a duplicated code repeats it.
                    // The comparison is case-sensitive.
                    while((b=spFile.ReadLine()) !=null)
					{
						if(b !="")
						{
							line = b.Split();
							if (line.Length>0)
							{
								SPWord = line[0].Trim();
								for(int i=0;i<strArray.Length;i++)
								{
									// SP is reused to hold each trimmed code, so after loading it
									// keeps the last code rather than the original list.
									SP=strArray[i].Trim();
									if(SPWord == SP)
									{
										this.richTextSP.Text+=b+"\r"+"\r";
									}
								}
							}
						}
					}
					ofs.Close();
					spFile.Close();
				}
			}
		}

		private void richTextSP_TextChanged(object sender, EventArgs e)
		{
		
		}

		/// <summary>
		/// Write-only; the value takes effect only when the Load handler runs.
		/// </summary>
		public string info
		{
			set{Info=value;}
		}

		public string setSP
		{
			set{SP=value;}
		}
	}
}
