/*
 * Draws highlighted pieces of a shipping description, lets the user step through them, tap them
 * for tooltips and reorder them, and shows matching regulation text. Highlight state lives in
 * HighlightsArray and HighlightIndex; each PartStruct carries a name, colour, font type, words and
 * the rectangles those words occupy. The Show button edits orderList, a list of one-letter codes,
 * by moving one code per press, and boolean flags record which of two positions each movable code
 * is in. Reset, and switching to another shipping name, restore the default order and flags.
 * Regulation text is read from embedded resources into CFRArray and paged with Previous and Next.
 */
using System;using PritaVia;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using System.Reflection;
using KeyB;
using EZButton;
using EZ_BUTTON;
using System.IO;

using System.Data;


using System.Drawing.Printing;

namespace PritaVia 
{
	public partial class CFRInfoForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Appends to CFRArray the entry text of every resource line whose key equals part. It
		/// reads whichever resource CFRFileName names at the time of the call, which the
		/// radio-button handlers below set. CFRArray is not cleared here, so callers clear it
		/// first.
		/// </summary>
		private void GetCFRPart(string part)
		{
			Assembly assy =  this.GetType().Assembly;
			Stream stream = assy.GetManifestResourceStream (CFRFileName);
				
			StreamReader sr = new StreamReader(stream);
			string name;
			string line;
			
			// Empty lines are skipped. Every other line holds a 20-character key field, padded
			// with spaces, followed by the entry text.
			while ((line = sr.ReadLine ()) != null)
			{
				if (line != "")
				{
					// The key is compared after trimming, so a line that begins with "ID" plus 18
					// spaces matches part "ID", and everything from character 20 on is stored.
					name = line.Substring(0,20);
					name = name.Trim ();
					if (name == part)
					{
						line = line.Substring(20);
						CFRArray.Add(line);
					}
				}

			}
			// Both the stream and the reader are closed when the whole resource has been scanned,
			// whether or not any line matched.
			stream.Close();
			sr.Close();

		}

		/// <summary>
		/// Maps a part name to the name of its shipping-paper text file and returns null for any
		/// name not listed. "Packaging Group" and "PG" share one file, and the four zone names
		/// share another.
		/// </summary>
		private string GetFileName(PartStruct part)
		{
			switch(part.PartName)
			{
				case "Shipping Name":
					return "CFRShippingPaperShippingName.txt";
				case "Hazard Class":
					return "CFRShippingPaperHazardClass.txt";
				case "Class" :
					return "CFRShippingPaperClass.txt";
				case "Division":
					return "CFRShippingPaperDivision.txt";
				case "ID":
					return "CFRShippingPaperID.txt";
				case "Packaging Group":
					return "CFRShippingPaperPG.txt";
				case "PG":
					return "CFRShippingPaperPG.txt";
				case "Technical Name":
					return "CFRShippingPaperTechnical.txt";
				case "Zone A":
					return "CFRShippingPaperPIH.txt";
				case "Zone B":
					return "CFRShippingPaperPIH.txt";
				case "Zone C":
					return "CFRShippingPaperPIH.txt";
				case "Zone D":
					return "CFRShippingPaperPIH.txt";
				default:
					return null;
			}
		}

