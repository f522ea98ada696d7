/*
 * Builds the on-screen placard layout from the placards the form holds. DrawAllPlacards2 first
 * clears the four placard picture boxes and their image lists. It then walks g_PlacardList and
 * turns each entry's class ID and marked flag into an image name for DrawPlacard2. DrawPlacard
 * loads that name as an embedded bitmap, draws it at the shared cursor g_PNextPlacardPos, records
 * its position in g_PlacardPosList and on the placard, and moves the cursor 100 pixels right. The
 * helpers overlay an ID box or explosive group text relative to the same cursor, while
 * g_NumOfPlacardsAccross counts placards in the current row and drives the row wrap.
 */
namespace PritaVia
{
	using System;
	using System.Windows.Forms;
	using System.Drawing;
	using System.Collections;
	using System.Resources; 	
	using System.Reflection;
	using System.IO;
	using System.Collections.Generic;


	public partial class EZHazMat : System.Windows.Forms.Form
	{
		/// <summary>
		/// Redraws every placard from scratch. The cursor is not reset on entry, so drawing begins
		/// wherever the previous call left it, which the end of this method sets to (0, 200).
		/// </summary>
		private void DrawAllPlacards2()
		{
			// Any exception here, such as a picture box with no image yet, is swallowed and skips
			// the remaining clean-up steps, but the position reset and the drawing loop below
			// still run.
			try
			{
				tip.RemoveAll();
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

				// After their own images and lists are gone, all four boxes show the first
				// background image.
				placard_1.Image = placardBackground.Images[0];
				placard_2.Image = placardBackground.Images[0];
				placard_3.Image = placardBackground.Images[0];
				placard_4.Image = placardBackground.Images[0];
			}
			catch{}
			// -1 marks the four position indexes as pointing at no placard before the list they
			// refer to is rebuilt.
			PlacardPosIndex_1 = -1;
			PlacardPosIndex_2 = -1;
			PlacardPosIndex_3 = -1;
			PlacardPosIndex_4 = -1;

			// Emptied before the loop so that it holds only the placards drawn in this pass.
			g_PlacardPosList.Clear();
			for(int i = 0; i < g_PlacardList.Count; i++)
			{
				// Placards for which WithinRange is false are skipped entirely and take no slot in
				// the layout.
				if(WithinRange(i))
				{
					//at the end of the row, go back to front then go down a row
					if(g_NumOfPlacardsAccross > 1)
					{
						// DrawPlacard raises the counter after each placard, so rows hold two.
						// With a row starting at Y 200, placards land at X 0 and 100, the counter
						// reaches 2, and the third moves to X 0, Y 300.
						g_NumOfPlacardsAccross = 0;
						g_PNextPlacardPos.X = 0;
						g_PNextPlacardPos.Y += 100;
					}

					Placard placard = (Placard)g_PlacardList[i];

					string temp;

					if(placard.s_ClassID.StartsWith("1"))
					{
						// Only the division part is compared, so "1.1D" becomes "1.1". Divisions
						// 1.1 to 1.3 share one image name, and it is the only name for which
						// DrawPlacard adds the group text.
						temp = placard.s_ClassID.Substring(0,3);

						// A class 1 ID whose first three characters match none of these cases
						// draws nothing.
						switch(temp)
						{
								//if explosives
							case "1.1":
								DrawPlacard2(placard.a_HmList,placard,"EXPLOSIVE",i);
								break;
							case "1.2":
								DrawPlacard2(placard.a_HmList,placard,"EXPLOSIVE",i);
								break;
							case "1.3":
								DrawPlacard2(placard.a_HmList,placard,"EXPLOSIVE",i);
								break;
							case "1.4":
								DrawPlacard2(placard.a_HmList,placard,"EXPLOSIVE_1.4",i);
								break;
							case "1.5":
								DrawPlacard2(placard.a_HmList,placard,"EXPLOSIVE_1.5",i);
								break;
							case "1.6":
								DrawPlacard2(placard.a_HmList,placard,"EXPLOSIVE_1.6",i);
								break;
								
						}
					}


						//rest of placards
					else
					{
						// Upper-casing lets lower-case text IDs such as "comb liq" or "dangerous"
						// still match, and an ID matching no case draws nothing. In most cases
						// below a true b_Marked picks the _WID image name, and DrawPlacard
						// overlays the ID on any marked placard.
						switch(placard.s_ClassID.ToUpper())
						{
								//oxygen
							case "2":
							{
								if(placard.b_Marked == true)
								{
									DrawPlacard2(placard.a_HmList,placard,"OXYGEN_WID",i);
								}
								//and not marked as wide placard
								else
								{
									DrawPlacard2(placard.a_HmList,placard,"OXYGEN",i);
								}
								break;
							}
								// flammable gas
							case "2.1":
							{
								if(placard.b_Marked == true)
								{
									DrawPlacard2(placard.a_HmList, placard, "FLAMMABLE_GAS_WID",i);
								}
								else
								{
									DrawPlacard2(placard.a_HmList, placard, "FLAMMABLE_GAS",i);
								}
								break;
							}
								//non flammable gas
							case "2.2":
							{
								if(placard.b_Marked == true)
								{
									DrawPlacard2(placard.a_HmList, placard, "NON_FLAMMABLE_GAS_WID",i);
								}
								else
								{
									DrawPlacard2(placard.a_HmList, placard, "NON_FLAMMABLE_GAS",i);
								}
								break;
							}
								//poison gas
							case "2.3":
							{
								if(placard.b_Marked == true)
								{
									DrawPlacard2(placard.a_HmList, placard, "POISON_GAS_WID",i);
								}
								else
								{
									DrawPlacard2(placard.a_HmList,placard,"POISON_GAS",i);
								}
								break;
							}
								//flammable liquid
							case "3":
							{
								if(placard.b_Marked == true)
								{
									DrawPlacard2(placard.a_HmList, placard, "FLAMMABLE_WID",i);
								}
								else
								{
									DrawPlacard2(placard.a_HmList,placard,"FLAMMABLE",i);
								}
								break;
							}
								// flammable solid
							case "4.1":
							{
								if(placard.b_Marked == true)
								{
									DrawPlacard2(placard.a_HmList,placard,"FLAMMABLE_SOLID_WID",i);
								}
								else
								{
									DrawPlacard2(placard.a_HmList,placard,"FLAMMABLE_SOLID",i);
								}
								break;
							}
								//spontaneously combustible
							case "4.2":
							{
								if(placard.b_Marked == true)
								{
									DrawPlacard2(placard.a_HmList, placard, "SPONTANEOUSLY_COMBUSTIBLE_WID",i);
								}
								else
								{
									DrawPlacard2(placard.a_HmList,placard,"SPONTANEOUSLY_COMBUSTIBLE",i);
								}
								break;
							}
								//dangerous when wet
							case "4.3":
							{
								if(placard.b_Marked == true)
								{
									DrawPlacard2(placard.a_HmList, placard, "DANGEROUS_WHEN_WET_WID",i);
								}
								else
								{
									DrawPlacard2(placard.a_HmList,placard,"DANGEROUS_WHEN_WET",i);
								}
								break;    
							}
								//oxidizer
							case "5.1":
							{
								if(placard.b_Marked == true)
								{
									DrawPlacard2(placard.a_HmList,placard,"OXIDIZER_WID",i);
								}

								else
								{
									DrawPlacard2(placard.a_HmList,placard,"OXIDIZER",i);
								}
								break;
							}
								//organic peroxide
							case "5.2":
							{
								if(placard.b_Marked == true)
								{
									DrawPlacard2(placard.a_HmList,placard,"ORGANIC_PEROXIDE_WID",i);
								}
								else
								{
									DrawPlacard2(placard.a_HmList,placard,"ORGANIC_PEROXIDE",i);
								}
								break;
							}
								//PIH or Poison
							case "6.1":
							{
								// A b_PIH that is neither null nor empty picks PIH or POISON by
								// zone code and class name; a code outside 1, 2 and 5 draws
								// nothing, while null or empty draws a plain poison placard.
								if(placard.b_PIH != "" && placard.b_PIH != null && placard.b_Marked != true)
								{
									//PIH Zone A,B
									if(placard.b_PIH == "1" || placard.b_PIH == "2")
									{
										DrawPlacard2(placard.a_HmList,placard,"PIH",i);
									}
										//PIH Zone D  
									else if(placard.b_PIH == "5" && placard.s_ClassName == "Poison Inhalation Hazard 6")
									{
										DrawPlacard2(placard.a_HmList,placard,"PIH",i);
									}
										//Poison Zone D
									else if(placard.b_PIH == "5" && placard.s_ClassName == "Poison")
									{
										DrawPlacard2(placard.a_HmList,placard,"POISON",i);
									}

								}
									//wide PIH or Poison placard
								else if(placard.b_PIH != "" && placard.b_PIH != null && placard.b_Marked == true)
								{
									if(placard.b_PIH == "1" || placard.b_PIH == "2")
									{
										DrawPlacard2(placard.a_HmList,placard,"PIH_WID",i);
									}
									else if(placard.b_PIH == "5" && placard.s_ClassName == "Poison Inhalation Hazard 6")
									{
										DrawPlacard2(placard.a_HmList,placard,"PIH_WID",i);
									}
									else if(placard.b_PIH == "5" && placard.s_ClassName == "Poison")
									{
										DrawPlacard2(placard.a_HmList,placard,"POISON_WID",i);
									}
								}
								else if(string.IsNullOrEmpty(placard.b_PIH) && placard.b_Marked == true)
								{
									DrawPlacard2(placard.a_HmList,placard,"POISON_WID",i);
								}
								else if(string.IsNullOrEmpty(placard.b_PIH) && placard.b_Marked != true)
								{
									DrawPlacard2(placard.a_HmList,placard,"POISON",i);
								}
								break;
							}
								//radioactive
							case "7":
							{
								// Radioactive ignores b_Marked when choosing the image name,
								// though a marked placard still gets its ID overlay.
								DrawPlacard2(placard.a_HmList, placard, "RADIOACTIVE",i);
								break;
							}
								//corrosive
							case "8":
							{
								if(placard.b_Marked == true)
								{
									DrawPlacard2(placard.a_HmList,placard,"CORROSIVE_WID",i);
								}
								else
								{
									DrawPlacard2(placard.a_HmList,placard,"CORROSIVE",i);
								}
								break;
							}
								//Proper Shipping Name CLASS 3 COMB LIQ
							case "COMB LIQ":
							{
								if(placard.b_Marked == true)
								{
									DrawPlacard2(placard.a_HmList,placard,"FLAMMABLE_WID",i);
								}
								else if(placard.b_Marked != true)
								{
									// An unmarked combustible liquid is drawn only when at least
									// one of its materials is a marine pollutant or has RQ set.
									// Otherwise it gets no placard and no position.
									bool temp2 = false;
									for(int j = 0; j < placard.a_HmList.Count; j++)
									{
										SelectedHM temp1 = (SelectedHM)placard.a_HmList[j];

										if(temp1.MarinePollutant == true || temp1.RQ == true)
										{
											temp2 = true;
											break;
										}
									}
									if(temp2 == true)
									{
										DrawPlacard2(placard.a_HmList,placard,"FLAMMABLE",i);
									}
								}
								break;
							}
								//Proper Shipping Name CLASS9 MARINE POLUTANT
							case "9":
							{
								// Class 9 is drawn only when marked, so unmarked class 9 placards
								// are left off the layout.
								if(placard.b_Marked == true)
								{
									DrawPlacard2(placard.a_HmList,placard,"CLASS_9",i);
								}
								break;
							}
								//not regulated for transportation by air but regulated by sea
							case "DANGEROUS":
							{
								DrawPlacard2(placard.a_HmList,placard,"DANGEROUS",i);
								break;
							}

						}// end switch statement
					}
				}
			}//end for loop
			// Leaves the cursor at the start of a fresh row at Y 200, with an empty row count, for
			// whatever draws next.
			g_NumOfPlacardsAccross = 0;
			g_PNextPlacardPos.X = 0;
			g_PNextPlacardPos.Y = 200;
		}//end draw all placards
		
