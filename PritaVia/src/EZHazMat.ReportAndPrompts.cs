/*
 * Draws hazardous-material placards into a PDF report, asks the user for missing shipping details,
 * and keeps toolbar buttons and controls in step with the current selection. ReportDrawAllPlacard
 * walks g_PlacardList and lays the placards out in a grid of 100-unit cells. For each placard it
 * turns the class ID and flags into an image name and passes that name to ReportDrawPlacard.
 * ReportDrawPlacard loads the image from the assembly's embedded resources, may stamp text onto
 * it, and draws it on the page with a diamond outline. The Get...FromUser methods each open a
 * modal dialog, fill it with a list and the shipping name, and return the value the dialog holds
 * once it closes. DeleteFromSelectedHMList and the two tree view handlers show or hide toolbar
 * buttons and enable or disable the matching controls, based on the selection and the permission
 * flags.
 */
namespace PritaVia
{
	using System;
	using System.Drawing;
	using System.Collections;
	using System.Windows.Forms;
	using System.IO;
	using System.Net.Mail;

	public partial class EZHazMat : System.Windows.Forms.Form
	{
        /// <summary>
        /// Starts at x=10 and the given y, and moves 100 units right for each placard. When y
        /// passes 780 it adds a new page, gives it a black brush, a 1-wide pen and a bold font, and
        /// goes back to y=30. The new page only replaces the local parameter.
        /// </summary>
        private void ReportDrawAllPlacard(int vertical, Obmevel.PDF.Page page, Obmevel.PDF.Document pdfDocument)
        {
			int horizontal = 10;


			// An empty list returns before any drawing or page creation.
			if(g_PlacardList.Count == 0)
				return;

			for(int i = 0;i < g_PlacardList.Count;i++)
			{
				// Every fifth placard (index 5, 10, ...) starts a new row, e.g. index 6 lands at
				// x=110 and index 9 at x=410 on the second row.
				if(i > 0 && i % 5 == 0)
				{
					horizontal = 10;

					vertical += 100;
				}

				// The overflow check comes after the row break, so a row pushed past the limit
				// starts the new page. For example, y=730 becomes 830 at index 5, so a new page
				// begins at y=30.
				if(vertical > 780)
				{
					page = pdfDocument.Pages.AddPage();
					page.Graphics.Brush = new SolidBrush(Color.Black);
					page.Graphics.Pen=new System.Drawing.Pen(System.Drawing.Color.Black,1);
					page.Graphics.Font=new Font("arial",10,FontStyle.Bold);
					vertical = 30;
					horizontal = 10;
				}

				Placard placard =(Placard)g_PlacardList[i];

				// ID stays null for any class ID that does not start with "1", so the first switch
				// draws nothing for those. For class 1, the first three characters are kept, so
				// "1.4S" becomes "1.4".
				string ID = null;

				if(placard.s_ClassID.StartsWith("1"))
				{
					ID = placard.s_ClassID.Substring(0,3);
				}

				// Divisions 1.1 to 1.3 share the EXPLOSIVE image, which ReportDrawPlacard stamps
				// with the first material's class ID. Divisions 1.4 to 1.6 each have their own
				// image.
				switch(ID)
				{
					case "1.1":
						ReportDrawPlacard(placard.a_HmList,placard,"EXPLOSIVE",horizontal,vertical,page);
						break;
					case "1.2":
						ReportDrawPlacard(placard.a_HmList,placard,"EXPLOSIVE",horizontal,vertical,page);
						break;
					case "1.3":
						ReportDrawPlacard(placard.a_HmList,placard,"EXPLOSIVE",horizontal,vertical,page);
						break;
					case "1.4":
						ReportDrawPlacard(placard.a_HmList,placard,"EXPLOSIVE_1.4",horizontal,vertical,page);
						break;
					case "1.5":
						ReportDrawPlacard(placard.a_HmList,placard,"EXPLOSIVE_1.5",horizontal,vertical,page);
						break;
					case "1.6":
						ReportDrawPlacard(placard.a_HmList,placard,"EXPLOSIVE_1.6",horizontal,vertical,page);
						break;

					default:
						break;
				}

				// Every placard starting with "1" moves to the next column and skips the second
				// switch, even if no case matched. An unmatched division leaves an empty cell.
				if(placard.s_ClassID.StartsWith("1"))
				{
					horizontal = horizontal + 100;
					continue;
				}

				// For most classes, b_Marked picks the "_WID" image, which ReportDrawPlacard
				// stamps with the placard's ID text. ToUpper lets lower-case "comb liq" or
				// "dangerous" still match.
				switch(placard.s_ClassID.ToUpper())
				{
					case "2":
					{
						if(placard.b_Marked)
						{
							ReportDrawPlacard(placard.a_HmList,placard,"OXYGEN_WID",horizontal,vertical,page);
						}
						else
						{
							ReportDrawPlacard(placard.a_HmList,placard,"OXYGEN",horizontal,vertical,page);
						}
						break;
					}
					case "2.1":
					{
						if(placard.b_Marked)
						{
							ReportDrawPlacard(placard.a_HmList,placard,"FLAMMABLE_GAS_WID",horizontal,vertical,page);
						}
						else
						{
							ReportDrawPlacard(placard.a_HmList,placard,"FLAMMABLE_GAS",horizontal,vertical,page);
						}
						break;
					}
					case "2.2":
					{
						if(placard.b_Marked)
						{
							ReportDrawPlacard(placard.a_HmList,placard,"NON_FLAMMABLE_GAS_WID",horizontal,vertical,page);
						}
						else
						{
							ReportDrawPlacard(placard.a_HmList,placard,"NON_FLAMMABLE_GAS",horizontal,vertical,page);
						}
						break;
					}
					case "2.3":
					{
						if(placard.b_Marked)
						{
							ReportDrawPlacard(placard.a_HmList,placard,"POISON_GAS_WID",horizontal,vertical,page);
						}
						else
						{
							ReportDrawPlacard(placard.a_HmList,placard,"POISON_GAS",horizontal,vertical,page);
						}
						break;
					}
					case "3":
					{
						if(placard.b_Marked)
						{
							ReportDrawPlacard(placard.a_HmList,placard,"FLAMMABLE_WID",horizontal,vertical,page);
						}
						else
						{
							ReportDrawPlacard(placard.a_HmList,placard,"FLAMMABLE",horizontal,vertical,page);
						}
						break;
					}
					case "4.1":
					{
						if(placard.b_Marked)
						{
							ReportDrawPlacard(placard.a_HmList,placard,"FLAMMABLE_SOLID_WID",horizontal,vertical,page);
						}
						else
						{
							ReportDrawPlacard(placard.a_HmList,placard,"FLAMMABLE_SOLID",horizontal,vertical,page);
						}
						break;
					}
					case "4.2":
					{
						if(placard.b_Marked)
						{
							ReportDrawPlacard(placard.a_HmList,placard,"SPONTANEOUSLY_COMBUSTIBLE_WID",horizontal,vertical,page);
						}
						else
						{
							ReportDrawPlacard(placard.a_HmList,placard,"SPONTANEOUSLY_COMBUSTIBLE",horizontal,vertical,page);
						}
						break;
					}
					case "4.3":
					{
						if(placard.b_Marked)
						{
							ReportDrawPlacard(placard.a_HmList,placard,"DANGEROUS_WHEN_WET_WID",horizontal,vertical,page);
						}
						else
						{
							ReportDrawPlacard(placard.a_HmList,placard,"DANGEROUS_WHEN_WET",horizontal,vertical,page);
						}
						break;
					}
					case "5.1":
					{
						if(placard.b_Marked)
						{
							ReportDrawPlacard(placard.a_HmList,placard,"OXIDIZER_WID",horizontal,vertical,page);
						}
						else
						{
							ReportDrawPlacard(placard.a_HmList,placard,"OXIDIZER",horizontal,vertical,page);
						}
						break;
					}
					case "5.2":
					{
						if(placard.b_Marked)
						{
							ReportDrawPlacard(placard.a_HmList,placard,"ORGANIC_PEROXIDE_WID",horizontal,vertical,page);
						}
						else
						{
							ReportDrawPlacard(placard.a_HmList,placard,"ORGANIC_PEROXIDE",horizontal,vertical,page);
						}
						break;
					}
					case "6.1":
					{
						// A non-empty b_PIH of "1" or "2" picks the PIH image. "5" picks PIH or
						// POISON only when s_ClassName is exactly "Poison Inhalation Hazard 6" or
						// "Poison". Any other value draws nothing. A null or empty b_PIH falls to
						// the plain POISON images.
						if(placard.b_PIH != null && placard.b_PIH != "" && placard.b_Marked == false)
						{
							if(placard.b_PIH == "1" || placard.b_PIH == "2")
							{
								ReportDrawPlacard(placard.a_HmList,placard,"PIH",horizontal,vertical,page);
							}
							else if(placard.b_PIH == "5" && placard.s_ClassName == "Poison Inhalation Hazard 6")
							{
								ReportDrawPlacard(placard.a_HmList,placard,"PIH",horizontal,vertical,page);
							}
							else if(placard.b_PIH == "5" && placard.s_ClassName == "Poison")
							{
								ReportDrawPlacard(placard.a_HmList,placard,"POISON",horizontal,vertical,page);
							}
						}
						else if(placard.b_PIH != null && placard.b_PIH != "" && placard.b_Marked == true)
						{
							if(placard.b_PIH == "1" || placard.b_PIH == "2")
							{
								ReportDrawPlacard(placard.a_HmList,placard,"PIH_WID",horizontal,vertical,page);
							}
							else if(placard.b_PIH == "5" && placard.s_ClassName == "Poison Inhalation Hazard 6")
							{
								ReportDrawPlacard(placard.a_HmList,placard,"PIH_WID",horizontal,vertical,page);
							}
							else if(placard.b_PIH == "5" && placard.s_ClassName == "Poison")
							{
								ReportDrawPlacard(placard.a_HmList,placard,"POISON_WID",horizontal,vertical,page);
							}
						}
						else if(string.IsNullOrEmpty(placard.b_PIH) && placard.b_Marked == true)
						{
							ReportDrawPlacard(placard.a_HmList,placard,"POISON_WID",horizontal,vertical,page);
						}
						else if(string.IsNullOrEmpty(placard.b_PIH) && placard.b_Marked == false)
						{
							ReportDrawPlacard(placard.a_HmList,placard,"POISON",horizontal,vertical,page);
						}

						break;
					}
					case "7":
					{
						ReportDrawPlacard(placard.a_HmList,placard,"RADIOACTIVE",horizontal,vertical,page);
						break;
					}
					case "8":
					{
						if(placard.b_Marked)
						{
							ReportDrawPlacard(placard.a_HmList,placard,"CORROSIVE_WID",horizontal,vertical,page);
						}
						else
						{
							ReportDrawPlacard(placard.a_HmList,placard,"CORROSIVE",horizontal,vertical,page);
						}
						break;
					}
					// A marked placard draws FLAMMABLE_WID. An unmarked one draws the plain
					// FLAMMABLE image only if at least one of its materials is a marine pollutant
					// or has RQ set; otherwise the cell stays empty.
					case "COMB LIQ":
					{
						if(placard.b_Marked)
						{
							ReportDrawPlacard(placard.a_HmList,placard,"FLAMMABLE_WID",horizontal,vertical,page);
							break;
						}

						if(placard.b_Marked)
						{
							break;
						}

						bool flag = false;
						// The scan stops at the first material with either flag set.
						for(int j = 0;j < placard.a_HmList.Count;j++)
						{
							SelectedHM SelectedHM = (SelectedHM)placard.a_HmList[j];

							if(SelectedHM.MarinePollutant || SelectedHM.RQ)
							{
								flag = true;
								break;
							}

						}

						if(flag)
						{
							ReportDrawPlacard(placard.a_HmList,placard,"FLAMMABLE",horizontal,vertical,page);
							break;
						}

						break;
					}
					// Class 9 is drawn only when the placard is marked, and then it uses the plain
					// CLASS_9 image rather than a "_WID" one.
					case "9":
					{
						if(!placard.b_Marked)
						{
							break;
						}
						ReportDrawPlacard(placard.a_HmList,placard,"CLASS_9",horizontal,vertical,page);
						break;
					}
					case "DANGEROUS":
					{
						ReportDrawPlacard(placard.a_HmList,placard,"DANGEROUS",horizontal,vertical,page);
						break;
					}
					default:
					{
						break;
					}
				}		

				// The column moves on even when nothing was drawn, so skipped placards leave gaps.
				// The row is still decided by the list index.
				horizontal = horizontal + 100;
			}
		}

