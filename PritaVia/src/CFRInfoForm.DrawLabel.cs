/*
 * Draws one label image, read from an embedded resource, at a running cursor position, optionally
 * with a rectangle, ID and group text, then records it in g_LabelPosList and advances the cursor.
 */
using System;
using System.IO;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using Obmevel.Utils;
using Obmevel.PDF;
using KeyB;

namespace PritaVia
{
	public partial class CFRInfoForm : System.Windows.Forms.Form
	{
		#region Create Label
		private void DrawLabel(Graphics g, String labelFile, bool blk, string GroupLetter)
		{
		    bool isGroup = false;
			// Wraps to a new row once more than five labels sit on the current one, resetting the
			// count and X and moving Y down 100.
			if (WithinRange(g_i) && g_NumOfLabelsAccross > 5)
			{
				g_NumOfLabelsAccross = 0;
				g_PNextLablePos.X = 0;
				g_PNextLablePos.Y += 100;
			}
			Bitmap lbl;
			System.Reflection.Assembly clbl = this.GetType().Assembly; 
			Stream strlbl = clbl.GetManifestResourceStream(labelFile);
			StreamReader strRlbl = new StreamReader(strlbl);
			lbl = new Bitmap(strlbl);
			// The image is 120 by 120 while the cursor steps 100, so neighbouring labels overlap
			// by 20 pixels.
			g.DrawImage(lbl, g_PNextLablePos.X, g_PNextLablePos.Y,120,120);
			if (blk)
			{
				DrawRectangle(g);
				DrawID(g, hm.Hm.ID);
			}
		    // Group text appears only for a four-character GroupLetter, yet the text drawn is the
		    // upper-cased ClassID.
		    if (GroupLetter!=null && GroupLetter.Length==4)
		    {
		        isGroup = true;
                string t=null;
                t = (hm.Hm.ClassID).ToUpper();
                DrawGroup(g, t);
		    }
				y = Y+50;
			// Recorded before the cursor advances, so the entry carries this label's drawing
			// position.
			g_LabelPosList.Add((new LabelPos(isGroup, labelFile,null,hm.Hm.ClassID.ToUpper(),hm.Hm, g_PNextLablePos)));
			g_NumOfLabelsAccross++;
			g_PNextLablePos.X += 100;
			g_i++;
			strlbl.Close();lbl.Dispose();
		}
			#endregion
	}
}
