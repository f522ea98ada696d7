/*
 * Handles the placard view and the server actions on hazmats in the EZHazMat form. A click on one
 * of four placard picture boxes highlights that slot, resets the other three and calls
 * OnPlacardClick. OnPlacardClick rebuilds PlacardTreeView from the chosen Placard's SelectedHM
 * list, then fills AlternatePlacardImageList and AlternatePlacardTreeView with embedded or drawn
 * alternate images chosen by class, ID and marking. The three server wrappers act on the selected
 * root node of HMTreeView, or on the load name, call the matching server method and report the
 * outcome; deletion also requires passwordValidated to succeed. Every message tries MessageDialog
 * first and falls back to MessageBox if that throws.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Drawing.Text;
using System.IO;
using System.Windows.Forms;
using MessageBox = System.Windows.Forms.MessageBox;
using Image = System.Drawing.Image;
using RichTextBox = System.Windows.Forms.RichTextBox;
using TextBox = System.Windows.Forms.TextBox;
using Button = System.Windows.Forms.Button;
using MenuItem = System.Windows.Forms.MenuItem;

namespace PritaVia
{
    public partial class EZHazMat : System.Windows.Forms.Form
    {
        #region Password validation
        // function to validate the cutomer password
        private bool passwordValidated()
        {
            // Reads the stored password from the second line of the customer file, expected as two
            // '|'-separated fields with the password in the second field. It then prompts until
            // the user types that password exactly or cancels, and returns true only on a match.
            DialogResult result;
            string auth = null;
            string newValue = null;
            bool bContinue = true;
            bool IsValidated = false;
            string record;
            string[] splitvalue;
             
            try
            {
                 record = null;
                 splitvalue = null;
                
                 // The file is opened at a fixed absolute path. If it is missing or unreadable,
                 // the exception goes to the catch below, its message is shown, and the method
                 // returns false.
                 StreamReader streamReader = new StreamReader("C://ezhazmat_customer_database_DO_NOT_DELETE.dat");
                 // The first line is read and discarded so that the record comes from the second
                 // line. If the file has fewer than two lines, record is null, the Split call
                 // throws, and control goes to the catch.
                 streamReader.ReadLine();
                 record = streamReader.ReadLine();

                 splitvalue = record.Split('|');

                 // A record with any other field count, such as "a|b|c" or a line with no '|',
                 // skips the prompt entirely and returns false with no message.
                 if (splitvalue.Length == 2)
                 {
                     // The loop ends only on a correct entry or a Cancel. Any other dialog result
                     // leaves bContinue true and shows the password form again.
                     while (bContinue)
                     {
                         // Trim is applied only to the stored value. The typed value is compared
                         // as returned, with ordinal, case-sensitive equality, so typing "abc "
                         // fails against a stored "abc".
                         auth = splitvalue[1].Trim();

                         DataBasePasswordForm dataForm = new DataBasePasswordForm();
                         result = dataForm.ShowDialog();

                         if (result == DialogResult.OK)
                         {
                             // getPass is read only after OK, so a closed form never supplies a
                             // value to the comparison.
                             newValue = dataForm.getPass;

                             if (newValue == auth)
                             {
                                 bContinue = false;
                                 IsValidated = true;
                             }
                             else
                             {
                                 try
                                 {
                                     // MessageDialog is tried first; if building or showing it
                                     // throws, the catch shows a standard MessageBox with the same
                                     // text. After the message the loop repeats and the form
                                     // reopens.
                                     MessageDialog dlg = new MessageDialog();
                                     dlg.ERROR();
                                     dlg.OK();
                                     dlg.MSG = "Invalid password!";
                                     dlg.ShowDialog();
                                     dlg.Dispose();
                                 }
                                 catch
                                 {
                                     MessageBox.Show("Invalid password!", "EZHazmat", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                 }
                             }
                         }

                         // Password form cancelled
                         else if (result == DialogResult.Cancel)
                         {
                             // Cancelling the password form ends the loop with false, so callers
                             // skip the protected action without any further message.
                             bContinue = false;
                             IsValidated = false;
                         }
                     }
                 }

                 // The reader is closed only on this normal path, before the result is returned.
                 streamReader.Close();
                    
                 return IsValidated;
               
              
            }
            catch (Exception err)
            {
                // Any failure in opening, reading, splitting or the dialogs is shown with the
                // exception text and falls through to return false, so callers treat it as a
                // failed validation.
                try
                {
                    MessageDialog dlg = new MessageDialog();
                    dlg.ERROR();
                    dlg.OK();
                    dlg.MSG = err.Message;
                    dlg.ShowDialog();
                    dlg.Dispose();
                }
                catch
                {
                    MessageBox.Show(err.Message, "EZHazmat", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }

            // Reached only after the catch, because the try block returns its own value.
            return IsValidated;
        }
        #endregion

        #region Placard button click events handlers
        // Below are the 4 button click event handlers for where the placards are displayed on the placard view
        // Their corresponding index is passed to the OnPlacardClick function.

        private void placard_1_Click(object sender, System.EventArgs e)
        {
            // Change images for all placards.
            try
            {
                // Each image list holds the unselected frame at index 0 and the selected frame at
                // index 1. The other three slots are reset to 0 first so that only one slot looks
                // selected. Failures are swallowed so that a missing frame never blocks the
                // display step.
                placard_2.Image = PlacardImageList_2.Images[0];
                placard_3.Image = PlacardImageList_3.Images[0];
                placard_4.Image = PlacardImageList_4.Images[0];
            }
            catch { }

            // Set selected image.
            try { placard_1.Image = PlacardImageList_1.Images[1]; }
            catch { }

            // Display the placard
            try
            {
                // PlacardPosIndex_1 maps this visual slot to an index into g_PlacardList.
                // Exceptions from the display, such as a placard with no hazmats or a missing
                // resource, are swallowed, so the click simply leaves the pane partly filled.
                OnPlacardClick(PlacardPosIndex_1, sender);
            }
            catch { }

        }

        /// <summary>
        /// Mirrors placard_1_Click for the second slot: resets slots 1, 3 and 4 to frame 0, sets
        /// slot 2 to frame 1 and shows the placard at PlacardPosIndex_2.
        /// </summary>
        private void placard_2_Click(object sender, System.EventArgs e)
        {
            // Change images for all placards.
            try
            {
                placard_1.Image = PlacardImageList_1.Images[0];
                placard_3.Image = PlacardImageList_3.Images[0];
                placard_4.Image = PlacardImageList_4.Images[0];
            }
            catch { }

            // Set selected image.
            try { placard_2.Image = PlacardImageList_2.Images[1]; }
            catch { }

            // Display the placard
            try
            {
                OnPlacardClick(PlacardPosIndex_2, sender);
            }
            catch { }
        }

        /// <summary>
        /// Mirrors placard_1_Click for the third slot: resets slots 1, 2 and 4, highlights slot 3
        /// and shows the placard at PlacardPosIndex_3.
        /// </summary>
        private void placard_3_Click(object sender, System.EventArgs e)
        {
            // Change images for all placards.
            try
            {
                placard_1.Image = PlacardImageList_1.Images[0];
                placard_2.Image = PlacardImageList_2.Images[0];
                placard_4.Image = PlacardImageList_4.Images[0];
            }
            catch { }

            // Set selected image.
            try { placard_3.Image = PlacardImageList_3.Images[1]; }
            catch { }

            // Display the placard
            try
            {
                OnPlacardClick(PlacardPosIndex_3, sender);
            }
            catch { }
        }

        /// <summary>
        /// Mirrors placard_1_Click for the fourth slot: resets slots 1 to 3, highlights slot 4 and
        /// shows the placard at PlacardPosIndex_4.
        /// </summary>
        private void placard_4_Click(object sender, System.EventArgs e)
        {
            // Change images for all placards.
            try
            {
                placard_1.Image = PlacardImageList_1.Images[0];
                placard_2.Image = PlacardImageList_2.Images[0];
                placard_3.Image = PlacardImageList_3.Images[0];
            }
            catch { }

            // Set selected image.
            try { placard_4.Image = PlacardImageList_4.Images[1]; }
            catch { }

            // Display the placard
            try
            {
                OnPlacardClick(PlacardPosIndex_4, sender);
            }
            catch { }
        }
        #endregion

        #region placard click event handler for Userstore's show placard code

        /// <summary>
        /// Rebuilds the detail pane for g_PlacardList[index]: first a tree of the placard's
        /// hazmats, then the alternate placard images and their nodes. The alternate branches are
        /// tested in order and only the first match runs. For example, a marked Nonflammable Gas
        /// with ID UN1072 never reaches the generic marked branch, and class 5.2 never reaches it
        /// either.
        /// </summary>
        private void OnPlacardClick(int index, object sender)
        {
            // If splash moves out of the way.
            if (IsSplash) { try { splash.Close(); IsSplash = false; } catch { } }

            // Clear out TreeViews and associated lists.
            AlternatePlacardTreeView.Nodes.Clear();
            // The lists from the previous selection are cleared up front, so an out-of-range index
            // leaves the pane empty rather than stale. AlternatePlacardImageList itself is cleared
            // later, and only inside the in-range branch.
            PlacardTreeView.Nodes.Clear();
            AlternatePlcrdList.Clear();
            MirrorAltrntImageList.Clear();
            // This text stays when the index is out of range or when no later branch replaces it.
            AlternatePlacardLabel.Text = "No Alternate Placard";


            int i = 0;
            string s = null;

            // WithinRange guards the g_PlacardList lookup and cast below. When it fails,
            // everything down to the focus step is skipped.
            if (WithinRange(index))
            {
                PlacardPos pos = (PlacardPos)g_PlacardPosList[i++];

                // gs starts as a Graphics for the form. Each drawing branch replaces it with a
                // Graphics for a bitmap, and the Dispose call after the branches acts on whichever
                // one it holds at that point.
                Graphics gs = this.CreateGraphics();

                string msg = null;
                string s1 = null;
                string s2 = null;

                Placard pup = (Placard)g_PlacardList[index];
                // Indexing a_HmList[0] throws if the placard has no hazmats, and the click
                // handler's catch absorbs that. The loop below reassigns hmCol for every entry.
                SelectedHM hmCol = (SelectedHM)pup.a_HmList[0];

                // The root caption is the class name plus a fixed suffix, upper-cased. For
                // example, "Poison" gives "POISON PLACARD COVERS: ".
                msg = pup.s_ClassName + " placard covers: ";
                TreeNode TN = new TreeNode(msg.ToUpper());

                // Add the root node of the tree.
                PlacardTreeView.Nodes.Add(TN);

                // Adds one child per hazmat, captioned with class ID, class name, ID and weight.
                // For example, ClassID "2.2", ClassName "Nonflammable Gas", ID "UN1072" and Weight
                // 500 give "2.2, Nonflammable Gas UN1072, 500 Lbs"; bulk entries get ", bulk"
                // appended.
                for (int n = 0; n < pup.a_HmList.Count; n++)
                {
                    hmCol = (SelectedHM)pup.a_HmList[n];

                    if (hmCol.Bulk)
                    {
                        s1 = hmCol.Hm.ClassID + ", " + hmCol.ClassName + " " + hmCol.Hm.ID + ", " + hmCol.Weight + " Lbs, bulk";
                    }
                    else
                    {
                        s1 = hmCol.Hm.ClassID + ", " + hmCol.ClassName + " " + hmCol.Hm.ID + ", " + hmCol.Weight + " Lbs";
                    }

                    TreeNode TN1 = new TreeNode(s1);
                    TN.Nodes.Add(TN1);

                    // Under each hazmat, the shipping-name node gets one more child: "Bulk" for
                    // bulk entries, otherwise "Weight: n" only when the weight is non-zero. A
                    // non-bulk zero weight adds nothing.
                    TreeNode TN1_1 = new TreeNode(hmCol.Hm.ShippingName);
                    TN1.Nodes.Add(TN1_1);

                    if (hmCol.Bulk)
                    {
                        TreeNode TN1_1_1 = new TreeNode("Bulk");
                        TN1_1.Nodes.Add(TN1_1_1);
                    }
                    else if (hmCol.Weight != 0)
                    {
                        s2 = "Weight: " + hmCol.Weight.ToString();
                        TreeNode TN1_2 = new TreeNode(s2);
                        TN1_1.Nodes.Add(TN1_2);
                    }

                    // Expands the root so that the hazmat list is visible without a click.
                    TN.Expand();
                }

                // The image index in each AlternatePlacardTreeView node refers to a position in
                // this list. The list is therefore emptied before any branch adds to it, and every
                // branch adds images and nodes in the same order so that those positions match.
                AlternatePlacardImageList.Images.Clear();

                // DANGEROUS PLACARD
                if (pup.s_ClassName == "Dangerous")
                {
                    // For a Dangerous placard, each DangerousContainer entry becomes one alternate
                    // image, and its node uses the entry position n as its image index. The n-th
                    // node therefore shows the n-th image.
                    if (DangerousContainer.Count > 0)
                    {
                        bool b_Custom_Exsp = false;
                        string alt = null;

                        // Pluralises by count: 1 gives "1 alternate placard" and 3 gives "3
                        // alternate placards".
                        if (DangerousContainer.Count == 1)
                        {
                            alt = DangerousContainer.Count.ToString() + " alternate placard";
                        }
                        else if (DangerousContainer.Count > 1)
                        {
                            alt = DangerousContainer.Count.ToString() + " alternate placards";
                        }

                        AlternatePlacardLabel.Text = alt;

                        // Alternate images are embedded resources of this assembly, named
                        // "PritaVia.image." plus a file name. GetManifestResourceStream returns
                        // null for an unknown name, and the Bitmap constructor then throws; the
                        // exception ends the whole method at the click handler's catch.
                        System.Reflection.Assembly myAssembly = this.GetType().Assembly;

                        for (int n = 0; n < DangerousContainer.Count; n++)
                        {
                            b_Custom_Exsp = false;

                            s = "PritaVia.image.";

                            IDContainer ICtr = (IDContainer)DangerousContainer[n];

                            // GetAltPlcrdFileName turns the entry's class ID into the resource
                            // file name that completes s.
                            s += GetAltPlcrdFileName(ICtr.ClassID);

                            // For class 2.2 entries, checks whether every hazmat in the entry
                            // shares the first one's ID. with_in_identifier starts true, so an
                            // entry with no hazmats also counts as uniform, but id stays null and
                            // can never match below.
                            if (ICtr.ClassID == "2.2")
                            {
                                string id = null;
                                bool with_in_identifier = true;

                                if (ICtr.a_HM.Count == 1)
                                {
                                    SelectedHM shm = (SelectedHM)ICtr.a_HM[0];
                                    id = shm.Hm.ID;
                                }
                                else if (ICtr.a_HM.Count > 1)
                                {
                                    SelectedHM shm = (SelectedHM)ICtr.a_HM[0];
                                    id = shm.Hm.ID;
                                    for (int j = 1; j < ICtr.a_HM.Count; j++)
                                    {
                                        shm = (SelectedHM)ICtr.a_HM[j];
                                        if (shm.Hm.ID != id) { with_in_identifier = false; break; }
                                    }
                                }

                                if (with_in_identifier)
                                {
                                    // When all hazmats share UN1072 or UN1073, the OXYGEN.bmp
                                    // resource name is stored in AlternatePlcrdList for this
                                    // position. b_Custom_Exsp then stops the empty placeholder
                                    // further down from being added as well.
                                    if (id == "UN1072" || id == "UN1073")
                                    {
                                        AlternatePlcrdList.Add("PritaVia.image.OXYGEN.bmp");
                                        b_Custom_Exsp = true;
                                    }
                                }
                            }

                            // The image added here is always the class-based resource in s; the
                            // OXYGEN name goes only into AlternatePlcrdList. The image list,
                            // MirrorAltrntImageList and AlternatePlcrdList each gain exactly one
                            // item per entry, so position n lines up across all three.
                            Stream alPlcrdStrm = myAssembly.GetManifestResourceStream(s);
                            Bitmap AP = new Bitmap(alPlcrdStrm);
                            AlternatePlacardImageList.Images.Add(AP);
                            MirrorAltrntImageList.Add(s);
                            alPlcrdStrm.Close();

                            AlternatePlacardTreeView.Nodes.Add(new TreeNode(ICtr.ClassID, n, n));

                            // An empty string marks entries with no custom replacement, which
                            // keeps AlternatePlcrdList the same length as the image list.
                            if (!b_Custom_Exsp)
                            {
                                AlternatePlcrdList.Add("");
                            }
                        }
                    }
                    // NONDANGEROUS PLACARDS
                }
                else if (pup.s_ClassName == "Nonflammable Gas" && pup.s_ID == "UN1072" && pup.b_Marked == true)
                {
                    // A marked Nonflammable Gas with ID UN1072 gets the single OXYGEN1072.bmp
                    // resource under a "2.2" node at image index 0; the next branch does the same
                    // for UN1073 with OXYGEN1073.bmp. Unlike the Dangerous branch, neither adds to
                    // MirrorAltrntImageList or AlternatePlcrdList.
                    AlternatePlacardLabel.Text = "1 alternate placard";

                    System.Reflection.Assembly myAssembly = this.GetType().Assembly;
                    s = "PritaVia.image.";
                    s += "OXYGEN1072.bmp";

                    Stream alPlcrdStrm = myAssembly.GetManifestResourceStream(s);
                    Bitmap AP = new Bitmap(alPlcrdStrm);
                    AlternatePlacardImageList.Images.Add(AP);
                    alPlcrdStrm.Close();

                    AlternatePlacardTreeView.Nodes.Add(new TreeNode("2.2", 0, 0));
                }
                else if (pup.s_ClassName == "Nonflammable Gas" && pup.s_ID == "UN1073" && pup.b_Marked == true)
                {
                    AlternatePlacardLabel.Text = "1 alternate placard";

                    System.Reflection.Assembly myAssembly = this.GetType().Assembly;
                    s = "PritaVia.image.";
                    s += "OXYGEN1073.bmp";

                    Stream alPlcrdStrm = myAssembly.GetManifestResourceStream(s);
                    Bitmap AP = new Bitmap(alPlcrdStrm);
                    AlternatePlacardImageList.Images.Add(AP);
                    alPlcrdStrm.Close();

                    AlternatePlacardTreeView.Nodes.Add(new TreeNode("2.2", 0, 0));
                }
                else if (pup.s_ClassID == "9" && pup.b_Marked == true)
                {
                    // A marked class 9 placard gets one drawn image instead of a resource: an
                    // orange box holding the ID digits, under an "ID Marking" node at index 0.
                    string inner_file = null;

                    // The digits are the last four characters of a six-character ID; for example,
                    // "UN1234" gives "1234". Any other length leaves inner_file null.
                    if (pup.s_ID.Length == 6)
                    {
                        inner_file = pup.s_ID.Substring(2, 4);
                    }

                    // draw image
                    Bitmap img_9 = new Bitmap(100, 100);

                    gs = System.Drawing.Graphics.FromImage(img_9);

                    Pen pen = new Pen(Color.Black, 9f);
                    Font font_9 = new Font("arial", 12, FontStyle.Bold);

                    // Draws into a 100 by 100 bitmap a 40 by 20 rectangle at (30, 20), outlined
                    // with a 9-pixel black pen and then filled orange over the same area. The fill
                    // covers the inner half of the pen stroke and leaves the outer half as a
                    // border. The text starts at (28, 20), just left of the box.
                    gs.DrawRectangle(pen, 30, 20, 40, 20);
                    SolidBrush fillColor = new SolidBrush(Color.Orange);

                    SolidBrush myBrush_9 = new SolidBrush(Color.Black);

                    gs.FillRectangle(fillColor, 30, 20, 40, 20);

                    gs.DrawString(inner_file, font_9, myBrush_9, 28, 20);
                    AlternatePlacardImageList.Images.Add(img_9);
                    AlternatePlacardTreeView.Nodes.Add(new TreeNode("ID Marking", 0, 0));

                    AlternatePlacardLabel.Text = "1 alternate placard";

                    pen.Dispose();
                    myBrush_9.Dispose();
                    font_9.Dispose();

                }
                else if (pup.s_ClassName == "Nonflammable Gas" && pup.b_Marked == false)
                {
                    // An unmarked Nonflammable Gas gets the OXYGEN.bmp alternate only when all its
                    // hazmats share one ID and that ID is UN1072 or UN1073. An empty hazmat list
                    // leaves customID null, adds nothing, and keeps "No Alternate Placard".
                    string customID = null;
                    bool with_in_identifier = true;

                    if (pup.a_HmList.Count == 1)
                    {
                        SelectedHM shm = (SelectedHM)pup.a_HmList[0];
                        customID = shm.Hm.ID;
                    }
                    else if (pup.a_HmList.Count > 1)
                    {
                        SelectedHM shm = (SelectedHM)pup.a_HmList[0];
                        customID = shm.Hm.ID;
                        for (int j = 1; j < pup.a_HmList.Count; j++)
                        {
                            shm = (SelectedHM)pup.a_HmList[j];
                            if (shm.Hm.ID != customID) { with_in_identifier = false; break; }
                        }
                    }

                    if (with_in_identifier && (customID == "UN1072" || customID == "UN1073"))
                    {
                        AlternatePlacardLabel.Text = "1 alternate placard";
                        s = "PritaVia.image.OXYGEN.bmp";
                        AlternatePlacardLabel.Text = "1 alternate placard";

                        System.Reflection.Assembly myAssembly = this.GetType().Assembly;

                        Stream alPlcrdStrm = myAssembly.GetManifestResourceStream(s);

                        Bitmap AP = new Bitmap(alPlcrdStrm);
                        AlternatePlacardImageList.Images.Add(AP);
                        alPlcrdStrm.Close();

                        // The node has no text and points at image 0, the only image this branch
                        // adds.
                        AlternatePlacardTreeView.Nodes.Add(new TreeNode(null, 0, 0));
                    }
                }
                else if (pup.s_ClassName == "Poison" && pup.b_Marked == false && pup.b_PIH == null)
                {
                    // An unmarked Poison whose b_PIH is null gets POISONPGIII.bmp only when every
                    // hazmat has the same PG and that PG is "III". Mixed PGs, such as "II" and
                    // "III", add nothing and the label keeps "No Alternate Placard".
                    string customPG = null;
                    bool with_in_identifier = true;

                    if (pup.a_HmList.Count == 1)
                    {
                        SelectedHM shm = (SelectedHM)pup.a_HmList[0];
                        customPG = shm.Hm.PG;
                    }
                    else if (pup.a_HmList.Count > 1)
                    {
                        SelectedHM shm = (SelectedHM)pup.a_HmList[0];
                        customPG = shm.Hm.PG;
                        for (int j = 1; j < pup.a_HmList.Count; j++)
                        {
                            shm = (SelectedHM)pup.a_HmList[j];
                            if (shm.Hm.PG != customPG) { with_in_identifier = false; break; }
                        }
                    }

                    if (with_in_identifier && customPG == "III")
                    {
                        AlternatePlacardLabel.Text = "1 alternate placard";
                        s = "PritaVia.image.POISONPGIII.bmp";
                        AlternatePlacardLabel.Text = "1 alternate placard";

                        System.Reflection.Assembly myAssembly = this.GetType().Assembly;

                        Stream alPlcrdStrm = myAssembly.GetManifestResourceStream(s);

                        Bitmap AP = new Bitmap(alPlcrdStrm);
                        AlternatePlacardImageList.Images.Add(AP);
                        alPlcrdStrm.Close();

                        AlternatePlacardTreeView.Nodes.Add(new TreeNode(null, 0, 0));
                    }
                }
                else if (pup.s_ClassID == "5.2")
                {
                    // Class 5.2 is handled here whether marked or not, so it never reaches the
                    // generic marked branch below. An unmarked 5.2 placard gets the single
                    // ORGANIC_PEROXIDE_OLD.bmp image under a "5.2" node.
                    if (!pup.b_Marked)
                    {
                        AlternatePlacardLabel.Text = "1 alternate placard";
                        s = "PritaVia.image.ORGANIC_PEROXIDE_OLD.bmp";
                        AlternatePlacardLabel.Text = "1 alternate placard";

                        System.Reflection.Assembly myAssembly = this.GetType().Assembly;

                        Stream alPlcrdStrm = myAssembly.GetManifestResourceStream(s);

                        Bitmap AP = new Bitmap(alPlcrdStrm);
                        AlternatePlacardImageList.Images.Add(AP);
                        alPlcrdStrm.Close();

                        AlternatePlacardTreeView.Nodes.Add(new TreeNode("5.2", 0, 0));
                    }
                    else if (pup.b_Marked)
                    {
                        // A marked 5.2 placard builds seven images with nodes at indexes 0 to 6,
                        // in this order: the WID resource with the ID printed on it, an "OR"
                        // separator, ORGANIC_PEROXIDE.bmp, a drawn ID box, another "OR",
                        // ORGANIC_PEROXIDE_OLD.bmp and a second ID box. Each node's image index
                        // must equal the number of images added before it.
                        string inner_file = null;

                        if (pup.s_ID.Length == 6)
                        {
                            inner_file = pup.s_ID.Substring(2, 4);
                        }

                        AlternatePlacardLabel.Text = "1 alternate placard";

                        // draw image
                        Bitmap img_5_2 = new Bitmap(100, 100);

                        s = "PritaVia.image.ORGANIC_PEROXIDE_OLD_WID.bmp";

                        System.Reflection.Assembly myAssembly_5_2 = this.GetType().Assembly;

                        Stream alPlcrdStrm_5_2 = myAssembly_5_2.GetManifestResourceStream(s);

                        Bitmap AP_5_2 = new Bitmap(alPlcrdStrm_5_2);

                        SolidBrush myBrush_5_2 = new SolidBrush(Color.Black);

                        gs = System.Drawing.Graphics.FromImage(AP_5_2);

                        Pen pendd_5_2 = new Pen(Color.Black, 9f);
                        Font font_5_2 = new Font("arial", 12, FontStyle.Bold);

                        // The ID digits are drawn straight onto the loaded
                        // ORGANIC_PEROXIDE_OLD_WID bitmap at (40, 55), so the resource image
                        // itself carries the number.
                        gs.DrawString(inner_file, font_5_2, myBrush_5_2, 40, 55);
                        AlternatePlacardImageList.Images.Add(AP_5_2);
                        AlternatePlacardTreeView.Nodes.Add(new TreeNode("5.2", 0, 0));

                        font_5_2 = new Font("arial", 15);
                        img_5_2 = new Bitmap(100, 100);
                        gs = System.Drawing.Graphics.FromImage(img_5_2);

                        myBrush_5_2 = new SolidBrush(Color.Black);

                        // The separator is a blank 100 by 100 bitmap with "OR" in 15-point Arial,
                        // shown by a node with no text.
                        gs.DrawString("OR", font_5_2, myBrush_5_2, 28, 20);
                        AlternatePlacardImageList.Images.Add(img_5_2);
                        AlternatePlacardTreeView.Nodes.Add(new TreeNode(null, 1, 1));

                        // name
                        s = "PritaVia.image.ORGANIC_PEROXIDE.bmp";
                        System.Reflection.Assembly myAssembly_5_22 = this.GetType().Assembly;
                        Stream alPlcrdStrm_5_22 = myAssembly_5_22.GetManifestResourceStream(s);

                        Bitmap AP_5_22 = new Bitmap(alPlcrdStrm_5_22);
                        AlternatePlacardImageList.Images.Add(AP_5_22);
                        AlternatePlacardTreeView.Nodes.Add(new TreeNode("5.2", 2, 2));

                        // wid
                        font_5_2 = new Font("arial", 12, FontStyle.Bold);
                        img_5_2 = new Bitmap(100, 100);
                        gs = System.Drawing.Graphics.FromImage(img_5_2);

                        // The same orange ID box as in the class 9 branch, drawn with the 9-pixel
                        // pen created earlier in this branch.
                        gs.DrawRectangle(pendd_5_2, 30, 20, 40, 20);
                        SolidBrush fillColor = new SolidBrush(Color.Orange);
                        gs.FillRectangle(fillColor, 30, 20, 40, 20);
                        myBrush_5_2 = new SolidBrush(Color.Black);

                        gs.DrawString(inner_file, font_5_2, myBrush_5_2, 28, 20);
                        AlternatePlacardImageList.Images.Add(img_5_2);
                        AlternatePlacardTreeView.Nodes.Add(new TreeNode("ID Marking", 3, 3));

                        // OR
                        font_5_2 = new Font("arial", 15);
                        img_5_2 = new Bitmap(100, 100);
                        gs = System.Drawing.Graphics.FromImage(img_5_2);

                        myBrush_5_2 = new SolidBrush(Color.Black);

                        gs.DrawString("OR", font_5_2, myBrush_5_2, 28, 20);
                        AlternatePlacardImageList.Images.Add(img_5_2);
                        AlternatePlacardTreeView.Nodes.Add(new TreeNode(null, 4, 4));

                        // img name
                        s = "PritaVia.image.ORGANIC_PEROXIDE_OLD.bmp";
                        System.Reflection.Assembly myAssembly_5_23 = this.GetType().Assembly;
                        Stream alPlcrdStrm_5_23 = myAssembly_5_23.GetManifestResourceStream(s);

                        Bitmap AP_5_23 = new Bitmap(alPlcrdStrm_5_23);
                        AlternatePlacardImageList.Images.Add(AP_5_23);
                        AlternatePlacardTreeView.Nodes.Add(new TreeNode("5.2", 5, 5));

                        // wid
                        font_5_2 = new Font("arial", 12, FontStyle.Bold);
                        img_5_2 = new Bitmap(100, 100);
                        gs = System.Drawing.Graphics.FromImage(img_5_2);

                        gs.DrawRectangle(pendd_5_2, 30, 20, 40, 20);
                        fillColor = new SolidBrush(Color.Orange);
                        gs.FillRectangle(fillColor, 30, 20, 40, 20);
                        myBrush_5_2 = new SolidBrush(Color.Black);

                        gs.DrawString(inner_file, font_5_2, myBrush_5_2, 28, 20);
                        AlternatePlacardImageList.Images.Add(img_5_2);
                        AlternatePlacardTreeView.Nodes.Add(new TreeNode("ID Marking", 6, 6));

                        alPlcrdStrm_5_23.Close();
                        img_5_2.Dispose();
                        myBrush_5_2.Dispose();
                        font_5_2.Dispose();
                    }
                }
                else if (pup.b_Marked)
                {
                    // Any other marked placard gets two images: the class placard resource at
                    // index 0 and a drawn orange ID box at index 1. The label reads "1 alternate
                    // placard + panel".
                    string inner_file = null;

                    if (pup.s_ID.Length == 6)
                    {
                        inner_file = pup.s_ID.Substring(2, 4);
                    }

                    Pen pen = new Pen(Color.Black, 9f);
                    Font font_inner_file = new Font("arial", 12, FontStyle.Bold);

                    s = "PritaVia.image.";

                    System.Reflection.Assembly myAssembly = this.GetType().Assembly;

                    // For class 6.1 the resource depends only on the first hazmat: PIH.bmp when
                    // IsFivePIH is set or its PIH is "1" to "4", otherwise POISON.bmp. Every other
                    // class uses GetAltPlcrdFileName.
                    if (pup.s_ClassID == "6.1" && pup.a_HmList.Count > 0)
                    {
                        SelectedHM shm = (SelectedHM)pup.a_HmList[0];
                        if (shm.IsFivePIH || shm.PIH == "1" || shm.PIH == "2" || shm.PIH == "3" || shm.PIH == "4")
                        {
                            s += "PIH.bmp";
                        }
                        else { s += "POISON.bmp"; }
                    }
                    else
                    {
                        s += GetAltPlcrdFileName(pup.s_ClassID);
                    }

                    Stream alPlcrdStrm = myAssembly.GetManifestResourceStream(s);

                    Bitmap AP = new Bitmap(alPlcrdStrm);
                    AlternatePlacardImageList.Images.Add(AP);
                    AlternatePlacardTreeView.Nodes.Add(new TreeNode(pup.s_ClassID, 0, 0));

                    // Draw the inner_file on the image.
                    AP = new Bitmap(100, 100);
                    gs = System.Drawing.Graphics.FromImage(AP);

                    gs.DrawRectangle(pen, 30, 20, 40, 20);
                    SolidBrush fillColor = new SolidBrush(Color.Orange);
                    gs.FillRectangle(fillColor, 30, 20, 40, 20);
                    SolidBrush myBrush = new SolidBrush(Color.Black);

                    gs.DrawString(inner_file, font_inner_file, myBrush, 28, 20);
                    AlternatePlacardImageList.Images.Add(AP);
                    AlternatePlacardTreeView.Nodes.Add(new TreeNode("ID Marking", 1, 1));

                    AP.Dispose();

                    pen.Dispose();
                    myBrush.Dispose();
                    font_inner_file.Dispose();
                    alPlcrdStrm.Close();

                    AlternatePlacardLabel.Text = "1 alternate placard + panel";
                }
                else
                {
                    // Reached only when the placard matched none of the class, ID and marking
                    // tests above, and the pane then shows no alternates.
                    AlternatePlacardLabel.Text = "No Alternate Placard";
                }

                gs.Dispose();
            }

            // Set focus on the HM TreeView when a selection is made.
            if (sender.GetType() == typeof(PictureBox))
            {
                // Focus moves to the clicked picture box. The check compares exact types, so a
                // sender of any other type, including a subclass of PictureBox, leaves focus
                // unchanged.
                PictureBox picBox = (PictureBox)sender;
                picBox.Focus();
            }

        }
        # endregion

        #region delete Material From Server
        /// <summary>
        /// Deletes the selected top-level hazmat from the server database after a Yes confirmation
        /// and a correct database password, then removes it locally through
        /// DeleteHmFromDataBaseAndList. Nothing happens when the tree is empty, cannot take focus,
        /// or has a child node selected.
        /// </summary>
        private void DeleteMaterialFromServer_()
        {
            if (HMTreeView.GetNodeCount(false) != 0)
            {
                // Focus returns false when the tree cannot take focus, and the method then does
                // nothing and shows no message.
                if (HMTreeView.Focus())
                {
                    TreeNode thisTreeNode = new TreeNode();
                    int HMIndex = -1;

                    thisTreeNode = HMTreeView.SelectedNode;

                    // Only root nodes represent hazmats; a root node's Index is used as the
                    // hazmat's position for the server call, and child nodes are ignored.
                    if (thisTreeNode.Parent == null)		// A hazmat was chosen for deletion	
                    {
                        //mark hazmat in list for deletion (root node of tree)
                        HMIndex = thisTreeNode.Index;

                        DialogResult dlr;

                       try
                       {
                           MessageDialog dlg = new MessageDialog();
                           dlg.QUESTION();
                           dlg.YES();
                           dlg.NO();
                           dlg.MSG = "Are you sure you want to permanently delete this material from the database?";
                           dlr = dlg.ShowDialog();
                              dlg.Dispose();
                       }
                       catch
                       {
                           dlr = MessageBox.Show("Are you sure you want to permanently delete this material from the database?", "warning!", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                       }

                        // The order of steps is fixed: confirmation, then password, then the
                        // server call. Answering No or cancelling the password form stops before
                        // any server call.
                        if (dlr == DialogResult.Yes)
                        {
                            if (passwordValidated())
                            {
                                // A false return is reported as a connection problem. The local
                                // list and tree are changed only after the server delete succeeds.
                                if (DeleteMaterialFromServer(HMIndex))
                                {
                                    try
                                    {
                                        MessageDialog dlg = new MessageDialog();
                                        dlg.INFORMATION();
                                        dlg.OK();
                                        dlg.MSG = "Material deleted from the database!";
                                        dlg.ShowDialog();
                                        dlg.Dispose();
                                    }
                                    catch
                                    {
                                        MessageBox.Show("Material deleted from the database!", "EZHazmat", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    }
                                    DeleteHmFromDataBaseAndList();
                                }
                                else
                                {
                                    try
                                    {
                                        MessageDialog dlg = new MessageDialog();
                                        dlg.ERROR();
                                        dlg.OK();
                                        dlg.MSG = "Error! Unavailable internet connection, or server is down!";
                                        dlg.ShowDialog();
                                        dlg.Dispose();
                                    }
                                    catch
                                    {
                                        MessageBox.Show("Error! Unavailable internet connection, or server is down!", "EZHazmat", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
        #endregion

        #region Load Material From Server
        /// <summary>
        /// Fetches a material by the text entered in the GetMaterialFromServer form and passes it
        /// to GetMaterialFromServer. With an empty load name, the user must accept a prompt that
        /// calls OpenNew before the fetch; with a load name, the material is added to the current
        /// load.
        /// </summary>
        private void RetrieveMaterialFromServer_()
        {
            //verify if a load already exist, this way the material is appended otherwise overwrited
            if (LoadName.Text == "")
            {
                // Create a load;

                DialogResult dlr;

                try
                {
                    MessageDialog dlg = new MessageDialog();
                    dlg.EXCLAMATION();
                    dlg.OK();
                    dlg.CANCEL();
                    dlg.MSG = "You must first create a load!";
                    dlr = dlg.ShowDialog();
                       dlg.Dispose();
                }
                catch
                {
                    dlr = MessageBox.Show("You must first create a load!", "EZHazmat", MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                }

                //Overwrote existing material
                if (dlr == DialogResult.OK)
                {
                    // Runs only when the prompt returns OK; Cancel, or closing the dialog, ends
                    // the method with no load created. OpenNew runs before the material form is
                    // shown, because the prompt requires a load to exist first.
                    OpenNew();

                    //this is the information loaded , and is set in GetMaterialFromServer.cs when material is retrieved
                    string s_Material = null;

                    //open a form in which the user enter material to be loaded
                    GetMaterialFromServer get_mtrl = new GetMaterialFromServer();
                    // GetMaterial is read after the form closes however it was closed. A false
                    // return from GetMaterialFromServer is reported as no data found.
                    get_mtrl.ShowDialog();
                    s_Material = get_mtrl.GetMaterial;

                    if (!GetMaterialFromServer(s_Material))
                    {
                        try
                        {
                            MessageDialog dlg = new MessageDialog();
                            dlg.EXCLAMATION();
                            dlg.OK();
                            dlg.MSG = "No data found, or material cannot be loaded!";
                            dlg.ShowDialog();
                            dlg.Dispose();
                        }
                        catch
                        {
                            MessageBox.Show("No data found, or material cannot be loaded!", "EZHazmat", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        }
                    }
                }
            }
            //Appending material onto existing
            else
            {
                //this is the information loaded , and is set in GetMaterialFromServer.cs when material is retrieved
                string s_Material = null;

                //open a form in which the user enter material to be loaded
                GetMaterialFromServer get_mtrl = new GetMaterialFromServer();
                // The same fetch as above without OpenNew, so the material goes into the load that
                // already has a name.
                get_mtrl.ShowDialog();
                s_Material = get_mtrl.GetMaterial;

                    if (!GetMaterialFromServer(s_Material))
                    {
                        try
                        {
                            MessageDialog dlg = new MessageDialog();
                            dlg.EXCLAMATION();
                            dlg.OK();
                            dlg.MSG = "No data found, or material cannot be loaded!";
                            dlg.ShowDialog();
                            dlg.Dispose();
                        }
                        catch
                        {
                            MessageBox.Show("No data found, or material cannot be loaded!", "EZHazmat", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        }
                    }
            }
        }
        #endregion

        #region Send Material To Server
        /// <summary>
        /// Uploads the selected top-level hazmat with SendMaterialToServer unless its node shows
        /// the in-database image, then reports the result. An empty tree, a tree that cannot take
        /// focus, or a selected child node leaves the method doing nothing.
        /// </summary>
        private void SendMaterialToServer_()
        {
            if (HMTreeView.GetNodeCount(false) != 0)
            {
                if (HMTreeView.Focus())
                {
                    TreeNode thisTreeNode = new TreeNode();
                    int HMIndex = -1;

                    thisTreeNode = HMTreeView.SelectedNode;

                    if (thisTreeNode.Parent == null)		// A hazmat was chosen for marking
                    {
                        HMIndex = thisTreeNode.Index;
                       
                        // SelectedImageIndex 1 marks a material already in the database; such a
                        // node gets a warning and no server call. Any other index, such as 0, goes
                        // on to the send.
                        if (thisTreeNode.SelectedImageIndex == 1)//if Tree.ImageIndex_ = 1 then material is in database
                        {
                            try
                            {
                                MessageDialog dlg = new MessageDialog();
                                dlg.EXCLAMATION();
                                dlg.OK();
                                dlg.MSG = "Material is already in database!";
                                dlg.ShowDialog();
                                dlg.Dispose();
                            }
                            catch
                            {
                                MessageBox.Show("Material is already in database!", "EZHazmat", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            }
                        }
                        else
                        {
                            // HMIndex is the root node's position and is passed as the hazmat's
                            // index for the upload. Unlike deletion, no password prompt applies
                            // here.
                            if (SendMaterialToServer(HMIndex))
                            {
                                try
                                {
                                    MessageDialog dlg = new MessageDialog();
                                    dlg.EXCLAMATION();
                                    dlg.OK();
                                    dlg.MSG = "Material sent!";
                                    dlg.ShowDialog();
                                    dlg.Dispose();
                                }
                                catch
                                {
                                    MessageBox.Show("Material Sent!", "EZHazmat", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                }
                                
                            }
                            else
                            {
                                try
                                {
                                    MessageDialog dlg = new MessageDialog();
                                    dlg.ERROR();
                                    dlg.OK();
                                    dlg.MSG = "Error! Unavailable internet connection, server is down, or wrong user/password/database";
                                    dlg.ShowDialog();
                                    dlg.Dispose();
                                }
                                catch
                                {
                                    MessageBox.Show("Error! Unavailable internet connection, server is down, or wrong user/password/database", "EZHazmat", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                            }
                        }
                    }
                }
            }
        }
        #endregion
    }
}