		/// <summary>
		/// file is a base name that becomes "PritaVia.image.&lt;name&gt;.bmp". Any exception thrown
		/// while loading or drawing is caught, and that cell is left empty.
		/// </summary>
		private void ReportDrawPlacard(ArrayList HMList,Placard placard,string file,int horizontal,int vertical,Obmevel.PDF.Page page)
		{
			int ClassFontSize = 15;
			file = "PritaVia.image."+file+".bmp";
			System.Reflection.Assembly myas= this.GetType().Assembly;
			// Read in an image
			try
            {
				Stream str2 = myas.GetManifestResourceStream(file);
				Bitmap img=new Bitmap(str2);

				//Marked Placard
				if(placard.b_Marked)
				{
					try
					{
						Font hmFont = new Font("Arial",ClassFontSize,FontStyle.Bold);
						SolidBrush hmBrush = new SolidBrush(Color.Black);
						string marked = placard.s_ID;
						// The first two characters of s_ID are removed before the text is centred
						// at y=50. An s_ID shorter than two characters throws inside the inner
						// try, so the image is still drawn, without text.
						marked = marked.Remove(0,2);
						Graphics grfxs = Graphics.FromImage(img) ;
						SizeF siz = grfxs.MeasureString(marked , hmFont);
						grfxs.DrawString(marked,hmFont,hmBrush,((img.Width-siz.Width)/2),50);

						hmFont.Dispose();
						hmBrush.Dispose();
						grfxs.Dispose();


					}
					catch
					{
					}
				}//end Marked Placard

				//Explosive
				else if(file == "PritaVia.image.EXPLOSIVE.bmp")
				{
					try
					{					
					string subCalss = null;
					if(HMList.Count > 0)
					{
						SelectedHM hmcopy = (SelectedHM)HMList[0];
						subCalss = hmcopy.Hm.ClassID.ToUpper();
						subCalss = hmcopy.Hm.ClassID.ToUpper();
						Font hmFont = new Font("Arial",ClassFontSize,FontStyle.Bold);
						SolidBrush hmBrush = new SolidBrush(Color.Black);
							
						Graphics grfxs = Graphics.FromImage(img) ;
						SizeF siz = grfxs.MeasureString(subCalss , hmFont);
						grfxs.DrawString(subCalss,hmFont,hmBrush,((img.Width-siz.Width)/2),60);

						hmFont.Dispose();
						hmBrush.Dispose();
						grfxs.Dispose();
					}
					}
					catch
					{
					}
				}//end Explosive
			
			
				page.Graphics.DrawImage(img,horizontal,vertical,100,100,Color.FromArgb(0,255,0));
			
				// The 2-wide pen stays on the page's graphics after this call, so it is the pen
				// for whatever is drawn next on that page.
				page.Graphics.Pen=new System.Drawing.Pen(System.Drawing.Color.Black,2);
		
		
				
				// The diamond sits 12 units inside each edge of the 100-unit cell. At x=10, y=30
				// its corners are (60,42), (98,80), (60,118) and (22,80).
				PointF[] drawPolygonPoints = {new PointF(horizontal+50,vertical+12),
											 new PointF(horizontal+88,vertical+50),
											 new PointF(horizontal+50,vertical+88),
											 new PointF(horizontal+12,vertical+50)
											 };
				page.Graphics.DrawPolygon(drawPolygonPoints);
				img = null;
				str2 = null;
			}
			catch
			{
			}
		}

