/*
 * Builds the placard pictures shown on the main form and supplies helpers for paging, outlining
 * and checking material lists. DrawPlacard2 reads the shared cursor g_PNextPlacardPos to pick one
 * of four picture-box slots. It composites an embedded placard bitmap onto two embedded
 * backgrounds and stores both results in that slot's image list. It then records the placard's
 * position and moves the cursor right by 100. The same cursor drives GetPlacardPosition. The
 * scrollbar value drives WithinRange, which treats placards as pages of four, and the scroll
 * handler clears both tree views before calling DrawAllPlacards2. AllHmPIH and IsSolidOrLiquid
 * test lists of HM entries.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using System.IO;
using System.Net.Mail;
using Microsoft.VisualBasic;
using System.Xml.Serialization;
using KeyB;
using System.Reflection;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;


namespace PritaVia
{
    public partial class EZHazMat : System.Windows.Forms.Form
    {
		
/// <summary>
/// Draws one placard into whichever of the four slots matches the current cursor: (0,200) is slot
/// 1, (100,200) slot 2, (0,300) slot 3 and (100,300) slot 4. Each matched branch adds two
/// composites to its own ImageList: index 0 on the BLANK background and index 1 on BLANK_DOWN. The
/// picture box shows index 0, and index is stored in that slot's PlacardPosIndex field. If the
/// cursor matches no slot, nothing is drawn, but the ending steps that set coordinates and advance
/// the cursor still run.
/// </summary>
private void DrawPlacard2(ArrayList HMList, Placard placard, string file, int index)
		{
			// A single 15-point bold Arial size is used for every number stamped onto a placard in
			// all four slots.
			int fontSize = 15;
            // Slot 1. The four branches differ only in the picture box, ImageList and
            // PlacardPosIndex field they touch.
            if (g_PNextPlacardPos.X == 0 && g_PNextPlacardPos.Y == 200)
            {
                tip.SetToolTip(this.placard_1, placard.s_ClassName);
                PlacardPosIndex_1 = index;
                // The resource name comes from the file argument, so file "EXPLOSIVE" gives
                // "PritaVia.image.EXPLOSIVE.bmp". If no such resource exists, the stream is null
                // and the Bitmap constructor throws. The outer catch then shows the message, no
                // image or PlacardPos entry is added for this slot, and the cursor still advances
                // afterwards.
                string path = "PritaVia.image." + file + ".bmp";
                Assembly myAssembly = this.GetType().Assembly;
                try
                {
                    Stream Img = myAssembly.GetManifestResourceStream(path);
                    Bitmap Image = new Bitmap(Img);
                    Stream bImg = myAssembly.GetManifestResourceStream("PritaVia.image.BLANK.bmp");
                    Bitmap bImage = new Bitmap(bImg);
                    // A marked placard gets its ID, minus its first two characters, centred
                    // horizontally at y 50. For example, "UN1203" becomes "1203". An ID that is
                    // null or shorter than two characters makes Remove throw. The empty catch
                    // swallows that, so the placard is still composited, just without a number.
                    if (placard.b_Marked == true)
                    {
                        try
                        {
                            Font f = new Font("Arial", fontSize, FontStyle.Bold);
                            SolidBrush s = new SolidBrush(Color.Black);
							string divNumber = placard.s_ID;
							divNumber = divNumber.Remove(0,2);
                            Graphics e = Graphics.FromImage(Image);
                            SizeF size = e.MeasureString(divNumber, f);
                            // Centring is x = (image width − text width) / 2. For a 100-pixel-wide
                            // image and 40-pixel text, x is 30.
                            e.DrawString(divNumber, f, s, (Image.Width - size.Width) / 2, 50);
                            f.Dispose();
                            s.Dispose();
                            e.Dispose();
                        }
                        catch { }
                    }
					else if(file == "EXPLOSIVE")
					{
						try
						{
							string divisionNumber = null; 
							if(HMList.Count > 0)
							{
								SelectedHM tSHM = (SelectedHM)HMList[0];
								divisionNumber = tSHM.Hm.ClassID.ToUpper();
								divisionNumber = tSHM.Hm.ClassID.ToUpper();
								Font f = new Font("Arial", fontSize, FontStyle.Bold);
								SolidBrush s = new SolidBrush(Color.Black);
								Graphics e = Graphics.FromImage(Image);
								SizeF size = e.MeasureString(divisionNumber, f);
								e.DrawString(divisionNumber, f, s, (Image.Width - size.Width) / 2, 60);
								f.Dispose();
								s.Dispose();
								e.Dispose();
							}
						}
						catch{}
					}
                    // Pure green (0,255,0) pixels in the placard become transparent, so the
                    // background shows through where the placard is green. The placard is then
                    // drawn at offset (1,1) on the background, and the background bitmap becomes
                    // the stored composite. Transparency is applied after stamping, so black text
                    // stays visible.
                    Graphics g = Graphics.FromImage(bImage);
                    Image.MakeTransparent(Color.FromArgb(0, 255, 0));
                    g.DrawImage(Image, 1, 1);
                    g.Dispose();
                    PlacardImageList_1.Images.Add(bImage);
                    // Setting these locals to null only drops the references; the streams and
                    // bitmaps are not disposed here.
                    bImage = null;
                    bImg = null;
                    Image = null;
                    Img = null;


                    // Second pass for the BLANK_DOWN background, producing image index 1. The
                    // placard is reloaded from the resource because the first copy was already
                    // stamped and made transparent.
                    path = "PritaVia.image." + file + ".bmp";
                    myAssembly = this.GetType().Assembly;
                    Img = myAssembly.GetManifestResourceStream(path);
                    Image = new Bitmap(Img);
                    bImg = myAssembly.GetManifestResourceStream("PritaVia.image.BLANK_DOWN.bmp");
                    bImage = new Bitmap(bImg);
                    if (placard.b_Marked == true)
                    {
                        try
                        {
							Font f = new Font("Arial", fontSize, FontStyle.Bold);
                            SolidBrush s = new SolidBrush(Color.Black);
							string divNumber = placard.s_ID;
							divNumber = divNumber.Remove(0,2);
                            Graphics e = Graphics.FromImage(Image);
                            SizeF size = e.MeasureString(divNumber, f);
                            e.DrawString(divNumber, f, s, (Image.Width - size.Width) / 2, 50);
                            f.Dispose();
                            s.Dispose();
                            e.Dispose();
                        }
                        catch { }
                    }
					else if(file == "EXPLOSIVE")
					{
						try
						{
							string divisionNumber = null; 
							if(HMList.Count > 0)
							{
								SelectedHM tSHM = (SelectedHM)HMList[0];
								divisionNumber = tSHM.Hm.ClassID.ToUpper();
								divisionNumber = tSHM.Hm.ClassID.ToUpper();
								Font f = new Font("Arial", fontSize, FontStyle.Bold);
								SolidBrush s = new SolidBrush(Color.Black);
								Graphics e = Graphics.FromImage(Image);
								SizeF size = e.MeasureString(divisionNumber, f);
								e.DrawString(divisionNumber, f, s, (Image.Width - size.Width) / 2, 60);
								f.Dispose();
								s.Dispose();
								e.Dispose();
							}
						}
						catch{}
					}
                    g = Graphics.FromImage(bImage);
                    Image.MakeTransparent(Color.FromArgb(0, 255, 0));
                    g.DrawImage(Image, 1, 1);
                    g.Dispose();
                    PlacardImageList_1.Images.Add(bImage);
                    bImage = null;
                    bImg = null;
                    Image = null;
                    Img = null;

                    // Index 0, the BLANK composite, is what the slot shows first. The PlacardPos
                    // entry receives a copy of the cursor, because Point is a struct.
                    placard_1.Image = (Bitmap)PlacardImageList_1.Images[0];
                    g_PlacardPosList.Add(new PlacardPos(placard, g_PNextPlacardPos));
                }
                catch (Exception e)
                {
                    try
                    {
                        // Errors go to the application's MessageDialog. If building or showing
                        // that dialog throws, a plain MessageBox is shown instead.
                        MessageDialog msgBox = new MessageDialog();
                        msgBox.OK();
                        msgBox.MSG = e.Message;
                        msgBox.ERROR();
                        msgBox.ShowDialog();
                        msgBox.Dispose();
                    }
                    catch
                    {
                        MessageBox.Show(e.Message);
                    }
                }
            }
            else if (g_PNextPlacardPos.X == 100 && g_PNextPlacardPos.Y == 200)
            {
                tip.SetToolTip(this.placard_2, placard.s_ClassName);
                PlacardPosIndex_2 = index;
                string path = "PritaVia.image." + file + ".bmp";
                Assembly myAssembly = this.GetType().Assembly;
                try
                {
                    Stream Img = myAssembly.GetManifestResourceStream(path);
                    Bitmap Image = new Bitmap(Img);
                    Stream bImg = myAssembly.GetManifestResourceStream("PritaVia.image.BLANK.bmp");
                    Bitmap bImage = new Bitmap(bImg);
                    if (placard.b_Marked == true)
                    {
                        try
                        {
                            Font f = new Font("Arial", fontSize, FontStyle.Bold);
                            SolidBrush s = new SolidBrush(Color.Black);
                            string divNumber = placard.s_ID;
							divNumber = divNumber.Remove(0,2);
                            Graphics e = Graphics.FromImage(Image);
                            SizeF size = e.MeasureString(divNumber, f);
                            e.DrawString(divNumber, f, s, (Image.Width - size.Width) / 2, 50);
                            f.Dispose();
                            s.Dispose();
                            e.Dispose();
                        }
                        catch { }
                    }
					else if(file == "EXPLOSIVE")
					{
						try
						{
							string divisionNumber = null; 
							if(HMList.Count > 0)
							{
								SelectedHM tSHM = (SelectedHM)HMList[0];
								divisionNumber = tSHM.Hm.ClassID.ToUpper();
								divisionNumber = tSHM.Hm.ClassID.ToUpper();
								Font f = new Font("Arial", fontSize, FontStyle.Bold);
								SolidBrush s = new SolidBrush(Color.Black);
								Graphics e = Graphics.FromImage(Image);
								SizeF size = e.MeasureString(divisionNumber, f);
								e.DrawString(divisionNumber, f, s, (Image.Width - size.Width) / 2, 60);
								f.Dispose();
								s.Dispose();
								e.Dispose();
							}
						}
						catch{}
					}
                    Graphics g = Graphics.FromImage(bImage);
                    Image.MakeTransparent(Color.FromArgb(0, 255, 0));
                    g.DrawImage(Image, 1, 1);
                    g.Dispose();
                    PlacardImageList_2.Images.Add(bImage);
                    bImage = null;
                    bImg = null;
                    Image = null;
                    Img = null;



                    // BLANK_DOWN version for slot 2, stored as index 1 of PlacardImageList_2.
                    path = "PritaVia.image." + file + ".bmp";
                    myAssembly = this.GetType().Assembly;
                    Img = myAssembly.GetManifestResourceStream(path);
                    Image = new Bitmap(Img);
                    bImg = myAssembly.GetManifestResourceStream("PritaVia.image.BLANK_DOWN.bmp");
                    bImage = new Bitmap(bImg);
                    if (placard.b_Marked == true)
                    {
                        try
                        {
							Font f = new Font("Arial", fontSize, FontStyle.Bold);
                            SolidBrush s = new SolidBrush(Color.Black);
							string divNumber = placard.s_ID;
							divNumber = divNumber.Remove(0,2);
                            Graphics e = Graphics.FromImage(Image);
                            SizeF size = e.MeasureString(divNumber, f);
                            e.DrawString(divNumber, f, s, (Image.Width - size.Width) / 2, 50);
                            f.Dispose();
                            s.Dispose();
                            e.Dispose();
                        }
                        catch { }
                    }
					else if(file == "EXPLOSIVE")
					{
						try
						{
							string divisionNumber = null; 
							if(HMList.Count > 0)
							{
								SelectedHM tSHM = (SelectedHM)HMList[0];
								divisionNumber = tSHM.Hm.ClassID.ToUpper();
								divisionNumber = tSHM.Hm.ClassID.ToUpper();
								Font f = new Font("Arial", fontSize, FontStyle.Bold);
								SolidBrush s = new SolidBrush(Color.Black);
								Graphics e = Graphics.FromImage(Image);
								SizeF size = e.MeasureString(divisionNumber, f);
								e.DrawString(divisionNumber, f, s, (Image.Width - size.Width) / 2, 60);
								f.Dispose();
								s.Dispose();
								e.Dispose();
							}
						}
						catch{}
					}
                    g = Graphics.FromImage(bImage);
                    Image.MakeTransparent(Color.FromArgb(0, 255, 0));
                    g.DrawImage(Image, 1, 1);
                    g.Dispose();
                    PlacardImageList_2.Images.Add(bImage);
                    bImage = null;
                    bImg = null;
                    Image = null;
                    Img = null;

                    placard_2.Image = (Bitmap)PlacardImageList_2.Images[0];
                    g_PlacardPosList.Add(new PlacardPos(placard, g_PNextPlacardPos));
                }
                catch (Exception e)
                {
                    try
                    {
                        MessageDialog msgBox = new MessageDialog();
                        msgBox.OK();
                        msgBox.MSG = e.Message;
                        msgBox.ERROR();
                        msgBox.ShowDialog();
                        msgBox.Dispose();
                    }
                    catch
                    {
                        MessageBox.Show(e.Message);
                    }
                }
            }
            else if (g_PNextPlacardPos.X == 0 && g_PNextPlacardPos.Y == 300)
            {
                tip.SetToolTip(this.placard_3, placard.s_ClassName);
                PlacardPosIndex_3 = index;
                string path = "PritaVia.image." + file + ".bmp";
                Assembly myAssembly = this.GetType().Assembly;
                try
                {
                    Stream Img = myAssembly.GetManifestResourceStream(path);
                    Bitmap Image = new Bitmap(Img);
                    Stream bImg = myAssembly.GetManifestResourceStream("PritaVia.image.BLANK.bmp");
                    Bitmap bImage = new Bitmap(bImg);
                    if (placard.b_Marked == true)
                    {
                        try
                        {
                            Font f = new Font("Arial", fontSize, FontStyle.Bold);
                            SolidBrush s = new SolidBrush(Color.Black);
                            string divNumber = placard.s_ID;
							
							divNumber = divNumber.Remove(0,2);
                            Graphics e = Graphics.FromImage(Image);
                            SizeF size = e.MeasureString(divNumber, f);
                            e.DrawString(divNumber, f, s, (Image.Width - size.Width) / 2, 50);
                            f.Dispose();
                            s.Dispose();
                            e.Dispose();
                        }
                        catch { }
                    }
					else if(file == "EXPLOSIVE")
					{
						try
						{
							string divisionNumber = null; 
							if(HMList.Count > 0)
							{
								SelectedHM tSHM = (SelectedHM)HMList[0];
								divisionNumber = tSHM.Hm.ClassID.ToUpper();
								divisionNumber = tSHM.Hm.ClassID.ToUpper();
								Font f = new Font("Arial", fontSize, FontStyle.Bold);
								SolidBrush s = new SolidBrush(Color.Black);
								Graphics e = Graphics.FromImage(Image);
								SizeF size = e.MeasureString(divisionNumber, f);
								e.DrawString(divisionNumber, f, s, (Image.Width - size.Width) / 2, 60);
								f.Dispose();
								s.Dispose();
								e.Dispose();
							}
						}
						catch{}
					}
                    Graphics g = Graphics.FromImage(bImage);
                    Image.MakeTransparent(Color.FromArgb(0, 255, 0));
                    g.DrawImage(Image, 1, 1);
                    g.Dispose();
                    PlacardImageList_3.Images.Add(bImage);
                    bImage = null;
                    bImg = null;
                    Image = null;
                    Img = null;


                    // BLANK_DOWN version for slot 3, stored as index 1 of PlacardImageList_3.
                    path = "PritaVia.image." + file + ".bmp";
                    myAssembly = this.GetType().Assembly;
                    Img = myAssembly.GetManifestResourceStream(path);
                    Image = new Bitmap(Img);
                    bImg = myAssembly.GetManifestResourceStream("PritaVia.image.BLANK_DOWN.bmp");
                    bImage = new Bitmap(bImg);
                    if (placard.b_Marked == true)
                    {
                        try
                        {
							Font f = new Font("Arial", fontSize, FontStyle.Bold);
                            SolidBrush s = new SolidBrush(Color.Black);
							string divNumber = placard.s_ID;
							divNumber = divNumber.Remove(0,2);
                            Graphics e = Graphics.FromImage(Image);
                            SizeF size = e.MeasureString(divNumber, f);
                            e.DrawString(divNumber, f, s, (Image.Width - size.Width) / 2, 50);
                            f.Dispose();
                            s.Dispose();
                            e.Dispose();
                        }
                        catch { }
                    }
					else if(file == "EXPLOSIVE")
					{
						try
						{
							string divisionNumber = null; 
							if(HMList.Count > 0)
							{
								SelectedHM tSHM = (SelectedHM)HMList[0];
								divisionNumber = tSHM.Hm.ClassID.ToUpper();
								divisionNumber = tSHM.Hm.ClassID.ToUpper();
								Font f = new Font("Arial", fontSize, FontStyle.Bold);
								SolidBrush s = new SolidBrush(Color.Black);
								Graphics e = Graphics.FromImage(Image);
								SizeF size = e.MeasureString(divisionNumber, f);
								e.DrawString(divisionNumber, f, s, (Image.Width - size.Width) / 2, 60);
								f.Dispose();
								s.Dispose();
								e.Dispose();
							}
						}
						catch{}
					}
                    g = Graphics.FromImage(bImage);
                    Image.MakeTransparent(Color.FromArgb(0, 255, 0));
                    g.DrawImage(Image, 1, 1);
                    g.Dispose();
                    PlacardImageList_3.Images.Add(bImage);
                    bImage = null;
                    bImg = null;
                    Image = null;
                    Img = null;

                    placard_3.Image = (Bitmap)PlacardImageList_3.Images[0];
                    g_PlacardPosList.Add(new PlacardPos(placard, g_PNextPlacardPos));
                }
                catch (Exception e)
                {
                    try
                    {
                        MessageDialog msgBox = new MessageDialog();
                        msgBox.OK();
                        msgBox.MSG = e.Message;
                        msgBox.ERROR();
                        msgBox.ShowDialog();
                        msgBox.Dispose();
                    }
                    catch
                    {
                        MessageBox.Show(e.Message);
                    }
                }
            }
            else if (g_PNextPlacardPos.X == 100 && g_PNextPlacardPos.Y == 300)
            {
                tip.SetToolTip(this.placard_4, placard.s_ClassName);
                PlacardPosIndex_4 = index;
                string path = "PritaVia.image." + file + ".bmp";
                Assembly myAssembly = this.GetType().Assembly;
                try
                {
                    Stream Img = myAssembly.GetManifestResourceStream(path);
                    Bitmap Image = new Bitmap(Img);
                    Stream bImg = myAssembly.GetManifestResourceStream("PritaVia.image.BLANK.bmp");
                    Bitmap bImage = new Bitmap(bImg);
                    if (placard.b_Marked == true)
                    {
                        try
                        {
							Font f = new Font("Arial", fontSize, FontStyle.Bold);
                            SolidBrush s = new SolidBrush(Color.Black);
							string divNumber = placard.s_ID;
							divNumber = divNumber.Remove(0,2);
                            Graphics e = Graphics.FromImage(Image);
                            SizeF size = e.MeasureString(divNumber, f);
                            e.DrawString(divNumber, f, s, (Image.Width - size.Width) / 2, 50);
                            f.Dispose();
                            s.Dispose();
                            e.Dispose();
                        }
                        catch { }
                    }
					else if(file == "EXPLOSIVE")
					{
						try
						{
							string divisionNumber = null; 
							if(HMList.Count > 0)
							{
								SelectedHM tSHM = (SelectedHM)HMList[0];
								divisionNumber = tSHM.Hm.ClassID.ToUpper();
								divisionNumber = tSHM.Hm.ClassID.ToUpper();
								Font f = new Font("Arial", fontSize, FontStyle.Bold);
								SolidBrush s = new SolidBrush(Color.Black);
								Graphics e = Graphics.FromImage(Image);
								SizeF size = e.MeasureString(divisionNumber, f);
								e.DrawString(divisionNumber, f, s, (Image.Width - size.Width) / 2, 60);
								f.Dispose();
								s.Dispose();
								e.Dispose();
							}
						}
						catch{}
					}
                    Graphics g = Graphics.FromImage(bImage);
                    Image.MakeTransparent(Color.FromArgb(0, 255, 0));
                    g.DrawImage(Image, 1, 1);
                    g.Dispose();
                    PlacardImageList_4.Images.Add(bImage);
                    bImage = null;
                    bImg = null;
                    Image = null;
                    Img = null;


                    // BLANK_DOWN version for slot 4, stored as index 1 of PlacardImageList_4.
                    path = "PritaVia.image." + file + ".bmp";
                    myAssembly = this.GetType().Assembly;
                    Img = myAssembly.GetManifestResourceStream(path);
                    Image = new Bitmap(Img);
                    bImg = myAssembly.GetManifestResourceStream("PritaVia.image.BLANK_DOWN.bmp");
                    bImage = new Bitmap(bImg);
                    if (placard.b_Marked == true)
                    {
                        try
                        {
							Font f = new Font("Arial", fontSize, FontStyle.Bold);
                            SolidBrush s = new SolidBrush(Color.Black);
							string divNumber = placard.s_ID;
							divNumber = divNumber.Remove(0,2);
                            Graphics e = Graphics.FromImage(Image);
                            SizeF size = e.MeasureString(divNumber, f);
                            e.DrawString(divNumber, f, s, (Image.Width - size.Width) / 2, 50);
                            f.Dispose();
                            s.Dispose();
                            e.Dispose();
                        }
                        catch { }
                    }
					else if(file == "EXPLOSIVE")
					{
						try
						{
							string divisionNumber = null; 
							if(HMList.Count > 0)
							{
								SelectedHM tSHM = (SelectedHM)HMList[0];
								divisionNumber = tSHM.Hm.ClassID.ToUpper();
								divisionNumber = tSHM.Hm.ClassID.ToUpper();
								Font f = new Font("Arial", fontSize, FontStyle.Bold);
								SolidBrush s = new SolidBrush(Color.Black);
								Graphics e = Graphics.FromImage(Image);
								SizeF size = e.MeasureString(divisionNumber, f);
								e.DrawString(divisionNumber, f, s, (Image.Width - size.Width) / 2, 60);
								f.Dispose();
								s.Dispose();
								e.Dispose();
							}
						}
						catch{}
					}
                    g = Graphics.FromImage(bImage);
                    Image.MakeTransparent(Color.FromArgb(0, 255, 0));
                    g.DrawImage(Image, 1, 1);
                    g.Dispose();
                    PlacardImageList_4.Images.Add(bImage);
                    bImage = null;
                    bImg = null;
                    Image = null;
                    Img = null;

                    placard_4.Image = (Bitmap)PlacardImageList_4.Images[0];
                    g_PlacardPosList.Add(new PlacardPos(placard, g_PNextPlacardPos));
                }
                catch (Exception e)
                {
                    try
                    {
                        MessageDialog msgBox = new MessageDialog();
                        msgBox.OK();
                        msgBox.MSG = e.Message;
                        msgBox.ERROR();
                        msgBox.ShowDialog();
                        msgBox.Dispose();
                    }
                    catch
                    {
                        MessageBox.Show(e.Message);
                    }
                }
            }
            // These three steps run whether or not a slot matched. For example, a cursor at
            // (0,200) becomes (100,200), so the next call fills slot 2. From (100,200) it becomes
            // (200,200), which no branch matches, so without a change to the cursor elsewhere a
            // further call draws nothing. Only X moves here.
            placard.p_Coordinates = g_PNextPlacardPos;
            g_PNextPlacardPos.X += 100;
            // Counts every call, including calls whose cursor matched no slot.
            g_NumOfPlacardsAccross++;
        }

        /// <summary>
        /// Maps the cursor to positions 1–4 on a grid whose rows are y 0 and y 100, not the y
        /// 200/300 rows used by DrawPlacard2. Any other cursor value returns 0. The
        /// non-short-circuit &amp; gives the same result as &amp;&amp; for these comparisons.
        /// </summary>
        private int GetPlacardPosition()
        {
            if (g_PNextPlacardPos.X == 0 & g_PNextPlacardPos.Y == 0)
            {
                return 1;
            }
            else if (g_PNextPlacardPos.X == 100 & g_PNextPlacardPos.Y == 0)
            {
                return 2;
            }
            else if (g_PNextPlacardPos.X == 0 & g_PNextPlacardPos.Y == 100)
            {
                return 3;
            }
            else if (g_PNextPlacardPos.X == 100 & g_PNextPlacardPos.Y == 100)
            {
                return 4;
            }
            return 0;
        }

        /// <summary>
        /// Placards are paged four at a time by the scrollbar value. Page value v covers indices 4v
        /// through 4v+3, so value 2 accepts indices 8 to 11 and value 0 accepts 0 to 3. Bounds are
        /// inclusive.
        /// </summary>
        private bool WithinRange(int index)
        {
            int max = 0;
            int min = 0;
            int val = this.PlacardingvScrollBar.Value;
            min = val * 4;
            max = min + 3;
            if (index >= min & index <= max)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Draws a diamond outline four pixels thick inside the 100 by 100 cell at (x,y), using
        /// four polygons each inset by one more pixel. The label is cleared only when the pen's
        /// colour name is "White". A named White matches, but a white made from ARGB values has a
        /// hex name and does not.
        /// </summary>
        private void DrawSelectedPlacardOutline(Graphics g, int x, int y, Pen pen)
        {
            Color c = pen.Color;
            if (c.Name == "White")
            {
                this.AlternatePlacardLabel.Text = "";
            }
            const int UNSELECTED_ZERO = 0;
            // The vertices are the midpoints of the cell's top, right, bottom and left edges. Each
            // following array moves all four points inward by 1, 2 and 3 pixels.
            Point[] Square = {
                                 new Point(x + 50, y + UNSELECTED_ZERO),
                                 new Point(x + 100, y + 50),
                                 new Point(x + 50, y + 100),
                                 new Point(x, y + 50)
                             };

            Point[] Square2 = {
                                 new Point(x + 50, y + 1),
                                 new Point(x + 99, y + 50),
                                 new Point(x + 50, y + 99),
                                 new Point(x + 1, y + 50)
                             };
            Point[] Square3 = {
                                 new Point(x + 50, y + 2),
                                 new Point(x + 98, y + 50),
                                 new Point(x + 50, y + 98),
                                 new Point(x + 2, y + 50)
                             };
            Point[] Square4 = {
                                 new Point(x + 50, y + 3),
                                 new Point(x + 97, y + 50),
                                 new Point(x + 50, y + 97),
                                 new Point(x + 3, y + 50)
                             };
            g.DrawPolygon(pen, Square);
            g.DrawPolygon(pen, Square2);
            g.DrawPolygon(pen, Square3);
            g.DrawPolygon(pen, Square4);

        }
		/// <summary>
		/// Any mouse press on the form dismisses the splash and sets isMainMouseDown.
		/// </summary>
		private void EZHazMat_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			KillSplash();
			this.isMainMouseDown = true;
		}
		private void PlacardingvScrollBar_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e)
		{			
		// l_val is read here but not used further in this method.
		int l_val = this.PlacardingvScrollBar.Value;
		this.AlternatePlacardLabel.Text = "";
		// The placard tree view and the alternate tree view are emptied, and the alternate label
		// is cleared, before the redraw. This keeps details from the previous page from staying on
		// screen next to the newly drawn placards.
		TreeNodeCollection tnc = this.PlacardTreeView.Nodes;
			if(tnc.Count > 0)
			{
				tnc.Clear();
			}
			tnc = this.AlternatePlacardTreeView.Nodes;
			if(tnc.Count > 0)
			{
				tnc.Clear();
			}
			DrawAllPlacards2();
		}
		/// <summary>
		/// Returns true only if every HM's provisions give an IsPIH result of "1", "2", "3" or "4".
		/// The loop stops at the first other result and returns false. An empty list returns true.
		/// If an exception occurs, for example an element that is not HM, it is shown to the user
		/// and the value of result at that moment is returned. That is true if the failure happens
		/// before any non-matching entry.
		/// </summary>
		private bool AllHmPIH(ArrayList array)
		{	
		string pih = null;
		bool result = true;
		try
		{
			foreach(HM tempHm in array)
			{
				pih = Utilites.IsPIH(tempHm.Provisions);
				if(pih == "1" || pih == "2" || pih == "3" || pih =="4")
				{
					result = true;
				}
				else
				{
					result = false;
					break;
				}
			} //end foreach
		}
		catch(Exception failure)
		{
			try
			{
				MessageDialog msgBox = new MessageDialog();
				msgBox.OK();
				msgBox.MSG = failure.Message;
				msgBox.ERROR();
				msgBox.ShowDialog();
				msgBox.Dispose();
			}
			catch
			{
				MessageBox.Show(failure.Message,"EZHazmat",System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
			}
		}
		return result;
		}
		/// <summary>
		/// True only for a list of exactly two HM entries where, as Found reports, one shipping
		/// name contains "solid" and the other "liquid", in either order. Any other count,
		/// including zero, returns false without reading entries.
		/// </summary>
		private bool IsSolidOrLiquid(ArrayList list)
		{
			if(list.Count == 2)
			{
				HM hm1 = (HM)list[0];
				HM hm2 = (HM)list[1];
				// Checks the first entry as the solid and the second as the liquid.
				if((Found(hm1.ShippingName,"solid") && Found(hm2.ShippingName,"liquid")))
				{
					return true;
				}
				else if((Found(hm1.ShippingName,"liquid") && Found(hm2.ShippingName,"solid")))
				{
					return true;
				}
				return false;
			}
			return false;
		}
		
    }
}