		/// <summary>
		/// Splits hm.Hm.ShippingName into alternatives, one ArrayList of Part objects per
		/// alternative, where the bool marks a segment outside brackets (true) or inside brackets
		/// (false). For example, "Alpha[beta]" yields one sublist holding Alpha (true) and beta
		/// (false). "Alpha or[Beta]" yields two sublists, the second holding Beta flagged true,
		/// because a segment ending in "or" closes the current alternative.
		/// </summary>
		private ArrayList SplitShippingName()
		{
			int myIndex = 0;
			string str = null;
			ArrayList list = new ArrayList();
			ArrayList SubList = new ArrayList();
			SubList = new ArrayList();
			string [] stringArray = null;
			char[] splitChars = new char[2];
			splitChars[0] = '[';
			splitChars[1] = ']';

			// Splitting on both bracket characters turns "A[b]" into "A", "b" and "", so bracketed
			// and unbracketed text alternate in stringArray.
			stringArray = hm.Hm.ShippingName.Split(splitChars);
			if (stringArray.Length > 1)
			{
				// A name that starts with "[", or whose first segment is empty, adds nothing here,
				// so the method returns an empty list for it.
				if (!hm.Hm.ShippingName.StartsWith("[") && stringArray[0] != "")
				{
					SubList.Add(new Part(stringArray[0], true));
					for (int i = 1; i < stringArray.Length; i ++)
					{
						// Empty segments, which Split leaves around adjacent brackets, and bare
						// "or" segments carry no words and are skipped.
						if (stringArray[i] != "" && stringArray[i] != "or")
						{
							// When the previous segment is not an "or", this segment is bracketed
							// text that belongs to the current alternative; adding it closes that
							// alternative.
							if (stringArray[i - 1] != "or" && !stringArray[i - 1].EndsWith("or") )
							{
								if (stringArray[i].EndsWith("or"))
								{
									myIndex = stringArray[i].LastIndexOf("or");
									// A trailing "or" is cut off before the text is stored. str is
									// null on the first pass and "" after each reset, and
									// concatenating either with a string gives just that string.
									str += stringArray [i].Remove(myIndex, 2);
								}
									//If NOT then there wasn't trialing or
								else
								{
									str = stringArray[i];
								}

								str = str.Trim();
								SubList.Add(new Part(str, false));

								list.Add(SubList);
								SubList = new ArrayList();
								str = "";
							}
							else if (stringArray[i - 1] == "or" || stringArray[i - 1].EndsWith("or"))
							{
								//Size more then 0 means that we are in the second or more list
								if (SubList.Count > 0)
								{

									// When the previous segment ended with "or", this segment
									// starts a new alternative, so any alternative still being
									// built is stored first.
									list.Add(SubList);
									SubList = new ArrayList();
								}
								str = stringArray[i];
								str = str.Trim();
								SubList.Add(new Part(str, true));
								str = "";
								// On the last segment the new alternative is stored at once; the
								// check after the loop then finds SubList empty and adds nothing
								// twice.
								if ((i + 1) == stringArray.Length && stringArray[i] != "")
								{
									list.Add(SubList);
									SubList = new ArrayList();
								}
							}
						}

					}

					// Stores any alternative left open when the loop ended, such as one that ended
					// with a bracketed segment after an "or".
					if (SubList.Count > 0)
					{
						list.Add(SubList);
						SubList = new ArrayList();
					}
				}
			}
			else if (stringArray.Length == 1)
			{
				// With no brackets at all, the whole name becomes a single alternative holding one
				// unbracketed part.
				SubList.Add(new Part(stringArray[0], true));
				list.Add(SubList);
			}
			return list;
		}

		/// <summary>
		/// Returns the highlighted part that has a rectangle containing the point. If rectangles of
		/// several parts overlap, the part found last wins, because the loops keep scanning after a
		/// match. If nothing contains the point, the freshly constructed PartStruct is returned,
		/// and the mouse handler tests its PartName for null.
		/// </summary>
		private PartStruct GetPartSelectedByTap(int x, int y)
		{	
			PartStruct ps;
			Rectangle rec;
			PartStruct selected = new PartStruct();

			for (int i = 0; i < HighlightsArray.Count; i ++)
			{
				ps = (PartStruct) HighlightsArray[i];
				for (int j = 0; j < ps.RecArray.Count; j ++)
				{
					rec = (Rectangle) ps.RecArray[j];
					if (rec.Contains (x,y))
					{
						selected = ps;
					}
				}
			}
			return selected;
		}

		/// <summary>
		/// Splits the label field on commas and trims each item, so "A, B" becomes "A" and "B". An
		/// empty label yields a single empty item.
		/// </summary>
		private string []GetLabelList(SelectedHM hm)
		{
			string [] itemArray = null;
			char [] splitChars = {','};

			string labels = hm.Hm.Label;
			itemArray = labels.Split(splitChars);
			for(int i = 0; i< itemArray.Length; i ++)
			{
				itemArray[i] = itemArray[i].Trim();
			}
			return itemArray;
		}

		/// <summary>
		/// Copies the tip's vertical position from the bottom of the tapped rectangle and passes
		/// the form's client width so the tip can be placed within it; the values are set before
		/// Show is called.
		/// </summary>
		private void ShowToolTip(ToolTip tip, string str, Point point, Rectangle rect)
		{
			tip.SetRectYPos = rect.Bottom;
			tip.SetShipDescPart = str;
			tip.SetPoint = point;
			tip.SetParentRectWidth = ClientSize.Width;
			tip.Show();
		}