		/// <summary>
		/// ShowDialog blocks until the dialog closes. GetZone is then read whichever way the dialog
		/// was closed.
		/// </summary>
		private string GetPoisonZoneFromUser(string ShipName)
		{
			SelectZoneDialogBox selectZoneDialogBox = new SelectZoneDialogBox();

			selectZoneDialogBox.GetZoneList = this.PoisonZoneList;

			selectZoneDialogBox.SetShippingName = ShipName;

			selectZoneDialogBox.ShowDialog();

			return selectZoneDialogBox.GetZone;

		}

		private string GetClassIDFromUser(string ShipName)
		{
			SelectClassIDDialogBox selectClassIDDialogBox = new SelectClassIDDialogBox();

			selectClassIDDialogBox.GetClassIDList = this.ClassList;

			selectClassIDDialogBox.SetShippingName = ShipName;

			selectClassIDDialogBox.ShowDialog();

			return selectClassIDDialogBox.GetClassID;

		}

		/// <summary>
		/// Unlike the other prompts, this one also passes the material itself to the dialog, along
		/// with the packing group list.
		/// </summary>
		private string GetPGFromUser(string ShipName,HM hm)
		{

			SelectPGDialogBox selectPGDialogBox = new SelectPGDialogBox();

			selectPGDialogBox.GetPGList = this.PGList;

			selectPGDialogBox.GetMaterial = hm;

			selectPGDialogBox.SetShippingName = ShipName;

			selectPGDialogBox.ShowDialog();

			return selectPGDialogBox.GetPG;

		}

