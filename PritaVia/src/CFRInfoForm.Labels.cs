/*
 * Works out which hazard labels and placards apply to the material in hm and fills CFRArray with
 * the regulation text that the Next and Previous buttons page through. The labeling radio button
 * switches the form between a placard view and a text view; entering the placard view resets the
 * paging state and rebuilds everything through DisplayLabel2. DisplayLabel paints label bitmaps
 * straight onto a Graphics it is given, while DisplayLabel2 clears the eight placard images and
 * their image lists and hands each label name to DrawLabel2 along with a list position. Both
 * methods share CFRArray, index, LabelXPos, g_LabelPosList and the layout cursor g_PNextLablePos,
 * resetting them at the start and end. DrawID, DrawGroup and DrawRectangle place text or a white
 * box at fixed offsets from that cursor.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace PritaVia
{	
	public partial class CFRInfoForm : System.Windows.Forms.Form
	{
		#region Members

		/// <summary>
		/// Runs on every change of the radio button, so it handles both the entering and the
		/// leaving of labeling mode.
		/// </summary>
		private void LabelingRadioButton_CheckedChanged(object sender, EventArgs e)
		{
			if(LabelingRadioButton.Checked)
			{
				if(g_LabelPosList.Count > 5)
				{
					LabelingvScrollBar.Visible = true;
				}

				// Paging goes back to the first entry before the list is rebuilt, because
				// DisplayLabel2 shows CFRArray[this.index] and an index left over from a longer
				// list could point past the new one.
				this.index = 0;
				this.CFRArray.Clear();
				this.xOfyLabel.Text = "";
				NextButton.Enabled = false;
				this.PreviousButton.Enabled = false;
				this.CFRTextBox.Text = "";
				LabelXPos = 0;
				this.CFRTextBox.Visible = false;
				// The buttons were disabled just above; DisplayLabel2 turns Next back on if the
				// new list has two or more entries.
				DisplayLabel2();
				this.NextHighlightButton.Visible = false;
				this.ShowButton.Visible = false;
				this.ResetButton.Visible = false;
				// Only placards 1 to 5 are made visible here; placards 6 to 8 are left as they are
				// and are hidden only by the branch below.
				this.placard_1.Visible = true;
				this.placard_2.Visible  = true;
				this.placard_3.Visible = true;
				this.placard_4.Visible = true;
				this.placard_5.Visible = true;
							
				panel1.Visible = true;
				GLOSSARY_.Location = new Point(0, 120);
			}
			// Leaving labeling mode restores the text view: the CFR controls come back and all
			// eight placards, the panel, the scroll bar and the message box are hidden.
			if(LabelingRadioButton.Checked == false)
			{
				this.CFRTextBox.Visible = true;
				this.NextHighlightButton.Visible = true;
				this.ShowButton.Visible = true;
				this.ResetButton.Visible = true;
				this.placard_1.Visible = false;
				this.placard_2.Visible  = false;
				this.placard_3.Visible = false;
				this.placard_4.Visible = false;
				this.placard_5.Visible = false;

				this.placard_6.Visible = false;
				this.placard_7.Visible  = false;
				this.placard_8.Visible = false;

				panel1.Visible = false;

				LabelingvScrollBar.Visible = false;
				labelMsgTextBox.Visible = false;
			}
		}

		/// <summary>
		/// Maps the scroll bar position to a window of label indexes; for example, scroll value 2
		/// gives minRange 8 and maxRange 12.
		/// </summary>
		bool WithinRange(int index)
		{
			int maxRange, minRange;
			minRange = 0;
			maxRange = 0;
			
			int value = LabelingvScrollBar.Value;
			
			minRange = value*4;
			maxRange = minRange + 4;
						
			// Both ends are inclusive, so each window admits five indexes, such as 0 through 4 for
			// scroll value 0.
			if(index >= minRange && index <= maxRange)
				return true; 
			else
				return false;
		}

		/// <summary>
		/// Paints each applicable label bitmap onto g through DrawLabel, passing an embedded
		/// resource name, a flag that is true only for the bulk "_WID" images, and the class ID for
		/// explosives.
		/// </summary>
		private void DisplayLabel(Graphics g)
		{
			//g_LabelPosList store point for each label on the image.  When printing these point are used to 
			//lable each image.
			g_LabelPosList.Clear();
			this.CFRArray.Clear();

			int xofy = 0;
			LabelXPos = 0;
			string imageToUse = null;
			string classNumber = null;
		
			//get list of labels
			string[] hazardLabelList = GetLabelList(hm);

			//if labels are required for this then print them
			if(hazardLabelList.Length > 0 && !hm.LimitedQuantity)
			{
				for(int i=0; i<hazardLabelList.Length; i++)
				{
					classNumber = hazardLabelList[i];

					// Division strings starting with "1" keep at most three characters, so "1.1D"
					// maps to "1.1". A shorter value is used whole.
					if(classNumber.StartsWith("1"))
					{
						if (classNumber.Length > 3)
						{
							imageToUse = classNumber.Substring(0, 3);
						}
						else
						{
							imageToUse = classNumber.Trim().ToUpper();
						}

						// Division strings without a case here, such as "1.7", draw nothing and
						// add no text.
						switch(imageToUse.ToUpper())
						{
							case "1":								
								DrawLabel(g, "PritaVia.image.EXPLOSIVE_LABEL_SUBSIDIARY.bmp", false, hm.Hm.ClassID);
								break;
							case "1.1":
							case "1.2":
							case "1.3":
								DrawLabel(g, "PritaVia.image.EXPLOSIVE_LABEL.bmp", false, hm.Hm.ClassID);
								break;
							case "1.4":								
								DrawLabel(g, "PritaVia.image.EXPLOSIVE_1.4_LABEL.bmp", false, hm.Hm.ClassID);
								break;
							case "1.5":
								DrawLabel(g, "PritaVia.image.EXPLOSIVE_1.5_LABEL.bmp", false, hm.Hm.ClassID);
								break;
							case "1.6":
								DrawLabel(g, "PritaVia.image.EXPLOSIVE_1.6_LABEL.bmp", false, hm.Hm.ClassID);
								break;
						}
					}
					else
					{						
						// The comparison is done in upper case, so "empty" and "comb liq" also
						// match their cases.
						switch(classNumber.ToUpper())
						{
							case "2.1":
								// The "_WID" image with a true flag is used only when the shipment
								// is bulk and this entry is the primary class; subsidiary entries
								// and non-bulk shipments get the plain label.
								if(hm.Bulk && classNumber == hm.Hm.ClassID)
								{
									DrawLabel(g, "PritaVia.image.FLAMMABLE_GAS_WID.bmp", true, null);
								}
								else
								{
									DrawLabel(g, "PritaVia.image.FLAMMABLE_GAS_LABEL.bmp", false, null);
								}
								// Flammable gas is the only class besides 6.1 that adds regulation
								// references here; both come from fields of the form.
								CFRArray.Add(_172_400a_a_1);
								CFRArray.Add(_172_402_g_1);
								break;
							case "2.2":
								if(hm.Bulk && classNumber == hm.Hm.ClassID)
								{
									DrawLabel(g, "PritaVia.image.NON_FLAMMABLE_GAS_WID.bmp", true, null);
								}
								else
								{
									DrawLabel(g, "PritaVia.image.NON_FLAMMABLE_GAS_LABEL.bmp", false, null);
								}
								break;
							case "2.3":
								if(hm.Bulk && classNumber == hm.Hm.ClassID)
								{
									DrawLabel(g, "PritaVia.image.POISON_GAS_WID.bmp", true, null);
								}
								else
								{
									DrawLabel(g, "PritaVia.image.POISON_GAS_2_LABEL.bmp", false, null);
								}
								break;
							case "3":
								if(hm.Bulk && classNumber == hm.Hm.ClassID)
								{
									DrawLabel(g, "PritaVia.image.FLAMMABLE_WID.bmp", true, null);
								}
								else
								{
									DrawLabel(g, "PritaVia.image.FLAMMABLE_LABEL.bmp", false, null);
								}
								break;
							case "4.1":
								if(hm.Bulk && classNumber == hm.Hm.ClassID)
								{
									DrawLabel(g, "PritaVia.image.FLAMMABLE_SOLID_WID.bmp", true, null);
								}
								else
								{
									DrawLabel(g, "PritaVia.image.FLAMMABLE_SOLID_LABEL.bmp", false, null);
								}
								break;
							case "4.2":
								if(hm.Bulk && classNumber == hm.Hm.ClassID)
								{
									DrawLabel(g, "PritaVia.image.SPONTANEOUSLY_COMBUSTIBLE_WID.bmp", true, null);
								}
								else
								{
									DrawLabel(g, "PritaVia.image.SPONTANEOUSLY_COMBUSTIBLE_LABEL.bmp", false, null);
								}
								break;
							case "4.3":
								if(hm.Bulk && classNumber == hm.Hm.ClassID)
								{
									DrawLabel(g, "PritaVia.image.DANGEROUS_WHEN_WET_WID.bmp", true, null);
								}
								else
								{
									DrawLabel(g, "PritaVia.image.DANGEROUS_WHEN_WET_LABEL.bmp", false, null);
								}
								break;
							case "5.1":
								if(hm.Bulk && classNumber == hm.Hm.ClassID)
								{
									DrawLabel(g, "PritaVia.image.OXIDIZER_WID.bmp", true, null);
								}
								else
								{
									DrawLabel(g, "PritaVia.image.OXIDIZER_LABEL.bmp", false, null);
								}
								break;
							case "5.2":
								if(hm.Bulk && classNumber == hm.Hm.ClassID)
								{
									DrawLabel(g, "PritaVia.image.ORGANIC_PEROXIDE_WID.bmp", true, null);
								}
								else
								{
									DrawLabel(g, "PritaVia.image.ORGANIC_PEROXIDE_LABEL.bmp", false, null);
									// Y is reset only on this non-bulk organic peroxide path.
									Y = 0;
								}
								break;
							case "6.1":
								// A PIH of empty, null, or "5" without IsFivePIH gets the poison
								// label and two references. "1" to "4", or "5" with IsFivePIH,
								// gets the inhalation label and no references. Any other PIH value
								// draws nothing for 6.1.
								if(hm.PIH == "" || hm.PIH == null || (hm.PIH == "5" && !hm.IsFivePIH))
								{
									if(hm.Bulk && classNumber == hm.Hm.ClassID)
									{
										DrawLabel(g, "PritaVia.image.POISON_WID.bmp", true, null);
									}
									else
									{
										DrawLabel(g, "PritaVia.image.POISON_LABEL.bmp", false, null);
									}
									CFRArray.Add(_172_430_b);
									CFRArray.Add(_172_313_b);
								}
								else if(hm.PIH == "1" || hm.PIH == "2" || hm.PIH == "3" || hm.PIH == "4" || (hm.PIH == "5" && hm.IsFivePIH))
								{
									if(hm.Bulk && classNumber == hm.Hm.ClassID)
									{
										DrawLabel(g, "PritaVia.image.PIH_WID.bmp", true, null);
									}
									else
									{
										DrawLabel(g, "PritaVia.image.POISON_GAS_6_LABEL.bmp", false, null);
									}
								}
								break;
							case "6.2":
								DrawLabel(g, "PritaVia.image.INFECTIOUS_SUBSTANCE_LABEL.bmp", false, null);
								break;
							case "7":
								DrawLabel(g, "PritaVia.image.RADIOACTIVE_1_LABEL.bmp", false, null);
								// The three radioactive labels are laid out side by side, with
								// LabelXPos moving 100 after each one.
								LabelXPos += 100;
								DrawLabel(g, "PritaVia.image.RADIOACTIVE_2_LABEL.bmp", false, null);
								LabelXPos += 100;
								DrawLabel(g, "PritaVia.image.RADIOACTIVE_3_LABEL.bmp", false, null);
								LabelXPos += 100;
								Font font = new System.Drawing.Font("Arial", 13, FontStyle.Bold);
								SolidBrush drawBrush = new SolidBrush(Color.Black);
								// The note is drawn at y 120, below the row of labels.
								g.DrawString("Package should display one of these labels", font, drawBrush, 0, 120);
								font.Dispose();
								drawBrush.Dispose();
								break;
							case "EMPTY":
								DrawLabel(g, "PritaVia.image.EMPTY_LABEL.bmp", false, null);
								break;
							case "8":
								if(hm.Bulk && classNumber == hm.Hm.ClassID)
								{
									DrawLabel(g, "PritaVia.image.CORROSIVE_WID.bmp", true, null);
								}
								else
								{
									DrawLabel(g, "PritaVia.image.CORROSIVE_LABEL.bmp", false, null);
								}
								break;
							// A combustible liquid draws a placard only when it is bulk and the
							// primary class; otherwise it gets no image and no message.
							case "COMB LIQ":
								if(hm.Bulk && classNumber == hm.Hm.ClassID)
								{
									DrawLabel(g, "PritaVia.image.FLAMMABLE_WID.bmp", true, null);
								}
								break;
							case "9":
								if(hm.Bulk && classNumber == hm.Hm.ClassID)
								{
									DrawLabel(g, "PritaVia.image.CLASS_9.bmp", true, null);
								}
								else
								{
									DrawLabel(g, "PritaVia.image.CLASS_9_LABEL.bmp", false, null);
								}
								break;
							default:

								Font font1 = new System.Drawing.Font("Arial", 13, FontStyle.Bold);
								SolidBrush drawBrush1= new SolidBrush(Color.Black);

								// The message is drawn at the origin, the same spot where a label
								// could already have been painted.
								g.DrawString("No label required",font1, drawBrush1, 0, 0);
								font1.Dispose();
								drawBrush1.Dispose();
								break;
						}
					}
				}

				//If liquid add
				if(hm.Liquid && !hm.Bulk)
				{
					DrawLabel(g, "PritaVia.image.Arrow.bmp", false, null);
					CFRArray.Add(_172_312_a);
				}

				//If marine pollutant add
				
				if(hm.Water && !hm.Bulk && hm.MarinePollutant)
				{
					DrawLabel(g, "PritaVia.image.MARINE_POLLUTANT_NEW_LABEL.bmp", false, null);
				}
				else if(hm.Bulk && hm.MarinePollutant)
				{
					DrawLabel(g, "PritaVia.image.MARINE_POLLUTANT_NEW_LABEL.bmp", false, null);
				}
				
				if(hm.Bulk)
				{
					string subsID=null;

					// Only six-character IDs produce the message; Substring(2, 4) drops the first
					// two characters, so "AB1234" gives "1234".
					if(hm.Hm.ID.Length == 6)
					{
						subsID = hm.Hm.ID.Substring(2, 4);
						string message= null;
						message = "A normal "; 
						message += hm.ClassName;
						message += " placard "; 
						message += " and an orange panel with the ID ";
						message += subsID;
						message += " may be used in place of the placard with ID.";
						CFRArray.Add(message);
					}

				}
                
				// The layout cursor goes back to the origin so the next draw starts at the top
				// left.
				g_NumOfLabelsAccross = 0;
				g_PNextLablePos.X = 0;
				g_PNextLablePos.Y = 0;
			}
			else if(hazardLabelList.Length > 0 && hm.LimitedQuantity)
			{
				// Under limited quantity only a 6.1 entry in packing group III draws a label; the
				// loop stops at the first match, so the poison label is drawn at most once.
				bool needLimitedQtyMsg = true;

				for(int i=0; i<hazardLabelList.Length; i++)
				{
					classNumber = hazardLabelList[i];

					if(classNumber == "6.1" && hm.Hm.PG == "III")
					{
						DrawLabel(g, "PritaVia.image.POISON_LABEL.bmp", false, null);
						needLimitedQtyMsg = false;
						break;
					}
				}

				if(needLimitedQtyMsg)
				{
					Font font2 = new System.Drawing.Font("Arial", 13, FontStyle.Bold);
					SolidBrush drawBrush2 = new SolidBrush(Color.Black);
					
					g.DrawString("No label required", font2, drawBrush2, 0, 0);					

					font2.Dispose();
					drawBrush2.Dispose();
				}
			}

			/////////////////////////////////////////////////////////
			// End Main For Loop

			if(CFRArray.Count > 0)
			{
				// Shows the entry at the current index, which callers reset to 0 before
				// rebuilding.
				CFRTextBox.Text = CFRArray[this.index].ToString();
			}
			else if(CFRArray.Count == 0)
			{
				this.CFRTextBox.Text = "";
			}

			//Label UI
			numOfEntries  = CFRArray.Count;
			// The counter is one-based: index 0 of 3 entries reads "1 of 3".
			xofy = index + 1;
			this.xOfyLabel.Text  = xofy.ToString() + " of " + CFRArray.Count.ToString();
			this.PreviousButton.Enabled = false;

			// With zero entries neither branch runs, so Next keeps whatever state it already had;
			// Previous is always disabled after a rebuild.
			if(this.CFRArray.Count > 1)
			{
				NextButton.Enabled = true;
			}
			else if(this.CFRArray.Count == 1)
			{
				NextButton.Enabled = false;
			}
		}

		/// <summary>
		/// Rebuilds the placard view: it releases the old placard images, recomputes the labels and
		/// their text, and shows the first entry.
		/// </summary>
		private void DisplayLabel2()
		{				
			// Any exception while resetting the shared layout state is swallowed so the rebuild
			// continues.
			try
			{
				g_LabelPosList.Clear();
				g_NumOfLabelsAccross = 0;
				g_PNextLablePos.X = 0;
				g_PNextLablePos.Y = 0;
			}catch{}
			// This Graphics is never passed to DrawLabel2; it is only disposed at the end of the
			// method.
			Graphics g = CreateGraphics();

			// One try block covers all eight placards, so an exception at any step, such as a
			// placard with no image yet, skips every step after it.
			try
			{
				placard_1.Image.Dispose();
				placard_1.Image = null;
				PlacardImageList_1.Images.Clear();
				PlacardImageList_1.Dispose();
				
				placard_2.Image.Dispose();
				placard_2.Image = null;
				PlacardImageList_2.Images.Clear();
				PlacardImageList_2.Dispose();
				
				placard_3.Image.Dispose();
				placard_3.Image = null;
				PlacardImageList_3.Images.Clear();
				PlacardImageList_3.Dispose();
			
				placard_4.Image.Dispose();
				placard_4.Image = null;
				PlacardImageList_4.Images.Clear();
				PlacardImageList_4.Dispose();
				
				placard_5.Image.Dispose();
				placard_5.Image = null;
				PlacardImageList_5.Images.Clear();
				PlacardImageList_5.Dispose();
				
				placard_6.Image.Dispose();
				placard_6.Image = null;
				PlacardImageList_6.Images.Clear();
				PlacardImageList_6.Dispose();
			
				placard_7.Image.Dispose();
				placard_7.Image = null;
				PlacardImageList_7.Images.Clear();
				PlacardImageList_7.Dispose();
				
				placard_8.Image.Dispose();
				placard_8.Image = null;
				PlacardImageList_8.Images.Clear();
				PlacardImageList_8.Dispose();
			}catch{}
			PlacardPosIndex_1 = -1;
			PlacardPosIndex_2 = -1;
			PlacardPosIndex_3 = -1;
			PlacardPosIndex_4 = -1;
			PlacardPosIndex_5 = -1;
			PlacardPosIndex_6 = -1;
			PlacardPosIndex_7 = -1;
			PlacardPosIndex_8 = -1;
			this.CFRArray.Clear();

			int xofy = 0;
			LabelXPos = 0;
			string imageToUse = null;
			string classNumber = null;
			string[] hazardLabelList = GetLabelList(hm);

			//if labels are required for this then print them	
			if((hazardLabelList.Length > 0 && !hm.LimitedQuantity) || (hazardLabelList.Length > 0 && hm.LimitedQuantity && hm.RQ))
			{
				
				for(int i=0; i<hazardLabelList.Length; i++)
				{
					classNumber = hazardLabelList[i];

					// Explosive division strings are cut to three characters here, the same way
					// DisplayLabel does it.
					if(classNumber.StartsWith("1"))
					{
						if (classNumber.Length > 3)
						{
							imageToUse = classNumber.Substring(0, 3);
						}
						else
						{
							imageToUse = classNumber.Trim().ToUpper();
						}

						switch(imageToUse.ToUpper())
						{
							case "1":								
								// Labels drawn in the loop pass the loop index i; the extra labels
								// added after the loop pass 0.
								DrawLabel2("EXPLOSIVE_LABEL_SUBSIDIARY", false, hm.Hm.ClassID, i);
								break;
							case "1.1":
							case "1.2":
							case "1.3":
								DrawLabel2("EXPLOSIVE_LABEL", false, hm.Hm.ClassID, i);
								break;
							case "1.4":
								DrawLabel2("EXPLOSIVE_1.4_LABEL", false, hm.Hm.ClassID, i);
								break;
							case "1.5":
								DrawLabel2("EXPLOSIVE_1.5_LABEL", false, hm.Hm.ClassID, i);
								break;
							case "1.6":
								DrawLabel2("EXPLOSIVE_1.6_LABEL", false, hm.Hm.ClassID, i);
								break;
						}
					}
					else
					{						
						switch(classNumber.ToUpper())
						{
							case "2.1":
								if(hm.Bulk && classNumber == hm.Hm.ClassID)
								{
									DrawLabel2("FLAMMABLE_GAS_WID", true, null, i);
								}
								else
								{
									DrawLabel2("FLAMMABLE_GAS_LABEL", false, null, i);
								}
								CFRArray.Add(_172_400a_a_1);
								CFRArray.Add(_172_402_g_1);
								break;
							case "2.2":
								if(hm.Bulk && classNumber == hm.Hm.ClassID)
								{
									DrawLabel2("NON_FLAMMABLE_GAS_WID", true, null, i);
								}
								else
								{
									DrawLabel2("NON_FLAMMABLE_GAS_LABEL", false, null, i);
								}
								break;
							case "2.3":
								if(hm.Bulk && classNumber == hm.Hm.ClassID)
								{
									DrawLabel2("POISON_GAS_WID", true, null, i);
								}
								else
								{
									DrawLabel2("POISON_GAS_2_LABEL", false, null, i);
								}
								break;
							case "3":
								if(hm.Bulk && classNumber == hm.Hm.ClassID)
								{
									DrawLabel2("FLAMMABLE_WID", true, null, i);
								}
								else
								{
									DrawLabel2("FLAMMABLE_LABEL", false, null, i);
								}
								break;
							case "4.1":
								if(hm.Bulk && classNumber == hm.Hm.ClassID)
								{
									DrawLabel2("FLAMMABLE_SOLID_WID", true, null, i);
								}
								else
								{
									DrawLabel2("FLAMMABLE_SOLID_LABEL", false, null, i);
								}
								break;
							case "4.2":
								if(hm.Bulk && classNumber == hm.Hm.ClassID)
								{
									DrawLabel2("SPONTANEOUSLY_COMBUSTIBLE_WID", true, null, i);
								}
								else
								{
									DrawLabel2("SPONTANEOUSLY_COMBUSTIBLE_LABEL", false, null, i);
								}
								break;
							case "4.3":
								if(hm.Bulk && classNumber == hm.Hm.ClassID)
								{
									DrawLabel2("DANGEROUS_WHEN_WET_WID", true, null, i);
								}
								else
								{
									DrawLabel2("DANGEROUS_WHEN_WET_LABEL", false, null, i);
								}
								break;
							case "5.1":
								if(hm.Bulk && classNumber == hm.Hm.ClassID)
								{
									DrawLabel2("OXIDIZER_WID", true, null, i);
								}
								else
								{
									DrawLabel2("OXIDIZER_LABEL", false, null, i);
								}
								break;
							case "5.2":
								if(hm.Bulk && classNumber == hm.Hm.ClassID)
								{
									DrawLabel2("ORGANIC_PEROXIDE_WID", true, null, i);
								}
								else
								{
									DrawLabel2("ORGANIC_PEROXIDE_LABEL", false, null, i);
									Y = 0;
								}
								break;
							case "6.1":
								if(hm.PIH == "" || hm.PIH == null || (hm.PIH == "5" && !hm.IsFivePIH))
								{
									if(hm.Bulk && classNumber == hm.Hm.ClassID)
									{
										DrawLabel2("POISON_WID", true, null, i);
									}
									else
									{
										DrawLabel2("POISON_LABEL", false, null, i);
									}
									CFRArray.Add(_172_430_b);
									CFRArray.Add(_172_313_b);
								}
								else if(hm.PIH == "1" || hm.PIH == "2" || hm.PIH == "3" || hm.PIH == "4" || (hm.PIH == "5" && hm.IsFivePIH))
								{
									if(hm.Bulk && classNumber == hm.Hm.ClassID)
									{
										DrawLabel2("PIH_WID.bmp", true, null, i);
									}
									else
									{
										DrawLabel2("POISON_GAS_6_LABEL", false, null, i);
									}
								}
								break;
							case "6.2":
								DrawLabel2("INFECTIOUS_SUBSTANCE_LABEL", false, null, i);
								break;
							case "7":
								DrawLabel2("RADIOACTIVE_1_LABEL", false, null, i);
								LabelXPos += 100;
								DrawLabel2("RADIOACTIVE_2_LABEL", false, null, i);
								LabelXPos += 100;
								DrawLabel2("RADIOACTIVE_3_LABEL", false, null, i);
								LabelXPos += 100;
								// Unlike DisplayLabel, this note goes into the paged text instead
								// of being painted.
								CFRArray.Add("Package should display one of the above radioactive labels");
								break;
							case "EMPTY":
								DrawLabel2("EMPTY_LABEL", false, null, i);
								break;
							case "8":
								if(hm.Bulk && classNumber == hm.Hm.ClassID)
								{
									DrawLabel2("CORROSIVE_WID", true, null, i);
								}
								else
								{
									DrawLabel2("CORROSIVE_LABEL", false, null, i);
								}
								break;
							case "COMB LIQ":
								if(hm.Bulk && classNumber == hm.Hm.ClassID)
								{
									DrawLabel2("FLAMMABLE_WID", true, null, i);
								}
								break;
							case "9":
								if(hm.Bulk && classNumber == hm.Hm.ClassID)
								{
									DrawLabel2("CLASS_9", true, null, i);
								}
								else
								{
									DrawLabel2("CLASS_9_LABEL", false, null, i);
								}
								break;
							default:
								// An unknown class adds a text entry instead of drawing anything.
								this.CFRArray.Add("No label required");
								break;
						}
					}
				}

				//If liquid add
				if(hm.Liquid && !hm.Bulk)
				{
					DrawLabel2("ARROW", false, null, 0);
					CFRArray.Add(_172_312_a);
				}

				//If marine pollutant add
				
				if(hm.Water && !hm.Bulk && hm.MarinePollutant)
				{
					DrawLabel2("MARINE_POLLUTANT_NEW_LABEL", false, null, 0);
				}
				else if(hm.Bulk && hm.MarinePollutant)
				{
					DrawLabel2("MARINE_POLLUTANT_NEW_LABEL", false, null, 0);
				}
				
				if(hm.Bulk)
				{
					string subsID=null;

					if(hm.Hm.ID.Length == 6)
					{
						subsID = hm.Hm.ID.Substring(2, 4);
						string message= null;
						message = "A normal "; 
						message += hm.ClassName;
						message += " placard "; 
						message += " and an orange panel with the ID ";
						message += subsID;
						message += " may be used in place of the placard with ID.";
						CFRArray.Add(message);
					}

				}

				// Class 7 as the primary class never receives the limited quantity label.
				if( hm.LimitedQuantity && hm.Hm.ClassID != "7")
				{
					DrawLabel2("LIMITED_QUANTITY_LABEL", false, null, 0);
					CFRArray.Add(_172_315_a);
				}
				
				g_NumOfLabelsAccross = 0;
				g_PNextLablePos.X = 0;
				g_PNextLablePos.Y = 0;				
			}
			/////////////////////////////////////////////////////////
			//Else if Limited Q
			else if(hazardLabelList.Length > 0 && hm.LimitedQuantity)
			{
				bool needLimitedQtyMsg = true;
				
				if(hm.LimitedQuantity && hm.Hm.ClassID != "7")
				{
					DrawLabel2("LIMITED_QUANTITY_LABEL", false, null, 0);
					needLimitedQtyMsg = false;
					CFRArray.Add(_172_315_a);
				}

				for(int i=0; i<hazardLabelList.Length; i++)
				{
					classNumber = hazardLabelList[i];

					if(classNumber == "6.1" && hm.Hm.PG == "III")
					{
						DrawLabel2("POISON_LABEL", false, null, 0);
						needLimitedQtyMsg = false;
						break;
					}
				}

				// "No label required" is added only when neither the limited quantity label nor
				// the poison label was drawn, which means class 7 without a 6.1 packing group III
				// entry.
				if(needLimitedQtyMsg)
				{
					CFRArray.Add("No label required");
				}
			}

			/////////////////////////////////////////////////////////
			// End Main For Loop

			if(CFRArray.Count > 0)
			{
				// The text box is also made visible here, because entering labeling mode hid it.
				CFRTextBox.Text = CFRArray[this.index].ToString();
				CFRTextBox.Visible = true;
			}
			else if(CFRArray.Count == 0)
			{
				this.CFRTextBox.Text = "";
			}

			//Label UI
			numOfEntries = CFRArray.Count;
			xofy = index + 1;
			this.xOfyLabel.Text  = xofy.ToString() + " of " + CFRArray.Count.ToString();
			this.PreviousButton.Enabled = false;

			if(this.CFRArray.Count > 1)
			{
				NextButton.Enabled = true;
			}
			else if(this.CFRArray.Count == 1)
			{
				NextButton.Enabled = false;
			}

			g.Dispose();
			
			// The scroll bar is only ever shown here; hiding it is left to the radio button
			// handler.
			if(g_LabelPosList.Count > 5 && LabelingRadioButton.Checked)
			{
				LabelingvScrollBar.Visible = true;
			}
		}
		
		/// <summary>
		/// Draws the ID without its first two characters, so "AB1234" prints "1234"; an ID shorter
		/// than two characters makes Remove throw. The text sits 30 right of and 46 below the
		/// cursor.
		/// </summary>
		private void DrawID(Graphics g, string ID)
		{
			string newID = ID;
			newID = ID.Remove(0, 2);

			Font dbFont = new System.Drawing.Font("Arial", 13, FontStyle.Bold);
			SolidBrush drawBrush = new SolidBrush(Color.Black);

			int ID_XPos;
			int ID_YPos = 0;
			ID_XPos = g_PNextLablePos.X + 30;
			ID_YPos = g_PNextLablePos.Y + 46;

			g.DrawString(newID, dbFont, drawBrush, ID_XPos, ID_YPos);

			dbFont.Dispose();
			drawBrush.Dispose();
		}

		/// <summary>
		/// Draws the group text 30 right of the cursor and 55 below it, nine pixels lower than the
		/// ID text.
		/// </summary>
		private void DrawGroup(Graphics g, string group)
		{
			Font dbFont = new System.Drawing.Font("Arial", 13, FontStyle.Bold);
			SolidBrush drawBrush = new SolidBrush(Color.Black);

			int ID_XPos;
			int ID_YPos = 0;
			ID_XPos = g_PNextLablePos.X + 30;
			ID_YPos = g_PNextLablePos.Y + 55;

			g.DrawString(group, dbFont, drawBrush, ID_XPos, ID_YPos);

			dbFont.Dispose();
			drawBrush.Dispose();
		}
		
		/// <summary>
		/// Fills a white 47 by 26 box starting 26 right of and 42 below the cursor, which covers
		/// the spot where DrawID writes at offsets 30 and 46. It has to be drawn before the ID
		/// text, or the box would paint over it.
		/// </summary>
		private void DrawRectangle(Graphics g)
		{
			IDRect.Width = 47;
			IDRect.Height = 26;

			SolidBrush whiteBrush = new SolidBrush(Color.White);
			IDRect.X = g_PNextLablePos.X + 26;
			IDRect.Y = g_PNextLablePos.Y + 42;

			g.FillRectangle(whiteBrush, IDRect);
			
			whiteBrush.Dispose();
		}
		#endregion
	}
}