		private void BackButton_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// Moves the highlight to the next part. It first resets the regulation-text paging,
		/// because that text belongs to the part being left. It then queues a repaint of the old
		/// part's rectangles and draws the new part over a silver background.
		/// </summary>
		private void NextHighlightButton_Click_1(object sender, System.EventArgs e)
		{
			numOfEntries = 0;
			index = 0;
			CFRTextBox.Text = "";
			CFRArray.Clear();
			xOfyLabel.Text = "";
			NextButton.Enabled = false;
			PreviousButton.Enabled = false;
			ShowButton.Enabled = false;
			ShowButton.disable();
			System.Drawing.SolidBrush br = null;
			Graphics g = this.CreateGraphics();
			ArrayList list;
			PartStruct ps;
			Rectangle rec;
			int hightlightsCount = HighlightsArray.Count;

			// Any tooltip still on screen is repainted away before the highlight moves.
			if (IsTipDrawn)
			{
				Invalidate(TipRect);
				IsTipDrawn = false;
			}
			
			
			// The part that is highlighted now; its rectangles are repainted below so its silver
			// background goes away.
			ps = (PartStruct) HighlightsArray[HighlightIndex];
			var Sbr = new System.Drawing.SolidBrush(System.Drawing.Color.Silver);
			if (ps.Color == "blue")
			{
				br = new System.Drawing.SolidBrush(System.Drawing.Color.Blue);
			}
			else if (ps.Color == "red")
			{
				br = new System.Drawing.SolidBrush(System.Drawing.Color.Red);
			}
			else if (ps.Color == "orange")
			{
				br = new System.Drawing.SolidBrush(System.Drawing.Color.Orange);
			}
			else if (ps.Color == "black")
			{
				br = new System.Drawing.SolidBrush(System.Drawing.Color.Black);
			}
			
			list = ps.RecArray;
			
			
				for (int i = 0; i < list.Count; i ++)
				{
					rec = (Rectangle) list[i];
					// Each rectangle is widened by 5 pixels to cover the widened silver fill drawn
					// for the highlight further down.
					rec.Width += 5;

					this.Invalidate (rec);
				}
			
			// HighlightIndex wraps to 0 after the last part, so with 4 parts the index runs 0, 1,
			// 2, 3, 0.
			HighlightIndex ++;

			if (HighlightIndex == hightlightsCount)
			{
				HighlightIndex = 0;
			}

			//fix for paranths and comas
			ps = (PartStruct) HighlightsArray[HighlightIndex];
			// A parenthesis part is skipped, and then a comma part, each at most once and in that
			// order, so "(" followed by "," skips both. The index wraps the same way after each
			// skip.
			if (ps.PartName == "(" || ps.PartName == ")")
			{
				
				HighlightIndex ++;
				if (HighlightIndex == hightlightsCount)
					HighlightIndex = 0;
				ps = (PartStruct) HighlightsArray[HighlightIndex];
			}
			if (ps.PartName == ",")
			{
				
				HighlightIndex ++;
				if (HighlightIndex == hightlightsCount)
					HighlightIndex = 0;
				ps = (PartStruct) HighlightsArray[HighlightIndex];
			}

			list = ps.RecArray;

			// Chooses the brush for the new part's colour.
			if (ps.Color == "blue")
			{
				br = new System.Drawing.SolidBrush(System.Drawing.Color.Blue);
			}
			else if (ps.Color == "red")
			{
				br = new System.Drawing.SolidBrush(System.Drawing.Color.Red);
			}
			else if (ps.Color == "orange")
			{
				br = new System.Drawing.SolidBrush(System.Drawing.Color.Orange);
			}
			else if (ps.Color == "black")
			{
				br = new System.Drawing.SolidBrush(System.Drawing.Color.Black);
			}
			
			
				// Words[i] is drawn in RecArray[i], so the word list and the rectangle list of a
				// part run in step.
				for (int i = 0; i < list.Count; i ++)
				{
					rec = (Rectangle) list[i];
					// Every rectangle but the last gets the extra 5 pixels of silver, which fills
					// the gap before the next word. The text rectangle is widened in every case so
					// the string is not clipped.
					if (i < list.Count - 1)
					{
						rec.Width += 5;
					}
					
					g.FillRectangle (Sbr, rec);
					rec.Width += 5;
					// Any other type keeps the font already held in the font field.
					if (ps.Type == "roman")
					{
						font = new Font("tahoma", 15, FontStyle.Bold);
					}
					else if (ps.Type == "italic")
					{
						font = new Font("tahoma", 15, FontStyle.Italic);
					}
					
					g.DrawString(ps.Words[i].ToString(), font, br, rec);
				}
			
			g.Dispose();
			br.Dispose();

			// The Show button is enabled only for parts that ShowButton_Click_1 can act on. The
			// first if/else disables it for everything but ID, and the later checks turn it back
			// on for the others. A shipping name qualifies only when there is more than one
			// alternative to cycle through.
			if (ps.PartName == "ID")
			{
				ShowButton.Enabled = true;
				ShowButton.enable();
			}
			else
			{
				ShowButton.Enabled = false;
				ShowButton.disable();
			}

			if (ps.PartName == "Shipping Name" && ListOfShippingNames.Count > 1)
			{
				ShowButton.Enabled = true;
				ShowButton.enable();
			}
			
			
			
			if (ps.PartName == "Technical Name")
			{
				ShowButton.Enabled = true;
				ShowButton.enable();
			}
			
			
			if (ps.PartName == "Sec Technical Name")
			{
				ShowButton.Enabled = true;
				ShowButton.enable();
			}
			if (ps.PartName == "RQ")
			{
				ShowButton.Enabled = true;
				ShowButton.enable();
			}
			if (ps.PartName == "Sub Name")
			{
				ShowButton.Enabled = true;
				ShowButton.enable();
			}
			
			
			if (ps.PartName == "Type")
			{
				ShowButton.Enabled = true;
				ShowButton.enable();
			}
			
			
			if (ps.PartName == "Number")
			{
				ShowButton.Enabled = true;
				ShowButton.enable();
			}
		}