		private void DrawID(Graphics g,string ID)
		{
          string temp = ID;
			// Drops the first two characters, so "UN1234" shows as "1234". An ID shorter than two
			// characters makes Remove throw.
			temp = ID.Remove(0,2);
			
			Font drawFont = new Font("Arial",13,FontStyle.Bold);
			SolidBrush drawBrush = new SolidBrush(Color.Black);
			int x, y = 0;

			// The text starts 4 pixels inside the white box that DrawRectangle places at +26, +42,
			// so the ID sits on that box.
			x = g_PNextPlacardPos.X + 30;       
			y = g_PNextPlacardPos.Y + 46;       

			g.DrawString(temp,drawFont,drawBrush,x,y);
			drawFont.Dispose();
			drawBrush.Dispose();
		}

		private void DrawGroup(Graphics g,string group)
		{
			Font drawFont = new Font("Arial",13,FontStyle.Bold);
			SolidBrush drawBrush = new SolidBrush(Color.Black);
			int x,y = 0;

			x = g_PNextPlacardPos.X + 30;
			// Nine pixels below where DrawID writes, with the same left edge. It receives the
			// first material's full upper-cased class ID, not only a group letter.
			y = g_PNextPlacardPos.Y + 55;
			g.DrawString(group,drawFont,drawBrush,x, y);
			drawFont.Dispose();
			drawBrush.Dispose();

		}
		private void DrawRectangle(Graphics g)
		{
			SolidBrush drawBrush = new SolidBrush(Color.White);
			// Only the location is set here; the box size comes from whatever IDRect already
			// holds.
			IDRect.X = g_PNextPlacardPos.X + 26;
			IDRect.Y = g_PNextPlacardPos.Y + 42;
			g.FillRectangle(drawBrush,IDRect);
			drawBrush.Dispose();

		}

