/*
 * Event handlers for a form that shows a list of CFR text entries, a row of placard and label
 * picture boxes, and a sentence split into highlightable parts. Each placard click shows the
 * selected image (list index 1) on that box and the plain image (index 0) on the other boxes in
 * its group. It then opens a modal LabelForm built from the matching entry of g_LabelPosList. Next
 * and Previous step the shared index through CFRArray and keep the "n of m" label and button
 * states in line. Next-highlight erases the current part of HighlightsArray, paints the next one
 * and enables ShowButton for some part names. Reset restores orderList, the highlight state and
 * the flags to their starting values.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace PritaVia
{
    public partial class CFRInfoForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Draws four diamonds inside the 100 by 100 box at (x, y), each one pixel further in than
        /// the last, so a one-pixel pen gives a band four pixels thick. With x = 0 and y = 0 the
        /// outer diamond is (50,0),(100,50),(50,100),(0,50) and the inner one is
        /// (50,3),(97,50),(50,97),(3,50). Only the arrays p1 to p4 are passed to DrawPolygon.
        /// </summary>
        private void DrawSelectedPlacardOutline(System.Drawing.Graphics g, int x, int y, System.Drawing.Pen pen)
        {
            //0
            Point a = new Point(x + 50, y);
            Point b = new Point(x + 100, y+50);
            Point c = new Point(x + 50, y + 100);
            Point d = new Point(x, y + 50);
            Point[] p1 = 
                {
                    new Point(x+50,y),
                    new Point(x+100,y+50),
                    new Point(x+50,y+100),
                    new Point(x,y+50)                    
                };
            //1
            Point e = new Point(x + 50, y + 1);
            Point f = new Point(x + 99, y + 50);
            Point h = new Point(x + 50, y + 99);
            Point j = new Point(x + 1, y + 50);
            Point[] p2 = 
                {
                    new Point(x+50,y+1),
                    new Point(x+99,y+50),
                    new Point(x+50,y+99),
                    new Point(x+1,y+50)                    
                };
            //2
            Point k = new Point(x + 50, y + 2);
            Point m = new Point(x + 98, y + 50);
            Point n = new Point(x + 50, y + 98);
            Point s = new Point(x + 2, y + 50);
            Point[] p3 = 
                {
                    new Point(x+50,y+2),
                    new Point(x+98,y+50),
                    new Point(x+50,y+98),
                    new Point(x+2,y+50)                    
                };
            //3
            Point p = new Point(x + 50, y + 3);
            Point q = new Point(x + 97, y + 50);
            Point r = new Point(x + 50, y + 97);
            Point l = new Point(x + 3, y + 50);
            Point[] p4 = 
                {
                    new Point(x+50,y+3),
                    new Point(x+97,y+50),
                    new Point(x+50,y+97),
                    new Point(x+3,y+50)                    
                };

            g.DrawPolygon(pen, p1);
            g.DrawPolygon(pen, p2);
            g.DrawPolygon(pen, p3);
            g.DrawPolygon(pen, p4);
        }
  
        private void CFRTextBox_TextChanged(object sender, System.EventArgs e)
        {
          
        }

        /// <summary>
        /// Escape closes the form; every other key is ignored here.
        /// </summary>
        private void CFRInfoForm_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
        }

        /// <summary>
        /// Placard 1 of the first group of five maps to g_LabelPosList[0]. Each step has its own
        /// empty catch, so a missing image does not stop the dialog from opening. If the list has
        /// no entry at that index, or any property is null, the exception is swallowed and no
        /// dialog appears.
        /// </summary>
        private void placard_1_Click(object sender, EventArgs e)
        {
            try
            {
                // Resets the other four placards first, so only the clicked one keeps the selected
                // image.
                placard_2.Image = PlacardImageList_2.Images[0];
                placard_3.Image = PlacardImageList_3.Images[0];
                placard_4.Image = PlacardImageList_4.Images[0];
                placard_5.Image = PlacardImageList_5.Images[0];
            }
            catch { }
            try
            {
                placard_1.Image = PlacardImageList_1.Images[1];
            }
            catch { }
            
            try
            {
                // The entry supplies the class ID, the explosive flag and the label file name that
                // LabelForm shows.
                LabelPos lp = (LabelPos)g_LabelPosList[0];
                LabelForm f = new LabelForm();
                f.SetXtraMark = lp.hm.ClassID;
                f.SetIsXplosive = lp.isXplosive;
                f.SetLabelFileName = lp.label;
                
                // Only the first element returned by GetProper is used. For example, an ID of
                // "UN1203" with a first proper name of "Gasoline" gives the title "UN1203
                // Gasoline".
                String sn = GetProper(lp.hm.ShippingName)[0].ToString();
                f.SetShippingName = lp.hm.ID + " " + sn;
                // Runs modally, so this handler does not return until the dialog closes; the
                // placard keeps its selected image afterwards.
                f.ShowDialog();
            }
            catch { }
        }

        /// <summary>
        /// Same steps as placard_1_Click, for g_LabelPosList[1].
        /// </summary>
        private void placard_2_Click(object sender, EventArgs e)
        {
            try
            {
                placard_1.Image = PlacardImageList_1.Images[0];
                placard_3.Image = PlacardImageList_3.Images[0];
                placard_4.Image = PlacardImageList_4.Images[0];
                placard_5.Image = PlacardImageList_5.Images[0];
            }
            catch { }
            try
            {
                placard_2.Image = PlacardImageList_2.Images[1];
            }
            catch { }
            try
            {
                LabelPos lp = (LabelPos)g_LabelPosList[1];
                LabelForm f = new LabelForm();
                f.SetXtraMark = lp.hm.ClassID;
                f.SetIsXplosive = lp.isXplosive;
                f.SetLabelFileName = lp.label;
                
                String sn = GetProper(lp.hm.ShippingName)[0].ToString();
                f.SetShippingName = lp.hm.ID + " " + sn;
                f.ShowDialog();
            }
            catch { }
        }

        /// <summary>
        /// Same steps for g_LabelPosList[2].
        /// </summary>
        private void placard_3_Click(object sender, EventArgs e)
        {
            try
            {
                placard_1.Image = PlacardImageList_1.Images[0];
                placard_2.Image = PlacardImageList_2.Images[0];
                placard_4.Image = PlacardImageList_4.Images[0];
                placard_5.Image = PlacardImageList_5.Images[0];
            }
            catch { }        
            try
            {
                placard_3.Image = PlacardImageList_3.Images[1];
            }
            catch { }
            try
            {
                LabelPos lp = (LabelPos)g_LabelPosList[2];
                LabelForm f = new LabelForm();
                f.SetXtraMark = lp.hm.ClassID;
                f.SetIsXplosive = lp.isXplosive;
                f.SetLabelFileName = lp.label;
                
                String sn = GetProper(lp.hm.ShippingName)[0].ToString();
                f.SetShippingName = lp.hm.ID + " " + sn;
                f.ShowDialog();
            }
            catch { }
        }

        /// <summary>
        /// Same steps for g_LabelPosList[3].
        /// </summary>
        private void placard_4_Click(object sender, EventArgs e)
        {
            try
            {
                placard_1.Image = PlacardImageList_1.Images[0];
                placard_2.Image = PlacardImageList_2.Images[0];
                placard_3.Image = PlacardImageList_3.Images[0];
                placard_5.Image = PlacardImageList_5.Images[0];
            }
            catch { }           
            try
            {
                placard_4.Image = PlacardImageList_4.Images[1];
            }
            catch { }
            try
            {
                LabelPos lp = (LabelPos)g_LabelPosList[3];
                LabelForm f = new LabelForm();
                f.SetXtraMark = lp.hm.ClassID;
                f.SetIsXplosive = lp.isXplosive;
                f.SetLabelFileName = lp.label;
                
                String sn = GetProper(lp.hm.ShippingName)[0].ToString();
                f.SetShippingName = lp.hm.ID + " " + sn;
                f.ShowDialog();
            }
            catch { }
        }

        /// <summary>
        /// Same steps for g_LabelPosList[4].
        /// </summary>
        private void placard_5_Click(object sender, EventArgs e)
        {
            try
            {
                placard_1.Image = PlacardImageList_1.Images[0];
                placard_2.Image = PlacardImageList_2.Images[0];
                placard_3.Image = PlacardImageList_3.Images[0];
                placard_4.Image = PlacardImageList_4.Images[0];
            }
            catch { }
            try
            {
                placard_5.Image = PlacardImageList_5.Images[1];
            }
            catch { }
            try
            {
                LabelPos lp = (LabelPos)g_LabelPosList[4];
                LabelForm f = new LabelForm();
                f.SetXtraMark = lp.hm.ClassID;
                f.SetIsXplosive = lp.isXplosive;
                f.SetLabelFileName = lp.label;
                
                String sn = GetProper(lp.hm.ShippingName)[0].ToString();
                f.SetShippingName = lp.hm.ID + " " + sn;
                f.ShowDialog();
            }
            catch { }
        }

        /// <summary>
        /// MouseDown shows the selected image (index 1) while the button is held, and the matching
        /// MouseUp puts back image 0. The same pair of handlers repeats for placards 2 to 8.
        /// </summary>
        private void placard_1_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            try
            {
                placard_1.Image = PlacardImageList_1.Images[1];
            }
            catch { }
        }

        private void placard_1_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            try
            {
                placard_1.Image = PlacardImageList_1.Images[0];
            }
            catch { }
        }

        private void placard_2_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            try
            {
                placard_2.Image = PlacardImageList_2.Images[1];
            }
            catch { }
        }

        private void placard_2_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            try
            {
                placard_2.Image = PlacardImageList_2.Images[0];
            }
            catch { }
        }

        private void placard_3_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            try
            {
                placard_3.Image = PlacardImageList_3.Images[1];
            }
            catch { }
        }

        private void placard_3_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            try
            {
                placard_3.Image = PlacardImageList_3.Images[0];
            }
            catch { }
        }

        private void placard_4_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            try
            {
                placard_4.Image = PlacardImageList_4.Images[1];
            }
            catch { }
        }

        private void placard_4_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            try
            {
                placard_4.Image = PlacardImageList_4.Images[0];
            }
            catch { }
        }

        private void placard_5_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            try
            {
                placard_5.Image = PlacardImageList_5.Images[1];
            }
            catch { }
        }

        private void placard_5_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            try
            {
                placard_5.Image = PlacardImageList_5.Images[0];
            }
            catch { }
        }

        private void LabelingvScrollBar_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e)
        {

        }

        /// <summary>
        /// Placards 6 to 8 form a second group of three that map to g_LabelPosList[5] to [7]. Only
        /// the other two boxes in this group are reset.
        /// </summary>
        private void placard_6_Click(object sender, EventArgs e)
        {
            try
            {
                placard_7.Image = PlacardImageList_7.Images[0];
                placard_8.Image = PlacardImageList_8.Images[0];
            }
            catch { }
            try
            {
                placard_6.Image = PlacardImageList_6.Images[1];
            }
            catch { }
            try
            {
                LabelPos lp = (LabelPos)g_LabelPosList[5];
                LabelForm f = new LabelForm();
                f.SetXtraMark = lp.hm.ClassID;
                f.SetIsXplosive = lp.isXplosive;
                f.SetLabelFileName = lp.label;
                
                String sn = GetProper(lp.hm.ShippingName)[0].ToString();
                f.SetShippingName = lp.hm.ID + " " + sn;
                f.ShowDialog();
            }
            catch { }
        }

        private void placard_7_Click(object sender, EventArgs e)
        {
            try
            {
                placard_6.Image = PlacardImageList_6.Images[0];
                placard_8.Image = PlacardImageList_8.Images[0];
            }
            catch { }
            try
            {
                placard_7.Image = PlacardImageList_7.Images[1];
            }
            catch { }
            
            try
            {
                LabelPos lp = (LabelPos)g_LabelPosList[6];
                LabelForm f = new LabelForm();
                f.SetXtraMark = lp.hm.ClassID;
                f.SetIsXplosive = lp.isXplosive;
                f.SetLabelFileName = lp.label;
                
                String sn = GetProper(lp.hm.ShippingName)[0].ToString();
                f.SetShippingName = lp.hm.ID + " " + sn;
                f.ShowDialog();
            }
            catch { }
        }

        private void placard_8_Click(object sender, EventArgs e)
        {
            try
            {
                placard_6.Image = PlacardImageList_6.Images[0];
                placard_7.Image = PlacardImageList_7.Images[0];
            }
            catch { }
            try
            {
                placard_8.Image = PlacardImageList_8.Images[1];
            }
            catch { }
            try
            {
                LabelPos lp = (LabelPos)g_LabelPosList[7];
                LabelForm f = new LabelForm();
                f.SetXtraMark = lp.hm.ClassID;
                f.SetIsXplosive = lp.isXplosive;
                f.SetLabelFileName = lp.label;
                
                String sn = GetProper(lp.hm.ShippingName)[0].ToString();
                f.SetShippingName = lp.hm.ID + " " + sn;
                f.ShowDialog();
            }
            catch { }
        }

        private void placard_6_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            try
            {
                placard_6.Image = PlacardImageList_6.Images[1];
            }
            catch { }
        }

        private void placard_6_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            try
            {
                placard_6.Image = PlacardImageList_6.Images[0];
            }
            catch { }
        }

        private void placard_7_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            try
            {
                placard_7.Image = PlacardImageList_7.Images[1];
            }
            catch { }
        }

        private void placard_7_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            try
            {
                placard_7.Image = PlacardImageList_7.Images[0];
            }
            catch { }
        }

        private void placard_8_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            try
            {
                placard_8.Image = PlacardImageList_8.Images[1];
            }
            catch { }
        }

        private void placard_8_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            try
            {
                placard_8.Image = PlacardImageList_8.Images[0];
            }
            catch { }
        }

        /// <summary>
        /// Switches between the two groups of placards. Value 0 shows placards 1 to 5, and value 1
        /// shows placards 6 to 8. Any other value leaves visibility unchanged, and panel1 is shown
        /// in both cases.
        /// </summary>
        private void LabelingvScrollBar_ValueChanged(object sender, System.EventArgs e)
        {
            int v = LabelingvScrollBar.Value;
            
            if (v == 0) //Placard
            {
                placard_1.Visible = true;
                placard_2.Visible = true;
                placard_3.Visible = true;
                placard_4.Visible = true;
                placard_5.Visible = true;
                placard_6.Visible = false;
                placard_7.Visible = false;
                placard_8.Visible = false;
                panel1.Visible = true;

            }
            if (v == 1) //Label
            {
                placard_1.Visible = false;
                placard_2.Visible = false;
                placard_3.Visible = false;
                placard_4.Visible = false;
                placard_5.Visible = false;
                placard_6.Visible = true;
                placard_7.Visible = true;
                placard_8.Visible = true;
                panel1.Visible = true;
            }
        }

        /// <summary>
        /// Sets up the custom NextButton on load with its tooltip text, a right arrow and the
        /// form's back colour so it blends in.
        /// </summary>
        private void NextButton_Load(object sender, System.EventArgs e)
        {
            NextButton.setTipTxt = "Next";
            NextButton.ARROW_RIGHT();
            NextButton.SetBackColor(this.BackColor);
        }

        private void NextButton_Click(object sender, System.EventArgs e)
        {
           OnNextButtonClick();
        }
	    /// <summary>
	    /// Increments index before reading, so index always names the entry shown. The next entry
	    /// must exist in CFRArray; disabling NextButton once index reaches numOfEntries - 1 keeps
	    /// that true. With 3 entries and index 0, one click shows entry 1 and "2 of 3"; a second
	    /// click reaches index 2 and disables Next.
	    /// </summary>
	    private void OnNextButtonClick()
	    {
            int count = 0;
            index++;
            CFRTextBox.Text = CFRArray[index].ToString();
            if (index == numOfEntries - 1)
            {
               NextButton.Enabled = false;
            }
            // Any step forward leaves at least one earlier entry, so Previous can be turned back
            // on.
            if (index > 0)
            {
                PreviousButton.Enabled = true;
            }
            count = index + 1;
            xOfyLabel.Text = count.ToString() + " of " + CFRArray.Count.ToString();
            // Puts the caret at the start with nothing selected, so the new text opens at its
            // beginning.
            CFRTextBox.Select(0, 0);
        }

        private void PreviousButton_Load(object sender, System.EventArgs e)
        {
            PreviousButton.setTipTxt = "Previous";
            PreviousButton.ARROW_LEFT();
            PreviousButton.SetBackColor(this.BackColor);
        }

        private void PreviousButton_Click(object sender, System.EventArgs e)
        {
            OnPreviousButtonClick();
        }
	    /// <summary>
	    /// Mirror of OnNextButtonClick, so index must be above 0 on entry. Reaching 0 disables
	    /// Previous. Next is enabled in both branches, because a step back always leaves a later
	    /// entry. With index 1 of 3, this shows entry 0 and "1 of 3".
	    /// </summary>
	    private void OnPreviousButtonClick()
	    {
            int count = 0;
            index--;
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
            count = index + 1;
            xOfyLabel.Text = count.ToString() + " of " + CFRArray.Count.ToString();
            CFRTextBox.Select(0, 0);
        }

        /// <summary>
        /// Same load-time setup as NextButton, with its own tooltip.
        /// </summary>
        private void NextHighlightButton_Load(object sender, System.EventArgs e)
        {
            NextHighlightButton.setTipTxt = "Move the highlight to the next part";
            NextHighlightButton.ARROW_RIGHT();
            NextHighlightButton.SetBackColor(this.BackColor);
        }

        private void NextHighlightButton_Click(object sender, System.EventArgs e)
        {
            OnNextHighLightButtonClick();
        }
	    /// <summary>
	    /// Clears the CFR entry list and its navigation first, so the entries shown for the old
	    /// part are not left in view. It then repaints the old highlight away, moves to the next
	    /// part, paints it, and sets ShowButton for that part. HighlightsArray must hold at least
	    /// one item, or the lookup at HighlightIndex throws.
	    /// </summary>
	    private void OnNextHighLightButtonClick()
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
            SolidBrush brush = null;
            Graphics g = CreateGraphics();
            System.Collections.ArrayList RectArray;
            PartStruct item;
            System.Drawing.Rectangle rect;
            int NumOfHighLights = HighlightsArray.Count;

            // Invalidating TipRect makes the next paint remove the tip drawn earlier.
            if (IsTipDrawn == true)
            {
                Invalidate(TipRect);
                IsTipDrawn = false;            
            }

            item = (PartStruct)HighlightsArray[HighlightIndex];
            SolidBrush sb = new SolidBrush(Color.Silver);
            if (item.Color == "blue")
            {
                brush = new SolidBrush(Color.Blue);
            }
            else if (item.Color == "red")
            {
                brush = new SolidBrush(Color.Red);
            }
            else if (item.Color == "orange")
            {
                brush = new SolidBrush(Color.Orange);
            }
            else if (item.Color == "black")
            {
                brush = new SolidBrush(Color.Black);
            }
            // Each rectangle is widened by 5 pixels before it is invalidated, so the repaint also
            // covers the extra width added when the part was painted.
            RectArray = item.RecArray;
            for (int i = 0; i < RectArray.Count ; i++)
            {
                rect = (System.Drawing.Rectangle)RectArray[i];
                rect.Width = rect.Width + 5;
                Invalidate(rect);
            }
            // Advances with wraparound. With 4 parts, index 3 becomes 4 and then wraps to 0.
            HighlightIndex++;
            if (HighlightIndex == NumOfHighLights)
            {
                HighlightIndex = 0;
            }

            item = (PartStruct)HighlightsArray[HighlightIndex];
            // Skips at most one parenthesis and then at most one comma. For parts (ID, "(", ",",
            // X), moving on from ID lands on X. Two parentheses in a row would leave the second
            // one highlighted.
            if (item.PartName == "(" || item.PartName == ")" )
            {
                HighlightIndex++;
                if (HighlightIndex == NumOfHighLights)
                {
                    HighlightIndex = 0;
                }
                item = (PartStruct)HighlightsArray[HighlightIndex];
            }
            if (item.PartName == ",")
            {
                HighlightIndex++;
                if (HighlightIndex == NumOfHighLights)
                {
                    HighlightIndex = 0;
                }
                item = (PartStruct)HighlightsArray[HighlightIndex];
            }

            RectArray = item.RecArray;
            // Black, and any colour not matched here, is drawn with a black brush, which is
            // disposed once at the end.
            if (item.Color == "blue")
            {
                brush = new SolidBrush(Color.Blue);
            }
            else if (item.Color == "red")
            {
                brush = new SolidBrush(Color.Red);
            }
            else if (item.Color == "orange")
            {
                brush = new SolidBrush(Color.Orange);
            }
            else
            {
                brush = new SolidBrush(Color.Black);
            }
            // For each rectangle except the last, the width is widened by 5 before the silver fill
            // so the gaps between word boxes are covered. The width is widened by 5 again before
            // drawing the text. A width of 40 becomes a 45 fill and a 50 text box, or a 40 fill
            // and a 45 text box for the last rectangle.
            for (int i = 0; i < RectArray.Count; i++)
            {
                rect = (System.Drawing.Rectangle)RectArray[i];
                if (i < RectArray.Count-1)
                {
                    rect.Width = rect.Width + 5;
                }
                g.FillRectangle(sb, rect);
                rect.Width = rect.Width + 5;

                // Only "roman" and "italic" set the font field; any other type draws with whatever
                // font it already holds. Words is indexed in step with RecArray, so it needs at
                // least as many entries.
                if (item.Type == "roman")
                {
                    font = new System.Drawing.Font("tahoma", 15, FontStyle.Bold);
                }
                else if (item.Type == "italic")
                {
                    font = new System.Drawing.Font("tahoma", 15, FontStyle.Italic);
                }

                g.DrawString(item.Words[i].ToString(),
                    font,
                    brush,
                    rect);
            }
            // Drawing goes through CreateGraphics, so the painted highlight lasts only until that
            // area is next repainted.
            g.Dispose();
            brush.Dispose();
 
            // An ID part enables ShowButton. If isIDFirstPos is false, a warning about the ID not
            // being listed first is shown. The plain MessageBox is used only if building or
            // showing the custom dialog throws.
            if (item.PartName == "ID")
            {
                ShowButton.Enabled = true;
                ShowButton.enable();
                if (isIDFirstPos == false)
                {
                    try
                    {
                        MessageDialog m = new MessageDialog();
                        m.OK();
                        m.EXCLAMATION();
                        m.MSG = "172.202(b) Effective January 1, 2013 this sequence is no longer acceptable. The Identification number must be listed first.";
                        m.ShowDialog();
                        m.Dispose();
                    }
                    catch
                    {
                        MessageBox.Show("172.202(b) Effective January 1, 2013 this sequence is no longer acceptable. The Identification number must be listed first.", "EZHazmat", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
            }
            else
            {
                ShowButton.Enabled = false;
                ShowButton.disable();
            }
            //Proper shipping names
            if (item.PartName == "Shipping Name" && ListOfShippingNames.Count > 1)
            {
                ShowButton.Enabled = true;
                ShowButton.enable();
            }
            //Technical Name
            if (item.PartName == "Technical Name")
            {
                ShowButton.Enabled = true;
                ShowButton.enable();
            }
            //Tech Name
            if (item.PartName == "Sec Technical Name")
            {
                ShowButton.Enabled = true;
                ShowButton.enable();
            }
            //RQ
            if (item.PartName == "RQ")
            {
                ShowButton.Enabled = true;
                ShowButton.enable();
            }
            if (item.PartName == "Sub Name")
            {
                ShowButton.Enabled = true;
                ShowButton.enable();
            }
            if (item.PartName == "Type")
            {
                ShowButton.Enabled = true;
                ShowButton.enable();
            }
            if (item.PartName == "Number")
            {
                ShowButton.Enabled = true;
                ShowButton.enable();
            }
        }

        private void ResetButton_Click(object sender, System.EventArgs e)
        {
            OnResetButtonClick();
        }
	    /// <summary>
	    /// Restores orderList to a fixed sequence of 18 one-character codes, clears the highlights
	    /// and repaints the whole form. It disables Reset, enables Show, and sets the flags back to
	    /// their starting values: isRQFirstPos false and the other four true.
	    /// </summary>
	    private void OnResetButtonClick() 
		{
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
            // HighlightIndex and HighlightsArray are reset together, so a new highlight list
            // starts from its first part.
            HighlightIndex = 0;
            HighlightsArray.Clear();
            Invalidate();
            ResetButton.Enabled = false;
            ResetButton.disable();
            ShowButton.Enabled = true;
            ShowButton.enable();
            isIDFirstPos = true;
            isTechNameLast = true;
            isRQFirstPos = false;
            isTypeFirstPos = true;
            isNumberFirst = true;
        }

        private void ShowButton_Click(object sender, System.EventArgs e)
        {
            OnShowButtonClick();
        }
    }
}