		/// <summary>
		/// Restores the default display order of codes, clears the highlights and resets the
		/// position flags to their defaults.
		/// </summary>
		private void ResetButton_Click_1(object sender, System.EventArgs e)
		{
			// The default order of the 18 codes. Each Show handler below moves one code away from
			// this order and back again.
			orderList.Clear();
			orderList.Add("#");
			orderList.Add("T");
			orderList.Add("L");
			orderList.Add("I");
			orderList.Add("S");
			orderList.Add("H");
			orderList.Add("K");
			orderList.Add("P");
			orderList.Add("C");
			orderList.Add("O");
			orderList.Add("Z");
			orderList.Add("R");
			orderList.Add("G");
			orderList.Add("M");
			orderList.Add("Q");
			orderList.Add("N");
			orderList.Add("X");
			orderList.Add("W");
			HighlightIndex = 0;
			HighlightsArray.Clear();
			Invalidate();
			
			ResetButton.Enabled = false;

			ResetButton.disable();

			ShowButton.Enabled = true;

			ShowButton.enable();
			// These are the same flag values that the Shipping Name branch of ShowButton_Click_1
			// sets, so both paths start from the same arrangement.
			isIDFirstPos = true;
			isTechNameLast = true;
			isRQFirstPos = false;
			isTypeFirstPos = true;
			isNumberFirst = true;

		}

		/// <summary>
		/// Pages back through CFRArray. When index reaches 0, Previous is disabled and Next is
		/// enabled. With 3 entries, going from index 1 to 0 shows the first entry and sets the
		/// label to "1 of 3".
		/// </summary>
		private void PreviousButton_Click_1(object sender, System.EventArgs e)
		{
			int temp = 0;
			index --;
			CFRTextBox.Text = CFRArray[index].ToString();
			if (index <= 0)
			{
				PreviousButton.Enabled = false;
				NextButton.Enabled = true;
			}
			else if (index < CFRArray.Count)
			{
				NextButton.Enabled = true;
			}
			temp = index + 1;
			xOfyLabel.Text = temp.ToString() + " of " + CFRArray.Count;
			// Select(0, 0) puts the caret at the start of the text with nothing selected, so the
			// new entry is shown from its top.
			CFRTextBox.Select (0, 0);
		}

		/// <summary>
		/// Pages forward. Next is disabled once index equals numOfEntries - 1; with numOfEntries 3,
		/// going from index 1 to 2 disables it, and the label reads "3 of " followed by the count
		/// of CFRArray.
		/// </summary>
		private void NextButton_Click_1(object sender, System.EventArgs e)
		{
			int temp = 0;
			index ++;
			CFRTextBox.Text = CFRArray[index].ToString();
			if (index == (numOfEntries - 1))
			{
				NextButton.Enabled = false;
			}
			if (index > 0)
			{
				PreviousButton.Enabled = true;
			}
			temp = index + 1;
			xOfyLabel.Text = temp.ToString() + " of " + CFRArray.Count;
			CFRTextBox.Select (0, 0);
		}

