/*
 * Handles the form's description-sequence buttons and its glossary button. The show action reads
 * the highlighted entry of HighlightsArray. For a shipping name, it moves on to the next name and
 * rebuilds orderList in its default sequence. For other parts, it moves one letter code in
 * orderList to its alternate slot and flips the matching position flag. Either way it then
 * repaints the form and enables the reset button. The position flags are shared state read across
 * branches, so where a code lands can depend on where other codes currently sit. Enter key presses
 * call the same handlers as clicks, and the glossary click builds a CFR49 search from the
 * highlighted part or from the placed labels.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace PritaVia
{
	/// <summary>
	/// Summary description for CFRInfoForm.
	/// </summary>
	public partial class CFRInfoForm : System.Windows.Forms.Form
	{

		/// <summary>
		/// Acts on the part at HighlightIndex, so HighlightsArray must hold an entry at that index.
		/// Each toggle branch removes the first matching code, scans for an anchor code and
		/// reinserts the code next to it. When no anchor is present, the code stays out of the
		/// list. A part name matching no branch changes nothing.
		/// </summary>
		private void OnShowButtonClick()
		{

			String s;

			PartStruct foundpart = (PartStruct)HighlightsArray[HighlightIndex];

			if(foundpart.PartName == "Shipping Name")
			{

				// Steps to the next shipping name and wraps after the last one; with three names
				// the index runs 0, 1, 2, 0.
				IndexOfShippingNamesArray++;

				if(IndexOfShippingNamesArray > ListOfShippingNames.Count - 1)
					IndexOfShippingNamesArray = 0;

				ShippingName = (ArrayList)ListOfShippingNames[IndexOfShippingNamesArray];

				// The first Part in the selected group supplies the shipping name used.
				Part spIndex = (Part)ShippingName[0];

				ShipName = spIndex.ShippingName;

				// Rebuilding the full default sequence undoes every earlier toggle for the newly
				// chosen name.
				orderList.Clear();

				//Number, "#"
				orderList.Add("#");
				//type, "T"
				orderList.Add("T");
				orderList.Add("L");
				//identifier, "I"
				orderList.Add("I");
				orderList.Add("S");
				orderList.Add("H");
				orderList.Add("K");
				orderList.Add("P");
				orderList.Add("C");
				orderList.Add("O");
				orderList.Add("Z");
				//report quantity, "R"
				orderList.Add("R");
				//contained name, "G"
				orderList.Add("G");
				orderList.Add("M");
				orderList.Add("Q");
				//subsidiary name, "N"
				orderList.Add("N");
				orderList.Add("X");
				orderList.Add("W");

				HighlightIndex = 0;

				// After this, HighlightsArray is empty, so it has to be refilled before the next
				// show action indexes into it.
				HighlightsArray.Clear();

				this.Invalidate();

				this.ResetButton.Enabled = true;
				this.ResetButton.enable();
				
				// These flags match the default sequence just built: identifier and type in their
				// first slots, technical name last, RQ not first.
				isIDFirstPos = true;
				isTechNameLast = true;
				isRQFirstPos = false;
				isTypeFirstPos = true;
				isNumberFirst = true;

			}
			else if(foundpart.PartName == "ID")
			{

				if(isIDFirstPos)
				{
					//Remove the identifier at the first position
					for(int i = 0; i < orderList.Count; i++)
					{

						s = (String)orderList[i];

						if(s == "I")
						{
							orderList.RemoveAt(i);
							break;
						}

					}

					for(int j = 0; j < orderList.Count; j++)
					{

						s = (String)orderList[j];
						if(s == "K")	
						{
							// Appending when the anchor is last and inserting at j + 1 otherwise
							// both place the code directly after the anchor.
							if((j + 1) == orderList.Count)
								orderList.Add("I");
							else
								orderList.Insert(j + 1, "I");
							break;
						}

					}

					isIDFirstPos = false;

				}
				else if(!isIDFirstPos)
				{
					//Remove the identifier at the second position
					for(int i = 0; i < orderList.Count; i++)
					{

						s = (String)orderList[i];	
						if(s == "I")
						{
							orderList.RemoveAt(i);
							break;
						}

					}

					for(int j = 0; j < orderList.Count; j++)
					{

						s = (String)orderList[j];	
						if(s == "S" && j > 0)
						{
							if((j + 1) == orderList.Count)
								orderList.Add("I");
							else
								orderList.Insert(j, "I");
							break;
						}

					}

					isIDFirstPos = true;

				}

				HighlightIndex = 0;
				HilightedPart = "ID";
				this.Invalidate();

				this.ResetButton.Enabled = true;
				this.ResetButton.enable();

				// The regulatory warning appears only right after a toggle has moved the
				// identifier out of its first position.
				if(!isIDFirstPos)
				{

					// If building or showing the custom dialog throws, the standard message box
					// shows the same warning text instead.
					try
					{
						MessageDialog msg = new MessageDialog();
						msg.OK();
						msg.EXCLAMATION();
						msg.MSG = "172.202(b) Effective January 1, 2013 this sequence is no longer acceptable. The Identification number must be listed first.";
						msg.ShowDialog();
						msg.Dispose();
					}
					catch
					{
						MessageBox.Show("172.202(b) Effective January 1, 2013 this sequence is no longer acceptable. The Identification number must be listed first.", "EZHazmat", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					}

				}


			}
			else if(foundpart.PartName == "Technical Name" || foundpart.PartName == "Sec Technical Name")
			{


				if(isTechNameLast)
				{
					//Remove the contained name at the last position
					for(int i = 0; i < orderList.Count; i++)
					{

						s = (String)orderList[i];

						if(s == "G")
						{
							orderList.RemoveAt(i);
							break;
						}

					}

					// The contained name G moves to just after S, the shipping name code.
					for(int j = 0; j < orderList.Count; j++)
					{

						s = (String)orderList[j];	
						if(s == "S")	
						{
							if((j + 1) == orderList.Count)
								orderList.Add("G");
							else
								orderList.Insert(j + 1, "G");
							break;
						}

					}

					isTechNameLast = false;

				}
				else if(!isTechNameLast)
				{
					//Remove the contained name at the second position
					for(int i = 0; i < orderList.Count; i++)
					{

						s = (String)orderList[i];	
						if(s == "G")
						{
							orderList.RemoveAt(i);
							break;
						}

					}

					// Moves the contained name back to its original slot, just after R, or just
					// after Z when R has been moved to the front.
					for(int j = 0; j < orderList.Count; j++)
					{

						s = (String)orderList[j];	
						if(s == "R" && !isRQFirstPos || s == "Z" && isRQFirstPos)
						{
							if((j + 1) == orderList.Count)
								orderList.Add("G");
							else
								orderList.Insert(j + 1, "G");
							break;
						}

					}

					isTechNameLast = true;
				}

				// Resetting the index and naming the highlighted part before Invalidate lets the
				// repaint reflect the new sequence.
				HighlightIndex = 0;
				HilightedPart = "Technical Name";
				this.Invalidate();

				this.ResetButton.Enabled = true;
				this.ResetButton.enable();

			}
			else if(foundpart.PartName == "Sub Name")
			{

				// The subsidiary name N alternates between just after H and just after Q.
				if(isSubNameLast)
				{
					//Remove the subsidiary name at the last position
					for(int i = 0; i < orderList.Count; i++)
					{

						s = (String)orderList[i];	
						if(s == "N")
						{
							orderList.RemoveAt(i);
							break;
						}

					}

					for(int j = 0; j < orderList.Count; j++)
					{

						s = (String)orderList[j];	
						if(s == "H")	
						{
							if((j + 1) == orderList.Count)
								orderList.Add("N");
							else
								orderList.Insert(j + 1, "N");
							break;
						}

					}

					isSubNameLast = false;
				}
				else if(!isSubNameLast)
				{
					//Remove the subsidiary name at the second position
					for(int i = 0; i < orderList.Count; i++)
					{

						s = (String)orderList[i];	
						if(s == "N")
						{
							orderList.RemoveAt(i);
							break;
						}

					}

					for(int j = 0; j < orderList.Count; j++)
					{

						s = (String)orderList[j];	
						if(s == "Q")	
						{
							if((j + 1) == orderList.Count)
								orderList.Add("N");
							else
								orderList.Insert(j + 1, "N");
							break;
						}

					}

					isSubNameLast = true;
				}


				HighlightIndex = 0;
				HilightedPart = "Sub Name";
				this.Invalidate();

				this.ResetButton.Enabled = true;
				this.ResetButton.enable();

			}
			else if(foundpart.PartName == "RQ")
			{

				if(isRQFirstPos)
				{
					//Remove the report quantity at the first position
					for(int i = 0; i < orderList.Count; i++)
					{

						s = (String)orderList[i];	
						if(s == "R")
						{
							orderList.RemoveAt(i);
							break;
						}

					}

					for(int j = 0; j < orderList.Count; j++)
					{

						s = (String)orderList[j];	
						// The scan stops at whichever of G or Z comes first. With the default
						// order, Z precedes G, so R goes back after Z, giving O Z R G M.
						if(s == "G" && isTechNameLast || s == "Z")
						{
							if((j + 1) == orderList.Count)
								orderList.Add("R");
							else
								orderList.Insert(j + 1, "R");
							break;
						}

					}
					
					isRQFirstPos = false;
				}
				else if(!isRQFirstPos)
				{
					//Remove the report quantity at the second position
					for(int i = 0; i < orderList.Count; i++)
					{

						s = (String)orderList[i];	
						if(s == "R")
						{
							orderList.RemoveAt(i);
							break;
						}

					}

					for(int j = 0; j < orderList.Count; j++)
					{

						s = (String)orderList[j];	
						if(s == "I" || s == "S")
						{
							if(j > 0)
							{
								if((j + 1) == orderList.Count)
									orderList.Add("R");
								else
									orderList.Insert(j, "R");
								break;
							}
						}

					}

					isRQFirstPos = true;

				}

				HighlightIndex = 0;
				HilightedPart = "RQ";
				this.Invalidate();

				this.ResetButton.Enabled = true;
				this.ResetButton.enable();

			}
			else if(foundpart.PartName == "Type")
			{

				if(isTypeFirstPos)
				{
					//Remove the type at the first position
					for(int i = 0; i < orderList.Count; i++)
					{

						s = (String)orderList[i];	
						if(s == "T")
						{
							orderList.RemoveAt(i);
							break;
						}

					}

					// Where T lands depends on the number code: with # no longer first, T follows
					// #; with # still first, T goes after X.
					if(!isNumberFirst)
					{
						for(int j = 0; j < orderList.Count; j++)
						{

							s = (String)orderList[j];	
							if(s == "#")	
							{
								if((j + 1) == orderList.Count)
									orderList.Add("T");
								else
									orderList.Insert(j + 1, "T");
								break;
							}

						}
					}
					else
					{
						for(int j = 0; j < orderList.Count; j++)
						{

							s = (String)orderList[j];	
							if(s == "X")	
							{
								if((j + 1) == orderList.Count)
									orderList.Add("T");
								else
									orderList.Insert(j + 1, "T");
								break;
							}

						}
					}

					isTypeFirstPos = false;

				}
				else if(!isTypeFirstPos)
				{
					//Remove the type at the second position
					for(int i = 0; i < orderList.Count; i++)
					{

						s = (String)orderList[i];	
						if(s == "T")
						{
							orderList.RemoveAt(i);
							break;
						}

					}

					if(isNumberFirst)
					{
						for(int j = 0; j < orderList.Count; j++)
						{

							s = (String)orderList[j];
							if(s == "#")	
							{
								if((j + 1) == orderList.Count)
									orderList.Add("T");
								else
									orderList.Insert(j + 1, "T");
								break;
							}

						}
					}
					else
					{
						// With # out of the front, T takes index 0 itself.
						orderList.Insert(0, "T");
					}
					

					isTypeFirstPos = true;

				}

				HighlightIndex = 0;
				HilightedPart = "Type";
				this.Invalidate();

				this.ResetButton.Enabled = true;
				this.ResetButton.enable();

			}
			else if(foundpart.PartName == "Number")
			{

				// The number code # moves from the front to just after X; toggling back puts it at
				// index 0 again.
				if(isNumberFirst)
				{
					//Remove the number at the first position
					for(int i = 0; i < orderList.Count; i++)
					{

						s = (String)orderList[i];	
						if(s == "#")
						{
							orderList.RemoveAt(i);
							break;
						}

					}

					for(int j = 0; j < orderList.Count; j++)
					{

						s = (String)orderList[j];	
						if(s == "X")	
						{
							if((j + 1) == orderList.Count)
								orderList.Add("#");
							else
								orderList.Insert(j + 1, "#");
							break;
						}

					}

					isNumberFirst = false;

				}
				else if(!isNumberFirst)
				{
					//Remove the number at the second position
					for(int i = 0; i < orderList.Count; i++)
					{

						s = (String)orderList[i];
						if(s == "#")
						{
							orderList.RemoveAt(i);
							break;
						}

					}

					orderList.Insert(0, "#");

					isNumberFirst = true;

				}

				HighlightIndex = 0;
				HilightedPart = "Number";
				this.Invalidate();

				this.ResetButton.Enabled = true;
				this.ResetButton.enable();

			}

		}

		private void ShowButton_Load(object sender, System.EventArgs e)
		{
			this.ShowButton.setTipTxt = "Show alternate placement of selected part";
			this.ShowButton.ROTATE();
			this.ShowButton.SetBackColor(this.BackColor);
		}

		private void ResetButton_Load(object sender, System.EventArgs e)
		{
			this.ResetButton.setTipTxt = "Reset description sequence";
			this.ResetButton.RESET();
			this.ResetButton.SetBackColor(this.BackColor);
			// The reset button starts disabled; each branch of the show action that handles a part
			// enables it.
			this.ResetButton.disable();
		}

		private void ResetButton_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{

			// Enter on a focused button runs the same handler as a mouse click; the other key
			// handlers below follow the same pattern.
			if (e.KeyCode == Keys.Enter)
			{
				OnResetButtonClick();
			}

		}

		private void ShowButton_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{

			if (e.KeyCode == Keys.Enter)
			{
				OnShowButtonClick();
			}

		}

		private void NextHighlightButton_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{

			if (e.KeyCode == Keys.Enter)
			{
				OnNextHighLightButtonClick();
			}

		}

		private void PreviousButton_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{

			if (e.KeyCode == Keys.Enter)
			{
				OnPreviousButtonClick();
			}

		}

		private void NextButton_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{

			if (e.KeyCode == Keys.Enter)
			{
				OnNextButtonClick();
			}

		}

		private void GLOSSARY__Load(object sender, System.EventArgs e)
		{
			// Any exception while setting up the glossary button is swallowed, so the form still
			// loads without it.
			try
			{
				GLOSSARY_.setTipTxt = "Open glossary of hazmat terms (shorcut key 'G')";
				GLOSSARY_.GLOSSARY();
				GLOSSARY_.SetBk(this.BackColor);
			}
			catch
			{}
		}

		private void GLOSSARY__Click(object sender, System.EventArgs e)
		{
			// Shipping paper and marking modes search by the highlighted part; labeling mode
			// searches by every placed label.
			if (ShippingPaperRadioButton.Checked || MarkingRadioButton.Checked)
			{
				// A negative HighlightIndex opens no dialog at all.
				if (this.HighlightIndex > -1)
				{
					PartStruct ps = (PartStruct) this.HighlightsArray[this.HighlightIndex];
					CFR49 cfr49Dialog = new CFR49();
					// With a null or empty part name, the dialog opens without any search, parent
					// or term set here.
					if ((ps.PartName != null) && (ps.PartName != ""))
					{
						// Several cases append the part's own text, so a highlighted ID also
						// searches for its value; part names not listed leave the search unset.
						switch (ps.PartName)
						{
							case "Number":
								cfr49Dialog.GetSearch = "amount OR quantity OR number";
								break;

							case "Type":
								cfr49Dialog.GetSearch = "type";
								break;

							case "Shipping Name":
								cfr49Dialog.GetSearch = "Shipping Name OR name OR Proper name";
								break;

							case "Division Name":
								cfr49Dialog.GetSearch = "division name OR " + ps.Part;
								break;

							case "Class Name":
								cfr49Dialog.GetSearch = "Class name OR " + ps.Part;
								break;

							case "Hazard Class":
								cfr49Dialog.GetSearch = "Hazard Class OR " + ps.Part;
								break;

							case "Sub Numeric":
								cfr49Dialog.GetSearch = "subsidiary OR secondary OR " + ps.Part;
								break;

							case "ID":
								cfr49Dialog.GetSearch = "Identification Number OR " + ps.Part;
								break;

							case "PG Name":
								cfr49Dialog.GetSearch = "Packaging group OR pg OR " + ps.Part;
								break;

							case "PG Number":
								cfr49Dialog.GetSearch = "Packaging group OR pg OR " + ps.Part;
								break;

							case "Poison":
								cfr49Dialog.GetSearch = "poison";
								break;

							case "Inhalation Hazard":
								cfr49Dialog.GetSearch = "Inhalation Hazard";
								break;

							case "Poison Inhalation":
								cfr49Dialog.GetSearch = "Poison Inhalation hazard";
								break;

							case "Zone":
								cfr49Dialog.GetSearch = "Zone OR " + ps.Part;
								break;

							case "Contains":
								cfr49Dialog.GetSearch = "contains OR contain";
								break;

							case "Percentage":
								cfr49Dialog.GetSearch = "Percentage OR %";
								break;

							case "Concentration":
								cfr49Dialog.GetSearch = "Concentration";
								break;

							case "RQ":
								cfr49Dialog.GetSearch = "Reportable quantity OR RQ";
								break;

							case "Marine Pollutant":
								cfr49Dialog.GetSearch = "Marine pollutant";
								break;

							case "Limited Quantity":
								cfr49Dialog.GetSearch = "Limited quantity OR LTD";
								break;

							case "Last Contained":
								cfr49Dialog.GetSearch = "Last Contained OR RESIDUE: Last Contained";
								break;

							case "Technical Name":
								cfr49Dialog.GetSearch = "Technical name";
								break;

							case "Sub Name":
								cfr49Dialog.GetSearch = "Subsidiary name OR " + ps.Part;
								break;

							case "MassVolume":
								cfr49Dialog.GetSearch = "Mass OR volume OR weight";
								break;

							case "Additional Info":
								cfr49Dialog.GetSearch = "additional OR additional description";
								break;

							case "FlashPoint":
								cfr49Dialog.GetSearch = "Flash point";
								break;

							case "Radioactive":
								cfr49Dialog.GetSearch = "Radioactive";
								break;

							case "Water":
								cfr49Dialog.GetSearch = "Water";
								break;
						}

						// Both modes use the same part 172 parent title and differ only in the
						// subpart term.
						if (this.ShippingPaperRadioButton.Checked)
						{
							cfr49Dialog.GetParent = "172-HAZARDOUS MATERIALS TABLE, SPECIAL PROVISIONS, HAZARDOUS MATERIALS COMMUNICATIONS, EMERGENCY RESPONSE INFORMATION, TRAINING REQUIREMENTS, AND SECURITY PLANS";
							cfr49Dialog.GetTerm = "Subpart C-SHIPPING PAPERS";
						}
						else if (this.MarkingRadioButton.Checked)
						{
							cfr49Dialog.GetParent = "172-HAZARDOUS MATERIALS TABLE, SPECIAL PROVISIONS, HAZARDOUS MATERIALS COMMUNICATIONS, EMERGENCY RESPONSE INFORMATION, TRAINING REQUIREMENTS, AND SECURITY PLANS";
							cfr49Dialog.GetTerm = "Subpart D-MARKING";
						}
					}
					cfr49Dialog.ShowDialog();
				}
			}
			else if (this.LabelingRadioButton.Checked && (this.g_LabelPosList.Count > 0))
			{
				// Starts null; C# string concatenation treats null as empty, so the first append
				// yields plain text.
				string strGetSearch = null;
				CFR49 cfr49Dialog = new CFR49();
				for (int labelIndex = 0; labelIndex < this.g_LabelPosList.Count; labelIndex++)
				{
					LabelPos labPos = (LabelPos)this.g_LabelPosList[labelIndex];
					// Label names are split on underscores. LABEL tokens are dropped, WID becomes
					// identification number, and each remaining token is followed by OR.
					string[] strLabels = labPos.label.Split(new char[] { '_' });
					for (int iter1 = 0; iter1 < strLabels.Length; iter1++)
					{
						if (strLabels[iter1] != "LABEL")
						{
							if (strLabels[iter1] == "WID")
							{
								strGetSearch = strGetSearch + "identification number OR ";
							}
							else
							{
								strGetSearch = strGetSearch + strLabels[iter1] + " OR ";
							}
						}
					}
					// Trim strips the space after each label's last OR, and another OR joins it to
					// the next label when more remain.
					strGetSearch = strGetSearch.Trim();
					if ((labelIndex + 1) < this.g_LabelPosList.Count)
					{
						strGetSearch = strGetSearch + " OR ";
					}
				}
				cfr49Dialog.GetSearch = strGetSearch;
				cfr49Dialog.GetParent = "172-HAZARDOUS MATERIALS TABLE, SPECIAL PROVISIONS, HAZARDOUS MATERIALS COMMUNICATIONS, EMERGENCY RESPONSE INFORMATION, TRAINING REQUIREMENTS, AND SECURITY PLANS";
				cfr49Dialog.GetTerm = "Subpart E-LABELING";
				cfr49Dialog.ShowDialog();
			}
		}
	}
}