		private string GetProperNameFromUser(string ShipName)
		{
			SelectProperNameDialogBox selectProperNameDialogBox = new SelectProperNameDialogBox();

			selectProperNameDialogBox.GetProperNameList = this.ProperNameList;

			selectProperNameDialogBox.SetShippingName = ShipName;

			selectProperNameDialogBox.ShowDialog();

			return selectProperNameDialogBox.GetProper;

		}

		/// <summary>
		/// This prompt gets only the shipping name and no list of choices.
		/// </summary>
		private string GetStateFromUser(string ShipName)
		{
			SelectSolidOrLiquidDialogBox selectSolidOrLiquidDialogBox = new SelectSolidOrLiquidDialogBox();

			selectSolidOrLiquidDialogBox.SetShippingName = ShipName;

			selectSolidOrLiquidDialogBox.ShowDialog();

			return selectSolidOrLiquidDialogBox.GetState;
		}


		/// <summary>
		/// After removing the entry, this sets SAVE_LOAD and DELETE_LOAD_ to match the remaining
		/// count: disabled when the list is empty, enabled otherwise. Each control has its own try,
		/// so a failure on one still lets the other update.
		/// </summary>
		private void DeleteFromSelectedHMList(int index)
		{
			Workspace.SelectedHMList.RemoveAt(index);


			if (Workspace.SelectedHMList.Count == 0)
			{
				try
				{
					SAVE_LOAD.Enabled = false;
					SAVE_LOAD.disable();
				}
				catch{}

				try
				{
					DELETE_LOAD_.Enabled = false;
					DELETE_LOAD_.disable();
				}
				catch{}
			}
			else if (Workspace.SelectedHMList.Count > 0)
			{
				try
				{
					SAVE_LOAD.enable();
					SAVE_LOAD.Enabled = true;
				}
				catch{}

				try
				{
					DELETE_LOAD_.Enabled = true;
					DELETE_LOAD_.enable();
				}
				catch{}
			}
		}