		//actual drawing routine
		private void DrawPlacard(Graphics g, System.Collections.ArrayList HMList, Placard placard, string file)
		{
			// Draws one placard image at the cursor and then advances the layout, so it must run
			// with the cursor at the slot chosen by the caller's row logic.
			Bitmap b;
			// Resource name example: "FLAMMABLE" becomes "PritaVia.image.FLAMMABLE.bmp"; a name
			// with no matching resource gives a null stream and the Bitmap constructor throws.
			string lkey = "PritaVia.image.";
			lkey += file;
			lkey += ".bmp";

			Assembly _assembly = GetType().Assembly;
			Stream _txtStream = _assembly.GetManifestResourceStream(lkey);
			b = new Bitmap(_txtStream);
			g.DrawImage(b,g_PNextPlacardPos.X,g_PNextPlacardPos.Y);
			// Records the placard with its drawing position before the cursor moves, so the entry
			// holds this placard's top-left corner.
			g_PlacardPosList.Add(new PlacardPos(placard, g_PNextPlacardPos));
			// The white box is painted first so that the ID text from DrawID lands on top of it.
			if(placard.b_Marked == true)
			{
				DrawRectangle(g);
				DrawID(g,placard.s_ID);
			}

			//is it explosives
			if(file == "EXPLOSIVE")
			{
				SelectedHM HM;

				string temp = null;
                
				// With an empty material list, an explosive placard is drawn without group text.
				if(HMList.Count > 0)
				{
					HM = (SelectedHM)HMList[0];

					temp = HM.Hm.ClassID.ToUpper();
					DrawGroup(g,temp);
				}
			}
			// Stores this placard's top-left corner on the placard itself, before the cursor moves
			// 100 pixels right to the next slot.
			placard.p_Coordinates = g_PNextPlacardPos;
			g_PNextPlacardPos.X += 100;
			g_NumOfPlacardsAccross++;
			// The bitmap is disposed before its source stream is closed, because a GDI+ bitmap
			// built from a stream needs that stream while it is in use.
			b.Dispose();
			_txtStream.Close();

		} //end DrawPlacard Function
	}
}