		/// <summary>
		/// A tap shows a tooltip for the tapped part, except while the labeling view is selected.
		/// </summary>
		private void CFRInfoForm_MouseDown_1(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (!LabelingRadioButton.Checked)
			{
				// A tap outside a visible tip erases that tip. Update forces the repaint at once,
				// so the old tip is gone before a new one is looked up.
				if (IsTipDrawn && TipRect.Contains(e.X, e.Y) == false)
				{
					Invalidate(TipRect);
					Update();
					IsTipDrawn = false;
				}
			
				// A tap inside a visible tip does nothing.
				if (!IsTipDrawn)
				{
					ToolTip tip;
					PartStruct ps = GetPartSelectedByTap(e.X, e.Y);
										
					// The condition holds only when PartName is null, which happens when the tap
					// hit no highlighted part.
					if (ps.PartName == null && ps.PartName != "")
					{
						return;
					}

					string str = null;
					if (ps.PartName != null)
					{
						switch (ps.PartName)
						{
							case "Shipping Name":

								tip = new ToolTip();
								// Adding the form's location moves the tap point into screen
								// terms. The shipping-name tip is given the list of alternatives
								// and sits 25 pixels higher than the other tips.
								tip.SetPoint = new Point (e.X + this.Location.X, e.Y + this.Location.Y - 25);
								tip.SetListOfShippingNames = ListOfShippingNames;
								
								tip.Show();
								break;
							case "Hazard Class":
								str = "Hazard Class: ";
								str += hm.Hm.ClassID;
								ShowToolTip (tip = new ToolTip(), str, new Point (e.X + this.Location.X, e.Y + this.Location.Y), (Rectangle) ps.RecArray [0]);

								break;
							case "ID":
								str = "Identification Number: ";
								str += hm.Hm.ID;
								ShowToolTip (tip = new ToolTip(), str, new Point (e.X + this.Location.X, e.Y +this.Location.Y), (Rectangle) ps.RecArray [0]);

								break;
							case "Class Name":
								str = "The word Class is optional";
								ShowToolTip (tip = new ToolTip(), str, new Point (e.X + this.Location.X,  e.Y + this.Location.Y), (Rectangle) ps.RecArray [0]);

								break;
							case "Division Name":
								str = "The word Division is optional";
								ShowToolTip (tip = new ToolTip(), str, new Point (e.X + this.Location.X, e.Y + this.Location.Y), (Rectangle) ps.RecArray [0]);

								break;
							case "PG Number":
								str = "Packaging Group: ";
								str += hm.Hm.PG;
								ShowToolTip (tip = new ToolTip(), str, new Point (e.X + this.Location.X , e.Y + this.Location.Y), (Rectangle) ps.RecArray [0]);

								break;
							case "PG Name":
								str = "The word PG is optional";
								ShowToolTip (tip = new ToolTip(), str, new Point (e.X + this.Location.X, e.Y + this.Location.Y), (Rectangle) ps.RecArray [0]);

								break;
							case "Sub Numeric":
								// Builds a list of subsidiary labels by leaving out the primary
								// class. With ClassID "A" and Label "A, B, C", the text becomes
								// "Subsidiary: B,C" once the trailing comma is trimmed.
								string [] labels = GetLabelList(hm);
								str = "Subsidiary: ";
								for (int i = 0; i < labels.Length; i ++)
								{
									if (labels[i] != hm.Hm.ClassID)
									{
										str += labels[i];
										str += ",";
									}
								}
								str = str.TrimEnd (',');
								ShowToolTip (tip = new ToolTip(), str, new Point (e.X + this.Location.X, e.Y + this.Location.Y), (Rectangle) ps.RecArray [0]);

								break;
							case "RQ":
								str = "Reportable Quantity";
								ShowToolTip (tip = new ToolTip(), str, new Point (e.X + this.Location.X, e.Y + this.Location.Y), (Rectangle) ps.RecArray [0]);

								break;
							case "Marine Pollutant":
								str = "Marine Pollutant";
								ShowToolTip (tip = new ToolTip(), str, new Point (e.X + this.Location.X, e.Y + this.Location.Y), (Rectangle) ps.RecArray [0]);

								break;

							case "Limited Quantity":
								str = "Limited Quantity";
								ShowToolTip (tip = new ToolTip(), str, new Point (e.X + this.Location.X, e.Y + this.Location.Y), (Rectangle) ps.RecArray [0]);
								break;
							// Part names with no tooltip, such as parentheses and commas, end the
							// handler without showing anything.
							default:
								return;
						}
					}
				}
			}
		}

		/// <summary>
		/// Returns the text in front of each "[" in the name, leaving out the character just before
		/// the bracket. "Alpha [b] [c]" has brackets at 6 and 10 and gives "Alpha" and "Alpha [b]".
		/// A name without brackets is returned whole, and one that starts with "[" gives a single
		/// empty string.
		/// </summary>
		private ArrayList GetProper(string FullShipName)
		{		
			int index = 0 ;
			int start = 0;
			ArrayList occurences = new ArrayList();
			ArrayList myList = new ArrayList();
			if (FullShipName.IndexOf('[') == -1)
			{
				myList.Add(FullShipName);
				return myList;
			}
			while ((index = FullShipName.IndexOf('[',start))!= -1)
			{
				occurences.Add(index);
				start = index + 1;
			}
			for (int i = 0; i < occurences.Count; i ++)
			{
				index = (int) occurences[i];
				if (index == 0)
				{
					myList.Add("");
					return myList;
				}
				// Substring(0, index - 1) drops the one character, usually a space, that sits
				// right before the bracket.
				string temp = FullShipName.Substring(0, (index - 1) );
				myList.Add(temp);
			}
			return myList;
		}