		/// <summary>
		/// Each permission flag controls its own toolbar button index and the control that goes
		/// with it. A root node turns its buttons on and hides edit. Children of "Weight" turn edit
		/// on. Children of "Special Provisions" and "Symbols" hide edit and clipboard but end with
		/// info shown. Any other node hides all of them. A null selection throws on Parent and is
		/// swallowed by the outer catch.
		/// </summary>
		private void HMTreeView_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
		{
			TreeNode parentNode = new TreeNode();
			parentNode = HMTreeView.SelectedNode;
		
			try
			{
				// A node with no parent is a top-level material node.
				if(parentNode.Parent == null)
				{
					if(DELETE_HM)
					{
						EZHazMatToolBar.Buttons[1].Visible = true;
						try
						{
							if(!DELETE_HM_.Enabled)
							{
								DELETE_HM_.enable();
								DELETE_HM_.Enabled = true;
							}
						}
						catch{}
					}
					if(SEND_MATERIAL)
					{
						EZHazMatToolBar.Buttons[17].Visible = true;
					}
					if(DELETE_MATERIAL_DATABASE)
					{
						EZHazMatToolBar.Buttons[19].Visible = true;
					}
					if(EDIT)
					{
						EZHazMatToolBar.Buttons[2].Visible = false;
						try
						{
							EDIT_HM.disable();
							EDIT_HM.Enabled = false;
						}
						catch{}
				
					}
					if(INFO)
					{
						EZHazMatToolBar.Buttons[3].Visible = true;
						try
						{
							if(!INFO_.Enabled)
							{
								INFO_.enable();
								INFO_.Enabled = true;
							}
						}
						catch{}
					}
					if(CLIPBOARD)
					{
						EZHazMatToolBar.Buttons[10].Visible = true;
						try
						{
							if(!CLIPBOARD_.Enabled)
							{
								CLIPBOARD_.enable();
								CLIPBOARD_.Enabled = true;
							}
						}
						catch{}
					}
				}//End HM
				else if(parentNode.Parent.Text == "Special Provisions")
				{
					if(INFO)
					{
						EZHazMatToolBar.Buttons[3].Visible = false;
						try
						{
							INFO_.disable();
							INFO_.Enabled = false;
						}
						catch{}
					}
					if(CLIPBOARD)
					{
						EZHazMatToolBar.Buttons[10].Visible = false;
						try
						{
							CLIPBOARD_.disable();
							CLIPBOARD_.Enabled = false;
						}
						catch{}
					}
					if(EDIT)
					{
						EZHazMatToolBar.Buttons[2].Visible = false;
						try
						{
							EDIT_HM.disable();
							EDIT_HM.Enabled = false;
						}
						catch{}
					}

					// This runs whatever INFO is, so the info button ends up shown and enabled
					// even when INFO is false, overriding the hide just above.
					EZHazMatToolBar.Buttons[3].Visible = true;
					try
					{
						INFO_.enable();
						INFO_.Enabled = true;
					}
					catch{}

					if(CLIPBOARD)
					{
						EZHazMatToolBar.Buttons[10].Visible = false;
						try
						{
							CLIPBOARD_.disable();
							CLIPBOARD_.Enabled = false;
						}
						catch{}
					}
				}//End Special Provisions
				else if(parentNode.Parent.Text == "Symbols")
				{
					EZHazMatToolBar.Buttons[3].Visible = false;
					try
					{
						INFO_.disable();
						INFO_.Enabled = false;
					}
					catch{}
					if(CLIPBOARD)
					{
						EZHazMatToolBar.Buttons[10].Visible = false;
						try
						{
							CLIPBOARD_.disable();
							CLIPBOARD_.Enabled = false;
						}
						catch{}
					}
					if(EDIT)
					{
						EZHazMatToolBar.Buttons[2].Visible = false;
						try
						{
							EDIT_HM.disable();
							EDIT_HM.Enabled = false;
						}
						catch{}
					}

					// As in the Special Provisions branch, this step ignores INFO and leaves the
					// info button shown and enabled.
					EZHazMatToolBar.Buttons[3].Visible = true;
					try
					{
						INFO_.enable();
						INFO_.Enabled = true;
					}
					catch{}

					if(CLIPBOARD)
					{
						EZHazMatToolBar.Buttons[10].Visible = false;
						try
						{
							CLIPBOARD_.disable();
							CLIPBOARD_.Enabled = false;
						}
						catch{}
					}
				}//End Symbols
				else if(parentNode.Parent.Text == "Weight")
				{
					if(INFO)
					{
						EZHazMatToolBar.Buttons[3].Visible = false;
						try
						{
							INFO_.disable();
							INFO_.Enabled = false;
						}
						catch{}
					}
					if(CLIPBOARD)
					{
						EZHazMatToolBar.Buttons[10].Visible = false;
						try
						{
							CLIPBOARD_.disable();
							CLIPBOARD_.Enabled = false;
						}
						catch{}
					}
					if(EDIT)
					{
						EZHazMatToolBar.Buttons[2].Visible = true;
						try
						{
							EDIT_HM.enable();
							EDIT_HM.Enabled = true;
						}
						catch{}
					}
				}//End Weight
				else
				{
					// This branch covers nodes whose parent is none of the named category nodes.
					// It turns off every button the flags allow.
					if(DELETE_HM)
					{
						EZHazMatToolBar.Buttons[1].Visible = false;
						try
						{
							DELETE_HM_.disable();
							DELETE_HM_.Enabled = false;
						}
						catch{}
					}
					if(SEND_MATERIAL)
					{
						EZHazMatToolBar.Buttons[17].Visible = false;
					}
					if(DELETE_MATERIAL_DATABASE)
					{
						EZHazMatToolBar.Buttons[19].Visible = false;
					}
					if(EDIT)
					{
						EZHazMatToolBar.Buttons[2].Visible = false;
						try
						{
							EDIT_HM.disable();
							EDIT_HM.Enabled = false;
						}
						catch{}
					}
					if(INFO)
					{
						EZHazMatToolBar.Buttons[3].Visible = false;
						try
						{
							INFO_.disable();
							INFO_.Enabled = false;
						}
						catch{}
					}
					if(CLIPBOARD)
					{
						EZHazMatToolBar.Buttons[10].Visible = false;
						try
						{
							CLIPBOARD_.disable();
							CLIPBOARD_.Enabled = false;
						}
						catch{}
					}
				}
			}
			catch{}
		}

		/// <summary>
		/// Leaving the tree hides the info, clipboard, delete, send and delete-database buttons.
		/// The edit button keeps its current state.
		/// </summary>
		private void HMTreeView_Leave(object sender, System.EventArgs e)
		{
			
			if(INFO)
			{
				EZHazMatToolBar.Buttons[3].Visible = false;
				try
				{
					INFO_.disable();
					INFO_.Enabled = false;
				}
				catch{}
			}
			if(CLIPBOARD)
			{
				EZHazMatToolBar.Buttons[10].Visible = false;
				try
				{
					CLIPBOARD_.disable();
					CLIPBOARD_.Enabled = false;
				}
				catch{}
			}
			if(DELETE_HM)
			{
				EZHazMatToolBar.Buttons[1].Visible = false;
				try
				{
					DELETE_HM_.disable();
					DELETE_HM_.Enabled = false;
				}
				catch{}
			}
			if(SEND_MATERIAL)
			{
				EZHazMatToolBar.Buttons[17].Visible = false;
			}
			if(DELETE_MATERIAL_DATABASE)
			{
				EZHazMatToolBar.Buttons[19].Visible = false;
			}
		}
	}
}
