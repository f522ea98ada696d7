/*
 * Handles the toolbar commands of a hazardous-materials load form, prints the load's placards,
 * materials and warnings across pages, and saves the load as pipe-delimited text. The toolbar
 * handler picks an action from the clicked button's position in the toolbar. Print preview resets
 * three page cursors (PrintPlacardIndex, PrintHMListIndex, PrintWarningsIndex) and the done flag.
 * PrintPage then runs once per page and calls PrintHMLoad, which resumes from those cursors and
 * sets HasMorePages. PrintPlacard chooses an embedded bitmap by class ID and marked flag, and
 * PrintSinglePlacard draws it. SaveFile and AutoSaveFile both write through ParseSaveFile, and
 * user messages try MessageDialog first with MessageBox as fallback.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Reflection;
using Microsoft.Win32;
using System.Media;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Drawing.Drawing2D;
using Microsoft.VisualBasic;

namespace PritaVia
{
    public partial class EZHazMat : Form
    {
        /// <summary>
        /// Chooses the action by the button's position in EZHazMatToolBar.Buttons, so reordering or
        /// inserting toolbar buttons changes which action each case runs. A splash still showing is
        /// closed first. If Close throws, the empty catch swallows it and IsSplash stays true, so
        /// the next click tries again.
        /// </summary>
        private void EZHazMatToolBar_ButtonClick(object sender, ToolBarButtonClickEventArgs e)
        {
            if (this.IsSplash)
            {
                try
                {
                    this.splash.Close();
                    this.IsSplash = false;
                }
                catch
                {
                }
            }
            // IndexOf returns -1 for a button that is not in the collection, and no case matches
            // -1, so such a click only closes the splash.
            int buttonIndex = this.EZHazMatToolBar.Buttons.IndexOf(e.Button);
            switch (buttonIndex)
            {
                case 0:
                    this.AddHazmat();
                    break;
                case 1:
                    this.DeleteHm();
                    break;
                case 2:
                    this.EditHazmatWeight();
                    break;
                case 3:
                    this.OpenInformation();
                    break;
                case 4:
                    this.OpenTable();
                    break;
                case 5:
                    // The dirty flag is cleared only when SaveFile returns true. A cancelled
                    // dialog, an empty path or an empty load leaves it as it was. Exceptions from
                    // creating or writing the file end up in the catch below.
                    try
                    {
                        bool saved = this.SaveFile();
                        if (saved)
                        {
                            this.dirty = false;
                        }
                    }
                    catch (Exception ex)
                    {
                        // The pattern used throughout: show the custom MessageDialog, and if
                        // building or showing it throws, show the same text in a standard
                        // MessageBox instead.
                        try
                        {
                            MessageDialog ezMSG = new MessageDialog();
                            ezMSG.ERROR();
                            ezMSG.OK();
                            ezMSG.MSG = ex.Message;
                            ezMSG.ShowDialog();
                            ezMSG.Dispose();
                        }
                        catch
                        {
                            MessageBox.Show(ex.Message);
                        }
                    }
                    break;
                case 6:
                    this.OpenHazmatLoad();
                    break;
                case 7:
                    this.OpenNew();
                    break;
                case 8:
                    this.DeleteHazmatLoad();
                    break;
                case 9:
                    // All three cursors go back to zero and done goes back to true, so the first
                    // page starts with the first placard's image. Without this reset a later
                    // preview would start from the cursors left at the end of the previous run and
                    // print nothing or only a tail.
                    this.PrintHMListIndex = 0;
                    this.PrintPlacardIndex = 0;
                    this.PrintWarningsIndex = 0;
                    this.done = true;
                    // The preview dialog calls printDocument's PrintPage handler for each page
                    // until HasMorePages stays false.
                    this.printPreviewDialog.Document = this.printDocument;
                    this.printPreviewDialog.ShowDialog();
                    break;
                case 10:
                    this.PasteToClip();
                    break;
                case 11:
                    this.OpenManual();
                    break;
                case 12:
                    this.OpenBillOfLading();
                    break;
                case 13:
                    this.CheckUpdate();
                    break;
                case 14:
                    this.OpenHelp();
                    break;
                case 15:
                    {
                        BuyForm buyForm = new BuyForm();
                        buyForm.ShowDialog();
                        break;
                    }
                case 16:
                    {
                        MaterialDataBase materialDataBase = new MaterialDataBase();
                        materialDataBase.ShowDialog();
                        break;
                    }
                case 17:
                    {
                        // GetNodeCount(false) counts only top-level nodes, so a tree holding only
                        // children of roots still counts as having nodes.
                        bool hasNodes = this.HMTreeView.GetNodeCount(false) > 0;
                        if (hasNodes)
                        {
                            // Focus returns false when the tree cannot take focus, and then the
                            // upload is skipped without any message.
                            bool focused = this.HMTreeView.Focus();
                            if (focused)
                            {
                                int index = -1;
                                TreeNode treeNode = this.HMTreeView.SelectedNode;
                                // Only a top-level node is uploaded. With a child node selected,
                                // the case ends silently.
                                bool isRoot = treeNode.Parent == null;
                                if (isRoot)
                                {
                                    index = treeNode.Index;
                                    // A selected image index of 1 makes the code report that the
                                    // material is already in the database instead of sending it.
                                    // Any other index sends it.
                                    int selectedImageIndex = treeNode.SelectedImageIndex;
                                    if (selectedImageIndex != 1)
                                    {
                                        // The root's Index is passed to SendMaterialToServer. A
                                        // false result gets a single message that covers both
                                        // connection failure and wrong credentials.
                                        bool sent = this.SendMaterialToServer(index);
                                        if (sent)
                                        {
                                            try
                                            {
                                                MessageDialog ezMSG2 = new MessageDialog();
                                                ezMSG2.OK();
                                                ezMSG2.MSG = "Material sent!";
                                                ezMSG2.EXCLAMATION();
                                                ezMSG2.ShowDialog();
                                                ezMSG2.Dispose();
                                            }
                                            catch
                                            {
                                                MessageBox.Show("Material sent!", "EZHazmat", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                                            }
                                        }
                                        else
                                        {
                                            try
                                            {
                                                MessageDialog ezMSG3 = new MessageDialog();
                                                ezMSG3.OK();
                                                ezMSG3.MSG = "Error, unavailable internet connection, server is down, or wrong user/password/database";
                                                ezMSG3.EXCLAMATION();
                                                ezMSG3.ShowDialog();
                                                ezMSG3.Dispose();
                                            }
                                            catch
                                            {
                                                MessageBox.Show("Error, unavailable internet connection, server is down, or wrong user/password/database", "EZHazmat", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                                            }
                                        }
                                    }
                                    else
                                    {
                                        try
                                        {
                                            MessageDialog ezMSG4 = new MessageDialog();
                                            ezMSG4.OK();
                                            ezMSG4.MSG = "Material is already in database";
                                            ezMSG4.EXCLAMATION();
                                            ezMSG4.ShowDialog();
                                            ezMSG4.Dispose();
                                        }
                                        catch
                                        {
                                            MessageBox.Show("Material is already in database", "EZHazmat", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                                        }
                                    }
                                }
                            }
                        }
                        break;
                    }
                case 18:
                    {
                        // Downloading needs a load. With an empty LoadName, the user is asked
                        // first, and only OK goes on to OpenNew and the download. Cancel or
                        // closing the dialog leaves everything unchanged.
                        bool noLoad = this.LoadName.Text == "";
                        if (noLoad)
                        {
                            DialogResult dialogResult;
                            try
                            {
                                MessageDialog ezMSG5 = new MessageDialog();
                                ezMSG5.OK();
                                ezMSG5.CANCEL();
                                ezMSG5.MSG = "You must first create a load";
                                ezMSG5.EXCLAMATION();
                                dialogResult = ezMSG5.ShowDialog();
                                ezMSG5.Dispose();
                            }
                            catch
                            {
                                dialogResult = MessageBox.Show("You must first create a load!", "EZHazmat", MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                            }
                            // Only DialogResult.OK continues. This applies to both the custom
                            // dialog and the MessageBox fallback, which offers OK and Cancel.
                            bool createLoad = dialogResult == DialogResult.OK;
                            if (createLoad)
                            {
                                this.OpenNew();
                                string empty = string.Empty;
                                GetMaterialFromServer getMaterialFromServer = new GetMaterialFromServer();
                                getMaterialFromServer.ShowDialog();
                                // GetMaterial is read after the dialog closes, whatever button
                                // closed it, and is passed on as is. A false result from
                                // GetMaterialFromServer shows the "No data found" message, and
                                // dirty is set only when it returns true.
                                empty = getMaterialFromServer.GetMaterial;
                                bool notLoaded = !this.GetMaterialFromServer(empty);
                                if (notLoaded)
                                {
                                    try
                                    {
                                        MessageDialog ezMSG6 = new MessageDialog();
                                        ezMSG6.OK();
                                        ezMSG6.MSG = "No data found, or material cannot be loaded!";
                                        ezMSG6.EXCLAMATION();
                                        ezMSG6.ShowDialog();
                                        ezMSG6.Dispose();
                                    }
                                    catch
                                    {
                                        MessageBox.Show("No data found, or material cannot be loaded!", "EZHazmat", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                                    }
                                }
                                else
                                {
                                    this.dirty = true;
                                }
                            }
                        }
                        else
                        {
                            // With a load already named, the download dialog opens directly,
                            // without calling OpenNew first. Otherwise this follows the same steps
                            // and result handling as the branch above.
                            string empty3 = string.Empty;
                            GetMaterialFromServer getMaterialFromServer3 = new GetMaterialFromServer();
                            getMaterialFromServer3.ShowDialog();
                            empty3 = getMaterialFromServer3.GetMaterial;
                            bool notLoaded3 = !this.GetMaterialFromServer(empty3);
                            if (notLoaded3)
                            {
                                try
                                {
                                    MessageDialog ezMSG8 = new MessageDialog();
                                    ezMSG8.OK();
                                    ezMSG8.MSG = "No data found, or material cannot be loaded!";
                                    ezMSG8.EXCLAMATION();
                                    ezMSG8.ShowDialog();
                                    ezMSG8.Dispose();
                                }
                                catch
                                {
                                    MessageBox.Show("No data found, or material cannot be loaded!", "EZHazmat", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                                }
                            }
                            else
                            {
                                this.dirty = true;
                            }
                        }
                        break;
                    }
                // Deleting from the server needs a selected top-level node, then a Yes answer,
                // then passwordValidated. DeleteMaterialFromServer runs only after all three. A
                // No, a failed password check or a non-root node ends the case with no message.
                case 19:
                    {
                        bool hasNodes2 = this.HMTreeView.GetNodeCount(false) > 0;
                        if (hasNodes2)
                        {
                            bool focused2 = this.HMTreeView.Focus();
                            if (focused2)
                            {
                                int index2 = -1;
                                TreeNode treeNode2 = this.HMTreeView.SelectedNode;
                                bool isRoot2 = treeNode2.Parent == null;
                                if (isRoot2)
                                {
                                    index2 = treeNode2.Index;
                                    DialogResult dialogResult2;
                                    try
                                    {
                                        MessageDialog ezMSG9 = new MessageDialog();
                                        ezMSG9.YES();
                                        ezMSG9.NO();
                                        ezMSG9.MSG = "Are you sure you want to permanently delete this material from the database?";
                                        ezMSG9.QUESTION();
                                        dialogResult2 = ezMSG9.ShowDialog();
                                        ezMSG9.Dispose();
                                    }
                                    catch
                                    {
                                        dialogResult2 = MessageBox.Show("Are you sure you want to permanently delete this material from the database?", "warning!", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                                    }
                                    // Only DialogResult.Yes continues. The MessageBox fallback
                                    // offers Yes and No and pre-selects Yes as the default button.
                                    bool confirmed = dialogResult2 == DialogResult.Yes;
                                    if (confirmed)
                                    {
                                        bool validated = this.passwordValidated();
                                        if (validated)
                                        {
                                            // The root's Index selects the material to delete on
                                            // the server. A false result shows a connection
                                            // message and leaves the local list untouched.
                                            bool deleted = this.DeleteMaterialFromServer(index2);
                                            if (deleted)
                                            {
                                                try
                                                {
                                                    MessageDialog ezMSG10 = new MessageDialog();
                                                    ezMSG10.OK();
                                                    ezMSG10.MSG = "Material deleted from the database!";
                                                    ezMSG10.EXCLAMATION();
                                                    ezMSG10.ShowDialog();
                                                    ezMSG10.Dispose();
                                                }
                                                catch
                                                {
                                                    MessageBox.Show("Material deleted from the database!", "EZHazmat", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                                                }
                                                // Local removal happens only after the server
                                                // reports success and after the success message
                                                // closes, so the tree and list keep the material
                                                // when the server call fails.
                                                this.DeleteHmFromDataBaseAndList();
                                            }
                                            else
                                            {
                                                try
                                                {
                                                    MessageDialog ezMSG11 = new MessageDialog();
                                                    ezMSG11.OK();
                                                    ezMSG11.MSG = "Error, unavailable internet connection, or server is down!";
                                                    ezMSG11.EXCLAMATION();
                                                    ezMSG11.ShowDialog();
                                                    ezMSG11.Dispose();
                                                }
                                                catch
                                                {
                                                    MessageBox.Show("Error, unavailable internet connection, or server is down!", "EZHazmat", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        break;
                    }
                case 20:
                    {
                        int selectedIndex = 0;
                        // The && short-circuits, so SelectedHMList is checked only if Focus
                        // succeeds. With no focus or an empty list, the generic ERG menu opens
                        // instead.
                        bool hasSelection = this.HMTreeView.Focus() && Workspace.SelectedHMList.Count != 0;
                        if (hasSelection)
                        {
                            TreeNode treeNode3 = this.HMTreeView.SelectedNode;
                            try
                            {
                                // For a root node the menu opens, and afterwards the Parent.Text
                                // access below runs on a null Parent. The empty catch then ends
                                // the case, so only the menu appears.
                                bool isRoot3 = treeNode3.Parent == null;
                                if (isRoot3)
                                {
                                    ergMenu ergMenu = new ergMenu();
                                    ergMenu.SetErg = this.ergList;
                                    ergMenu.SetGuide = this.guideList;
                                    ergMenu.SetIso = this.isoList;
                                    ergMenu.ShowDialog();
                                }
                                // A node whose parent is titled "Identification Number" sits two
                                // levels below a root. Climbing two parents reaches that root, and
                                // the root's Index selects the SelectedHMList entry. For example,
                                // root 2 > "Identification Number" > leaf gives selectedIndex 2.
                                bool isIdentification = treeNode3.Parent.Text == "Identification Number";
                                if (isIdentification)
                                {
                                    TreeNode parent = treeNode3.Parent;
                                    parent = parent.Parent;
                                    selectedIndex = parent.Index;
                                    SelectedHM selectedHM = (SelectedHM)Workspace.SelectedHMList[selectedIndex];
                                    ERG eRG = new ERG();
                                    eRG.SetID = selectedHM.Hm.ID;
                                    // The proper name is the first element returned by
                                    // Utilites.GetProper for the shipping name, turned into a
                                    // string. The ID and the three lists go to the ERG form with
                                    // type 0.
                                    eRG.SetProper = Utilites.GetProper(selectedHM.Hm.ShippingName)[0].ToString();
                                    eRG.SetErg = this.ergList;
                                    eRG.SetGuide = this.guideList;
                                    eRG.SetIso = this.isoList;
                                    eRG.SetType = 0;
                                    eRG.ShowDialog();
                                }
                                else
                                {
                                    // Any other child node, not under "Identification Number",
                                    // opens the generic menu with the same three lists.
                                    ergMenu ergMenu2 = new ergMenu();
                                    ergMenu2.SetErg = this.ergList;
                                    ergMenu2.SetGuide = this.guideList;
                                    ergMenu2.SetIso = this.isoList;
                                    ergMenu2.ShowDialog();
                                }
                            }
                            catch
                            {
                            }
                        }
                        else
                        {
                            ergMenu ergMenu3 = new ergMenu();
                            ergMenu3.SetErg = this.ergList;
                            ergMenu3.SetGuide = this.guideList;
                            ergMenu3.SetIso = this.isoList;
                            ergMenu3.ShowDialog();
                        }
                        break;
                    }
            }
        }

        /// <summary>
        /// Reads the default value of HKEY_CLASSES_ROOT\HTTP\shell\open\command, lowercases it and
        /// strips double quotes. If what is left does not end in "exe", it is cut just after the
        /// last ".exe". For example, "\"C:\Apps\Web.exe\" -- \"%1\"" becomes "c:\apps\web.exe --
        /// %1" and then "c:\apps\web.exe".
        /// </summary>
        private string getDefaultBrowser()
        {
            string result = string.Empty;
            RegistryKey registryKey = null;
            try
            {
                registryKey = Registry.ClassesRoot.OpenSubKey("HTTP\\shell\\open\\command", false);
                // A missing key leaves registryKey null and a missing value makes GetValue return
                // null. Either way ToString throws, and the finally below still runs before the
                // exception leaves the method.
                result = registryKey.GetValue(null).ToString().ToLower().Replace("\"", "");
                bool notExe = !result.EndsWith("exe");
                if (notExe)
                {
                    // If no ".exe" appears at all, LastIndexOf returns -1 and the cut keeps only
                    // the first three characters.
                    result = result.Substring(0, result.LastIndexOf(".exe") + 4);
                }
            }
            finally
            {
                // The key is closed whether or not reading it threw, and only if OpenSubKey
                // returned one.
                bool opened = registryKey != null;
                if (opened)
                {
                    registryKey.Close();
                }
            }
            return result;
        }

        /// <summary>
        /// Runs once per printed or previewed page. Each run draws the logo and the load name at
        /// the top, then hands the rest of the page to PrintHMLoad. PrintHMLoad decides from the
        /// shared cursors where to resume and whether another page follows.
        /// </summary>
        private void printDocument_PrintPage(object sender, PrintPageEventArgs e)
        {
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            this.printPreviewDialog.UseAntiAlias = true;
            string resourceName = "PritaVia.image.EzHazMatLogoFinalPNG.png";
            Assembly executingAssembly = Assembly.GetExecutingAssembly();
            // GetManifestResourceStream returns null when the name does not match an embedded
            // resource exactly, so the logo name must match the resource name built into the
            // assembly.
            Stream manifestResourceStream = executingAssembly.GetManifestResourceStream(resourceName);
            Bitmap bitmap = new Bitmap(manifestResourceStream);
            // The logo sits 100 units from the right edge and 27 from the bottom of the full page
            // bounds, not the margin bounds.
            e.Graphics.DrawImage(bitmap, (float)(this.printDocument.DefaultPageSettings.Bounds.Width - 100), (float)(this.printDocument.DefaultPageSettings.Bounds.Height - 27));
            // The page height comes from DefaultPageSettings.Bounds in hundredths of an inch. All
            // page-full checks in PrintHMLoad compare against this full height.
            float height = this.printDocument.DefaultPageSettings.Bounds.Height;
            float vSpace = 5f;
            float hSpace = 10f;
            float y = 0f;
            Font font = new Font("arial", 10f);
            SolidBrush solidBrush = new SolidBrush(Color.Black);
            // The load name is drawn at y = font.Height + 20. Content then starts 15 units lower,
            // which is 10 plus vSpace.
            y += font.Height + 20;
            e.Graphics.DrawString(this.LoadName.Text, font, solidBrush, 10f, y);
            y += 10f + vSpace;
            // PrintHMLoad can set e.HasMorePages and updates the cursor fields, so the next call
            // of this handler continues where this page stopped.
            this.PrintHMLoad(e.Graphics, font, solidBrush, height, y, vSpace, hSpace, e);
            solidBrush.Dispose();
            font.Dispose();
            manifestResourceStream.Close();
            bitmap.Dispose();
        }

        /// <summary>
        /// Fills one page from the cursor fields. It draws placards from PrintPlacardIndex and
        /// materials of the first placard from PrintHMListIndex, then warnings from
        /// PrintWarningsIndex. When the page fills, it stores where to resume and sets
        /// e.HasMorePages. Y is a local copy, so the caller's value is never changed.
        /// </summary>
        private void PrintHMLoad(Graphics g, Font HeaderFont, Brush HeaderBrush, float pageHeight, float Y, float Vspace, float Hspace, PrintPageEventArgs e)
        {
            string text = string.Empty;
            bool hasPlacards = this.g_PlacardList.Count > 0;
            if (hasPlacards)
            {
                int i;
                // The loop resumes at PrintPlacardIndex. Setting that cursor to
                // g_PlacardList.Count skips the placards entirely.
                for (i = this.PrintPlacardIndex; i < this.g_PlacardList.Count; i++)
                {
                    Placard placard = (Placard)this.g_PlacardList[i];
                    // When done is true, this placard's image and caption are still to be drawn.
                    // When false, they were drawn on an earlier page and only its remaining
                    // materials continue here.
                    if (this.done)
                    {
                        // A placard block takes 100 + Hspace in height, which is 110 with the
                        // values from PrintPage. If that passes the page height, the next page
                        // resumes with this placard's materials.
                        this.PrintPlacard(g, placard, Y);
                        text = placard.s_ClassName + " Covers:";
                        // The caption goes at x = 100 + Hspace, which is 110 with PrintPage's
                        // values, and 40 units below the placard top, to the right of the image
                        // that PrintSinglePlacard draws at x = 10.
                        g.DrawString(text, HeaderFont, HeaderBrush, (float)(100 + Hspace), Y + 40f);
                        Y += 100f + Hspace;
                        bool pageFull = Y > pageHeight;
                        if (pageFull)
                        {
                            e.HasMorePages = true;
                            this.PrintPlacardIndex = i;
                            this.PrintHMListIndex = 0;
                            this.done = false;
                            return;
                        }
                    }
                    bool hasMaterials = placard.a_HmList.Count > 0;
                    if (hasMaterials)
                    {
                        // Materials resume at PrintHMListIndex. This matters only for the first
                        // placard on a resumed page, because the index is reset to 0 before each
                        // following placard.
                        for (int j = this.PrintHMListIndex; j < placard.a_HmList.Count; j++)
                        {
                            SelectedHM selectedHM = (SelectedHM)placard.a_HmList[j];
                            // Each line is the GetDesc text, two spaces, and the weight followed
                            // by " Lbs", drawn at x = 10.
                            string s = this.GetDesc(selectedHM) + "  " + selectedHM.Weight.ToString() + " Lbs";
                            g.DrawString(s, HeaderFont, HeaderBrush, 10f, Y);
                            Y += HeaderFont.Height + Vspace;
                            // A page break comes once less than 100 units would remain below the
                            // next line. For example, with pageHeight 1100 and Y reaching 1005,
                            // 1105 > 1100 ends the page.
                            bool nearPageEnd = Y + 100f > pageHeight;
                            if (nearPageEnd)
                            {
                                e.HasMorePages = true;
                                // If the break follows the placard's last material, the next page
                                // starts at the next placard with done true, so that placard's
                                // image is drawn. Otherwise it stays on this placard at the next
                                // material with done false, so the image is not drawn again.
                                bool lastMaterial = j + 1 == placard.a_HmList.Count;
                                if (lastMaterial)
                                {
                                    this.PrintPlacardIndex = i + 1;
                                    this.PrintHMListIndex = 0;
                                    this.done = true;
                                    return;
                                }
                                this.PrintPlacardIndex = i;
                                this.PrintHMListIndex = j + 1;
                                this.done = false;
                                return;
                            }
                        }
                    }
                    // The placard is finished, so its material cursor is cleared and the next
                    // placard gets its image drawn.
                    this.PrintHMListIndex = 0;
                    this.done = true;
                    // This check is skipped for the last placard, so warnings may begin on the
                    // current page below it.
                    bool overflow = Y > pageHeight && i + 1 != this.g_PlacardList.Count;
                    if (overflow)
                    {
                        e.HasMorePages = true;
                        this.PrintPlacardIndex = i + 1;
                        this.PrintHMListIndex = 0;
                        this.done = true;
                    }
                }
            }
            // Warnings are reached only when the placard loop ran to its end without returning,
            // whether on the first page or after a resume.
            bool hasWarnings = this.WarningsList.Count > 0;
            if (hasWarnings)
            {
                string text2 = null;
                // Warnings resume at PrintWarningsIndex, and they are drawn after all the
                // placards on the same page.
                for (int i = this.PrintWarningsIndex; i < this.WarningsList.Count; i++)
                {
                    text2 = (string)this.WarningsList[i];
                    g.DrawString(text2, HeaderFont, HeaderBrush, 10f, Y);
                    Y += HeaderFont.Height + Vspace;
                    bool pageFull = Y > pageHeight;
                    if (pageFull)
                    {
                        // When the warning that passed the page height is the last one, no new
                        // page is requested, because everything has been drawn.
                        bool lastWarning = i + 1 == this.WarningsList.Count;
                        if (!lastWarning)
                        {
                            this.PrintWarningsIndex = i + 1;
                            // Setting PrintPlacardIndex to Count makes the placard loop's start
                            // condition fail on the next page, so that page holds only the
                            // remaining warnings.
                            this.PrintPlacardIndex = this.g_PlacardList.Count;
                            e.HasMorePages = true;
                            return;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Chooses the embedded bitmap for one placard and passes it to PrintSinglePlacard. A class
        /// ID starting with "1" is matched on its first three characters. Any other ID is looked up
        /// in the shared ModuleSB.listType table, which is built on the first call and reused
        /// afterwards. The table maps 14 class strings to case numbers. A set b_Marked picks the
        /// "_WID" variant in most cases.
        /// </summary>
        private void PrintPlacard(Graphics g, Placard placard, float Y)
        {
            bool noTypeList = ModuleSB.listType == null;
            if (noTypeList)
            {
                // The table is created with capacity 30 and load factor 0.5. Once it is stored in
                // ModuleSB.listType it is not rebuilt, so any later change to the mapping must go
                // into this block.
                Hashtable hashtable = new Hashtable(30, 0.5f);
                hashtable.Add("2", 0);
                hashtable.Add("2.1", 1);
                hashtable.Add("2.2", 2);
                hashtable.Add("2.3", 3);
                hashtable.Add("3", 4);
                hashtable.Add("4.1", 5);
                hashtable.Add("4.2", 6);
                hashtable.Add("4.3", 7);
                hashtable.Add("5.1", 8);
                hashtable.Add("5.2", 9);
                hashtable.Add("6.1", 10);
                hashtable.Add("7", 11);
                hashtable.Add("8", 12);
                hashtable.Add("DANGEROUS", 13);
                ModuleSB.listType = hashtable;
            }
            string text = null;
            // IDs such as "1.4G" go to the explosive branch below. Substring(0, 3) there needs an
            // ID of at least three characters.
            bool isExplosive = placard.s_ClassID.StartsWith("1");
            if (!isExplosive)
            {
                string s_ClassID = placard.s_ClassID;
                if (s_ClassID != null)
                {
                    // The Hashtable indexer returns null for a missing key, so an unlisted class
                    // ID such as "9" draws no image. The caller still draws its "Covers:" caption.
                    object placardType = ModuleSB.listType[s_ClassID];
                    if (placardType != null)
                    {
                        // The table stores boxed ints, so this unboxing cast matches the values
                        // added above.
                        switch ((int)placardType)
                        {
                            // For cases 0 to 9 and 12, b_Marked picks the bitmap whose name ends
                            // in "_WID". PrintSinglePlacard then also whitens a box on it and
                            // prints the placard's ID.
                            case 0:
                                {
                                    bool b_Marked = placard.b_Marked;
                                    if (b_Marked)
                                    {
                                        this.PrintSinglePlacard(g, placard.a_HmList, placard, "OXYGEN_WID", Y);
                                    }
                                    else
                                    {
                                        this.PrintSinglePlacard(g, placard.a_HmList, placard, "OXYGEN", Y);
                                    }
                                    break;
                                }
                            case 1:
                                {
                                    bool b_Marked2 = placard.b_Marked;
                                    if (b_Marked2)
                                    {
                                        this.PrintSinglePlacard(g, placard.a_HmList, placard, "FLAMMABLE_GAS_WID", Y);
                                    }
                                    else
                                    {
                                        this.PrintSinglePlacard(g, placard.a_HmList, placard, "FLAMMABLE_GAS", Y);
                                    }
                                    break;
                                }
                            case 2:
                                {
                                    bool b_Marked3 = placard.b_Marked;
                                    if (b_Marked3)
                                    {
                                        this.PrintSinglePlacard(g, placard.a_HmList, placard, "NON_FLAMMABLE_GAS_WID", Y);
                                    }
                                    else
                                    {
                                        this.PrintSinglePlacard(g, placard.a_HmList, placard, "NON_FLAMMABLE_GAS", Y);
                                    }
                                    break;
                                }
                            case 3:
                                {
                                    bool b_Marked4 = placard.b_Marked;
                                    if (b_Marked4)
                                    {
                                        this.PrintSinglePlacard(g, placard.a_HmList, placard, "POISON_GAS_WID", Y);
                                    }
                                    else
                                    {
                                        this.PrintSinglePlacard(g, placard.a_HmList, placard, "POISON_GAS", Y);
                                    }
                                    break;
                                }
                            case 4:
                                {
                                    bool b_Marked5 = placard.b_Marked;
                                    if (b_Marked5)
                                    {
                                        this.PrintSinglePlacard(g, placard.a_HmList, placard, "FLAMMABLE_WID", Y);
                                    }
                                    else
                                    {
                                        this.PrintSinglePlacard(g, placard.a_HmList, placard, "FLAMMABLE", Y);
                                    }
                                    break;
                                }
                            case 5:
                                {
                                    bool b_Marked6 = placard.b_Marked;
                                    if (b_Marked6)
                                    {
                                        this.PrintSinglePlacard(g, placard.a_HmList, placard, "FLAMMABLE_SOLID_WID", Y);
                                    }
                                    else
                                    {
                                        this.PrintSinglePlacard(g, placard.a_HmList, placard, "FLAMMABLE_SOLID", Y);
                                    }
                                    break;
                                }
                            case 6:
                                {
                                    bool b_Marked7 = placard.b_Marked;
                                    if (b_Marked7)
                                    {
                                        this.PrintSinglePlacard(g, placard.a_HmList, placard, "SPONTANEOUSLY_COMBUSTIBLE_WID", Y);
                                    }
                                    else
                                    {
                                        this.PrintSinglePlacard(g, placard.a_HmList, placard, "SPONTANEOUSLY_COMBUSTIBLE", Y);
                                    }
                                    break;
                                }
                            case 7:
                                {
                                    bool b_Marked8 = placard.b_Marked;
                                    if (b_Marked8)
                                    {
                                        this.PrintSinglePlacard(g, placard.a_HmList, placard, "DANGEROUS_WHEN_WET_WID", Y);
                                    }
                                    else
                                    {
                                        this.PrintSinglePlacard(g, placard.a_HmList, placard, "DANGEROUS_WHEN_WET", Y);
                                    }
                                    break;
                                }
                            case 8:
                                {
                                    bool b_Marked9 = placard.b_Marked;
                                    if (b_Marked9)
                                    {
                                        this.PrintSinglePlacard(g, placard.a_HmList, placard, "OXIDIZER_WID", Y);
                                    }
                                    else
                                    {
                                        this.PrintSinglePlacard(g, placard.a_HmList, placard, "OXIDIZER", Y);
                                    }
                                    break;
                                }
                            case 9:
                                {
                                    bool b_Marked10 = placard.b_Marked;
                                    if (b_Marked10)
                                    {
                                        this.PrintSinglePlacard(g, placard.a_HmList, placard, "ORGANIC_PEROXIDE_WID", Y);
                                    }
                                    else
                                    {
                                        this.PrintSinglePlacard(g, placard.a_HmList, placard, "ORGANIC_PEROXIDE", Y);
                                    }
                                    break;
                                }
                            case 10:
                                {
                                    // b_PIH is tested only for null, so any non-null value counts
                                    // as present. The four branches cover every combination of
                                    // b_PIH and b_Marked, so when the last test is reached it is
                                    // always true.
                                    bool pihUnmarked = placard.b_PIH != null && !placard.b_Marked;
                                    if (pihUnmarked)
                                    {
                                        this.PrintSinglePlacard(g, placard.a_HmList, placard, "PIH", Y);
                                    }
                                    else
                                    {
                                        bool pihMarked = placard.b_PIH != null && placard.b_Marked;
                                        if (pihMarked)
                                        {
                                            this.PrintSinglePlacard(g, placard.a_HmList, placard, "PIH_WID", Y);
                                        }
                                        else
                                        {
                                            bool poisonMarked = placard.b_PIH == null && placard.b_Marked;
                                            if (poisonMarked)
                                            {
                                                this.PrintSinglePlacard(g, placard.a_HmList, placard, "POISON_WID", Y);
                                            }
                                            else
                                            {
                                                bool poisonUnmarked = placard.b_PIH == null && !placard.b_Marked;
                                                if (poisonUnmarked)
                                                {
                                                    this.PrintSinglePlacard(g, placard.a_HmList, placard, "POISON", Y);
                                                }
                                            }
                                        }
                                    }
                                    break;
                                }
                            case 11:
                                {
                                    // RADIOACTIVE and DANGEROUS use one bitmap whatever b_Marked
                                    // is. PrintSinglePlacard still adds the white box and ID when
                                    // b_Marked is set.
                                    this.PrintSinglePlacard(g, placard.a_HmList, placard, "RADIOACTIVE", Y);
                                    break;
                                }
                            case 12:
                                {
                                    bool b_Marked11 = placard.b_Marked;
                                    if (b_Marked11)
                                    {
                                        this.PrintSinglePlacard(g, placard.a_HmList, placard, "CORROSIVE_WID", Y);
                                    }
                                    else
                                    {
                                        this.PrintSinglePlacard(g, placard.a_HmList, placard, "CORROSIVE", Y);
                                    }
                                    break;
                                }
                            case 13:
                                {
                                    this.PrintSinglePlacard(g, placard.a_HmList, placard, "DANGEROUS", Y);
                                    break;
                                }
                        }
                    }
                }
            }
            else
            {
                // Only "1.4", "1.5" and "1.6" have bitmaps here. Any other three-character prefix,
                // such as "1.1", draws no image.
                text = placard.s_ClassID.Substring(0, 3);
                string text2 = text;
                if (text2 != null)
                {
                    if (text2 == "1.4")
                    {
                        this.PrintSinglePlacard(g, placard.a_HmList, placard, "EXPLOSIVE_1.4", Y);
                    }
                    else if (text2 == "1.5")
                    {
                        this.PrintSinglePlacard(g, placard.a_HmList, placard, "EXPLOSIVE_1.5", Y);
                    }
                    else if (text2 == "1.6")
                    {
                        this.PrintSinglePlacard(g, placard.a_HmList, placard, "EXPLOSIVE_1.6", Y);
                    }
                }
            }
        }

        /// <summary>
        /// Builds the resource name "PritaVia.image." + file + ".bmp", so "FLAMMABLE_WID" loads
        /// "PritaVia.image.FLAMMABLE_WID.bmp". The image is drawn at its native size at x = 10 and
        /// the given Y. The bitmap and stream are released before returning.
        /// </summary>
        private void PrintSinglePlacard(Graphics g, ArrayList HMList, Placard placard, string file, float Y)
        {
            string text = "PritaVia.image.";
            text += file;
            text += ".bmp";
            Assembly executingAssembly = Assembly.GetExecutingAssembly();
            // A file name with no matching embedded .bmp makes this return null.
            Stream manifestResourceStream = executingAssembly.GetManifestResourceStream(text);
            Bitmap bitmap = new Bitmap(manifestResourceStream);
            g.DrawImage(bitmap, 10f, Y);
            bool b_Marked = placard.b_Marked;
            if (b_Marked)
            {
                // The white rectangle is drawn before the ID, so the ID text sits on the white
                // patch instead of the bitmap's artwork.
                this.PrintDrawRectangle(g, Y);
                this.PrintDrawID(g, placard.s_ID, Y);
            }
            bitmap.Dispose();
            manifestResourceStream.Close();
        }

        /// <summary>
        /// Drops the first two characters with Strings.Right(ID, Len - 2), so "UN1203" prints
        /// "1203". An ID shorter than two characters gives a negative length. The text is bold
        /// 13-point Arial at x = 40, 46 units below the placard top.
        /// </summary>
        private void PrintDrawID(Graphics g, string ID, float Y)
        {
            string text = ID;
            text = Strings.Right(ID, Strings.Len(ID) - 2);
            Font font = new Font("Arial", 13f, FontStyle.Bold);
            SolidBrush solidBrush = new SolidBrush(Color.Black);
            g.DrawString(text, font, solidBrush, 40f, Y + 46f);
            font.Dispose();
            solidBrush.Dispose();
        }

        /// <summary>
        /// Moves the shared IDRect to x = 36 and y = Y + 42 and fills it with white. Its width and
        /// height stay as they were. The offsets sit 4 units up and left of PrintDrawID's text
        /// position, so the ID lands inside the box.
        /// </summary>
        private void PrintDrawRectangle(Graphics g, float Y)
        {
            SolidBrush solidBrush = new SolidBrush(Color.White);
            this.IDRect.X = 36;
            // In the checked context, a Y value too large for an int throws OverflowException when
            // it is cast or when 42 is added.
            this.IDRect.Y = checked((int)Y + 42);
            g.FillRectangle(solidBrush, this.IDRect);
            solidBrush.Dispose();
        }

        /// <summary>
        /// Writes the current load without a dialog and reports the outcome to the user. It returns
        /// false when LoadName is empty or any step throws, and true after a successful write.
        /// </summary>
        private bool AutoSaveFile()
        {
            bool hasLoad = this.LoadName.Text != "";
            if (!hasLoad)
            {
                return false;
            }
            try
            {
                // The extension is appended to LoadName.Text itself, so the text box shows it
                // afterwards and a second call appends it again, for example "Load1.ezh.ezh". The
                // name is a relative path, so the file lands in the process's current directory.
                this.LoadName.Text = this.LoadName.Text + ".ezh";
                string fileName = this.LoadName.Text;
                // false makes StreamWriter overwrite an existing file of the same name instead of
                // appending.
                StreamWriter streamWriter = new StreamWriter(fileName, false);
                this.ParseSaveFile(ref streamWriter);
                streamWriter.Close();
                try
                {
                    MessageDialog ezMSG = new MessageDialog();
                    ezMSG.OK();
                    ezMSG.MSG = "Your current load has been saved!";
                    ezMSG.INFORMATION();
                    ezMSG.ShowDialog();
                    ezMSG.Dispose();
                }
                catch
                {
                    MessageBox.Show("Your current load has been saved!", "Message!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                }
            }
            catch (Exception ex)
            {
                try
                {
                    MessageDialog ezMSG2 = new MessageDialog();
                    ezMSG2.OK();
                    ezMSG2.MSG = ex.Message;
                    ezMSG2.ERROR();
                    ezMSG2.ShowDialog();
                    ezMSG2.Dispose();
                }
                catch
                {
                    MessageBox.Show(ex.Message, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                }
                // A failure after the rename above still leaves ".ezh" on LoadName.Text.
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns the second-to-last part of globalFilePath after splitting on '.' and the folder separator.
        /// "C:\loads\truck1.ezh" splits into C:, loads, truck1, ezh and gives "truck1". A path
        /// without an extension, such as "C:\loads\truck1", gives "loads". Fewer than two parts
        /// gives "". Both values of type read the same path.
        /// </summary>
        private string SetFileName(bool type)
        {
            string result = null;
            char[] separators = new char[]
            {
                '.',
                System.IO.Path.DirectorySeparatorChar
            };
            string[] parts = null;
            if (type)
            {
                result = this.globalFilePath;
            }
            if (!type)
            {
                result = this.globalFilePath;
            }
            // globalFilePath must not be null here. Split keeps empty entries, so "C:\loads\"
            // gives C:, loads and "" and returns "loads". A dot in a folder name also splits:
            // "C:\my.dir\truck" gives "dir".
            parts = result.Split(separators);
            bool hasName = parts.Length >= 2;
            if (hasName)
            {
                result = parts[parts.Length - 2];
                return result;
            }
            return "";
        }

        /// <summary>
        /// Asks for a path and writes the load there. It returns true only after a write, and false
        /// when the list is empty, the dialog is cancelled or the path is empty. Exceptions from
        /// creating or writing the file are not caught here. They reach the caller, and the
        /// toolbar's save case shows them.
        /// </summary>
        private bool SaveFile()
        {
            bool hasMaterials = Workspace.SelectedHMList.Count > 0;
            bool result;
            if (hasMaterials)
            {
                string text = string.Empty;
                SaveFileDialog saveFileDialog = new SaveFileDialog();
                saveFileDialog.SetTypeOfFile = "*.ezh";
                // The dialog is offered the "*.ezh" pattern and starts from the current load name.
                saveFileDialog.SetFile = this.LoadName.Text;
                DialogResult dialogResult = saveFileDialog.ShowDialog();
                // Path is read before the result is checked. On Cancel it is ignored.
                text = saveFileDialog.Path;
                bool cancelled = dialogResult == DialogResult.Cancel;
                if (cancelled)
                {
                    result = false;
                }
                else
                {
                    bool hasPath = text != "";
                    if (hasPath)
                    {
                        // false makes StreamWriter replace an existing file at the chosen path.
                        StreamWriter streamWriter = new StreamWriter(text, false);
                        this.ParseSaveFile(ref streamWriter);
                        streamWriter.Close();
                        // FileFullPath is updated only after the writer has closed without
                        // throwing.
                        this.FileFullPath = text;
                        result = true;
                    }
                    else
                    {
                        result = false;
                    }
                }
            }
            else
            {
                try
                {
                    MessageDialog ezMSG = new MessageDialog();
                    ezMSG.OK();
                    ezMSG.MSG = "Cannot save! empy or no load!";
                    ezMSG.EXCLAMATION();
                    ezMSG.ShowDialog();
                    ezMSG.Dispose();
                }
                catch
                {
                    MessageBox.Show("Cannot save! empty or no load!", "Error!", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                }
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Writes one line per entry of Workspace.SelectedHMList, with 34 fields separated by '|'.
        /// The order is: fourteen HM fields, ClassName, five flags (Bulk, RQ, LastContained,
        /// MarinePollutant, LimitedQuantity), Weight, PIH, then eleven flags from IsFivePIH to
        /// Water, and Reference last. Flags are written as "true" or "false". Any reader must split
        /// in this order. A field containing '|' or a line break shifts every later field. The
        /// caller owns and closes the writer.
        /// </summary>
        private void ParseSaveFile(ref StreamWriter str)
        {
            string text = null;
            for (int num = 0; num < Workspace.SelectedHMList.Count; num++)
            {
                // text is reset for each entry. C# concatenation treats null as an empty string,
                // so null HM fields become empty fields and do not throw.
                text = null;
                SelectedHM selectedHM = (SelectedHM)Workspace.SelectedHMList[num];
                HM hM = selectedHM.Hm;
                text += hM.Symbols + "|";
                text += hM.ShippingName + "|";
                text += hM.ClassID + "|";
                text += hM.ID + "|";
                text += hM.PG + "|";
                text += hM.Label + "|";
                text += hM.Provisions + "|";
                text += hM.Packaging_exceptions + "|";
                text += hM.Packaging_non_bulk + "|";
                text += hM.Packaging_bulk + "|";
                text += hM.QuantityLimitations_passengerAircraftRail + "|";
                text += hM.QuantityLimitations_CargoAirOnly + "|";
                text += hM.VesselStowage_location + "|";
                text += hM.VesselStowage_other + "|";
                // ClassName comes from the SelectedHM, not from the HM record, and follows the
                // fourteen HM fields.
                text += selectedHM.ClassName + "|";
                bool bulk = selectedHM.Bulk;
                if (bulk)
                {
                    text += "true|";
                }
                else
                {
                    text += "false|";
                }
                bool rQ = selectedHM.RQ;
                if (rQ)
                {
                    text += "true|";
                }
                else
                {
                    text += "false|";
                }
                bool lastContained = selectedHM.LastContained;
                if (lastContained)
                {
                    text += "true|";
                }
                else
                {
                    text += "false|";
                }
                bool marinePollutant = selectedHM.MarinePollutant;
                if (marinePollutant)
                {
                    text += "true|";
                }
                else
                {
                    text += "false|";
                }
                bool limitedQuantity = selectedHM.LimitedQuantity;
                if (limitedQuantity)
                {
                    text += "true|";
                }
                else
                {
                    text += "false|";
                }
                // Weight is written in its ToString form, the same form that PrintHMLoad prints
                // before " Lbs".
                text = text + selectedHM.Weight.ToString() + "|";
                // A null PIH and an empty PIH both produce an empty field, so a reader cannot tell
                // them apart.
                bool noPIH = selectedHM.PIH == null;
                if (noPIH)
                {
                    text += "|";
                }
                else
                {
                    text += selectedHM.PIH + "|";
                }
                // IsFivePIH starts the block of eleven flags that sits between PIH and Reference.
                bool isFivePIH = selectedHM.IsFivePIH;
                if (isFivePIH)
                {
                    text += "true|";
                }
                else
                {
                    text += "false|";
                }
                bool dWW = selectedHM.DWW;
                if (dWW)
                {
                    text += "true|";
                }
                else
                {
                    text += "false|";
                }
                bool table = selectedHM.Table1;
                if (table)
                {
                    text += "true|";
                }
                else
                {
                    text += "false|";
                }
                bool liquid = selectedHM.Liquid;
                if (liquid)
                {
                    text += "true|";
                }
                else
                {
                    text += "false|";
                }
                bool toxic = selectedHM.Toxic;
                if (toxic)
                {
                    text += "true|";
                }
                else
                {
                    text += "false|";
                }
                bool poison = selectedHM.Poison;
                if (poison)
                {
                    text += "true|";
                }
                else
                {
                    text += "false|";
                }
                bool secondaryPoison = selectedHM.SecondaryPoison;
                if (secondaryPoison)
                {
                    text += "true|";
                }
                else
                {
                    text += "false|";
                }
                bool mixtureOrSolution = selectedHM.MixtureOrSolution;
                if (mixtureOrSolution)
                {
                    text += "true|";
                }
                else
                {
                    text += "false|";
                }
                bool cyan = selectedHM.Cyan;
                if (cyan)
                {
                    text += "true|";
                }
                else
                {
                    text += "false|";
                }
                bool acid = selectedHM.Acid;
                if (acid)
                {
                    text += "true|";
                }
                else
                {
                    text += "false|";
                }
                bool water = selectedHM.Water;
                if (water)
                {
                    text += "true|";
                }
                else
                {
                    text += "false|";
                }
                // Reference closes the line without a trailing '|'. WriteLine supplies the line
                // terminator that separates one material from the next.
                text += selectedHM.Reference;
                str.WriteLine(text);
            }
        }
    }
}
