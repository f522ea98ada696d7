/*
 * Builds the placard images for one of eight side-by-side slots on the form, choosing the slot
 * from the shared next-position point, whose X must be 0, 100, 200 and so on up to 700, with Y at
 * 0. For the chosen slot it loads a plain bitmap and a "_DOWN" bitmap from the assembly's embedded
 * resources. It can stamp the current item's ID and its upper-cased class text onto each one, then
 * adds both to that slot's image list, plain first. The slot's picture box then shows the list's
 * first image, and a LabelPos record for the slot is appended to the shared label list. Every call
 * then moves the point 100 to the right and bumps two counters, so successive calls fill slots
 * left to right; the counters also move when no slot matches.
 */
namespace PritaVia
{

	public partial class CFRInfoForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// labelFile names the resource pair to load, blk turns on the ID stamp, a GroupLetter of
		/// exactly four characters turns on the class stamp, and index is stored in the filled
		/// slot's PlacardPosIndex field. hm.Hm supplies ID and ClassID, so it must be set before
		/// the call. ClassID.ToUpper runs for the LabelPos record whenever a slot matches, even
		/// with no stamp, so ClassID must be non-null then.
		/// </summary>
		private void DrawLabel2(string labelFile, bool blk, string GroupLetter, int index)
		{
			System.Drawing.Font font;
			// Point size for every stamped font; the draw positions (33,50) and y 70 are fixed, so
			// a larger size pushes text toward the bitmap's right and bottom edges.
			int size = 15;
			// Becomes true only when a class stamp is drawn, which happens when GroupLetter has
			// length 4. It is passed as the first LabelPos argument.
			bool b = false;
			// Slot 1 is the origin. Each branch tests exact values, so a point off a multiple of
			// 100, or any Y other than 0, matches no branch, and the call only advances the
			// counters at the end.
			if ((g_PNextLablePos.X == 0 && g_PNextLablePos.Y == 0))
			{

				// Each slot has its own index field, written only when that slot is filled; the
				// other seven keep their earlier values.
				PlacardPosIndex_1 = index;
				//Placard Image 1
				string filepath;
				// Resource name is "PritaVia.image." plus labelFile plus ".bmp", e.g. labelFile
				// "x" gives "PritaVia.image.x.bmp". Names match case-sensitively; if none matches,
				// GetManifestResourceStream returns null and building the Bitmap from it throws.
				filepath = "PritaVia.image." + labelFile + ".bmp";
				System.Reflection.Assembly assembly;
				assembly = this.GetType().Assembly;
				System.IO.Stream myStream;
				// The stream is left open on purpose: a Bitmap built from a stream needs that
				// stream readable for as long as the bitmap is used.
				myStream = assembly.GetManifestResourceStream(filepath);
				System.Drawing.Bitmap _Image1;
				_Image1 = new System.Drawing.Bitmap(myStream);
				//Drawing Label Bulk 1
				if ((blk == true))
				{

					// Slot 1's list is set to 130 by 130 only on the blk path; otherwise it keeps
					// whatever size it already had. An ImageList scales each added image to its
					// ImageSize.
					PlacardImageList_1.ImageSize = new System.Drawing.Size(130, 130);
					// Gives placard_1 its own current location, so the box does not move.
					placard_1.Location = new System.Drawing.Point(placard_1.Location.X, placard_1.Location.Y);
					font = new System.Drawing.Font("Arial", size, System.Drawing.FontStyle.Bold);
					System.Drawing.SolidBrush myBrush;
					myBrush = new System.Drawing.SolidBrush(System.Drawing.Color.Black);
					string ID;
					ID = hm.Hm.ID;
					// Drops the first two characters before stamping, e.g. "AB1234" becomes
					// "1234". An ID shorter than two characters makes Remove throw
					// ArgumentOutOfRangeException.
					ID = ID.Remove(0, 2);
					System.Drawing.Graphics myGraphics;
					myGraphics = System.Drawing.Graphics.FromImage(_Image1);
					// Coordinates are bitmap pixels at the resource's own size, before any list
					// scaling. The left edge is fixed at 33, so a longer ID runs further right
					// instead of staying centered.
					myGraphics.DrawString(ID, font, myBrush, new System.Drawing.Point(33, 50));
					// Font, brush and Graphics are made per stamp and disposed straight after
					// drawing; the font variable is reused by every later stamp in the call.
					font.Dispose();
					myBrush.Dispose();
					myGraphics.Dispose();
				}
				//Drawing Label Special Handling 1
				if ((GroupLetter != null))
				{
					// Only GroupLetter's length is read, never its characters. A null value or any
					// length other than 4 skips the class stamp and leaves b false.
					if ((GroupLetter.Length == 4))
					{

						b = true;
						string Class;
						Class = null;
						// The class text is upper-cased, e.g. "3a" is drawn as "3A"; the same
						// upper-cased value goes into the LabelPos record.
						Class = hm.Hm.ClassID.ToUpper();
						font = new System.Drawing.Font("Arial", size, System.Drawing.FontStyle.Bold);
						System.Drawing.SolidBrush myBrush;
						myBrush = new System.Drawing.SolidBrush(System.Drawing.Color.Black);
						System.Drawing.Graphics myGraphics;
						myGraphics = System.Drawing.Graphics.FromImage(_Image1);
						System.Drawing.SizeF size2;
						// Centers horizontally with x = (bitmap width - text width) / 2. For a
						// 130-pixel-wide bitmap and text measuring 40, x = 45. Text wider than the
						// bitmap gives a negative x and is clipped on both sides. y stays at 70,
						// below the ID line at 50, so both stamps can appear together.
						size2 = myGraphics.MeasureString(Class, font);
						myGraphics.DrawString(Class, font, myBrush, (_Image1.Width - size2.Width) / 2, 70);
						font.Dispose();
						myBrush.Dispose();
						myGraphics.Dispose();
					}
				}
				// The plain image is added first, so on an empty list it gets index 0 and the
				// "_DOWN" image gets index 1.
				PlacardImageList_1.Images.Add(_Image1);
				// The locals are only cleared so the second pass can reuse them; the bitmap and
				// the stream are not disposed here.
				_Image1 = null;
				myStream = null;
				//Placard Image 1_DOWN
				filepath = "PritaVia.image." + labelFile + "_DOWN" + ".bmp";
				assembly = this.GetType().Assembly;
				myStream = assembly.GetManifestResourceStream(filepath);
				_Image1 = new System.Drawing.Bitmap(myStream);
				//Drawing Label Bulk 1
				if ((blk == true))
				{

					// The "_DOWN" pass repeats both stamps with the same text, positions and font,
					// so the two images line up.
					PlacardImageList_1.ImageSize = new System.Drawing.Size(130, 130);
					placard_1.Location = new System.Drawing.Point(placard_1.Location.X, placard_1.Location.Y);
					font = new System.Drawing.Font("Arial", size, System.Drawing.FontStyle.Bold);
					System.Drawing.SolidBrush myBrush;
					myBrush = new System.Drawing.SolidBrush(System.Drawing.Color.Black);
					string ID;
					ID = hm.Hm.ID;
					ID = ID.Remove(0, 2);
					System.Drawing.Graphics myGraphics;
					myGraphics = System.Drawing.Graphics.FromImage(_Image1);
					myGraphics.DrawString(ID, font, myBrush, new System.Drawing.Point(33, 50));
					font.Dispose();
					myBrush.Dispose();
					myGraphics.Dispose();
					// On the blk path slot 1 disables its picture box; slots 2 to 8 have no such
					// step.
					placard_1.Enabled = false;
				}
				//Drawing Label Special Handling 1
				if ((GroupLetter != null))
				{
					if ((GroupLetter.Length == 4))
					{

						b = true;
						string Class;
						Class = null;
						Class = hm.Hm.ClassID.ToUpper();
						font = new System.Drawing.Font("Arial", size, System.Drawing.FontStyle.Bold);
						System.Drawing.SolidBrush myBrush;
						myBrush = new System.Drawing.SolidBrush(System.Drawing.Color.Black);
						System.Drawing.Graphics myGraphics;
						myGraphics = System.Drawing.Graphics.FromImage(_Image1);
						System.Drawing.SizeF size2;
						size2 = myGraphics.MeasureString(Class, font);
						myGraphics.DrawString(Class, font, myBrush, (_Image1.Width - size2.Width) / 2, 70);
						font.Dispose();
						myBrush.Dispose();
						myGraphics.Dispose();
					}
				}
				PlacardImageList_1.Images.Add(_Image1);
				// Shows the list's first image. That is the plain image from this call only if the
				// list was empty on entry; if slot 1 was filled before and its list not cleared,
				// the older image stays on screen.
				placard_1.Image = PlacardImageList_1.Images[0];
				_Image1 = null;
				myStream = null;
				// y is set to 50 more than Y. Y is not changed in this method, so repeated calls
				// give y the same value.
				y = Y + 50;
				// Arguments are b, labelFile, a null third value, the upper-cased class, hm.Hm and
				// the slot's point. The point is read before X is advanced at the end of the
				// method, so it is this slot's position, (0,0) here.
				g_LabelPosList.Add(new LabelPos(b, labelFile, null, hm.Hm.ClassID.ToUpper(), hm.Hm, g_PNextLablePos));
			}
			else if ((g_PNextLablePos.X == 100 && g_PNextLablePos.Y == 0))
			{

				// Slot 2, at X 100, repeats slot 1's steps with PlacardImageList_2, placard_2 and
				// PlacardPosIndex_2.
				b = false;
				PlacardPosIndex_2 = index;
				//Placard Image 2
				string filepath;
				filepath = "PritaVia.image." + labelFile + ".bmp";
				System.Reflection.Assembly assembly;
				assembly = this.GetType().Assembly;
				System.IO.Stream myStream;
				myStream = assembly.GetManifestResourceStream(filepath);
				System.Drawing.Bitmap _Image2;
				_Image2 = new System.Drawing.Bitmap(myStream);
				//Drawing Label Bulk 2
				if ((blk == true))
				{

					// This resizes slot 2's list, while the next line sets placard_1's location to
					// itself, so no box moves.
					PlacardImageList_2.ImageSize = new System.Drawing.Size(130, 130);
					placard_1.Location = new System.Drawing.Point(placard_1.Location.X, placard_1.Location.Y);
					font = new System.Drawing.Font("Arial", size, System.Drawing.FontStyle.Bold);
					System.Drawing.SolidBrush myBrush;
					myBrush = new System.Drawing.SolidBrush(System.Drawing.Color.Black);
					string ID;
					ID = hm.Hm.ID;
					// Same two-character trim as slot 1; an ID shorter than two characters throws
					// here.
					ID = ID.Remove(0, 2);
					System.Drawing.Graphics myGraphics;
					myGraphics = System.Drawing.Graphics.FromImage(_Image2);
					myGraphics.DrawString(ID, font, myBrush, new System.Drawing.Point(33, 50));
					font.Dispose();
					myBrush.Dispose();
					myGraphics.Dispose();
				}
				//Drawing Label Special Handling 2
				if ((GroupLetter != null))
				{
					// A four-character GroupLetter sets b for this slot's record and adds the
					// centered class stamp.
					if ((GroupLetter.Length == 4))
					{

						b = true;
						string Class;
						Class = null;
						Class = hm.Hm.ClassID.ToUpper();
						font = new System.Drawing.Font("Arial", size, System.Drawing.FontStyle.Bold);
						System.Drawing.SolidBrush myBrush;
						myBrush = new System.Drawing.SolidBrush(System.Drawing.Color.Black);
						System.Drawing.Graphics myGraphics;
						myGraphics = System.Drawing.Graphics.FromImage(_Image2);
						System.Drawing.SizeF size2;
						size2 = myGraphics.MeasureString(Class, font);
						myGraphics.DrawString(Class, font, myBrush, (_Image2.Width - size2.Width) / 2, 70);
						font.Dispose();
						myBrush.Dispose();
						myGraphics.Dispose();
					}
				}
				// The plain image goes into slot 2's list ahead of the "_DOWN" image.
				PlacardImageList_2.Images.Add(_Image2);
				_Image2 = null;
				myStream = null;
				//Placard Image 2_DOWN
				filepath = "PritaVia.image." + labelFile + "_DOWN" + ".bmp";
				assembly = this.GetType().Assembly;
				myStream = assembly.GetManifestResourceStream(filepath);
				// A missing "_DOWN" resource for labelFile throws here, with the plain image
				// already added to slot 2's list.
				_Image2 = new System.Drawing.Bitmap(myStream);
				//Drawing Label Bulk 2
				if ((blk == true))
				{

					PlacardImageList_2.ImageSize = new System.Drawing.Size(130, 130);
					placard_1.Location = new System.Drawing.Point(placard_1.Location.X, placard_1.Location.Y);
					font = new System.Drawing.Font("Arial", size, System.Drawing.FontStyle.Bold);
					System.Drawing.SolidBrush myBrush;
					myBrush = new System.Drawing.SolidBrush(System.Drawing.Color.Black);
					string ID;
					ID = hm.Hm.ID;
					ID = ID.Remove(0, 2);
					System.Drawing.Graphics myGraphics;
					myGraphics = System.Drawing.Graphics.FromImage(_Image2);
					myGraphics.DrawString(ID, font, myBrush, new System.Drawing.Point(33, 50));
					font.Dispose();
					myBrush.Dispose();
					myGraphics.Dispose();
				}
				//Drawing Label Special Handling 2
				if ((GroupLetter != null))
				{
					if ((GroupLetter.Length == 4))
					{

						b = true;
						string Class;
						Class = null;
						Class = hm.Hm.ClassID.ToUpper();
						font = new System.Drawing.Font("Arial", size, System.Drawing.FontStyle.Bold);
						System.Drawing.SolidBrush myBrush;
						myBrush = new System.Drawing.SolidBrush(System.Drawing.Color.Black);
						System.Drawing.Graphics myGraphics;
						myGraphics = System.Drawing.Graphics.FromImage(_Image2);
						System.Drawing.SizeF size2;
						size2 = myGraphics.MeasureString(Class, font);
						myGraphics.DrawString(Class, font, myBrush, (_Image2.Width - size2.Width) / 2, 70);
						font.Dispose();
						myBrush.Dispose();
						myGraphics.Dispose();
					}
				}
				PlacardImageList_2.Images.Add(_Image2);
				// placard_2 shows index 0 of its list, which is this call's plain image only when
				// the list started empty.
				placard_2.Image = PlacardImageList_2.Images[0];
				_Image2 = null;
				myStream = null;
				y = Y + 50;
				// Records slot 2 at (100,0), before the position advances.
				g_LabelPosList.Add(new LabelPos(b, labelFile, null, hm.Hm.ClassID.ToUpper(), hm.Hm, g_PNextLablePos));
			}
			else if ((g_PNextLablePos.X == 200 && g_PNextLablePos.Y == 0))
			{

				// Slot 3, at X 200, uses PlacardImageList_3, placard_3 and PlacardPosIndex_3.
				b = false;
				PlacardPosIndex_3 = index;
				//Placard Image 3
				string filepath;
				filepath = "PritaVia.image." + labelFile + ".bmp";
				System.Reflection.Assembly assembly;
				assembly = this.GetType().Assembly;
				System.IO.Stream myStream;
				myStream = assembly.GetManifestResourceStream(filepath);
				System.Drawing.Bitmap _Image3;
				_Image3 = new System.Drawing.Bitmap(myStream);
				//Drawing Label Bulk 3
				if ((blk == true))
				{

					// Only slot 3's list is resized; the next line leaves placard_1 where it is.
					PlacardImageList_3.ImageSize = new System.Drawing.Size(130, 130);
					placard_1.Location = new System.Drawing.Point(placard_1.Location.X, placard_1.Location.Y);
					font = new System.Drawing.Font("Arial", size, System.Drawing.FontStyle.Bold);
					System.Drawing.SolidBrush myBrush;
					myBrush = new System.Drawing.SolidBrush(System.Drawing.Color.Black);
					string ID;
					ID = hm.Hm.ID;
					// Needs an ID of at least two characters, e.g. "AB7" stamps as "7".
					ID = ID.Remove(0, 2);
					System.Drawing.Graphics myGraphics;
					myGraphics = System.Drawing.Graphics.FromImage(_Image3);
					myGraphics.DrawString(ID, font, myBrush, new System.Drawing.Point(33, 50));
					font.Dispose();
					myBrush.Dispose();
					myGraphics.Dispose();
				}
				//Drawing Label Special Handling 3
				if ((GroupLetter != null))
				{
					if ((GroupLetter.Length == 4))
					{

						b = true;
						string Class;
						Class = null;
						Class = hm.Hm.ClassID.ToUpper();
						font = new System.Drawing.Font("Arial", size, System.Drawing.FontStyle.Bold);
						System.Drawing.SolidBrush myBrush;
						myBrush = new System.Drawing.SolidBrush(System.Drawing.Color.Black);
						System.Drawing.Graphics myGraphics;
						myGraphics = System.Drawing.Graphics.FromImage(_Image3);
						System.Drawing.SizeF size2;
						// Centering uses this bitmap's own width, so a plain and a "_DOWN"
						// resource of different widths would place the class text differently.
						size2 = myGraphics.MeasureString(Class, font);
						myGraphics.DrawString(Class, font, myBrush, (_Image3.Width - size2.Width) / 2, 70);
						font.Dispose();
						myBrush.Dispose();
						myGraphics.Dispose();
					}
				}
				// Adds slot 3's plain image ahead of its "_DOWN" image.
				PlacardImageList_3.Images.Add(_Image3);
				_Image3 = null;
				myStream = null;
				//Placard Image 3_DOWN
				filepath = "PritaVia.image." + labelFile + "_DOWN" + ".bmp";
				assembly = this.GetType().Assembly;
				myStream = assembly.GetManifestResourceStream(filepath);
				// Loads slot 3's "_DOWN" resource; it fails here if that resource is missing.
				_Image3 = new System.Drawing.Bitmap(myStream);
				//Drawing Label Bulk 3
				if ((blk == true))
				{

					PlacardImageList_3.ImageSize = new System.Drawing.Size(130, 130);
					placard_1.Location = new System.Drawing.Point(placard_1.Location.X, placard_1.Location.Y);
					font = new System.Drawing.Font("Arial", size, System.Drawing.FontStyle.Bold);
					System.Drawing.SolidBrush myBrush;
					myBrush = new System.Drawing.SolidBrush(System.Drawing.Color.Black);
					string ID;
					ID = hm.Hm.ID;
					ID = ID.Remove(0, 2);
					System.Drawing.Graphics myGraphics;
					myGraphics = System.Drawing.Graphics.FromImage(_Image3);
					myGraphics.DrawString(ID, font, myBrush, new System.Drawing.Point(33, 50));
					font.Dispose();
					myBrush.Dispose();
					myGraphics.Dispose();
				}
				//Drawing Label Special Handling 3
				if ((GroupLetter != null))
				{
					if ((GroupLetter.Length == 4))
					{

						b = true;
						string Class;
						Class = null;
						Class = hm.Hm.ClassID.ToUpper();
						font = new System.Drawing.Font("Arial", size, System.Drawing.FontStyle.Bold);
						System.Drawing.SolidBrush myBrush;
						myBrush = new System.Drawing.SolidBrush(System.Drawing.Color.Black);
						System.Drawing.Graphics myGraphics;
						myGraphics = System.Drawing.Graphics.FromImage(_Image3);
						System.Drawing.SizeF size2;
						size2 = myGraphics.MeasureString(Class, font);
						myGraphics.DrawString(Class, font, myBrush, (_Image3.Width - size2.Width) / 2, 70);
						font.Dispose();
						myBrush.Dispose();
						myGraphics.Dispose();
					}
				}
				PlacardImageList_3.Images.Add(_Image3);
				// placard_3 shows the first image in its list.
				placard_3.Image = PlacardImageList_3.Images[0];
				_Image3 = null;
				myStream = null;
				y = Y + 50;
				// Records slot 3 at (200,0).
				g_LabelPosList.Add(new LabelPos(b, labelFile, null, hm.Hm.ClassID.ToUpper(), hm.Hm, g_PNextLablePos));
			}
			else if ((g_PNextLablePos.X == 300 && g_PNextLablePos.Y == 0))
			{

				// Slot 4, at X 300, uses PlacardImageList_4, placard_4 and PlacardPosIndex_4.
				b = false;
				PlacardPosIndex_4 = index;
				//Placard Image 4
				string filepath;
				filepath = "PritaVia.image." + labelFile + ".bmp";
				System.Reflection.Assembly assembly;
				assembly = this.GetType().Assembly;
				System.IO.Stream myStream;
				myStream = assembly.GetManifestResourceStream(filepath);
				System.Drawing.Bitmap _Image4;
				_Image4 = new System.Drawing.Bitmap(myStream);
				//Drawing Label Bulk 4
				if ((blk == true))
				{

					// Sets slot 4's list to 130 by 130 on the blk path.
					PlacardImageList_4.ImageSize = new System.Drawing.Size(130, 130);
					placard_1.Location = new System.Drawing.Point(placard_1.Location.X, placard_1.Location.Y);
					font = new System.Drawing.Font("Arial", size, System.Drawing.FontStyle.Bold);
					System.Drawing.SolidBrush myBrush;
					myBrush = new System.Drawing.SolidBrush(System.Drawing.Color.Black);
					string ID;
					ID = hm.Hm.ID;
					// Same two-character trim of hm.Hm.ID before stamping.
					ID = ID.Remove(0, 2);
					System.Drawing.Graphics myGraphics;
					myGraphics = System.Drawing.Graphics.FromImage(_Image4);
					myGraphics.DrawString(ID, font, myBrush, new System.Drawing.Point(33, 50));
					font.Dispose();
					myBrush.Dispose();
					myGraphics.Dispose();
				}
				//Drawing Label Special Handling 4
				if ((GroupLetter != null))
				{
					if ((GroupLetter.Length == 4))
					{

						// b set here carries into slot 4's LabelPos record.
						b = true;
						string Class;
						Class = null;
						Class = hm.Hm.ClassID.ToUpper();
						font = new System.Drawing.Font("Arial", size, System.Drawing.FontStyle.Bold);
						System.Drawing.SolidBrush myBrush;
						myBrush = new System.Drawing.SolidBrush(System.Drawing.Color.Black);
						System.Drawing.Graphics myGraphics;
						myGraphics = System.Drawing.Graphics.FromImage(_Image4);
						System.Drawing.SizeF size2;
						size2 = myGraphics.MeasureString(Class, font);
						myGraphics.DrawString(Class, font, myBrush, (_Image4.Width - size2.Width) / 2, 70);
						font.Dispose();
						myBrush.Dispose();
						myGraphics.Dispose();
					}
				}
				// Plain image first, so on an empty list it sits at index 0.
				PlacardImageList_4.Images.Add(_Image4);
				_Image4 = null;
				myStream = null;
				//Placard Image 4_DOWN
				filepath = "PritaVia.image." + labelFile + "_DOWN" + ".bmp";
				assembly = this.GetType().Assembly;
				myStream = assembly.GetManifestResourceStream(filepath);
				// Loads slot 4's "_DOWN" resource for the second stamped copy.
				_Image4 = new System.Drawing.Bitmap(myStream);
				//Drawing Label Bulk 4
				if ((blk == true))
				{

					PlacardImageList_4.ImageSize = new System.Drawing.Size(130, 130);
					placard_1.Location = new System.Drawing.Point(placard_1.Location.X, placard_1.Location.Y);
					font = new System.Drawing.Font("Arial", size, System.Drawing.FontStyle.Bold);
					System.Drawing.SolidBrush myBrush;
					myBrush = new System.Drawing.SolidBrush(System.Drawing.Color.Black);
					string ID;
					ID = hm.Hm.ID;
					ID = ID.Remove(0, 2);
					System.Drawing.Graphics myGraphics;
					myGraphics = System.Drawing.Graphics.FromImage(_Image4);
					myGraphics.DrawString(ID, font, myBrush, new System.Drawing.Point(33, 50));
					font.Dispose();
					myBrush.Dispose();
					myGraphics.Dispose();
				}
				//Drawing Label Special Handling 4
				if ((GroupLetter != null))
				{
					if ((GroupLetter.Length == 4))
					{

						b = true;
						string Class;
						Class = null;
						Class = hm.Hm.ClassID.ToUpper();
						font = new System.Drawing.Font("Arial", size, System.Drawing.FontStyle.Bold);
						System.Drawing.SolidBrush myBrush;
						myBrush = new System.Drawing.SolidBrush(System.Drawing.Color.Black);
						System.Drawing.Graphics myGraphics;
						myGraphics = System.Drawing.Graphics.FromImage(_Image4);
						System.Drawing.SizeF size2;
						size2 = myGraphics.MeasureString(Class, font);
						myGraphics.DrawString(Class, font, myBrush, (_Image4.Width - size2.Width) / 2, 70);
						font.Dispose();
						myBrush.Dispose();
						myGraphics.Dispose();
					}
				}
				PlacardImageList_4.Images.Add(_Image4);
				// placard_4 shows the first image in its list.
				placard_4.Image = PlacardImageList_4.Images[0];
				_Image4 = null;
				myStream = null;
				y = Y + 50;
				// Records slot 4 at (300,0).
				g_LabelPosList.Add(new LabelPos(b, labelFile, null, hm.Hm.ClassID.ToUpper(), hm.Hm, g_PNextLablePos));
			}
			else if ((g_PNextLablePos.X == 400 && g_PNextLablePos.Y == 0))
			{

				// Slot 5, at X 400, uses PlacardImageList_5, placard_5 and PlacardPosIndex_5.
				b = false;
				PlacardPosIndex_5 = index;
				//Placard Image 5
				string filepath;
				filepath = "PritaVia.image." + labelFile + ".bmp";
				System.Reflection.Assembly assembly;
				assembly = this.GetType().Assembly;
				System.IO.Stream myStream;
				myStream = assembly.GetManifestResourceStream(filepath);
				System.Drawing.Bitmap _Image5;
				_Image5 = new System.Drawing.Bitmap(myStream);
				//Drawing Label Bulk 5
				if ((blk == true))
				{

					// Only slot 5's list size is changed, and only when blk is set.
					PlacardImageList_5.ImageSize = new System.Drawing.Size(130, 130);
					placard_1.Location = new System.Drawing.Point(placard_1.Location.X, placard_1.Location.Y);
					font = new System.Drawing.Font("Arial", size, System.Drawing.FontStyle.Bold);
					System.Drawing.SolidBrush myBrush;
					myBrush = new System.Drawing.SolidBrush(System.Drawing.Color.Black);
					string ID;
					ID = hm.Hm.ID;
					// Trims the first two ID characters, e.g. "AB12" gives "12".
					ID = ID.Remove(0, 2);
					System.Drawing.Graphics myGraphics;
					myGraphics = System.Drawing.Graphics.FromImage(_Image5);
					myGraphics.DrawString(ID, font, myBrush, new System.Drawing.Point(33, 50));
					font.Dispose();
					myBrush.Dispose();
					myGraphics.Dispose();
				}
				//Drawing Label Special Handling 5
				if ((GroupLetter != null))
				{
					if ((GroupLetter.Length == 4))
					{

						b = true;
						string Class;
						Class = null;
						Class = hm.Hm.ClassID.ToUpper();
						font = new System.Drawing.Font("Arial", size, System.Drawing.FontStyle.Bold);
						System.Drawing.SolidBrush myBrush;
						myBrush = new System.Drawing.SolidBrush(System.Drawing.Color.Black);
						System.Drawing.Graphics myGraphics;
						myGraphics = System.Drawing.Graphics.FromImage(_Image5);
						System.Drawing.SizeF size2;
						// Measures with the same font it draws with, so the centering matches the
						// drawn width.
						size2 = myGraphics.MeasureString(Class, font);
						myGraphics.DrawString(Class, font, myBrush, (_Image5.Width - size2.Width) / 2, 70);
						font.Dispose();
						myBrush.Dispose();
						myGraphics.Dispose();
					}
				}
				// Slot 5's plain image goes in first.
				PlacardImageList_5.Images.Add(_Image5);
				_Image5 = null;
				myStream = null;
				//Placard Image 5_DOWN
				filepath = "PritaVia.image." + labelFile + "_DOWN" + ".bmp";
				assembly = this.GetType().Assembly;
				myStream = assembly.GetManifestResourceStream(filepath);
				// Loads slot 5's "_DOWN" resource.
				_Image5 = new System.Drawing.Bitmap(myStream);
				//Drawing Label Bulk 5
				if ((blk == true))
				{

					PlacardImageList_5.ImageSize = new System.Drawing.Size(130, 130);
					placard_1.Location = new System.Drawing.Point(placard_1.Location.X, placard_1.Location.Y);
					font = new System.Drawing.Font("Arial", size, System.Drawing.FontStyle.Bold);
					System.Drawing.SolidBrush myBrush;
					myBrush = new System.Drawing.SolidBrush(System.Drawing.Color.Black);
					string ID;
					ID = hm.Hm.ID;
					ID = ID.Remove(0, 2);
					System.Drawing.Graphics myGraphics;
					myGraphics = System.Drawing.Graphics.FromImage(_Image5);
					myGraphics.DrawString(ID, font, myBrush, new System.Drawing.Point(33, 50));
					font.Dispose();
					myBrush.Dispose();
					myGraphics.Dispose();
				}
				//Drawing Label Special Handling 5
				if ((GroupLetter != null))
				{
					if ((GroupLetter.Length == 4))
					{

						b = true;
						string Class;
						Class = null;
						Class = hm.Hm.ClassID.ToUpper();
						font = new System.Drawing.Font("Arial", size, System.Drawing.FontStyle.Bold);
						System.Drawing.SolidBrush myBrush;
						myBrush = new System.Drawing.SolidBrush(System.Drawing.Color.Black);
						System.Drawing.Graphics myGraphics;
						myGraphics = System.Drawing.Graphics.FromImage(_Image5);
						System.Drawing.SizeF size2;
						size2 = myGraphics.MeasureString(Class, font);
						myGraphics.DrawString(Class, font, myBrush, (_Image5.Width - size2.Width) / 2, 70);
						font.Dispose();
						myBrush.Dispose();
						myGraphics.Dispose();
					}
				}
				PlacardImageList_5.Images.Add(_Image5);
				// placard_5 shows the first image in its list.
				placard_5.Image = PlacardImageList_5.Images[0];
				_Image5 = null;
				myStream = null;
				y = Y + 50;
				// Records slot 5 at (400,0).
				g_LabelPosList.Add(new LabelPos(b, labelFile, null, hm.Hm.ClassID.ToUpper(), hm.Hm, g_PNextLablePos));
			}
			else if ((g_PNextLablePos.X == 500 && g_PNextLablePos.Y == 0))
			{

				// Slot 6, at X 500, uses PlacardImageList_6, placard_6 and PlacardPosIndex_6.
				b = false;
				PlacardPosIndex_6 = index;
				//Placard Image 6
				string filepath;
				filepath = "PritaVia.image." + labelFile + ".bmp";
				System.Reflection.Assembly assembly;
				assembly = this.GetType().Assembly;
				System.IO.Stream myStream;
				myStream = assembly.GetManifestResourceStream(filepath);
				System.Drawing.Bitmap _Image6;
				_Image6 = new System.Drawing.Bitmap(myStream);
				//Drawing Label Bulk 6
				if ((blk == true))
				{

					// Sets slot 6's list size only on the blk path.
					PlacardImageList_6.ImageSize = new System.Drawing.Size(130, 130);
					placard_1.Location = new System.Drawing.Point(placard_1.Location.X, placard_1.Location.Y);
					font = new System.Drawing.Font("Arial", size, System.Drawing.FontStyle.Bold);
					System.Drawing.SolidBrush myBrush;
					myBrush = new System.Drawing.SolidBrush(System.Drawing.Color.Black);
					string ID;
					ID = hm.Hm.ID;
					// Two-character ID trim, as in the other slots.
					ID = ID.Remove(0, 2);
					System.Drawing.Graphics myGraphics;
					myGraphics = System.Drawing.Graphics.FromImage(_Image6);
					myGraphics.DrawString(ID, font, myBrush, new System.Drawing.Point(33, 50));
					font.Dispose();
					myBrush.Dispose();
					myGraphics.Dispose();
				}
				//Drawing Label Special Handling 6
				if ((GroupLetter != null))
				{
					if ((GroupLetter.Length == 4))
					{

						b = true;
						string Class;
						Class = null;
						Class = hm.Hm.ClassID.ToUpper();
						font = new System.Drawing.Font("Arial", size, System.Drawing.FontStyle.Bold);
						System.Drawing.SolidBrush myBrush;
						myBrush = new System.Drawing.SolidBrush(System.Drawing.Color.Black);
						System.Drawing.Graphics myGraphics;
						myGraphics = System.Drawing.Graphics.FromImage(_Image6);
						System.Drawing.SizeF size2;
						// Centers the class text at y 70 on slot 6's bitmap.
						size2 = myGraphics.MeasureString(Class, font);
						myGraphics.DrawString(Class, font, myBrush, (_Image6.Width - size2.Width) / 2, 70);
						font.Dispose();
						myBrush.Dispose();
						myGraphics.Dispose();
					}
				}
				// Slot 6's plain image goes ahead of its "_DOWN" image.
				PlacardImageList_6.Images.Add(_Image6);
				_Image6 = null;
				myStream = null;
				//Placard Image 6_DOWN
				filepath = "PritaVia.image." + labelFile + "_DOWN" + ".bmp";
				assembly = this.GetType().Assembly;
				myStream = assembly.GetManifestResourceStream(filepath);
				// Loads slot 6's "_DOWN" resource.
				_Image6 = new System.Drawing.Bitmap(myStream);
				//Drawing Label Bulk 6
				if ((blk == true))
				{

					PlacardImageList_6.ImageSize = new System.Drawing.Size(130, 130);
					placard_1.Location = new System.Drawing.Point(placard_1.Location.X, placard_1.Location.Y);
					font = new System.Drawing.Font("Arial", size, System.Drawing.FontStyle.Bold);
					System.Drawing.SolidBrush myBrush;
					myBrush = new System.Drawing.SolidBrush(System.Drawing.Color.Black);
					string ID;
					ID = hm.Hm.ID;
					ID = ID.Remove(0, 2);
					System.Drawing.Graphics myGraphics;
					myGraphics = System.Drawing.Graphics.FromImage(_Image6);
					myGraphics.DrawString(ID, font, myBrush, new System.Drawing.Point(33, 50));
					font.Dispose();
					myBrush.Dispose();
					myGraphics.Dispose();
				}
				//Drawing Label Special Handling 6
				if ((GroupLetter != null))
				{
					if ((GroupLetter.Length == 4))
					{

						b = true;
						string Class;
						Class = null;
						Class = hm.Hm.ClassID.ToUpper();
						font = new System.Drawing.Font("Arial", size, System.Drawing.FontStyle.Bold);
						System.Drawing.SolidBrush myBrush;
						myBrush = new System.Drawing.SolidBrush(System.Drawing.Color.Black);
						System.Drawing.Graphics myGraphics;
						myGraphics = System.Drawing.Graphics.FromImage(_Image6);
						System.Drawing.SizeF size2;
						size2 = myGraphics.MeasureString(Class, font);
						myGraphics.DrawString(Class, font, myBrush, (_Image6.Width - size2.Width) / 2, 70);
						font.Dispose();
						myBrush.Dispose();
						myGraphics.Dispose();
					}
				}
				PlacardImageList_6.Images.Add(_Image6);
				// placard_6 shows the first image in its list.
				placard_6.Image = PlacardImageList_6.Images[0];
				_Image6 = null;
				myStream = null;
				y = Y + 50;
				// Records slot 6 at (500,0).
				g_LabelPosList.Add(new LabelPos(b, labelFile, null, hm.Hm.ClassID.ToUpper(), hm.Hm, g_PNextLablePos));
			}
			else if ((g_PNextLablePos.X == 600 && g_PNextLablePos.Y == 0))
			{

				// Slot 7, at X 600, uses PlacardImageList_7, placard_7 and PlacardPosIndex_7.
				b = false;
				PlacardPosIndex_7 = index;
				//Placard Image 7
				string filepath;
				filepath = "PritaVia.image." + labelFile + ".bmp";
				System.Reflection.Assembly assembly;
				assembly = this.GetType().Assembly;
				System.IO.Stream myStream;
				myStream = assembly.GetManifestResourceStream(filepath);
				System.Drawing.Bitmap _Image7;
				_Image7 = new System.Drawing.Bitmap(myStream);
				//Drawing Label Bulk 7
				if ((blk == true))
				{

					// Slot 7's list is resized only when blk is set.
					PlacardImageList_7.ImageSize = new System.Drawing.Size(130, 130);
					placard_1.Location = new System.Drawing.Point(placard_1.Location.X, placard_1.Location.Y);
					font = new System.Drawing.Font("Arial", size, System.Drawing.FontStyle.Bold);
					System.Drawing.SolidBrush myBrush;
					myBrush = new System.Drawing.SolidBrush(System.Drawing.Color.Black);
					string ID;
					ID = hm.Hm.ID;
					// Same trim; an ID shorter than two characters throws.
					ID = ID.Remove(0, 2);
					System.Drawing.Graphics myGraphics;
					myGraphics = System.Drawing.Graphics.FromImage(_Image7);
					myGraphics.DrawString(ID, font, myBrush, new System.Drawing.Point(33, 50));
					font.Dispose();
					myBrush.Dispose();
					myGraphics.Dispose();
				}
				//Drawing Label Special Handling 7
				if ((GroupLetter != null))
				{
					if ((GroupLetter.Length == 4))
					{

						b = true;
						string Class;
						Class = null;
						Class = hm.Hm.ClassID.ToUpper();
						font = new System.Drawing.Font("Arial", size, System.Drawing.FontStyle.Bold);
						System.Drawing.SolidBrush myBrush;
						myBrush = new System.Drawing.SolidBrush(System.Drawing.Color.Black);
						System.Drawing.Graphics myGraphics;
						myGraphics = System.Drawing.Graphics.FromImage(_Image7);
						System.Drawing.SizeF size2;
						// Centering formula as in slot 1, applied to this bitmap's width.
						size2 = myGraphics.MeasureString(Class, font);
						myGraphics.DrawString(Class, font, myBrush, (_Image7.Width - size2.Width) / 2, 70);
						font.Dispose();
						myBrush.Dispose();
						myGraphics.Dispose();
					}
				}
				// Slot 7's plain image goes in first.
				PlacardImageList_7.Images.Add(_Image7);
				_Image7 = null;
				myStream = null;
				//Placard Image 7_DOWN
				filepath = "PritaVia.image." + labelFile + "_DOWN" + ".bmp";
				assembly = this.GetType().Assembly;
				myStream = assembly.GetManifestResourceStream(filepath);
				// Loads slot 7's "_DOWN" resource.
				_Image7 = new System.Drawing.Bitmap(myStream);
				//Drawing Label Bulk 7
				if ((blk == true))
				{

					PlacardImageList_7.ImageSize = new System.Drawing.Size(130, 130);
					placard_1.Location = new System.Drawing.Point(placard_1.Location.X, placard_1.Location.Y);
					font = new System.Drawing.Font("Arial", size, System.Drawing.FontStyle.Bold);
					System.Drawing.SolidBrush myBrush;
					myBrush = new System.Drawing.SolidBrush(System.Drawing.Color.Black);
					string ID;
					ID = hm.Hm.ID;
					ID = ID.Remove(0, 2);
					System.Drawing.Graphics myGraphics;
					myGraphics = System.Drawing.Graphics.FromImage(_Image7);
					myGraphics.DrawString(ID, font, myBrush, new System.Drawing.Point(33, 50));
					font.Dispose();
					myBrush.Dispose();
					myGraphics.Dispose();
				}
				//Drawing Label Special Handling 7
				if ((GroupLetter != null))
				{
					if ((GroupLetter.Length == 4))
					{

						b = true;
						string Class;
						Class = null;
						Class = hm.Hm.ClassID.ToUpper();
						font = new System.Drawing.Font("Arial", size, System.Drawing.FontStyle.Bold);
						System.Drawing.SolidBrush myBrush;
						myBrush = new System.Drawing.SolidBrush(System.Drawing.Color.Black);
						System.Drawing.Graphics myGraphics;
						myGraphics = System.Drawing.Graphics.FromImage(_Image7);
						System.Drawing.SizeF size2;
						size2 = myGraphics.MeasureString(Class, font);
						myGraphics.DrawString(Class, font, myBrush, (_Image7.Width - size2.Width) / 2, 70);
						font.Dispose();
						myBrush.Dispose();
						myGraphics.Dispose();
					}
				}
				PlacardImageList_7.Images.Add(_Image7);
				// placard_7 shows the first image in its list.
				placard_7.Image = PlacardImageList_7.Images[0];
				_Image7 = null;
				myStream = null;
				y = Y + 50;
				// Records slot 7 at (600,0).
				g_LabelPosList.Add(new LabelPos(b, labelFile, null, hm.Hm.ClassID.ToUpper(), hm.Hm, g_PNextLablePos));
			}
			else if ((g_PNextLablePos.X == 700 && g_PNextLablePos.Y == 0))
			{

				// Slot 8, at X 700, is the last slot; uses PlacardImageList_8, placard_8 and
				// PlacardPosIndex_8.
				b = false;
				PlacardPosIndex_8 = index;
				//Placard Image 8
				string filepath;
				filepath = "PritaVia.image." + labelFile + ".bmp";
				System.Reflection.Assembly assembly;
				assembly = this.GetType().Assembly;
				System.IO.Stream myStream;
				myStream = assembly.GetManifestResourceStream(filepath);
				System.Drawing.Bitmap _Image8;
				_Image8 = new System.Drawing.Bitmap(myStream);
				//Drawing Label Bulk 8
				if ((blk == true))
				{

					// Slot 8's list is resized only on the blk path.
					PlacardImageList_8.ImageSize = new System.Drawing.Size(130, 130);
					placard_1.Location = new System.Drawing.Point(placard_1.Location.X, placard_1.Location.Y);
					font = new System.Drawing.Font("Arial", size, System.Drawing.FontStyle.Bold);
					System.Drawing.SolidBrush myBrush;
					myBrush = new System.Drawing.SolidBrush(System.Drawing.Color.Black);
					string ID;
					ID = hm.Hm.ID;
					// Same two-character ID trim.
					ID = ID.Remove(0, 2);
					System.Drawing.Graphics myGraphics;
					myGraphics = System.Drawing.Graphics.FromImage(_Image8);
					myGraphics.DrawString(ID, font, myBrush, new System.Drawing.Point(33, 50));
					font.Dispose();
					myBrush.Dispose();
					myGraphics.Dispose();
				}
				//Drawing Label Special Handling 8
				if ((GroupLetter != null))
				{
					if ((GroupLetter.Length == 4))
					{

						b = true;
						string Class;
						Class = null;
						Class = hm.Hm.ClassID.ToUpper();
						font = new System.Drawing.Font("Arial", size, System.Drawing.FontStyle.Bold);
						System.Drawing.SolidBrush myBrush;
						myBrush = new System.Drawing.SolidBrush(System.Drawing.Color.Black);
						System.Drawing.Graphics myGraphics;
						myGraphics = System.Drawing.Graphics.FromImage(_Image8);
						System.Drawing.SizeF size2;
						// Centers the class text on slot 8's bitmap.
						size2 = myGraphics.MeasureString(Class, font);
						myGraphics.DrawString(Class, font, myBrush, (_Image8.Width - size2.Width) / 2, 70);
						font.Dispose();
						myBrush.Dispose();
						myGraphics.Dispose();
					}
				}
				// Slot 8's plain image goes in first.
				PlacardImageList_8.Images.Add(_Image8);
				_Image8 = null;
				myStream = null;
				//Placard Image 8_DOWN
				filepath = "PritaVia.image." + labelFile + "_DOWN" + ".bmp";
				assembly = this.GetType().Assembly;
				myStream = assembly.GetManifestResourceStream(filepath);
				// Loads slot 8's "_DOWN" resource.
				_Image8 = new System.Drawing.Bitmap(myStream);
				//Drawing Label Bulk 8
				if ((blk == true))
				{

					PlacardImageList_8.ImageSize = new System.Drawing.Size(130, 130);
					placard_1.Location = new System.Drawing.Point(placard_1.Location.X, placard_1.Location.Y);
					font = new System.Drawing.Font("Arial", size, System.Drawing.FontStyle.Bold);
					System.Drawing.SolidBrush myBrush;
					myBrush = new System.Drawing.SolidBrush(System.Drawing.Color.Black);
					string ID;
					ID = hm.Hm.ID;
					ID = ID.Remove(0, 2);
					System.Drawing.Graphics myGraphics;
					myGraphics = System.Drawing.Graphics.FromImage(_Image8);
					myGraphics.DrawString(ID, font, myBrush, new System.Drawing.Point(33, 50));
					font.Dispose();
					myBrush.Dispose();
					myGraphics.Dispose();
				}
				//Drawing Label Special Handling 8
				if ((GroupLetter != null))
				{
					if ((GroupLetter.Length == 4))
					{

						b = true;
						string Class;
						Class = null;
						Class = hm.Hm.ClassID.ToUpper();
						font = new System.Drawing.Font("Arial", size, System.Drawing.FontStyle.Bold);
						System.Drawing.SolidBrush myBrush;
						myBrush = new System.Drawing.SolidBrush(System.Drawing.Color.Black);
						System.Drawing.Graphics myGraphics;
						myGraphics = System.Drawing.Graphics.FromImage(_Image8);
						System.Drawing.SizeF size2;
						size2 = myGraphics.MeasureString(Class, font);
						myGraphics.DrawString(Class, font, myBrush, (_Image8.Width - size2.Width) / 2, 70);
						font.Dispose();
						myBrush.Dispose();
						myGraphics.Dispose();
					}
				}
				PlacardImageList_8.Images.Add(_Image8);
				// placard_8 shows the first image in its list.
				placard_8.Image = PlacardImageList_8.Images[0];
				_Image8 = null;
				myStream = null;
				y = Y + 50;
				// Records slot 8 at (700,0).
				g_LabelPosList.Add(new LabelPos(b, labelFile, null, hm.Hm.ClassID.ToUpper(), hm.Hm, g_PNextLablePos));
			}

			// Runs after any branch and also when none matched, so this count can exceed the
			// number of slots actually filled.
			g_NumOfLabelsAccross = g_NumOfLabelsAccross + 1;
			// Moves to the next slot. After slot 8 fills, X becomes 800, and later calls match no
			// branch while X stays at 800 or more.
			g_PNextLablePos.X += 100;
			// Incremented once per call, whether or not a slot was filled.
			g_i += 1;
		}
	}
}
