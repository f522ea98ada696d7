/*
 * Draws a hazardous-material description on the form as coloured words, marks one part of it on a
 * silver background, and shows lookup text for that part in CFRTextBox. The Paint handler resets
 * the shared pen position x/y and calls DrawHMDescription. That method reads each code in
 * orderList, maps it to a case number through Consts.Ht, and sends each piece of text to DrawPart.
 * DrawPart wraps words, moves x/y along, and returns a PartStruct with each word's rectangle;
 * these are stored in HighlightsArray. Highlight then repaints the entry at HighlightIndex and
 * fills CFRArray through GetCFR, and Paint places the buttons below the final y. In labeling mode
 * no text is drawn; placard controls are shown instead.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;


namespace PritaVia
{
	public partial class CFRInfoForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Runs on every repaint and rebuilds the whole description, so every control below the
		/// text moves with the text's height.
		/// </summary>
		private void CFRInfoForm_Paint(System.Object sender, System.Windows.Forms.PaintEventArgs e)
		{
			// x and y are fields that DrawPart moves forward; they must start at the top-left
			// before any part is drawn, or the text would continue from the last paint.
			x = 0;
			y = 0;

			// After this call y is the top of the last text line drawn; it stays 0 in labeling
			// mode, because that mode draws no parts.
			DrawHMDescription(e.Graphics, this.PartOrder);

			// The first button row sits 50 pixels below the top of the last text line.
			this.ShowButton.Location = new System.Drawing.Point(ShowButton.Location.X, (int)y + 50);
			this.ResetButton.Location = new System.Drawing.Point(ResetButton.Location.X, (int)y + 50);
			this.NextHighlightButton.Location = new System.Drawing.Point(NextHighlightButton.Location.X, (int)y + 50);
			
			// The glossary control moves onto the first button row, 50 pixels right of
			// NextHighlightButton, but only outside labeling mode.
			if(LabelingRadioButton.Checked == false)
				this.GLOSSARY_.Location = new System.Drawing.Point(NextHighlightButton.Location.X + 50, (int)y + 50);
			
			if(LabelingRadioButton.Checked == true)
			{
				if(GLOSSARY_.Visible == true)
				{
					// In labeling mode y is still 0, so this position depends only on the glossary
					// control's Location.Y plus its Size.Width, and the box height is fixed at
					// 100.
					this.CFRTextBox.Location = new System.Drawing.Point(CFRTextBox.Location.X, (int)y + GLOSSARY_.Location.Y + GLOSSARY_.Size.Width);
					this.CFRTextBox.Size = new System.Drawing.Size(CFRTextBox.Width, 100);
				}
				else
				{
					this.CFRTextBox.Location = new System.Drawing.Point(CFRTextBox.Location.X, (int)y + 127);
				}
			}
			else
			{
				// Outside labeling mode the text box sits 108 pixels below the last text line,
				// under the first button row.
				this.CFRTextBox.Location = new System.Drawing.Point(CFRTextBox.Location.X, (int)y + 50 + 58);
			}
			
			// The navigation row sits 275 pixels below the last text line, leaving room for the
			// text box between the two rows.
			this.PreviousButton.Location = new System.Drawing.Point(PreviousButton.Location.X, (int)y + 50 + 225);
			this.ShippingPaperRadioButton.Location = new System.Drawing.Point(ShippingPaperRadioButton.Location.X, (int)y + 50 + 225);
			this.MarkingRadioButton.Location = new System.Drawing.Point(MarkingRadioButton.Location.X, (int)y + 50 + 225);
			this.LabelingRadioButton.Location = new System.Drawing.Point(LabelingRadioButton.Location.X, (int)y + 50 + 225);
			this.NextButton.Location = new System.Drawing.Point(NextButton.Location.X, (int)y + 50 + 225);
			this.xOfyLabel.Location = new System.Drawing.Point(xOfyLabel.Location.X, (int)y + 50 + 225);
		
			// The form height is set to end 30 pixels below NextButton, so the window grows or
			// shrinks with the wrapped description.
			this.Size = new System.Drawing.Size(this.Size.Width, NextButton.Location.Y + NextButton.Height + 30);
		}

		/// <summary>
		/// Write-only; stores the selected material in hm, whose fields decide which parts
		/// DrawHMDescription draws and in which colour.
		/// </summary>
		public SelectedHM GetHM
		{
			set{hm = value;}
		}
		
		/// <summary>
		/// Write-only; only stores the value in ProperName.
		/// </summary>
		public string GetProperShipName
		{
			set{ProperName = value;}
		}


		/// <summary>
		/// Splits a part's text into the words that DrawPart measures and draws one at a time.
		/// </summary>
		public string[] GetPartArray(String Part)
		{
			string[] Words;
			MessageDialog MSG;

			try
			{
				Words = null;
				// An empty separator array makes Split break on whitespace, so "type of package"
				// gives three words; two spaces in a row give an empty entry. A null Part throws
				// here, and the catch returns null after showing the error.
				Words = Part.Split(new char[0]);
				return Words;
			}
			catch(Exception ex)
			{
                try
                {
                    // Reports the error through MessageDialog and falls back to a standard message
                    // box if that dialog itself fails.
                    MSG = new MessageDialog();
                    MSG.ERROR();
                    MSG.OK();
                    MSG.MSG = ex.Message;
                    MSG.ShowDialog();
                    MSG.Dispose();
                }
                catch
                {
                    MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                return null;
			}
		}

		/// <summary>
		/// Draws one part word by word from the current x/y, wrapping at rect.Width, and returns
		/// the words with their rectangles so the part can be highlighted and matched by PartName
		/// later.
		/// </summary>
		public PartStruct DrawPart(Graphics g, string Part, string color, string type, string PartName)
		{
			ArrayList RectangleArray = new ArrayList();
			ArrayList PartArray = new ArrayList();
			MessageDialog MSG;

			SolidBrush b = null;
			// The colour name chooses the brush; only red, blue, orange and black are recognised.
			if(color == "red")
				b = new SolidBrush(Color.Red);
			else if(color == "blue")
				b = new SolidBrush(Color.Blue);
			else if(color == "orange")
				b = new SolidBrush(Color.Orange);
			else if(color == "black")
				b = new SolidBrush(Color.Black);
  
  
			// Roman draws bold and italic draws italic; any other type keeps whatever font the
			// previous part or highlight left in the font field.
			if(type == "roman")
				font = new Font("tahoma", 15F, FontStyle.Bold);
			else if(type == "italic")
				font = new Font("tahoma", 15F, FontStyle.Italic);
  
			// tempX is where the pen would be after the next word, and is used to test the wrap
			// before anything is drawn.
			float tempX = x;
			string[] Words = null;
			Words = GetPartArray(Part);
			
			try
			{
				for(int i = 0; i < Words.Length; i++)
				{
					// A trailing space is measured with the word, so words keep a gap where the
					// measure adds no padding (Mono).
					SizeF s = g.MeasureString(Words[i].ToString() + " ", font, PointF.Empty, new StringFormat(StringFormatFlags.MeasureTrailingSpaces));
					// The width includes the trailing space, so each word's rectangle also covers
					// the gap before the next word.
					tempX = tempX + s.Width;

					// Wrap example: with rect.Width 400 and x at 380, a 30-pixel word gives tempX
					// 410, so the word starts a new line at x 0, 22 pixels lower. The test does
					// not check whether x is already 0, so a word wider than rect.Width still
					// moves down a line.
					if(tempX > rect.Width)
					{
						x = 0;
						y = y + 22;

						g.DrawString(Words[i].ToString(), font, b, x, y);

                        PartArray.Add(Words[i].ToString());
						RectangleArray.Add(new Rectangle((int)x, (int)y, (int)s.Width, (int)s.Height));

						// x moves past the word and its space, so the next word, or the next
						// part's first word, starts one space further on.
						x = x + s.Width;
						tempX = x;
					}
					else
					{
						g.DrawString(Words[i].ToString(), font, b, x, y);

                        PartArray.Add(Words[i].ToString());
						RectangleArray.Add(new Rectangle((int)x, (int)y, (int)s.Width, (int)s.Height));

						x = x + s.Width;
						tempX = x;
					}
				}
			}
			catch(Exception ex)
			{
                try
                {
                    MSG = new MessageDialog();
                    MSG.ERROR();
                    MSG.OK();
                    MSG.MSG = ex.Message;
                    MSG.ShowDialog();
                    MSG.Dispose();
                }
                catch
                {
                    MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
			}

			// The brush is disposed here, after the loop and outside the try block.
			b.Dispose();

			// RectangleArray and PartArray line up index by index; Highlight depends on that
			// pairing to redraw each word over its own rectangle.
			PartStruct data = new PartStruct(RectangleArray, PartArray, Part, color, type, PartName);
			
			return data;
		}

		/// <summary>
		/// Draws the parts named in orderList in list order, using the radio buttons and the flags
		/// on hm to decide text and colour, then highlights one part. The partOrder argument is not
		/// read.
		/// </summary>
		public void DrawHMDescription(Graphics g, string partOrder)
		{
            // Builds the code-to-case table only once and keeps it in Consts.Ht, so later paints
            // reuse it. Each key is a one-character code and each value is a boxed int from 0 to
            // 17.
            if (Consts.Ht == null)
            {
                Hashtable temp = new Hashtable(38, 0.5F);
                temp.Add("#", (0));
                temp.Add("T", (1));
                temp.Add("S", (2));
                temp.Add("H", (3));
                temp.Add("K", (4));
                temp.Add("I", (5));
                temp.Add("P", (6));
                temp.Add("C", (7));
                temp.Add("O", (8));
                temp.Add("Z", (9));
                temp.Add("G", (10));
                temp.Add("R", (11));
                temp.Add("M", (12));
                temp.Add("L", (13));
                temp.Add("Q", (14));
                temp.Add("N", (15));
                temp.Add("W", (16));
                temp.Add("X", (17));
                Consts.Ht = temp;
            }
			// Labeling mode shows placards instead of text, so HighlightsArray is neither rebuilt
			// nor highlighted on this path.
			if(LabelingRadioButton.Checked == true)
			{
				index = 0;
				// Scroll value 0 shows placards 1 to 5 and value 1 shows placards 6 to 8; any
				// other value leaves their visibility unchanged.
				if(LabelingvScrollBar.Value == 0)
				{
					this.placard_1.Visible = true;
					this.placard_2.Visible = true;
					this.placard_3.Visible = true;
					this.placard_4.Visible = true;
					this.placard_5.Visible = true;
					this.placard_6.Visible = false;
					this.placard_7.Visible = false;
					this.placard_8.Visible = false;
					this.panel1.Visible = true;
				}
				else if(LabelingvScrollBar.Value == 1)
				{
					this.placard_1.Visible = false;
					this.placard_2.Visible = false;
					this.placard_3.Visible = false;
					this.placard_4.Visible = false;
					this.placard_5.Visible = false;
					this.placard_6.Visible = true;
					this.placard_7.Visible = true;
					this.placard_8.Visible = true;
					this.panel1.Visible = true;
				}
			}
			else
			{
				this.placard_1.Visible = false;
				this.placard_2.Visible = false;
				this.placard_3.Visible = false;
				this.placard_4.Visible = false;
				this.placard_5.Visible = false;
				this.placard_6.Visible = false;
				this.placard_7.Visible = false;
				this.placard_8.Visible = false;
				this.panel1.Visible = false;

				// Becomes true once a Poison part is drawn; code N, if it comes later in
				// orderList, then leaves out its Sub Name.
				bool checkPoison = false;
				// Clearing here prevents the entries from earlier paints from piling up, because
				// the array is rebuilt on every paint.
				HighlightsArray.Clear();
				index = 0;
				// Stays 0 if HilightedPart matches no PartName, so the search below then falls
				// back to the first entry.
				int targetIndex = 0;

				for(int i = 0; i < orderList.Count; i++)
				{
					string part = (string)orderList[i];

					// A Hashtable lookup returns null for a key it doesn't hold, so unknown codes
					// and null entries are skipped.
					if(part == null || Consts.Ht[part] == null)
						continue;

					// A continue inside this switch moves on to the next orderList entry and draws
					// nothing for the current code.
					switch ((int)Consts.Ht[part])
					{
						case 0:
							if(this.ShippingPaperRadioButton.Checked == true)
							{
								this.HighlightsArray.Add(DrawPart(g, "#", "red", "italic", "Number"));
							}
							
							break;
						case 1:
							if(this.ShippingPaperRadioButton.Checked == true)
							{
								this.HighlightsArray.Add(DrawPart(g, "type of package", "red", "italic", "Type"));
							}
							break;
						case 2:
							this.HighlightsArray.Add(DrawPart(g, this.ShipName, "red", "roman", "Shipping Name"));
							break;
						case 3:
                            // Code H draws nothing when ClassID is "Comb liq".
                            if (this.hm.Hm.ClassID == ("Comb liq"))
								continue;
								
							if(this.ShippingPaperRadioButton.Checked == true)
							{
                                // A ClassID longer than one character, such as "6.1", is labelled
                                // Division; a single character, such as "3", is labelled Class.
                                if (this.hm.Hm.ClassID.Length > 1)
								{
									this.HighlightsArray.Add(DrawPart(g, "Division", "blue", "roman", "Division Name"));
								}
								else
								{
									this.HighlightsArray.Add(DrawPart(g, "Class", "blue", "roman", "Class Name"));
								}

                                this.HighlightsArray.Add(DrawPart(g, this.hm.Hm.ClassID, "red", "roman", "Hazard Class"));
							}
							else if(this.MarkingRadioButton.Checked == true)
							{
                                if (this.hm.Hm.ClassID.Length > 1)
								{
									this.HighlightsArray.Add(DrawPart(g, "Division", "blue", "roman", "Division Name"));
								}
								else
								{
									this.HighlightsArray.Add(DrawPart(g, "Class", "blue", "roman", "Class Name"));
								}

                                this.HighlightsArray.Add(DrawPart(g, this.hm.Hm.ClassID, "blue", "roman", "Hazard Class"));
							}
							
							break;
						case 4:

                            // With no label text there are no subsidiary numbers to show.
                            if (this.hm.Hm.Label == "")
								continue;

                            string[] labelArray = GetLabelList(this.hm);
							
							// Example: labels {"8", "3"} with ClassID "8" skip "8", add "3" with
							// no separator because it is last, and give "(3)". A single label
							// draws nothing.
							if(labelArray.Length > 1)
							{
								string SubNumeric = "(";
								for(int x = 0; x < labelArray.Length; x++)
								{
                                    if (labelArray[x] != this.hm.Hm.ClassID)
									{
										SubNumeric = SubNumeric + labelArray[x];

										if(labelArray.Length > x + 1)
											SubNumeric = SubNumeric + ", ";
									}
								}
								
								// Trim removes whitespace left at either end of the built string
								// before the closing bracket is added.
								SubNumeric = SubNumeric.Trim();
								SubNumeric = SubNumeric + ")";
								
								if(this.ShippingPaperRadioButton.Checked == true)
								{
									this.HighlightsArray.Add(DrawPart(g, SubNumeric, "red", "roman", "Sub Numeric"));
								}
								else if(this.MarkingRadioButton.Checked == true)
								{
									this.HighlightsArray.Add(DrawPart(g, SubNumeric, "blue", "roman", "Sub Numeric"));
								}
								
								SubNumeric = null;
							}
							break;
						case 5:
							if(this.ShippingPaperRadioButton.Checked == true)
							{
                                this.HighlightsArray.Add(DrawPart(g, this.hm.Hm.ID, "red", "roman", "ID"));
							}
							else if(this.MarkingRadioButton.Checked == true)
							{
                                // In marking mode the ID is blue for a limited quantity and red
                                // otherwise; shipping papers always use red.
                                if (this.hm.LimitedQuantity == true)
								{
                                    this.HighlightsArray.Add(DrawPart(g, this.hm.Hm.ID, "blue", "roman", "ID"));
								}
                                else if (this.hm.LimitedQuantity == false)
								{
                                    this.HighlightsArray.Add(DrawPart(g, this.hm.Hm.ID, "red", "roman", "ID"));
								}
							}
							break;
						case 6:
                            if (this.hm.Hm.PG == "")
								continue;
								
							if(this.ShippingPaperRadioButton.Checked == true)
							{
								this.HighlightsArray.Add(DrawPart(g, "PG", "blue", "roman", "PG Name"));
                                this.HighlightsArray.Add(DrawPart(g, this.hm.Hm.PG, "red", "roman", "PG Number"));
							}
							else if(this.MarkingRadioButton.Checked == true)
							{
								this.HighlightsArray.Add(DrawPart(g, "PG", "blue", "roman", "PG Name"));
								this.HighlightsArray.Add(DrawPart(g, this.hm.Hm.PG, "blue", "roman", "PG Number"));
							}
							break;
						case 7:
                            // With no PIH, a secondary poison that is neither Toxic nor Poison
                            // draws Poison and moves to the next code.
                            if (this.hm.PIH == null || this.hm.PIH == "")
							{
                                if (this.hm.SecondaryPoison == true && this.hm.Toxic == false && this.hm.Poison == false)
								{
									this.HighlightsArray.Add(DrawPart(g, "Poison", "red", "roman", "Poison"));
									checkPoison = true;
									continue;
								}
							}
                            // Apart from the case above, Poison is drawn only when PIH is empty,
                            // ClassID is "6.1", and both Toxic and Poison are false.
                            if (this.hm.PIH != null && this.hm.PIH != "" || (this.hm.Hm.ClassID != "6.1" || this.hm.Toxic != false || this.hm.Poison != false))
								continue;
							
							this.HighlightsArray.Add(DrawPart(g, "Poison", "red", "roman", "Poison"));
							checkPoison = true;
							
							break;
						case 8:
                            // Code O needs a PIH value; PIH "5" draws only when IsFivePIH is set,
                            // and PIH "13" always draws Inhalation Hazard.
                            if (this.hm.PIH == null || this.hm.PIH == "")
								continue;

							if(this.ShippingPaperRadioButton.Checked == true)
							{
                                if (this.hm.PIH == "5")
								{
                                    if (this.hm.PIH == "5" && this.hm.IsFivePIH == true)
									{
                                        // IndexOf is case-sensitive here, so only lowercase
                                        // "toxic" or "poison" in the shipping name gives the
                                        // shorter wording.
                                        if (this.hm.Hm.ShippingName.IndexOf("toxic") != -1 || this.hm.Hm.ShippingName.IndexOf("poison") != -1)
										{
											this.HighlightsArray.Add(DrawPart(g, "Inhalation Hazard", "red", "roman", "Inhalation Hazard"));
										}
										else
										{
											this.HighlightsArray.Add(DrawPart(g, "Poison Inhalation Hazard", "red", "roman", "Poison Inhalation"));
										}
									}
								}
                                else if (this.hm.PIH == "13")
								{
									this.HighlightsArray.Add(DrawPart(g, "Inhalation Hazard", "red", "roman", "Inhalation Hazard"));
								}
								else
								{
                                    if (this.hm.Hm.ShippingName.IndexOf("toxic") != -1 || this.hm.Hm.ShippingName.IndexOf("poison") != -1)
									{
										this.HighlightsArray.Add(DrawPart(g, "Inhalation Hazard", "red", "roman", "Inhalation Hazard"));
									}
									else
									{
										this.HighlightsArray.Add(DrawPart(g, "Poison Inhalation Hazard", "red", "roman", "Poison Inhalation"));
									}
								}
							}
							else if(this.MarkingRadioButton.Checked == true)
							{
                                if (this.hm.PIH == "5")
								{
                                    if (this.hm.PIH == "5" && this.hm.IsFivePIH == true)
									{
                                        if (this.hm.Hm.ShippingName.IndexOf("toxic") != -1 || this.hm.Hm.ShippingName.IndexOf("poison") != -1)
										{
											this.HighlightsArray.Add(DrawPart(g, "Inhalation Hazard", "red", "roman", "Inhalation Hazard"));
										}
										else
										{
											this.HighlightsArray.Add(DrawPart(g, "Poison Inhalation Hazard", "red", "roman", "Poison Inhalation"));
										}
									}
								}
                                else if (this.hm.PIH == "13")
								{
									this.HighlightsArray.Add(DrawPart(g, "Inhalation Hazard", "red", "roman", "Inhalation Hazard"));
								}
								else
								{
                                    // In marking mode the general PIH case uses orange, where
                                    // shipping papers use red.
                                    if (this.hm.Hm.ShippingName.IndexOf("toxic") != -1 || this.hm.Hm.ShippingName.IndexOf("poison") != -1)
									{
										this.HighlightsArray.Add(DrawPart(g, "Inhalation Hazard", "orange", "roman", "Inhalation Hazard"));
									}
									else
									{
										this.HighlightsArray.Add(DrawPart(g, "Poison Inhalation Hazard", "orange", "roman", "Poison Inhalation"));
									}
								}
							}
							break;
						case 9:
                            if (this.hm.PIH == null || this.hm.PIH == "")
								continue;

                            // PIH "1" to "4" map to Zones A to D; any other value draws no zone.
                            switch (this.hm.PIH)
							{
								case "1":
									if(this.ShippingPaperRadioButton.Checked == true)
									{
										this.HighlightsArray.Add(DrawPart(g, "Zone A", "red", "roman", "Zone"));
									}
									else if(this.MarkingRadioButton.Checked == true)
									{
										this.HighlightsArray.Add(DrawPart(g, "Zone A", "blue", "roman", "Zone"));
									}
									break;
								case "2":
									if(this.ShippingPaperRadioButton.Checked == true)
									{
										this.HighlightsArray.Add(DrawPart(g, "Zone B", "red", "roman", "Zone"));
									}
									else if(this.MarkingRadioButton.Checked == true)
									{
										this.HighlightsArray.Add(DrawPart(g, "Zone B", "blue", "roman", "Zone"));
									}
									break;
								case "3":
									if(this.ShippingPaperRadioButton.Checked == true)
									{
										this.HighlightsArray.Add(DrawPart(g, "Zone C", "red", "roman", "Zone"));
									}
									else if(this.MarkingRadioButton.Checked == true)
									{
										this.HighlightsArray.Add(DrawPart(g, "Zone C", "blue", "roman", "Zone"));
									}
									break;
								case "4":
									if(this.ShippingPaperRadioButton.Checked == true)
									{
										this.HighlightsArray.Add(DrawPart(g, "Zone D", "red", "roman", "Zone"));
									}
									else if(this.MarkingRadioButton.Checked == true)
									{
										this.HighlightsArray.Add(DrawPart(g, "Zone D", "blue", "roman", "Zone"));
									}
									break;
							}
							break;
						case 10:
                            // Code G draws the technical-name group only when the symbols contain
                            // the letter G, checked case-insensitively by GetSymbols.
                            if (this.GetSymbols("G", this.hm.Hm.Symbols) != true)
								continue;

							if(this.ShippingPaperRadioButton.Checked == true)
							{
								this.HighlightsArray.Add(DrawPart(g, "(", "red", "roman", "("));
								this.HighlightsArray.Add(DrawPart(g, "contains", "blue", "roman", "Contains"));
								this.HighlightsArray.Add(DrawPart(g, "%", "blue", "italic", "Percentage"));
								this.HighlightsArray.Add(DrawPart(g, "technical name", "red", "italic", "Technical Name"));
							}
                            else if (this.MarkingRadioButton.Checked == true && this.hm.Bulk == true)
							{
								this.HighlightsArray.Add(DrawPart(g, "(", "blue", "roman", "("));
								this.HighlightsArray.Add(DrawPart(g, "contains", "blue", "roman", "Contains"));
								this.HighlightsArray.Add(DrawPart(g, "%", "blue", "italic", "Percentage"));
								this.HighlightsArray.Add(DrawPart(g, "technical name", "blue", "italic", "Technical Name"));
							}
							else if(this.MarkingRadioButton.Checked == true)
							{
								this.HighlightsArray.Add(DrawPart(g, "(", "red", "roman", "("));
								this.HighlightsArray.Add(DrawPart(g, "contains", "blue", "roman", "Contains"));
								this.HighlightsArray.Add(DrawPart(g, "%", "blue", "italic", "Percentage"));
								this.HighlightsArray.Add(DrawPart(g, "technical name", "red", "italic", "Technical Name"));
							}
							

                            // A mixture or solution adds a second percentage and technical name
                            // inside the same brackets.
                            if (this.hm.MixtureOrSolution == true)
							{
								if(this.ShippingPaperRadioButton.Checked == true)
								{
									this.HighlightsArray.Add(DrawPart(g, ",", "blue", "roman", ","));
									this.HighlightsArray.Add(DrawPart(g, "%", "blue", "italic", "Percentage"));
									this.HighlightsArray.Add(DrawPart(g, "technical name", "red", "italic", "Sec Technical Name"));
								}
                                else if (this.MarkingRadioButton.Checked == true && this.hm.Bulk == true)
								{
									this.HighlightsArray.Add(DrawPart(g, ",", "blue", "roman", ","));
									this.HighlightsArray.Add(DrawPart(g, "%", "blue", "italic", "Percentage"));
									this.HighlightsArray.Add(DrawPart(g, "technical name", "blue", "italic", "Sec Technical Name"));
								}
								else if(this.MarkingRadioButton.Checked == true)
								{
									this.HighlightsArray.Add(DrawPart(g, ",", "blue", "roman", ","));
									this.HighlightsArray.Add(DrawPart(g, "%", "blue", "italic", "Percentage"));
									this.HighlightsArray.Add(DrawPart(g, "technical name", "red", "italic", "Sec Technical Name"));
								}
							}
							
                            // Class 5.2 adds an orange concentration entry before the closing
                            // bracket.
                            if (this.hm.Hm.ClassID == "5.2")
							{
								this.HighlightsArray.Add(DrawPart(g, "concentration", "orange", "italic", "Concentration"));
							}

							if(this.ShippingPaperRadioButton.Checked == true)
							{
								this.HighlightsArray.Add(DrawPart(g, ")", "red", "roman", ")"));
							}
                            else if (this.MarkingRadioButton.Checked == true && this.hm.Bulk == true)
							{
								this.HighlightsArray.Add(DrawPart(g, ")", "blue", "roman", ")"));
							}
							else if(this.MarkingRadioButton.Checked == true)
							{
								this.HighlightsArray.Add(DrawPart(g, ")", "red", "roman", ")"));
							}
							
							break;
						case 11:
                            if (this.hm.RQ != true)
								continue;

							this.HighlightsArray.Add(DrawPart(g, "RQ", "red", "roman", "RQ"));
							
							break;
						case 12:
                            if (this.hm.MarinePollutant != true)
								continue;

							this.HighlightsArray.Add(DrawPart(g, "Marine Pollutant", "red", "roman", "Marine Pollutant"));
							
							break;
						case 13:
                            if (this.hm.LastContained != true)
								continue;

							this.HighlightsArray.Add(DrawPart(g, "RESIDUE: Last Contained", "blue", "roman", "Last Contained"));
							
							break;
						case 14:
                            // Limited Quantity is red on shipping papers and blue in marking mode;
                            // if it is not a limited quantity, or neither mode applies, nothing is
                            // drawn.
                            if (this.hm.LimitedQuantity == true && this.ShippingPaperRadioButton.Checked == true)
							{
								this.HighlightsArray.Add(DrawPart(g, "Limited Quantity", "red", "roman", "Limited Quantity"));
							}
                            else if (this.hm.LimitedQuantity != true || this.MarkingRadioButton.Checked != true)
							{
								continue;
							}
							else
							{
								this.HighlightsArray.Add(DrawPart(g, "Limited Quantity", "blue", "roman", "Limited Quantity"));
							}
							
							break;
						case 15:
							// The Sub Name is left out only when code C was drawn as Poison
							// earlier in the same pass.
							if(checkPoison == false)
							{
                                this.HighlightsArray.Add(DrawPart(g, this.hm.ClassName, "blue", "roman", "Sub Name"));
							}
							
							break;
						case 16:
							if(this.ShippingPaperRadioButton.Checked == true)
							{
                                // On shipping papers bulk uses blue and non-bulk uses red; marking
                                // mode is always blue.
                                if (this.hm.Bulk == true)
								{
									this.HighlightsArray.Add(DrawPart(g, "Mass/Volume", "blue", "italic", "MassVolume"));
								}
								else
								{
									this.HighlightsArray.Add(DrawPart(g, "Mass/Volume", "red", "italic", "MassVolume"));
								}
							}
							else if(this.MarkingRadioButton.Checked == true)
							{
								this.HighlightsArray.Add(DrawPart(g, "Mass/Volume", "blue", "italic", "MassVolume"));
							}
							
							break;
						case 17:
							this.HighlightsArray.Add(DrawPart(g, "Additional Info", "blue", "italic", "Additional Info"));

							if(this.ShippingPaperRadioButton.Checked == true)
							{
                                if (this.hm.Water == true)
								{
                                    string word = null;
                                    // Flash Point is added before the gross-weight text only when
                                    // some label entry, once trimmed, is exactly "3".
                                    ArrayList subList = GetListOfAllSubs(this.hm.Hm);
									
									if(subList.Count > 0)
									{
										for(int y = 0; y < subList.Count; y++)
										{
											word = (string)subList[y];
											word = word.Trim();
										
											if(word == "3")
											{
												this.HighlightsArray.Add(DrawPart(g, "Flash Point", "orange", "italic", "Flash Point"));
												break;
											}
										}
									}
									this.HighlightsArray.Add(DrawPart(g, "gross weight of each type of package, or the individual gross weight of each package", "red", "italic", "Water"));
								}
                                

                                // Radioactive information applies to both modes, but only when
                                // ClassID is "7".
                                if (this.hm.Hm.ClassID == "7")
								{
									this.HighlightsArray.Add(DrawPart(g, "radioactive information", "red", "italic", "Radioactive"));
								}
							}
                            else if (this.MarkingRadioButton.Checked == true && this.hm.Hm.ClassID == "7")
							{
								this.HighlightsArray.Add(DrawPart(g, "radioactive information", "red", "italic", "Radioactive"));
							}
							break;
					}
				}
				// Highlight indexes HighlightsArray at HighlightIndex, so at least that many parts
				// must have been drawn above.
				Highlight(g);

				if(HilightedPart != null)
				{
					for(int i = 0; i < HighlightsArray.Count; i++)
					{
						PartStruct part = (PartStruct)HighlightsArray[i];

						// The first entry whose PartName matches wins, so for a repeated name such
						// as Percentage it selects the earliest one.
						if(part.PartName == HilightedPart)
						{
							targetIndex = i;
							break;
						}
					}

					// Moves the highlight through the same handler the button uses; the loop ends
					// only once HighlightIndex equals targetIndex.
					while(HighlightIndex != targetIndex)
					{
						this.NextHighlightButton_Click_1(null, null);
					}

					// Cleared so the next repaint keeps the current highlight instead of searching
					// again.
					HilightedPart = null;
				}
			}
		}
	
		/// <summary>
		/// Splits the material's Label on commas and trims each entry, so "3, 8" gives "3" and "8";
		/// a null Label gives an empty list.
		/// </summary>
		public ArrayList GetListOfAllSubs(HM hm)
		{
			ArrayList SubNumericsArray = new ArrayList();
			string[] SubArray = null;
			if(hm.Label != null)
			{
				SubArray = hm.Label.Split(',');
				for(int i = 0; i < SubArray.Length; i++)
				{
					SubArray[i] = SubArray[i].Trim();
					SubNumericsArray.Add(SubArray[i]);
				}
			}
			return SubNumericsArray;
		}

		/// <summary>
		/// Returns true when symbol equals any single character of hmSymbol after trimming and
		/// upper-casing, so "g" in the data matches "G". A symbol longer than one character can
		/// never match.
		/// </summary>
		private bool GetSymbols(string symbol, string hmSymbol)
		{
			string checkSymbol = null;
			
			hmSymbol = hmSymbol.Trim();
			hmSymbol = hmSymbol.ToUpper();
			
			char[] s = null;
			s = hmSymbol.ToCharArray();
			
			for(int i = 0; i < s.Length; i++)
			{
				checkSymbol = s[i].ToString();
				
				if(symbol == checkSymbol)
					return true;
			}
			
			return false;
		}

		/// <summary>
		/// Repaints the part at HighlightIndex, with each word drawn over a silver box, then loads
		/// the lookup text for that part.
		/// </summary>
		public void Highlight(Graphics g)
		{
			// Emptied first, so GetCFR only sees entries found for this part.
			CFRArray.Clear();
			
			SolidBrush b = null;
			Rectangle temp;
			ArrayList RectArray = new ArrayList();

			PartStruct part = (PartStruct)HighlightsArray[HighlightIndex];
			RectArray = part.RecArray;

			SolidBrush s = new SolidBrush(Color.Silver);

			if(part.Color == "blue")
				b = new SolidBrush(Color.Blue);
			else if(part.Color == "red")
				b = new SolidBrush(Color.Red);
			else if(part.Color == "orange")
				b = new SolidBrush(Color.Orange);
			else if(part.Color == "black")
				b = new SolidBrush(Color.Black);
			
			for(int i = 0; i < RectArray.Count; i++)
			{
				temp = (Rectangle)RectArray[i];
				
				// Every box except the last is widened 5 pixels before filling, so the silver
				// covers the gaps between words without extending past the part.
				if(i < RectArray.Count - 1)
					temp.Width = temp.Width + 5;

				g.FillRectangle(s, temp);
				// The text rectangle gets 5 more pixels. Example: a 40-pixel middle word fills 45
				// and draws in 50, while the last word fills 40 and draws in 45.
				temp.Width = temp.Width + 5;
				
				if(part.Type == "roman")
					font = new Font("tahoma", 15F, FontStyle.Bold);
				else if(part.Type == "italic")
					font = new Font("tahoma", 15F, FontStyle.Italic);
				
				// Words and RecArray share indexes, so each word is redrawn in the part's colour
				// exactly over its own box.
				g.DrawString(part.Words[i].ToString(), font, b, temp);
			}
			
			s.Dispose();
			b.Dispose();
			
			GetCFR(part, part.PartName);
		}//END OF HIGHLIGHT

		/// <summary>
		/// Loads the lookup entries for the part, shows the entry at index, and resets the
		/// Previous/Next buttons for a new list. The fileName argument is not read.
		/// </summary>
		private void GetCFR(PartStruct part, string fileName)
		{
			int xOfy = 0;
			// Uses the one-argument overload, which fills CFRArray from the part's name.
			GetCFRPart(part.PartName);
			// With no entries the text box is cleared, but NextButton keeps its previous Enabled
			// state.
			if(CFRArray.Count > 0)
				this.CFRTextBox.Text = CFRArray[index].ToString();
			else if(CFRArray.Count == 0)
				this.CFRTextBox.Clear();
		
			numOfEntries = CFRArray.Count;
			
			xOfy = index + 1;
			
			// Example: with index 0 and three entries the label reads "1 of 3".
			this.xOfyLabel.Text = xOfy.ToString() + " of " + CFRArray.Count.ToString();

			// A freshly loaded list always starts with Previous disabled; Next is enabled only
			// when there is a second entry to move to.
			PreviousButton.Enabled = false;
			
			if(CFRArray.Count > 1)
			{
				NextButton.Enabled = true;
			}
			else if(CFRArray.Count == 1)
			{
				NextButton.Enabled = false;
			}
		}
		
		/// <summary>
		/// Runs one CFR.Search chosen by a resource name passed in subpart; the part argument is
		/// not read, and any other name leaves CFRArray unchanged.
		/// </summary>
		private void GetCFRPart(string part, string subpart)
		{
            if (subpart == "PritaVia.CFRPartShippingPapers.dat")
			{
				// CFRArray is passed by ref, so the search can fill it or replace it for GetCFR to
				// read.
				CFR.Search(this, "quantity", "Subpart C-SHIPPING PAPERS", "172-HAZARDOUS MATERIALS TABLE, SPECIAL PROVISIONS, HAZARDOUS MATERIALS COMMUNICATIONS, EMERGENCY RESPONSE INFORMATION, TRAINING REQUIREMENTS, AND SECURITY PLANS", true, ref CFRArray);
			}
			else if(subpart == "PritaVia.CFRPartContainer.dat")
			{
				// The marking search passes null for the first and fourth search arguments instead
				// of a term and a part title.
				CFR.Search(this, null, "Subpart D-MARKING", null, true, ref CFRArray);
			}
		}
	}
}