		private void OKButton_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// Acts on the currently highlighted part. Shipping Name switches to the next alternative.
		/// The other names move their code in orderList between two positions, flip the matching
		/// flag and set HightlightIndex back to 0.
		/// </summary>
		private void ShowButton_Click_1(object sender, System.EventArgs e)
		{
			string element = null;
			PartStruct ps = (PartStruct) HighlightsArray [HighlightIndex];
			if (ps.PartName == "Shipping Name")
			{

				// The index wraps, so with 3 alternatives it goes 0, 1, 2, 0.
				IndexOfShippingNamesArray ++;
				if (IndexOfShippingNamesArray > (ListOfShippingNames.Count - 1))
				{
					IndexOfShippingNamesArray = 0;
				}
				
				// The chosen alternative's first part supplies ShipName. The order and flags are
				// reset as the Reset button does, but Reset is enabled here so the user can return
				// to the default.
				ShippingName = (ArrayList) ListOfShippingNames[IndexOfShippingNamesArray];
				Part part = (Part) ShippingName[0];
				ShipName = part.ShippingName;
				orderList.Clear();
				orderList.Add("#");
				orderList.Add("T");
				orderList.Add("L");
				orderList.Add("I");
				orderList.Add("S");
				orderList.Add("H");
				orderList.Add("K");
				orderList.Add("P");
				orderList.Add("C");
				orderList.Add("O");
				orderList.Add("Z");
				orderList.Add("R");
				orderList.Add("G");
				orderList.Add("M");
				orderList.Add("Q");
				orderList.Add("N");
				orderList.Add("X");
				orderList.Add("W");
				HighlightIndex = 0;
				HighlightsArray.Clear();
				Invalidate();
				ResetButton.Enabled = true;
				ResetButton.enable();
				isIDFirstPos = true;
				isTechNameLast = true;
				isRQFirstPos = false;
				isTypeFirstPos = true;
				isNumberFirst = true;
				return;

			}
			if (ps.PartName == "ID")
			{

				if (isIDFirstPos)
				{
					for (int i = 0; i < orderList.Count; i ++)
					{
						element = (string)orderList[i];
						if (element == "I")
						{
							orderList.RemoveAt(i);
							break;
						}
					}
					for (int i = 0; i < orderList.Count; i ++)
					{
						element = (string)orderList[i];
						if (element == "K")
						{
							if (i + 1 == orderList.Count)
							{
								orderList.Add("I");
								break;
							}
							else
							{
								orderList.Insert(i + 1, "I");
								break;
							}
						}
					}
					isIDFirstPos = false;
				}
				else if (!isIDFirstPos)
				{
					for (int i = 0; i < orderList.Count; i ++)
					{
						element = (string)orderList[i];
						if (element == "I")
						{
							orderList.RemoveAt(i);
							break;
						}
					}
					for (int i = 0; i < orderList.Count; i ++)
					{
						element = (string)orderList[i];
						if (element == "S"  && i > 0)
						{
							if (i + 1 == orderList.Count)
							{
								orderList.Add("I");
								break;
							}
							else
							{
								orderList.Insert(i , "I");
								break;
							}
						}
					}
					isIDFirstPos = true;
				}
				HighlightIndex = 0;
				HilightedPart = "ID";
				Invalidate();
				ResetButton.Enabled = true;
				ResetButton.enable();
				return;
			}

			// Toggles "G" between the position right after S and the position right after Z. Both
			// technical-name parts share isTechNameLast.
			if (ps.PartName == "Technical Name" || ps.PartName == "Sec Technical Name")
			{

				if (isTechNameLast)
				{
					for (int i = 0; i < orderList.Count; i ++)
					{
						element = (string)orderList[i];
						if (element == "G")
						{
							orderList.RemoveAt(i);
							break;
						}
					}
					for (int i = 0; i < orderList.Count; i ++)
					{
						element = (string)orderList[i];
						if (element == "S")
						{
							if (i + 1 == orderList.Count)
							{
								orderList.Add("G");
								break;
							}
							else
							{
								orderList.Insert(i + 1, "G");
								break;
							}
						}
					}
					isTechNameLast = false;
				}
				else if (!isTechNameLast)
				{
					for (int i = 0; i < orderList.Count; i ++)
					{
						element = (string)orderList[i];
						if (element == "G")
						{
							orderList.RemoveAt(i);
							break;
						}
					}
					for (int i = 0; i < orderList.Count; i ++)
					{
						element = (string)orderList[i];
						if (element == "Z")
						{
							if (i + 1 == orderList.Count)
							{
								orderList.Add("G");
								break;
							}
							else
							{
								orderList.Insert(i + 1, "G");
								break;
							}
						}
					}
					isTechNameLast = true;
				}
				HighlightIndex = 0;
				HilightedPart = "Technical Name";
				Invalidate();
				ResetButton.Enabled = true;
				ResetButton.enable();
				return;

			}

			// Toggles "N" between the position right after H and the position right after Q. The
			// Reset paths do not set isSubNameLast.
			if (ps.PartName == "Sub Name")
			{
				if (isSubNameLast)
				{
					for (int i = 0; i < orderList.Count; i ++)
					{
						element = (string)orderList[i];
						if (element == "N")
						{
							orderList.RemoveAt(i);
							break;
						}
					}
					for (int i = 0; i < orderList.Count; i ++)
					{
						element = (string)orderList[i];
						if (element == "H")
						{
							if (i + 1 == orderList.Count)
							{
								orderList.Add("N");
								break;
							}
							else
							{
								orderList.Insert(i + 1, "N");
								break;
							}
						}
					}
					isSubNameLast = false;
				}
				else if (!isSubNameLast)
				{
					for (int i = 0; i < orderList.Count; i ++)
					{
						element = (string)orderList[i];
						if (element == "N")
						{
							orderList.RemoveAt(i);
							break;
						}
					}
					for (int i = 0; i < orderList.Count; i ++)
					{
						element = (string)orderList[i];
						if (element == "Q")
						{
							if (i + 1 == orderList.Count)
							{
								orderList.Add("N");
								break;
							}
							else
							{
								orderList.Insert(i + 1, "N");
								break;
							}
						}
					}
					isSubNameLast = true;
				}
				HighlightIndex = 0;
				HilightedPart = "Sub Name";
				Invalidate();
				ResetButton.Enabled = true;
				ResetButton.enable();
				return;
			}
		
			if (ps.PartName == "RQ")
			{
				if (isRQFirstPos)
				{
					for (int i = 0; i < orderList.Count; i ++)
					{
						element = (string)orderList[i];
						if (element == "R")
						{
							orderList.RemoveAt(i);
							break;
						}
					}
					for (int i = 0; i < orderList.Count; i ++)
					{
						element = (string)orderList[i];
						// && binds tighter than ||, so the test is (G while isTechNameLast) or Z.
						// The first match in list order wins, and in the default order Z comes
						// before G, which puts R right after Z.
						if (element == "G" && isTechNameLast || element == "Z")
						{
							if (i + 1 == orderList.Count)
							{
								orderList.Add("R");
								break;
							}
							else
							{
								orderList.Insert(i + 1, "R");
								break;
							}
						}
					}
					isRQFirstPos = false;
				}
				else if (isRQFirstPos == false)
				{
					for (int i = 0; i < orderList.Count; i ++)
					{
						element = (string)orderList[i];
						if (element == "R")
						{
							orderList.RemoveAt(i);
							break;
						}
					}
					for (int i = 0; i < orderList.Count; i ++)
					{
						element = (string)orderList[i];
						if (element == "I" || element == "S")
						{
							if (i > 0)
							{
								if (i + 1 == orderList.Count)
								{
									orderList.Add("R");
									break;
								}
								else
								{
									orderList.Insert(i , "R");
									break;
								}
							}
						}
					}
					isRQFirstPos = true;
				}
				HighlightIndex = 0;
				HilightedPart = "RQ";
				Invalidate();
				ResetButton.Enabled = true;
				ResetButton.enable();
				return;
			}
			
			// Toggles "T". Where it goes depends on isNumberFirst, so the Type and Number toggles
			// affect each other. From the default, T moves to just after X. Pressing again puts it
			// back right after "#".
			if (ps.PartName == "Type")
			{
				if (isTypeFirstPos)
				{
					for (int i = 0; i < orderList.Count; i ++)
					{
						element = (string)orderList[i];
						if (element == "T")
						{
							orderList.RemoveAt(i);
							break;
						}
					}
					if (!isNumberFirst)
					{
						for (int i = 0; i < orderList.Count; i ++)
						{
							element = (string)orderList[i];
							if (element == "#")
							{
								if (i + 1 == orderList.Count)
								{
									orderList.Add("T");
									break;
								}
								else
								{
									orderList.Insert(i + 1, "T");
									break;
								}
							}
						}
					}
					else
					{
						for (int i = 0; i < orderList.Count; i ++)
						{
							element = (string)orderList[i];
							if (element == "X")
							{
								if (i + 1 == orderList.Count)
								{
									orderList.Add("T");
									break;
								}
								else
								{
									orderList.Insert(i + 1, "T");
									break;
								}
							}
						}
					}
					isTypeFirstPos = false;
				}
				else if (isTypeFirstPos == false)
				{
					for (int i = 0; i < orderList.Count; i ++)
					{
						element = (string)orderList[i];
						if (element == "T")
						{
							orderList.RemoveAt(i);
							break;
						}
					}
					if (isNumberFirst)
					{
						for (int i = 0; i < orderList.Count; i ++)
						{
							element = (string)orderList[i];
							if (element == "#")
							{
								if (i + 1 == orderList.Count)
								{
									orderList.Add("T");
									break;
								}
								else
								{
									orderList.Insert(i + 1, "T");
									break;
								}
							}
						}
					}
					else
						orderList.Insert(0, "T");
					isTypeFirstPos = true;
				}
				HighlightIndex = 0;
				HilightedPart = "Type";
				Invalidate();
				ResetButton.Enabled = true;
				ResetButton.enable();
				return;
			}
			
			// Toggles "#". On the first press it moves from the front to just after X. On the next
			// press Insert(0, "#") puts it back at the front.
			if (ps.PartName == "Number")
			{
				if (isNumberFirst)
				{
					for (int i = 0; i < orderList.Count; i ++)
					{
						element = (string)orderList[i];
						if (element == "#")
						{
							orderList.RemoveAt(i);
							break;
						}
					}
					for (int i = 0; i < orderList.Count; i ++)
					{
						element = (string)orderList[i];
						if (element == "X")
						{
							if (i + 1 == orderList.Count)
							{
								orderList.Add("#");
								break;
							}
							else
							{
								orderList.Insert(i + 1, "#");
								break;
							}
						}
					}
					isNumberFirst = false;
				}
				else if (isNumberFirst == false)
				{
					for (int i = 0; i < orderList.Count; i ++)
					{
						element = (string)orderList[i];
						if (element == "#")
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
				Invalidate();
				ResetButton.Enabled = true;
				ResetButton.enable();
				return;
			}
			
		}

		/// <summary>
		/// CheckedChanged fires both on the button that turns on and on the one that turns off, and
		/// the second branch handles the case where the labeling view took over. Nothing happens
		/// until at least one part is highlighted.
		/// </summary>
		private void ShippingPaperRadioButton_CheckedChanged(object sender, System.EventArgs e)
		{
			if (HighlightsArray.Count > 0)
			{
				PartStruct ps = (PartStruct) HighlightsArray [HighlightIndex];
				if (ShippingPaperRadioButton.Checked)
				{
					index = 0;
					// Points CFRFileName at the shipping-papers resource and reloads the
					// regulation text for the current part from it.
					CFRFileName = "PritaVia.CFRPartShippingPapers.dat";					
					CFRArray.Clear();
					GetCFR(ps, ps.PartName);
					HilightedPart = ps.PartName;
					ShowButton.Visible = true;
					ShowButton.enable();
					ResetButton.Visible = true;

					HighlightIndex = 0;

					// The Show and Reset buttons are visible in this view, so Next Highlight and
					// Glossary are placed to the right of Show.
					NextHighlightButton.Location = new Point(ShowButton.Location.X + 64, ShowButton.Location.Y);
					GLOSSARY_.Location = new Point(NextHighlightButton.Location.X + 114, NextHighlightButton.Location.Y);
				}
				else if (LabelingRadioButton.Checked)
				{
					GLOSSARY_.Location = new Point (0, 120);
				}
				Invalidate();
			}
		}

		/// <summary>
		/// Same as the shipping-papers handler, but it uses the container resource and hides Show
		/// and Reset, because reordering applies only to the shipping-paper view.
		/// </summary>
		private void MarkingRadioButton_CheckedChanged(object sender, System.EventArgs e)
		{
			if (HighlightsArray.Count > 0)
			{
				PartStruct ps = (PartStruct) HighlightsArray [HighlightIndex];
				if (MarkingRadioButton.Checked)
				{
					index = 0;
					CFRFileName = "PritaVia.CFRPartContainer.dat";
					CFRArray.Clear();
					GetCFR(ps, ps.PartName);
					HilightedPart = ps.PartName;
					ShowButton.Visible = false;
					ResetButton.Visible = false;

					HighlightIndex = 0;

					// Next Highlight takes the place left by the hidden Reset button, and Glossary
					// moves to sit after it.
					NextHighlightButton.Location = new Point(ResetButton.Location.X, ResetButton.Location.Y);
					GLOSSARY_.Location = new Point(NextHighlightButton.Location.X + 50, NextHighlightButton.Location.Y);
				}
				else if (LabelingRadioButton.Checked)
				{
					GLOSSARY_.Location = new Point(0, 120);
				}
			}
			// Unlike the shipping-papers handler, the repaint is requested even when no part is
			// highlighted.
			Invalidate();
		}

	}
	
}
