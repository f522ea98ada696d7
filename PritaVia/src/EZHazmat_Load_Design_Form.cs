/*
 * Builds the warning text and a printable PDF report for the hazmat materials the user has
 * selected. LoadWarningList fills WarningsList with two default reminders, the queued messages in
 * MSGAndWARNINGLIST and a poison warning, runs Segregate over the selection, and then writes the
 * list into WarningsTextBox. PrintReport reads that text box back, so LoadWarningList has to run
 * first for the warnings to reach the PDF. PrintReport then lays out each material with its label
 * row (ReportDisplayLabel choosing images that ReportDrawLabel draws), adds the placards, and
 * saves and opens the file. All layout moves one vertical cursor down the page and starts a new
 * page once the cursor passes 780.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using System.Diagnostics;
using System.Data;
using System.IO;
using System.Security.Cryptography;
using System.Windows.Forms.VisualStyles;
using Microsoft.Win32;
namespace PritaVia
{
	public partial class EZHazMat : System.Windows.Forms.Form
	{
		private void LoadWarningList()
		{
			string strWarning = null;

			// With nothing selected the method adds no warnings and leaves the text box as it was.
			if (Workspace.SelectedHMList.Count > 0)
			{
				//
				// DEFAULT
				//
				AddToWarningsList("DID YOU LOCK YOUR TRAILER(S)?");
				AddToWarningsList("STOP AT RAIL ROAD CROSSINGS");

				// Queued messages are added after the two defaults, in list order.
				if (MSGAndWARNINGLIST.Count > 0)
				{
					for (int i = 0; i < MSGAndWARNINGLIST.Count; i++)
					{
						strWarning = (string)MSGAndWARNINGLIST[i];
						AddToWarningsList(strWarning);
					}
				}

				// Each material is passed to Segregate together with the materials accepted so
				// far, and it joins l_NewHM only when Segregate returns false. A single material
				// skips this step because there is nothing to compare it with.
				ArrayList l_NewHM = new ArrayList();
				l_NewHM.Clear();

				if (Workspace.SelectedHMList.Count > 1)
				{
					for (int i = 0; i < Workspace.SelectedHMList.Count; i++)
					{
						SelectedHM l_Hm1 = (SelectedHM)Workspace.SelectedHMList[i];

						if (!Segregate(l_Hm1.Hm, l_NewHM, l_Hm1.Liquid, false, l_Hm1.Acid, l_Hm1.Cyan))
						{
							l_NewHM.Add(l_Hm1);
						}
					}
				}

				// POISON WARNING MESSAGE

				for (int i = 0; i < Workspace.SelectedHMList.Count; i++)
				{
					SelectedHM l_Hm = (SelectedHM)Workspace.SelectedHMList[i];
					// Only one poison warning is added, however many poison materials there are,
					// because the loop stops at the first match.
					if (Utilites.IsPoison(l_Hm))
					{
						AddToWarningsList("POISON!! DO NOT LOAD WITH FOOD.");
						break;
					}
				}

				//
				// TURN ON WARNINGS
				//
				string l_Msg = null;
				string l_Warning = null;

				if (WarningsList.Count > 0)
				{
					for (int i = 0; i < WarningsList.Count; i++)
					{
						l_Warning = (string)WarningsList[i];
						if (l_Warning != null || l_Warning != "")
						{
							// A leading "~" on an entry is removed before it is shown.
							if (l_Warning.StartsWith("~"))
							{
								l_Warning = l_Warning.Remove(0, 1);
							}
						}

						// Each entry becomes "* " plus its text plus a blank line, so entries A
						// and B give "* A\r\n\r\n* B\r\n\r\n".
						l_Msg += "* ";
						l_Msg += l_Warning;
						l_Msg += "\r\n";
						l_Msg += "\r\n";
					}

					WarningsTextBox.Text = l_Msg;
					// Select(0, 0) puts the caret at the start with no text highlighted.
					WarningsTextBox.Select(0, 0);
				}
				else if (WarningsList.Count == 0)
				{
					// Reached when WarningsList holds no entries after the steps above.
					WarningsTextBox.Text = "NO WARNINGS";
					WarningsTextBox.Select(0, 0);
				}
			}
		}

		private void PrintReport()
		{
			// The cursor starts at y 30, and 780 is the lowest y allowed before a new page. Every
			// new page resets the cursor to 30 and restores the black brush, the 1-point pen and
			// the 8-point bold font.
			int l_EndY = 780;
			int l_StartY = 30;

			Obmevel.PDF.Document doc = new Obmevel.PDF.Document();
			doc.Options.Compress = true;
			doc.Options.Encode = true;

			Obmevel.PDF.Page page = doc.Pages.AddPage();
			page.Graphics.Brush = new System.Drawing.SolidBrush(Color.Black);
			page.Graphics.Pen = new Pen(System.Drawing.Color.Black, 1);
			page.Graphics.Font = new Font("arial", 8, FontStyle.Bold);

			if (Workspace.SelectedHMList.Count > 0)
			{
				//
				// LOAD NUMBER
				//
				page.Graphics.Brush = new System.Drawing.SolidBrush(Color.Black);
				page.Graphics.Pen = new Pen(System.Drawing.Color.Black, 1);
				page.Graphics.Font = new Font("arial", 10, FontStyle.Bold);
				// The load number goes at fixed y 5, above the cursor's starting point, and
				// appears on the first page only.
				page.Graphics.DrawString(5, 5, "LOAD NUMBER: " + LoadName.Text, false);

				if (WarningsTextBox.Text != null)
				{
					if (l_StartY + 30 > l_EndY)
					{
						page = doc.Pages.AddPage();
						page.Graphics.Brush = new System.Drawing.SolidBrush(Color.Black);
						page.Graphics.Pen = new Pen(System.Drawing.Color.Black, 1);
						page.Graphics.Font = new Font("arial", 8, FontStyle.Bold);
						l_StartY = 30;
					}

					page.Graphics.Brush = new System.Drawing.SolidBrush(Color.Black);
					page.Graphics.Pen = new Pen(System.Drawing.Color.Black, 1);
					page.Graphics.Font = new Font("arial", 10, FontStyle.Bold);
					page.Graphics.DrawString(5, l_StartY, "WARNINGS AND SEGREGATION MESSAGES", false);
					// The header takes 15 points before the first warning row.
					l_StartY += 15;

					if (l_StartY > 780)
					{
						page = doc.Pages.AddPage();
						page.Graphics.Brush = new System.Drawing.SolidBrush(Color.Black);
						page.Graphics.Pen = new Pen(System.Drawing.Color.Black, 1);
						page.Graphics.Font = new Font("arial", 8, FontStyle.Bold);
						l_StartY = 30;
					}

					page.Graphics.Brush = new System.Drawing.SolidBrush(Color.Black);
					page.Graphics.Pen = new Pen(System.Drawing.Color.Black, 1);
					page.Graphics.Font = new Font("arial", 8, FontStyle.Bold);

					string l_Warning = null;
					char[] l_Splitter = new char[2] { '\r', '\n' };
					// Splitting on '\r' and '\n' separately turns each "\r\n\r\n" into empty
					// strings, which the loop skips, so only the "* text" lines are printed.
					string[] l_WarningList = WarningsTextBox.Text.Split(l_Splitter);
					if (l_WarningList.Length > 0)
					{
						for (int i = 0; i < l_WarningList.Length; i++)
						{
							l_Warning = l_WarningList[i];
							if (l_Warning != null && l_Warning != "")
							{
								// Each warning moves the cursor 15 before it is drawn and 10
								// after, so single-line warnings sit 25 points apart.
								l_StartY += 15;
								if (l_StartY > 780)
								{
									page = doc.Pages.AddPage();
									page.Graphics.Brush = new System.Drawing.SolidBrush(Color.Black);
									page.Graphics.Pen = new Pen(System.Drawing.Color.Black, 1);
									page.Graphics.Font = new Font("arial", 8, FontStyle.Bold);
									l_StartY = 30;
								}

								// A warning longer than 150 characters is printed as exactly two
								// rows, cut at character 150. The second row is printed whole
								// whatever its length.
								if (l_Warning.Length > 150)
								{
									string l_firstString;
									string l_secondString;
									l_firstString = l_Warning.Substring(0, 150);
									l_secondString = l_Warning.Substring(150, l_Warning.Length - 150);

									// When the cut lands inside a word, that word moves whole to
									// the second row. Split() with no arguments splits on
									// whitespace, so its last element is the partial word.
									// Example: "...CLASS HAZAR" + "DOUS..." becomes "...CLASS "
									// and "HAZARDOUS...".
									if (!l_firstString.EndsWith(" ") && !l_secondString.StartsWith(" "))
									{
										string[] l_word = l_firstString.Split();
										string l_OneWord = l_word[l_word.Length - 1];
										l_firstString = l_firstString.Substring(0, l_firstString.Length - l_OneWord.Length);

										l_OneWord = l_OneWord + l_secondString;
										l_secondString = l_OneWord;
									}

									page.Graphics.DrawString(10, l_StartY, l_firstString, false);
									l_StartY += 10;
									if (l_StartY > 780)
									{
										page = doc.Pages.AddPage();
										page.Graphics.Brush = new System.Drawing.SolidBrush(Color.Black);
										page.Graphics.Pen = new Pen(System.Drawing.Color.Black, 1);
										page.Graphics.Font = new Font("arial", 8, FontStyle.Bold);
										l_StartY = 30;
									}

									page.Graphics.DrawString(10, l_StartY, l_secondString, false);
									l_StartY += 10;
									if (l_StartY > 780)
									{
										page = doc.Pages.AddPage();
										page.Graphics.Brush = new System.Drawing.SolidBrush(Color.Black);
										page.Graphics.Pen = new Pen(System.Drawing.Color.Black, 1);
										page.Graphics.Font = new Font("arial", 8, FontStyle.Bold);
										l_StartY = 30;
									}
								}
								else
								{
									page.Graphics.Brush = new System.Drawing.SolidBrush(Color.Black);
									page.Graphics.Pen = new Pen(System.Drawing.Color.Black, 1);
									page.Graphics.Font = new Font("arial", 8, FontStyle.Bold);
									page.Graphics.DrawString(10, l_StartY, l_Warning, false);
									l_StartY += 10;
									if (l_StartY > 780)
									{
										page = doc.Pages.AddPage();
										page.Graphics.Brush = new System.Drawing.SolidBrush(Color.Black);
										page.Graphics.Pen = new Pen(System.Drawing.Color.Black, 1);
										page.Graphics.Font = new Font("arial", 8, FontStyle.Bold);

										l_StartY = 30;
									}
								}
							}
						}
					}
				}

				// Leaves a 30-point gap between the warnings and the materials section.
				l_StartY += 30;
				if (l_StartY > l_EndY)
				{
					page = doc.Pages.AddPage();
					page.Graphics.Brush = new System.Drawing.SolidBrush(Color.Black);
					page.Graphics.Pen = new Pen(System.Drawing.Color.Black, 1);
					page.Graphics.Font = new Font("arial", 8, FontStyle.Bold);
					l_StartY = 30;
				}

				// This header is drawn here only when the cursor is not at the top of a fresh
				// page. On a fresh page the loop below draws it at y 5 instead.
				if (l_StartY != 30)
				{
					page.Graphics.Brush = new System.Drawing.SolidBrush(Color.Black);
					page.Graphics.Pen = new Pen(System.Drawing.Color.Black, 1);
					page.Graphics.Font = new Font("arial", 10, FontStyle.Bold);
					page.Graphics.DrawString(5, l_StartY, "MATERIALS AND LABELS: " + Workspace.SelectedHMList.Count, false);
					l_StartY += 25;
				}

				for (int i = 0; i < Workspace.SelectedHMList.Count; i++)
				{
					// Each material uses 70 points: 15 to its label row and 55 past it. Breaking
					// when fewer than 80 remain keeps a material's text and labels on one page.
					if (l_StartY + 80 > l_EndY)
					{
						page = doc.Pages.AddPage();
						page.Graphics.Brush = new System.Drawing.SolidBrush(Color.Black);
						page.Graphics.Pen = new Pen(System.Drawing.Color.Black, 1);
						page.Graphics.Font = new Font("arial", 8, FontStyle.Bold);

						l_StartY = 30;
					}

					// The materials header is repeated at y 5 on every page this section starts.
					if (l_StartY == 30)
					{
						page.Graphics.Brush = new System.Drawing.SolidBrush(Color.Black);
						page.Graphics.Pen = new Pen(System.Drawing.Color.Black, 1);
						page.Graphics.Font = new Font("arial", 10, FontStyle.Bold);
						page.Graphics.DrawString(5, 5, "MATERIALS AND LABELS: " + Workspace.SelectedHMList.Count, false);
					}

					page.Graphics.Brush = new System.Drawing.SolidBrush(Color.Black);
					page.Graphics.Pen = new Pen(System.Drawing.Color.Black, 1);
					page.Graphics.Font = new Font("arial", 8, FontStyle.Bold);

					SelectedHM l_SelectedHM = (SelectedHM)Workspace.SelectedHMList[i];
					// The material's Reference is printed, followed by the text from GetDesc.
					page.Graphics.DrawString(10, l_StartY, l_SelectedHM.Reference + " " + GetDesc(l_SelectedHM));

					l_StartY += 15;
					// The label row is drawn 15 points below the description, with its top at the
					// current cursor.
					ReportDisplayLabel(l_SelectedHM, l_StartY, page);
					l_StartY += 55;
				}

				l_StartY += 30;
				// The placard block needs 100 points, so a new page starts when they are not left.
				if (l_StartY + 100 > l_EndY)
				{
					page = doc.Pages.AddPage();
					page.Graphics.Brush = new System.Drawing.SolidBrush(Color.Black);
					page.Graphics.Pen = new Pen(System.Drawing.Color.Black, 1);
					page.Graphics.Font = new Font("arial", 8, FontStyle.Bold);

					l_StartY = 30;
				}

				if (g_PlacardList.Count > 0)
				{
					l_StartY += 30;
					page.Graphics.Brush = new System.Drawing.SolidBrush(Color.Black);
					page.Graphics.Pen = new Pen(System.Drawing.Color.Black, 1);
					page.Graphics.Font = new Font("arial", 10, FontStyle.Bold);
					page.Graphics.DrawString(5, l_StartY, "PLACARDS: " + g_PlacardList.Count, false);
					// Room is checked again after the header and its 30-point gap, because the
					// header itself moved the cursor.
					l_StartY += 30;

					if (l_StartY + 100 > l_EndY)
					{
						page = doc.Pages.AddPage();
						page.Graphics.Brush = new System.Drawing.SolidBrush(Color.Black);
						page.Graphics.Pen = new Pen(System.Drawing.Color.Black, 1);
						page.Graphics.Font = new Font("arial", 8, FontStyle.Bold);

						l_StartY = 30;
					}

					// The whole document is passed along with the current page and cursor.
					ReportDrawAllPlacard(l_StartY, page, doc);
					l_StartY += 100;
				}
			}

			// Applies only to the page that is current at this point, which is the last one
			// created.
			page.Graphics.RotateAxes(0, 0, 90);

			page.Graphics.Flush();

			try
			{
				// The report is written as "hazmat load report.pdf" in the roaming
				// application-data folder and is then opened through the file's associated
				// program.
				string mydoc = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
				string l_AppName = System.Windows.Forms.Application.ExecutablePath;
				FileInfo info = new FileInfo(l_AppName);
				string executable_dir = info.DirectoryName;

				doc.Generate(mydoc + "\\hazmat load report.pdf");
				ProcessStartInfo procInfo = new ProcessStartInfo(mydoc + "\\hazmat load report.pdf");
				Process proc = new Process();
				proc.StartInfo = procInfo;
				proc.Start();
			}
			catch
			{
				// A failure while generating or opening the file shows the custom error dialog. If
				// the dialog itself throws, a plain MessageBox shows a shorter message instead.
				try
				{
					MessageDialog l_msgAppClosing = new MessageDialog();

					l_msgAppClosing.OK();
					l_msgAppClosing.ERROR();
					l_msgAppClosing.MSG = "Cannot open hazmat load report.pdf, is the file already opened in Acrobat reader?";
					l_msgAppClosing.ShowDialog();
					l_msgAppClosing.Dispose();
				}
				catch
				{
					MessageBox.Show("Cannot open hazmat load report.pdf, is the file already opened?");
				}
			}
		}

		/// <summary>
		/// Draws one label image from an embedded resource named
		/// "PritaVia.image.&lt;labelFile&gt;.bmp", then outlines it at (horizontal, vertical): a
		/// rounded square for ARROW and EMPTY_LABEL, and a 50×50 diamond for everything else.
		/// </summary>
		private void ReportDrawLabel(SelectedHM hm, string labelFile,
			bool blk, string GroupLetter,
			int index, int horizontal, int vertical, Obmevel.PDF.Page page)
		{
			// Size of the bold font used for the ID digits and the class text painted onto the
			// bitmap.
			int lableTwoFontSize = 15;

			//
			// GET THE LABEL SIZE
			//
			Bitmap l_image;
			Stream l_Stream;
			string l_FileName = "PritaVia.image.";
			l_FileName += labelFile;
			l_FileName += ".bmp";

			System.Reflection.Assembly l_ass = this.GetType().Assembly;
			l_Stream = l_ass.GetManifestResourceStream(l_FileName);

			l_image = new Bitmap(l_Stream);
			// Bulk labels have the material ID painted into the bitmap at image pixel (33, 50),
			// minus its first two characters. For example, "UN1203" is drawn as "1203".
			if (blk)
			{
				System.Drawing.Font l_drawFont = new Font("Arial", lableTwoFontSize, FontStyle.Bold);
				System.Drawing.SolidBrush l_Brush = new SolidBrush(Color.Black);
				string l_UNA = hm.Hm.ID;
				l_UNA = l_UNA.Remove(0, 2);

				Graphics g = Graphics.FromImage(l_image);

				g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
				g.DrawString(l_UNA, l_drawFont, l_Brush, new Point(33, 50));

				l_drawFont.Dispose();
				l_Brush.Dispose();
				g.Dispose();
			}

			// Class text is painted only when GroupLetter has exactly four characters.
			// ReportDisplayLabel passes the class ID here only for class 1 labels and passes null
			// for the rest. The text is centered at y 70: an image 100 wide with text 40 wide puts
			// it at x 30.
			if (GroupLetter != null && GroupLetter.Length == 4)
			{
				string l_Class = null;
				l_Class = hm.Hm.ClassID.ToUpper();

				Font l_drawFont = new Font("Arial", lableTwoFontSize, FontStyle.Bold);
				SolidBrush l_Brush = new SolidBrush(Color.Black);
				Graphics g = Graphics.FromImage(l_image);
				SizeF l_ClassSize = g.MeasureString(l_Class, l_drawFont);

				g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
				g.DrawString(l_Class, l_drawFont, l_Brush, ((l_image.Width - l_ClassSize.Width) / 2), 70);

				l_drawFont.Dispose();
				l_Brush.Dispose();
				g.Dispose();
			}

			if (blk)
			{
				// Bulk images are drawn at 70×70, shifted up and left by 10. Their center
				// therefore stays at (horizontal+25, vertical+25), the same center as the 50×50
				// outline.
				page.Graphics.DrawImage(l_image, horizontal - 10, vertical - 10, 70, 70, Color.FromArgb(0, 255, 0));
			}
			else
			{
				page.Graphics.DrawImage(l_image, horizontal, vertical, 50, 50, Color.FromArgb(0, 255, 0));
			}

			// The 2-point pen stays set on the page after this call. PrintReport sets its own pen
			// again before drawing each section.
			page.Graphics.Pen = new Pen(System.Drawing.Color.Black, 2);

			if (labelFile == "ARROW" || labelFile == "EMPTY_LABEL")
			{
				page.Graphics.DrawRoundRect(horizontal, vertical, 50, 50, 10, 10);
			}

			// Diamond
			else
			{
				// The diamond's corners are the midpoints of the sides of the 50×50 box at
				// (horizontal, vertical).
				PointF[] points = 
				{
					new PointF(horizontal+25, vertical),      // Top
					new PointF(horizontal+50, vertical+25),   // Right
					new PointF(horizontal+25, vertical+50),   // Bottom
					new PointF(horizontal, vertical+25)       // Left
				};

				page.Graphics.DrawPolygon(points);
			}

			l_image = null;
			l_Stream = null;
		}

		private void ReportDisplayLabel(SelectedHM hm, int vertical, Obmevel.PDF.Page page)
		{
			// Labels run left to right from x 10. The loop's increment moves horizontal 50 per
			// entry, whether or not that entry drew anything.
			int horizontal = 10;
			string label = null;
			string l_LabelHeader = null;
			string[] labelList = GetLabelList(hm);

			// The full label row is drawn unless the material is limited quantity without RQ.
			// Limited quantity with RQ also gets the full row.
			if ((labelList.Length > 0 && hm.LimitedQuantity == false) || (labelList.Length > 0 && hm.LimitedQuantity == true && hm.RQ == true))
			{
				for (int i = 0; i < labelList.Length; horizontal += 50, i++)
				{
					label = labelList[i];
					// Class 1 labels are chosen by their first three characters, so "1.4S" uses
					// the "1.4" image. A bare "1" gives the subsidiary explosive label.
					if (label.StartsWith("1"))
					{
						if (label.Length >= 3)
						{
							l_LabelHeader = label.Substring(0, 3);
						}
						else if (label.Length == 1)
						{
							l_LabelHeader = label.Trim().ToUpper();
						}

						// The class ID is passed as GroupLetter so that a four-character class ID
						// such as "1.1D" is painted on the label.
						switch (l_LabelHeader.ToUpper())
						{
							case "1":
								ReportDrawLabel(hm, "EXPLOSIVE_LABEL_SUBSIDIARY", false, hm.Hm.ClassID, i, horizontal, vertical, page);
								break;

							case "1.1":
							case "1.2":
							case "1.3":
								ReportDrawLabel(hm, "EXPLOSIVE_LABEL", false, hm.Hm.ClassID, i, horizontal, vertical, page);
								break;

							case "1.4":
								ReportDrawLabel(hm, "EXPLOSIVE_1.4_LABEL", false, hm.Hm.ClassID, i, horizontal, vertical, page);
								break;

							case "1.5":
								ReportDrawLabel(hm, "EXPLOSIVE_1.5_LABEL", false, hm.Hm.ClassID, i, horizontal, vertical, page);
								break;

							case "1.6":
								ReportDrawLabel(hm, "EXPLOSIVE_1.6_LABEL", false, hm.Hm.ClassID, i, horizontal, vertical, page);
								break;
						}
					}
					else
					{
						string l_Class = label.ToUpper();
						switch (l_Class)
						{
							case "2.1":
								// The "_WID" image, with the ID painted on, is used only for bulk
								// material when this label is its primary class. Subsidiary labels
								// on bulk material use the plain image.
								if (hm.Bulk && label == hm.Hm.ClassID)
								{
									ReportDrawLabel(hm, "FLAMMABLE_GAS_WID", true, null, i, horizontal, vertical, page);
								}
								else
								{
									ReportDrawLabel(hm, "FLAMMABLE_GAS_LABEL", false, null, i, horizontal, vertical, page);
								}
								break;

							case "2.2":
								if (hm.Bulk && label == hm.Hm.ClassID)
								{
									ReportDrawLabel(hm, "NON_FLAMMABLE_GAS_WID", true, null, i, horizontal, vertical, page);
								}
								else
								{
									ReportDrawLabel(hm, "NON_FLAMMABLE_GAS_LABEL", false, null, i, horizontal, vertical, page);
								}
								break;

							case "2.3":
								if (hm.Bulk && label == hm.Hm.ClassID)
								{
									ReportDrawLabel(hm, "POISON_GAS_WID", true, null, i, horizontal, vertical, page);
								}
								else
								{
									ReportDrawLabel(hm, "POISON_GAS_2_LABEL", false, null, i, horizontal, vertical, page);
								}
								break;

							case "3":
								if (hm.Bulk && label == hm.Hm.ClassID)
								{
									ReportDrawLabel(hm, "FLAMMABLE_WID", true, null, i, horizontal, vertical, page);
								}
								else
								{
									ReportDrawLabel(hm, "FLAMMABLE_LABEL", false, null, i, horizontal, vertical, page);
								}
								break;

							case "4.1":
								if (hm.Bulk && label == hm.Hm.ClassID)
								{
									ReportDrawLabel(hm, "FLAMMABLE_SOLID_WID", true, null, i, horizontal, vertical, page);
								}
								else
								{
									ReportDrawLabel(hm, "FLAMMABLE_SOLID_LABEL", false, null, i, horizontal, vertical, page);
								}
								break;

							case "4.2":
								if (hm.Bulk && label == hm.Hm.ClassID)
								{
									ReportDrawLabel(hm, "SPONTANEOUSLY_COMBUSTIBLE_WID", true, null, i, horizontal, vertical, page);
								}
								else
								{
									ReportDrawLabel(hm, "SPONTANEOUSLY_COMBUSTIBLE_LABEL", false, null, i, horizontal, vertical, page);
								}
								break;

							case "4.3":
								if (hm.Bulk && label == hm.Hm.ClassID)
								{
									ReportDrawLabel(hm, "DANGEROUS_WHEN_WET_WID", true, null, i, horizontal, vertical, page);
								}
								else
								{
									ReportDrawLabel(hm, "DANGEROUS_WHEN_WET_LABEL", false, null, i, horizontal, vertical, page);
								}
								break;

							case "5.1":
								if (hm.Bulk && label == hm.Hm.ClassID)
								{
									ReportDrawLabel(hm, "OXIDIZER_WID", true, null, i, horizontal, vertical, page);
								}
								else
								{
									ReportDrawLabel(hm, "OXIDIZER_LABEL", false, null, i, horizontal, vertical, page);
								}
								break;

							case "5.2":
								if (hm.Bulk && label == hm.Hm.ClassID)
								{
									ReportDrawLabel(hm, "ORGANIC_PEROXIDE_WID", true, null, i, horizontal, vertical, page);
								}
								else
								{
									ReportDrawLabel(hm, "ORGANIC_PEROXIDE_LABEL", false, null, i, horizontal, vertical, page);
								}
								break;

							case "6.1":
								// Class 6.1 depends on PIH. Null or empty PIH, or "5" with
								// IsFivePIH false, gives the poison label. "1" to "4", or "5" with
								// IsFivePIH true, gives the PIH label. Any other PIH value draws
								// nothing in this slot.
								if (hm.PIH == null || hm.PIH == "" || ((hm.PIH == "5") && hm.IsFivePIH == false))
								{
									if (hm.Bulk && label == hm.Hm.ClassID)
									{
										ReportDrawLabel(hm, "POISON_WID", true, null, i, horizontal, vertical, page);
									}
									else
									{
										ReportDrawLabel(hm, "POISON_LABEL", false, null, i, horizontal, vertical, page);
									}
								}
								else if (hm.PIH == "1" || hm.PIH == "2" || hm.PIH == "3" || hm.PIH == "4" || ((hm.PIH == "5") && hm.IsFivePIH == true))
								{
									if (hm.Bulk && label == hm.Hm.ClassID)
									{
										ReportDrawLabel(hm, "PIH_WID", true, null, i, horizontal, vertical, page);
									}
									else
									{
										ReportDrawLabel(hm, "POISON_GAS_6_LABEL", false, null, i, horizontal, vertical, page);
									}
								}
								break;

							case "6.2":
								ReportDrawLabel(hm, "INFECTIOUS_SUBSTANCE_LABEL", false, null, i, horizontal, vertical, page);
								break;

							case "7":
								// The three variants sit side by side, one step apart.
								ReportDrawLabel(hm, "RADIOACTIVE_1_LABEL", false, null, i, horizontal, vertical, page);
								// The two extra steps here move horizontal forward before the loop
								// adds its own 50. Labels after a class 7 entry therefore start
								// three slots to the right.
								ReportDrawLabel(hm, "RADIOACTIVE_2_LABEL", false, null, i, horizontal += 50, vertical, page);
								ReportDrawLabel(hm, "RADIOACTIVE_3_LABEL", false, null, i, horizontal += 50, vertical, page);
								break;

							case "EMPTY":
								ReportDrawLabel(hm, "EMPTY_LABEL", false, null, i, horizontal, vertical, page);
								break;

							case "8":
								if (hm.Bulk && label == hm.Hm.ClassID)
								{
									ReportDrawLabel(hm, "CORROSIVE_WID", true, null, i, horizontal, vertical, page);
								}
								else
								{
									ReportDrawLabel(hm, "CORROSIVE_LABEL", false, null, i, horizontal, vertical, page);
								}
								break;

							case "COMB LIQ":
								// A combustible liquid draws only when it is bulk and this is its
								// primary class. Otherwise its 50-point slot is left empty.
								if (hm.Bulk && label == hm.Hm.ClassID)
								{
									ReportDrawLabel(hm, "FLAMMABLE_WID", true, null, i, horizontal, vertical, page);
								}
								break;

							case "9":
								if (hm.Bulk && label == hm.Hm.ClassID)
								{
									ReportDrawLabel(hm, "CLASS_9", true, null, i, horizontal, vertical, page);
								}
								else
								{
									ReportDrawLabel(hm, "CLASS_9_LABEL", false, null, i, horizontal, vertical, page);
								}
								break;
						}
					}
				}

				// The labels below use whatever horizontal the loop finished at, which is one slot
				// past the last class label.
				if (hm.Liquid == true && !hm.Bulk)
				{
					ReportDrawLabel(hm, "ARROW", false, null, 0, horizontal, vertical, page);
				}

				// Non-bulk material needs both Water and MarinePollutant for the marine pollutant
				// mark. Bulk material needs MarinePollutant alone.
				if (hm.Water == true && !hm.Bulk && hm.MarinePollutant == true)
				{
					ReportDrawLabel(hm, "MARINE_POLLUTANT_NEW_LABEL", false, null, 0, horizontal, vertical, page);
				}
				else if (hm.Bulk == true && hm.MarinePollutant == true)
				{
					ReportDrawLabel(hm, "MARINE_POLLUTANT_NEW_LABEL", false, null, 0, horizontal, vertical, page);
				}

				// Class 7 materials never get the limited quantity mark.
				if (hm.LimitedQuantity == true && hm.Hm.ClassID != "7")
				{
					ReportDrawLabel(hm, "LIMITED_QUANTITY_LABEL", false, null, 0, horizontal, vertical, page);
				}
			}
			else if (labelList.Length > 0 && hm.LimitedQuantity == true)
			{
				// Limited quantity without RQ. Whatever is drawn here goes at x 10: the limited
				// quantity mark, unless the class is 7, and a poison label when a 6.1 entry has
				// packing group III.
				bool l_Draw = true;
				if (hm.LimitedQuantity == true && hm.Hm.ClassID != "7")
				{
					ReportDrawLabel(hm, "LIMITED_QUANTITY_LABEL", false, null, 0, horizontal, vertical, page);
					l_Draw = false;
				}

				for (int i = 0; i < labelList.Length; i++)
				{
					label = labelList[i];
					// Only the first matching 6.1 entry is drawn, because the loop stops at it.
					if (label == "6.1" && hm.Hm.PG == "III")
					{
						ReportDrawLabel(hm, "POISON_LABEL", false, null, 0, horizontal, vertical, page);
						l_Draw = false;
						break;
					}
				}
			}

			horizontal = horizontal + 50;
		}
	}
}
