/*
 * Runs the main window's actions: the toolbar buttons, the load tree, the settings dialog, the
 * emergency guide and a practice mode that adds random materials. Each toolbar button is prepared
 * in its Load handler with tooltip text, its own setup call and the form colour. Its Click and
 * Enter-key handlers call KillSplash first and then run one action inside a try, so an error never
 * reaches the form. The current load is held twice, as Workspace.SelectedHMList and as root nodes
 * of HMTreeView. The code that adds, clears or looks up materials keeps both in the same order,
 * because a tree index is used as a list index. A colour chosen in settings flows through
 * BackColor into BackColorChanged, which recolours every control, and closing the form kills the
 * whole process.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Media;
using System.Diagnostics;
using Microsoft.Win32;
using System.Security.Cryptography;
using Obmevel.PDF;
using System.Drawing.Printing;
namespace PritaVia
{
    /// <summary>
    /// Summary description for ZalbeRo.
    /// </summary>
    public partial class EZHazMat : System.Windows.Forms.Form
    {
        
        /// <summary>
        /// Opens the emergency guide for the material picked in the load tree, or the general guide
        /// menu when no identification number is picked. Any error is swallowed, so a failed lookup
        /// just shows nothing.
        /// </summary>
        private void OpenERG()
        {

            // Position of the chosen material among the tree's root nodes, used later as its list
            // index. It stays 0 on every path that does not reach a selected identification
            // number.
            int index = 0;


            // Focus() returns true only when the tree actually takes focus. An empty load always
            // goes straight to the general menu.
            if (HMTreeView.Focus() && Workspace.SelectedHMList.Count != 0)
            {
                // Everything from here on runs inside the try below, so a failed cast or
                // out-of-range index during the lookup ends in the empty catch and no guide window
                // opens.
                TreeNode node = HMTreeView.SelectedNode;
                try
                {
                    // A root node is a material itself rather than a number, so the general menu
                    // is offered instead of a single-material guide.
                    if (node.Parent == null)
                    {
                        // The general menu and the single-material guide get the same three lists,
                        // ergList, guideList and isoList, through their setters before being
                        // shown.
                        ergMenu ergmenu = new ergMenu();
                        ergmenu.SetErg = ergList;
                        ergmenu.SetGuide = guideList;
                        ergmenu.SetIso = isoList;
                        ergmenu.ShowDialog();
                    }

                    // The tree is read as material node, then an "Identification Number" child,
                    // then the number itself. Only a selected number node opens the guide for one
                    // material.
                    if (node.Parent.Text == "Identification Number")
                    {

                        // Starts the climb from the "Identification Number" node, one level above
                        // the selected number.
                        TreeNode tn = node.Parent;


                        // Going up twice from the number reaches the top-level material node.
                        tn = tn.Parent;


                        // The material node's position among the root nodes is used as its index
                        // in Workspace.SelectedHMList. Tree order and list order must stay in
                        // step, or the wrong material's guide opens.
                        index = tn.Index;

                        // The entry is cast to SelectedHM because the list holds SelectedHM
                        // objects. Example: with three materials loaded, a number under the second
                        // root node gives tn.Index 1 and reads list entry 1.
                        SelectedHM shm = (SelectedHM)Workspace.SelectedHMList[index];

                        // A new guide window is made on every call and filled through its setters
                        // before ShowDialog, so every value is in place before it is shown.
                        ERG erg = new ERG();

                        // The number and the proper name both come from the same SelectedHM entry,
                        // so they always describe one material.
                        erg.SetID = shm.Hm.ID;
                        // Only the first proper name returned for the shipping name goes to the
                        // guide.
                        erg.SetProper = Utilites.GetProper(shm.Hm.ShippingName)[0].ToString();
                        erg.SetErg = ergList;
                        erg.SetGuide = guideList;
                        erg.SetIso = isoList;
                        erg.SetType = 0;

                        // ShowDialog is modal, so OpenERG returns only after the guide window is
                        // closed.
                        erg.ShowDialog();

                    }
                    else
                    {
                        // Any other child of a material, such as a detail that is not an
                        // identification number, also opens the general menu.
                        ergMenu ergmenu = new ergMenu();
                        ergmenu.SetErg = ergList;
                        ergmenu.SetGuide = guideList;
                        ergmenu.SetIso = isoList;
                        ergmenu.ShowDialog();
                    }

                }
                catch
                {
                }
            }
            else
            {
                // Reached when the tree cannot take focus or the load is empty. No tree node is
                // read on this path.
                ergMenu ergmenu = new ergMenu();
                ergmenu.SetErg = ergList;
                ergmenu.SetGuide = guideList;
                ergmenu.SetIso = isoList;
                ergmenu.ShowDialog();
            }
        }

        /// <summary>
        /// Ends the whole process when the main form closes, so no other open window or thread
        /// keeps the program alive. A failure to kill is ignored.
        /// </summary>
        private void EZHazMat_Closed(object sender, System.EventArgs e)
        {
            // GetCurrentProcessId returns an unsigned id. It is cast to int because
            // Process.GetProcessById takes an int.
            uint pid = GetCurrentProcessId();

            Process MyProcess = Process.GetProcessById((int)pid);
            try
            {
                // Kill ends the process at once, without the usual orderly shutdown, so nothing
                // queued after this handler gets to run.
                MyProcess.Kill();
            }
            catch
            {
            }
        }




        
        /// <summary>
        /// Practice mode. Each call adds at most one random material from the table to the current
        /// load, shows the "guess the placard" prompt and refreshes placards and messages. The loop
        /// stops after the first material is added or when segregation rejects the pick.
        /// </summary>
        private void LoadRandomMaterials()
        {
            // testingIt is set to true just above, so the block below always runs.
            bool testingIt = true;

            if (testingIt)
            {

                // The prompt text. A bulk note may be added to it for the picked material before
                // it is shown.
                string samp = "Guess what placard(s) if any!"; //Sample Text


                ArrayList placardList = new ArrayList();

                // d is reused for every random roll below. Each roll overwrites it before it is
                // tested.
                int d = 0;

                // These flags are local, so they describe only the material picked in this call,
                // not the whole load.
                bool corrPO = false;
                bool hasAcid = false;
                bool hasCyan = false;


                // rand gives the weight, rand2 the table row, rand3 the try count, rand4 the
                // seven-digit number and rand5 the flag rolls.
                Random rand = new Random();
                Random rand2 = new Random();
                Random rand3 = new Random();
                Random rand4 = new Random();
                Random rand5 = new Random();


                // Random.Next(5, 5) returns 5, so the loop makes at most five tries. If all five
                // rows lack an identification number, nothing is added, no prompt is shown and
                // placards are not refreshed.
                for (int i = 0; i < rand3.Next(5, 5); i++)
                {
                    //GENERATE RANDOM MATERIAL

                    HM hm = (HM)HMTableList[rand2.Next(HMTableList.Count)];
                    // Table rows without an identification number are skipped, and the loop moves
                    // on to the next try.
                    if (hm.ID != null && hm.ID != "")
                    {

                        // corrPO is set by form. A corrosive liquid sets it, a corrosive solid
                        // clears it, and a corrosive that is neither keeps it false. The poison
                        // test below runs afterwards and overrides this result.
                        if (Utilites.IsCorrosive(hm) && Utilites.IsLiquid(hm))
                        {
                            corrPO = true;
                        }
                        else if (Utilites.IsCorrosive(hm) && Utilites.IsSolid(hm))
                        {
                            corrPO = false;
                        }

                        if (Utilites.IsPoison(hm) && Utilites.IsLiquid(hm) && hm.PG == "I" && Utilites.IsPIH(hm.Provisions) == "1")
                        {
                            corrPO = true;
                        }
                        else if (Utilites.IsPoison(hm) && Utilites.IsSolid(hm) && hm.PG == "I" && Utilites.IsPIH(hm.Provisions) == "1")
                        {
                            corrPO = false;
                        }


                        // Both tests look only at the shipping name text. The results go to
                        // Segregate and are stored with the material.
                        if (HasAcid(hm.ShippingName))
                        {
                            hasAcid = true;
                        }
                        if (HasCyan(hm.ShippingName))
                        {
                            hasCyan = true;
                        }

                        // The subsidiary list is built before Segregate, so it exists even for a
                        // pick that is then rejected. For an accepted pick it sets hasSubsidiary
                        // and is stored in the SelectedHM.
                        ArrayList subList = Utilites.GetListOfSubs(hm);


                        // Checks the pick against the materials already in the load. A true result
                        // ends the call without adding anything.
                        if (Segregate(hm, Workspace.SelectedHMList, corrPO, true, hasAcid, hasCyan) == true)
                        {
                            // break leaves the for loop, so a rejected pick gets no further tries,
                            // no prompt and no placard refresh.
                            break;
                        }


                        // Per-material flags. Each starts false or null and is changed only by the
                        // rolls and class rules below. They are passed to the SelectedHM
                        // constructor in a fixed order.
                        bool IsPIH = false;
                        bool IsBulk = false;
                        bool IsMarPoll = false;
                        bool isBlank = false;
                        bool has_II_Poison = false;
                        bool isLimitedQty = false;
                        string PIH = null;
                        bool hasSubsidiary = false;
                        bool has_primaryPoison = false;
                        bool isExempt = false;
                        string toxOrPoi = null;
                        bool hasITPoison = false;
                        bool hasDWWPoison = false;
                        bool hasSecondarySpecial = false;
                        bool color = false;


                        // The PIH code from the special provisions drives both IsPIH and, for code
                        // "5", the primary-poison choice below.
                        PIH = Utilites.IsPIH(hm.Provisions);

                        if (PIH == "5")
                        {
                            d = rand5.Next(0, 1);
                            if (d == 0)
                            {
                                has_primaryPoison = false;
                            }
                            else
                            {
                                has_primaryPoison = true;
                            }

                        }


                        // Only these codes, or a primary poison picked for code "5", count as
                        // poison inhalation hazard.
                        if (PIH == "1" || PIH == "2" || PIH == "3" || PIH == "4" || PIH == "6" || PIH == "13" || has_primaryPoison)
                        {
                            IsPIH = true;
                        }

                        // IsToxicOrPoison is compared against null, "toxic" and "poison". Any
                        // other value leaves both flags false.
                        toxOrPoi = Utilites.IsToxicOrPoison(hm.ShippingName);

                        if (toxOrPoi == null)
                        {
                            hasITPoison = false;
                            hasDWWPoison = false;

                        }
                        else if (toxOrPoi == "toxic")
                        {
                            hasITPoison = true;
                        }
                        else if (toxOrPoi == "poison")
                        {
                            hasDWWPoison = true;
                        }

                        // Any non-null result from IsSecondaryPoison counts as a secondary poison.
                        // The value itself is not kept.
                        if (Utilites.IsSecondaryPoison(hm) == null)
                        {
                            has_II_Poison = false;
                        }
                        else
                        {
                            has_II_Poison = true;
                        }


                        // Next(1, 8) returns 1 to 7, so about one pick in seven is bulk. The class
                        // rules below can still turn bulk off.
                        d = rand5.Next(1, 8);

                        // Example: a roll of 2 out of 1 to 7 marks the pick as bulk.
                        if (d == 2)
                        {
                            IsBulk = true;
                        }

                        // Returns 1 to 199, so marine pollutant comes up about once in 199 picks.
                        d = rand5.Next(1, 200);
                        if (d == 5)
                        {
                            IsMarPoll = true;
                        }

                        // Returns 1 to 29, so the colour flag is set about once in 29 picks.
                        d = rand5.Next(1, 30);
                        if (d == 8)
                        {
                            color = true;
                        }

                        // Limited quantity also comes up about once in 29 picks.
                        d = rand5.Next(1, 30);
                        if (d == 9)
                        {
                            isLimitedQty = true;
                        }
                        d = rand5.Next(1, 20);
                        if (d == 3)
                        {
                            isExempt = false;
                        }

                        // Class 1 and class 7 materials are never marked bulk, whatever the roll
                        // above gave.
                        if (hm.ClassID.StartsWith("1") || hm.ClassID == "7")
                        {
                            // StartsWith("1") matches every class 1 division, such as "1.1" or
                            // "1.4", while class 7 must match exactly. Because this runs after the
                            // bulk roll, it always wins over it.
                            IsBulk = false;
                        }

                        // Class 6.2 materials are never bulk, marine pollutant or blank.
                        if (hm.ClassID == "6.2")
                        {
                            IsMarPoll = false;
                            IsBulk = false;
                            isBlank = false;
                        }
                        if (Utilites.IsPoison(hm) && hm.PG == "I")
                        {
                            IsMarPoll = false;
                        }
                        // This runs after IsPIH is final, so any PIH code in the accepted list
                        // also clears marine pollutant.
                        if (IsPIH)
                        {
                            IsMarPoll = false;
                        }


                        // hasSubsidiary is true only when GetListOfSubs returned at least one
                        // entry. An empty list leaves it false.
                        if (subList.Count > 0)
                        {
                            hasSubsidiary = true;
                        }


                        // The IsSecondaryDWW result is stored unchanged as hasSecondarySpecial.
                        hasSecondarySpecial = Utilites.IsSecondaryDWW(hm);


                        // Weight is 20 to 1199. The last argument is a seven-digit number from
                        // 1000000 to 8999999.
                        SelectedHM shm = new SelectedHM(hm, GetClassName(hm, has_primaryPoison),
                            IsBulk, isLimitedQty, isBlank, color, IsMarPoll, rand.Next(20, 1200),
                            PIH, has_primaryPoison, hasSecondarySpecial, Utilites.IsTable1(hm), subList, corrPO, hasITPoison, hasDWWPoison, has_II_Poison, hasSubsidiary, hasAcid,
                            hasCyan, isExempt, rand4.Next(1000000, 9000000).ToString());

                        // The material is added to the list before the tree. AddToHMTreeView keeps
                        // the tree order matching the list order that OpenERG relies on.
                        Workspace.SelectedHMList.Add(shm);

                        // The tree node is added after the list entry, so the new root node's
                        // index equals the list index of shm, as the index lookup in OpenERG
                        // requires.
                        AddToHMTreeView(shm);

                        // Only bulk is revealed in the prompt. The other random flags are left for
                        // the user to work out.
                        if (IsBulk)
                        {
                            // Example: a bulk pick with ID 1234 gives the prompt "Guess what
                            // placard(s) if any! Note: 1234 is a bulk shipment".
                            samp = samp + " Note: " + shm.Hm.ID + " is a bulk shipment";
                        }

                        try
                        {
                            // If the custom message box fails, the standard MessageBox shows the
                            // same text instead.
                            MessageDialog em = new MessageDialog();
                            // The icon and button calls and the message are set before ShowDialog.
                            // Dispose is called after it because a form shown with ShowDialog is
                            // not disposed when it closes.
                            em.QUESTION();
                            em.OK();
                            em.MSG = samp;
                            em.ShowDialog();
                            em.Dispose();
                        }
                        catch
                        {
                            MessageBox.Show(samp, "ZalbeRo", MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                        }

                        // Placards and messages are rebuilt only after the prompt is dismissed, so
                        // the user answers before the new placards appear. By then both the list
                        // and the tree include shm.
                        LoadPlacards();
                        GetMessages();
                        // Resets the prompt text so the bulk note is not carried into the next
                        // prompt.
                        samp = "Guess what placard(s) if any!";

                        // Ends the loop after one added material, even when tries are left.
                        break;

                    }

                }
            }


        }

        /// <summary>
        /// Empties both the tree and the load list, then refreshes placards and messages so they
        /// show an empty load.
        /// </summary>
        private void ClearRandomMaterials()
        {
            // The tree is emptied before the list. Both must end empty together, so no tree index
            // can later point at an old list entry.
            if (HMTreeView.Nodes.Count > 0)
            {
                HMTreeView.Nodes.Clear();
            }

            // The list is cleared even when the tree was already empty, so a list left out of step
            // with the tree is still reset.
            Workspace.SelectedHMList.Clear();


            // Refreshing after both clears makes the placards and messages show an empty load.
            LoadPlacards();
            GetMessages();
        }
        /// <summary>
        /// Passes the form colour on to every panel, tree and toolbar button, so a single BackColor
        /// change recolours the whole window.
        /// </summary>
        private void EZHazMat_BackColorChanged(object sender, System.EventArgs e)
        {
            // Plain controls take this.BackColor directly. The toolbar buttons below take it
            // through SetBk.
            ToolBar.BackColor = this.BackColor;
            HMTreeView.BackColor = this.BackColor;
            placard_1.BackColor = this.BackColor;
            placard_2.BackColor = this.BackColor;
            placard_3.BackColor = this.BackColor;
            placard_4.BackColor = this.BackColor;
            PlacardPanel.BackColor = this.BackColor;
            WarningsTextBox.BackColor = this.BackColor;
            PlacardTreeView.BackColor = this.BackColor;
            AlternatePlacardLabel.BackColor = this.BackColor;
            AlternatePlacardTreeView.BackColor = this.BackColor;


            // Every toolbar button is recoloured here, the same SetBk call each button's Load
            // handler makes at start-up.
            ADD_HM.SetBk(this.BackColor);
            DELETE_HM_.SetBk(this.BackColor);
            EDIT_HM.SetBk(this.BackColor);
            INFO_.SetBk(this.BackColor);
            TABLE_.SetBk(this.BackColor);
            SAVE_LOAD.SetBk(this.BackColor);
            OPEN_LOAD.SetBk(this.BackColor);
            NEW_LOAD.SetBk(this.BackColor);
            DELETE_LOAD_.SetBk(this.BackColor);
            CLIPBOARD_.SetBk(this.BackColor);
            MANUAL.SetBk(this.BackColor);
            BOL_.SetBk(this.BackColor);
            INTERNET_.SetBk(this.BackColor);
            DATA_BASE_.SetBk(this.BackColor);
            SEND_MATERIAL_.SetBk(this.BackColor);
            RETREIVE_MATERIAL_.SetBk(this.BackColor);
            DELETE_DATA_BASE.SetBk(this.BackColor);
            ERG_.SetBk(this.BackColor);
            COMP_TABLE.SetBk(this.BackColor);
            GLOSSARY_.SetBk(this.BackColor);
            UNLOCK.SetBk(this.BackColor);
            SETTING.SetBk(this.BackColor);
            REPORT_.SetBk(this.BackColor);








            // Refresh repaints the form and its children at once, so the new colour shows without
            // waiting for the next paint.
            this.Refresh();
        }


        /// <summary>
        /// Saves the settings to HKEY_LOCAL_MACHINE only when the dialog returns OK. Each value
        /// name is the same text as its subkey path. Every key has its own try, so one failed
        /// write, for example with no rights to the machine hive, does not stop the others.
        /// </summary>
        private void OpenSetting()
        {
            DialogResult dr;

            // The settings dialog supplies every value written below through its properties and
            // getters.
            UserColor user = new UserColor();

            dr = user.ShowDialog();

            // Nothing is written unless the dialog returns OK. Cancel or closing leaves every
            // stored value and the window colour unchanged.
            if (dr == DialogResult.OK)
            {


                RegistryKey rk;

                try
                {
                    // The key is opened writable, and created only when it does not yet exist.
                    rk = Registry.LocalMachine.OpenSubKey("Software\\zalbero_checkNewVersionAtStartTime", true);
                    // OpenSubKey returns null when the key does not exist, which sends control to
                    // CreateSubKey.
                    if (rk == null)
                    {
                        rk = Registry.LocalMachine.CreateSubKey("Software\\zalbero_checkNewVersionAtStartTime");
                        // SetValue picks the registry value kind from the runtime type of
                        // checkNewVersion.
                        rk.SetValue("Software\\zalbero_checkNewVersionAtStartTime", user.checkNewVersion);
                        rk.Close();
                    }
                    else
                    {
                        rk.SetValue("Software\\zalbero_checkNewVersionAtStartTime", user.checkNewVersion);
                        rk.Close();
                    }
                }
                catch
                {
                }


                RegistryKey rk1;

                try
                {
                    // Same open-or-create steps as the block above, for the message box colour.
                    rk1 = Registry.LocalMachine.OpenSubKey("Software\\zalbero_msgBoxColorPref", true);
                    if (rk1 == null)
                    {
                        rk1 = Registry.LocalMachine.CreateSubKey("Software\\zalbero_msgBoxColorPref");
                        // Colours are stored as ARGB integers from ToArgb.
                        rk1.SetValue("Software\\zalbero_msgBoxColorPref", user.GetMsgColor.ToArgb());
                        rk1.Close();
                    }
                    else
                    {
                        rk1.SetValue("Software\\zalbero_msgBoxColorPref", user.GetMsgColor.ToArgb());
                        rk1.Close();
                    }
                }
                catch
                {
                }

                RegistryKey rk3;

                try
                {
                    // Open-or-create for the table colour, stored as an ARGB integer like the
                    // other colours.
                    rk3 = Registry.LocalMachine.OpenSubKey("Software\\zalbero_HMTableColorPref", true);
                    if (rk3 == null)
                    {
                        rk3 = Registry.LocalMachine.CreateSubKey("Software\\zalbero_HMTableColorPref");
                        rk3.SetValue("Software\\zalbero_HMTableColorPref", user.GetHMTableColor.ToArgb());
                        rk3.Close();
                    }
                    else
                    {
                        rk3.SetValue("Software\\zalbero_HMTableColorPref", user.GetHMTableColor.ToArgb());
                        rk3.Close();
                    }
                }
                catch
                {
                }


                RegistryKey rk4;

                try
                {
                    // Open-or-create for the dialog box colour. These colours are only stored here
                    // and are not applied to any open window.
                    rk4 = Registry.LocalMachine.OpenSubKey("Software\\zalbero_DialogBoxesColorPref", true);
                    if (rk4 == null)
                    {
                        rk4 = Registry.LocalMachine.CreateSubKey("Software\\zalbero_DialogBoxesColorPref");
                        rk4.SetValue("Software\\zalbero_DialogBoxesColorPref", user.GetDialogBoxesColor.ToArgb());
                        rk4.Close();
                    }
                    else
                    {
                        rk4.SetValue("Software\\zalbero_DialogBoxesColorPref", user.GetDialogBoxesColor.ToArgb());
                        rk4.Close();
                    }
                }
                catch
                {
                }

                RegistryKey rk5;

                try
                {
                    // The main colour is the only setting applied to this window at once. The
                    // others take effect only where they are read back.
                    rk5 = Registry.LocalMachine.OpenSubKey("Software\\zalbero_MainColorPref", true);
                    if (rk5 == null)
                    {
                        rk5 = Registry.LocalMachine.CreateSubKey("Software\\zalbero_MainColorPref");
                        rk5.SetValue("Software\\zalbero_MainColorPref", user.GetMainColor.ToArgb());
                        // Setting BackColor raises BackColorChanged, which repaints the window in
                        // the new main colour. It runs only if the registry write succeeded.
                        this.BackColor = user.GetMainColor;
                        rk5.Close();
                    }
                    else
                    {
                        rk5.SetValue("Software\\zalbero_MainColorPref", user.GetMainColor.ToArgb());
                        this.BackColor = user.GetMainColor;
                        rk5.Close();
                    }
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// A click on the toolbar closes the splash screen if it is still showing. Failures are
        /// ignored.
        /// </summary>
        private void ToolBar_Click(object sender, System.EventArgs e)
        {
            // IsSplash is cleared only after Close succeeds, so if Close throws, IsSplash stays
            // true and the next click tries again.
            if (IsSplash)
            {
                try
                {
                    splash.Close();
                    IsSplash = false;
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Clicks, mouse-downs, size changes and visibility changes on the form and its controls
        /// all call KillSplash, so almost any first action in the window runs it.
        /// </summary>
        private void PlacardTreeView_Click(object sender, System.EventArgs e)
        {
            KillSplash();
        }







        private void WarningsTextBox_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            KillSplash();
        }

        private void HMTreeView_Click(object sender, System.EventArgs e)
        {
            KillSplash();
        }

        private void AlternatePlacardTreeView_Click(object sender, System.EventArgs e)
        {
            KillSplash();
        }

        private void EZHazMat_SizeChanged(object sender, System.EventArgs e)
        {
            KillSplash();
        }

        private void PlacardTreeView_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            KillSplash();
        }

        private void EZHazMat_Click(object sender, System.EventArgs e)
        {
            KillSplash();
        }

        private void LoadName_Click(object sender, System.EventArgs e)
        {
            KillSplash();
        }

        private void ToolBar_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // While the button is held, moving the mouse scrolls the toolbar to the pointer
            // position. Leaving the toolbar or releasing the button stops it.
            isMouseDown = true;
        }

        /// <summary>
        /// Leaving the toolbar ends scrolling even with the button still held, so returning to the
        /// toolbar does not resume it.
        /// </summary>
        private void ToolBar_MouseLeave(object sender, System.EventArgs e)
        {
            isMouseDown = false;
        }

        private void ToolBar_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (isMouseDown == true)
            {
                // The pointer's position inside the toolbar becomes the scroll offset. Example:
                // moving to (150, 12) asks the toolbar to scroll so that content point (150, 12)
                // is at its top-left corner.
                ToolBar.AutoScrollPosition = new Point(e.X, e.Y);
            }
        }

        private void ToolBar_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            isMouseDown = false;
        }

        private void EZHazMat_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Any mouse release over the form clears isMainMouseDown.
            isMainMouseDown = false;
        }

        private void HMTreeView_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            KillSplash();

        }









        /// <summary>
        /// Sends a file to the recycle bin through the shell, without asking, so it can still be
        /// restored.
        /// </summary>
        private static void DeleteFilesToRecycleBin(string filename)
        {
            // The struct is marshalled to the shell call, so its fields must be set before
            // SHFileOperation runs.
            SHFILEOPSTRUCT fileop = new SHFILEOPSTRUCT();
            fileop.wFunc = 3; // FO_DELETE
            // FOF_ALLOWUNDO is what sends the file to the recycle bin instead of deleting it for
            // good.
            fileop.fFlags = FOF_ALLOWUNDO | FOF_NOCONFIRMATION;

            // pFrom is a list of names that ends with an empty entry. The added '\0', plus the
            // terminator added when the string is marshalled, makes the double null the shell
            // expects.
            fileop.pFrom = filename + '\0';
            // The struct is passed by ref. The call returns only after the shell has finished with
            // the file.
            SHFileOperation(ref fileop);
        }



        /// <summary>
        /// The database buttons set no tooltip text here. They only run their own setup method and
        /// take the form colour, and any exception is swallowed so it does not leave the handler.
        /// </summary>
        private void DATA_BASE__Load(object sender, EventArgs e)
        {
            try
            {



                DATA_BASE_.DATA_BASE();
                DATA_BASE_.SetBk(this.BackColor);
            }
            catch
            {
            }
        }



        /// <summary>
        /// Same two setup steps as the database button, for the send button.
        /// </summary>
        private void SEND_MATERIAL__Load(object sender, EventArgs e)
        {
            try
            {



                SEND_MATERIAL_.DATA_BASE_SEND();
                SEND_MATERIAL_.SetBk(this.BackColor);
            }
            catch
            {
            }
        }



        /// <summary>
        /// Same two setup steps, for the retrieve button.
        /// </summary>
        private void RETREIVE_MATERIAL__Load(object sender, EventArgs e)
        {
            try
            {



                RETREIVE_MATERIAL_.DATA_BASE_RETRIEVE();
                RETREIVE_MATERIAL_.SetBk(this.BackColor);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Same two setup steps, for the delete-database button.
        /// </summary>
        private void DELETE_DATA_BASE_Load(object sender, EventArgs e)
        {
            try
            {



                DELETE_DATA_BASE.DATA_BASE_DELETE();
                DELETE_DATA_BASE.SetBk(this.BackColor);
            }
            catch
            {
            }
        }

        /// <summary>
        /// The four database buttons only call KillSplash on click. No database action runs from
        /// these handlers.
        /// </summary>
        private void DATA_BASE__Click(object sender, EventArgs e)
        {
            KillSplash();
        }

        private void SEND_MATERIAL__Click(object sender, EventArgs e)
        {
            KillSplash();
        }

        private void RETREIVE_MATERIAL__Click(object sender, EventArgs e)
        {
            KillSplash();
        }

        private void DELETE_DATA_BASE_Click(object sender, EventArgs e)
        {
            KillSplash();
        }

        /// <summary>
        /// VisibleChanged also fires when the form is first shown, so KillSplash runs even before
        /// the user has acted.
        /// </summary>
        private void EZHazMat_VisibleChanged(object sender, EventArgs e)
        {
            KillSplash();
        }

        private void TABLE__Load(object sender, EventArgs e)
        {
            try
            {

                // Tooltip text is set first, then the button's own setup, then the colour. The
                // other button Load handlers keep this order.
                TABLE_.setTipTxt = "Open, and search the Hazardous Material Table (shortcut key 'T'). A material can be loaded using the table";
                TABLE_.TABLE();
                TABLE_.SetBk(this.BackColor);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Pressing Enter on a toolbar button does the same as clicking it. Every KeyDown handler
        /// below follows this pattern.
        /// </summary>
        private void TABLE__KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Keys other than Enter are ignored. KillSplash runs before the action, so it runs
            // before any dialog opens.
            if (e.KeyCode == System.Windows.Forms.Keys.Enter)
            {
                KillSplash();
                try
                {
                    OpenTable();
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Click runs the same steps as Enter, without the key test.
        /// </summary>
        private void TABLE__Click(System.Object sender, System.EventArgs e)
        {
            KillSplash();
            try
            {
                OpenTable();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Enter on the settings button opens the same dialog as a click. A cancelled dialog writes
        /// nothing.
        /// </summary>
        private void SETTING_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Enter)
            {
                KillSplash();
                try
                {
                    OpenSetting();
                }
                catch
                {
                }
            }
        }

        private void SETTING_Click(System.Object sender, System.EventArgs e)
        {
            KillSplash();
            try
            {
                OpenSetting();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Runs the same three setup steps as the other button Load handlers.
        /// </summary>
        private void SETTING_Load(System.Object sender, System.EventArgs e)
        {
            SETTING.setTipTxt = "Open the settings form (shortcut key 'W')";
            SETTING.SETTING();
            SETTING.SetBk(this.BackColor);
        }

        /// <summary>
        /// The glossary button opens its dialog through OpenHelp, as the two handlers below show.
        /// </summary>
        private void GLOSSARY__Load(object sender, EventArgs e)
        {
            try
            {



                GLOSSARY_.setTipTxt = "Open glossary of hazmat terms (shorcut key 'G')";
                GLOSSARY_.GLOSSARY();
                GLOSSARY_.SetBk(this.BackColor);
            }
            catch
            {
            }
        }

        private void GLOSSARY__KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Enter)
            {
                KillSplash();
                try
                {
                    OpenHelp();
                }
                catch
                {
                }
            }
        }

        private void GLOSSARY__Click(System.Object sender, System.EventArgs e)
        {
            KillSplash();
            try
            {
                OpenHelp();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Sets up the compatibility button. Its actions open Segregation_Table.
        /// </summary>
        private void COMP_TABLE_Load(System.Object sender, System.EventArgs e)
        {
            try
            {



                COMP_TABLE.setTipTxt = "Open the compatibility table (shortcut key 'X')";
                COMP_TABLE.COMP_TABLE();
                COMP_TABLE.SetBk(this.BackColor);
            }
            catch
            {
            }
        }

        private void COMP_TABLE_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Enter)
            {
                KillSplash();
                try
                {
                    // The compatibility table is shown modally and made new on each press. No
                    // helper method is involved.
                    Segregation_Table segregationTable = new Segregation_Table();
                    segregationTable.ShowDialog();
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Click opens the same modal table as Enter.
        /// </summary>
        private void COMP_TABLE_Click(System.Object sender, System.EventArgs e)
        {
            KillSplash();
            try
            {
                Segregation_Table segregationTable = new Segregation_Table();
                segregationTable.ShowDialog();
            }
            catch
            {
            }
        }

        /// <summary>
        /// The long tooltip describes how to select an identification number in the tree, the
        /// selection that makes OpenERG open one material's guide.
        /// </summary>
        private void ERG__Load(object sender, EventArgs e)
        {
            try
            {



                ERG_.setTipTxt = "Open the Emergency Response Guide (shortcut key 'R'). To open the guide to a selected material, click on the plus sign of the shipping description, the plus sign of the identification number, highlight the number, and click on the ERG button (shortcut key 'R')";
                ERG_.ERG();
                ERG_.SetBk(this.BackColor);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Enter and Click both call OpenERG, which looks at the tree's current selection.
        /// </summary>
        private void ERG__KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Enter)
            {
                KillSplash();
                try
                {
                    OpenERG();
                }
                catch
                {
                }
            }
        }

        private void ERG__Click(System.Object sender, System.EventArgs e)
        {
            KillSplash();
            try
            {
                OpenERG();
            }
            catch
            {
            }
        }

        private void UNLOCK_Click(System.Object sender, System.EventArgs e)
        {
            KillSplash();
            try
            {
                // BuyForm is shown modally and nothing is read from it afterwards.
                BuyForm key = new BuyForm();
                key.ShowDialog();
            }
            catch
            {
            }
        }

        private void UNLOCK_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Enter)
            {
                KillSplash();
                try
                {
                    BuyForm key = new BuyForm();
                    key.ShowDialog();
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Sets up the unlock button, whose setup method is KEY.
        /// </summary>
        private void UNLOCK_Load(System.Object sender, System.EventArgs e)
        {
            try
            {



                UNLOCK.setTipTxt = "Unlock ZalbeRo";
                UNLOCK.KEY();
                UNLOCK.SetBk(this.BackColor);
            }
            catch
            {
            }

        }

        /// <summary>
        /// Adding goes through AddHazmat. Its errors are swallowed, so a failed add shows nothing.
        /// </summary>
        private void ADD_HM_Click(System.Object sender, System.EventArgs e)
        {
            KillSplash();
            try
            {
                AddHazmat();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Sets up the add button with its tooltip and colour.
        /// </summary>
        private void ADD_HM_Load(System.Object sender, System.EventArgs e)
        {
            try
            {



                ADD_HM.setTipTxt = "Add a material to your current load ( shortcut key 'A')";
                ADD_HM.ADD_HM();
                ADD_HM.SetBk(this.BackColor);
            }
            catch
            {
            }
        }

        private void ADD_HM_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Enter)
            {
                KillSplash();
                try
                {
                    AddHazmat();
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Sets up the delete button. Deleting acts on the selected material through DeleteHm.
        /// </summary>
        private void DELETE_HM__Load(System.Object sender, System.EventArgs e)
        {
            try
            {



                DELETE_HM_.setTipTxt = "Delete a material. The material once deleted cannot be retrieved. The material must be selected in order to be deleted";
                DELETE_HM_.DELETE_HM();
                DELETE_HM_.SetBk(this.BackColor);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Enter on the delete button calls DeleteHm, just as a click does.
        /// </summary>
        private void DELETE_HM__KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Enter)
            {
                KillSplash();
                try
                {
                    DeleteHm();
                }
                catch
                {
                }
            }
        }

        private void DELETE_HM__Click(System.Object sender, System.EventArgs e)
        {
            KillSplash();
            try
            {
                DeleteHm();
            }
            catch
            {
            }
        }

        /// <summary>
        /// The edit button calls EditHazmatWeight. Errors are swallowed, as with the other actions.
        /// </summary>
        private void EDIT_HM_Click(System.Object sender, System.EventArgs e)
        {
            KillSplash();
            try
            {
                EditHazmatWeight();
            }
            catch
            {
            }
        }

        private void EDIT_HM_Load(System.Object sender, System.EventArgs e)
        {
            try
            {



                EDIT_HM.setTipTxt = "Edit the weight of a material (shortcut key 'E')";
                EDIT_HM.EDIT();
                EDIT_HM.SetBk(this.BackColor);
            }
            catch
            {
            }
        }

        private void EDIT_HM_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Enter)
            {
                KillSplash();
                try
                {
                    EditHazmatWeight();
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Sets up the information button, whose action is OpenInformation.
        /// </summary>
        private void INFO__Load(object sender, EventArgs e)
        {
            try
            {
                INFO_.setTipTxt = "Get more information about the material: shipping description, markings, and labels (shortcut key 'I')";

                INFO_.INFO();
                INFO_.SetBk(this.BackColor);
            }
            catch
            {
            }
        }

        private void INFO__KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Enter)
            {
                KillSplash();
                try
                {
                    OpenInformation();
                }
                catch
                {
                }
            }
        }

        private void INFO__Click(System.Object sender, System.EventArgs e)
        {
            KillSplash();
            try
            {
                OpenInformation();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Sets up the save button. Unlike most actions, save errors are shown to the user.
        /// </summary>
        private void SAVE_LOAD_Load(System.Object sender, System.EventArgs e)
        {
            try
            {



                SAVE_LOAD.setTipTxt = "Save the existing load (shortcut key 'S') to your computer or any external drives";
                SAVE_LOAD.SAVE_LOAD();
                SAVE_LOAD.SetBk(this.BackColor);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Enter on the save button saves and clears dirty only on success, the same as a click.
        /// </summary>
        private void SAVE_LOAD_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Enter)
            {
                KillSplash();
                try
                {
                    // The dirty flag is cleared only when SaveFile reports success, so a cancelled
                    // save still counts as unsaved changes.
                    if (SaveFile())
                    {
                        this.dirty = false;
                    }
                }
                catch (Exception ex)
                {
                    // The error text comes from ex.Message. The custom dialog is tried first, and
                    // the standard MessageBox is used only if that fails.
                    try
                    {
                        MessageDialog em = new MessageDialog();
                        em.ERROR();
                        em.OK();
                        em.MSG = ex.Message;
                        em.ShowDialog();
                        em.Dispose();
                    }
                    catch
                    {
                        MessageBox.Show(ex.Message);
                    }
                }
            }
        }

        private void SAVE_LOAD_Click(System.Object sender, System.EventArgs e)
        {
            KillSplash();
            try
            {
                if (SaveFile())
                {
                    this.dirty = false;
                }
            }
            catch (Exception ex)
            {
                // Same error display as the Enter-key handler above.
                try
                {
                    MessageDialog em = new MessageDialog();
                    em.ERROR();
                    em.OK();
                    em.MSG = ex.Message;
                    em.ShowDialog();
                    em.Dispose();
                }
                catch
                {
                    MessageBox.Show(ex.Message);
                }
            }
        }

        /// <summary>
        /// Errors from OpenHazmatLoad are swallowed here, unlike the save handlers, which show
        /// them.
        /// </summary>
        private void OPEN_LOAD_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Enter)
            {
                KillSplash();
                try
                {
                    OpenHazmatLoad();
                }
                catch
                {
                }
            }
        }

        private void OPEN_LOAD_Click(System.Object sender, System.EventArgs e)
        {
            KillSplash();
            try
            {
                OpenHazmatLoad();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Sets up the open button with its tooltip and colour.
        /// </summary>
        private void OPEN_LOAD_Load(System.Object sender, System.EventArgs e)
        {
            try
            {

                OPEN_LOAD.setTipTxt = "Open a saved load (shortcut key 'O'). If you already have an open load, you will have the option to save it";
                OPEN_LOAD.OPEN_LOAD();
                OPEN_LOAD.SetBk(this.BackColor);
            }
            catch
            {
            }
        }

        /// <summary>
        /// A new load is started through OpenNew. Errors are swallowed.
        /// </summary>
        private void NEW_LOAD_Click(System.Object sender, System.EventArgs e)
        {
            KillSplash();
            try
            {
                OpenNew();
            }
            catch
            {
            }
        }

        private void NEW_LOAD_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Enter)
            {
                KillSplash();
                try
                {
                    OpenNew();
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Sets up the new-load button.
        /// </summary>
        private void NEW_LOAD_Load(System.Object sender, System.EventArgs e)
        {
            try
            {



                NEW_LOAD.setTipTxt = "Create a new load (shortcut key 'N'), and add materials to it. If you already have an open load, you will have the option to save it";
                NEW_LOAD.NEW_LOAD();
                NEW_LOAD.SetBk(this.BackColor);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Sets up the delete-load button with its tooltip and colour.
        /// </summary>
        private void DELETE_LOAD__Load(object sender, EventArgs e)
        {
            try
            {
                DELETE_LOAD_.setTipTxt = "Delete the current load (shortcut key 'C') to the recycle bin (where it can be restored)";

                DELETE_LOAD_.DELETE_LOAD();
                DELETE_LOAD_.SetBk(this.BackColor);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Click and Enter both call DeleteHazmatLoad inside an empty catch.
        /// </summary>
        private void DELETE_LOAD__Click(System.Object sender, System.EventArgs e)
        {
            KillSplash();
            try
            {
                DeleteHazmatLoad();
            }
            catch
            {
            }
        }

        private void DELETE_LOAD__KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Enter)
            {
                KillSplash();
                try
                {
                    DeleteHazmatLoad();
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Sets up the clipboard button.
        /// </summary>
        private void CLIPBOARD__Load(object sender, EventArgs e)
        {
            try
            {
                CLIPBOARD_.setTipTxt = "Copy the shipping description to the clipboard (shortcut key 'P')";

                CLIPBOARD_.CLIPBOARD();
                CLIPBOARD_.SetBk(this.BackColor);
            }
            catch
            {
            }
        }

        private void CLIPBOARD__Click(System.Object sender, System.EventArgs e)
        {
            KillSplash();
            try
            {
                // The success message is shown only when copying raised no error. Any exception
                // shows the failure message instead.
                PasteToClip();
                try
                {
                    MessageDialog em = new MessageDialog();
                    em.INFORMATION();
                    em.OK();
                    em.MSG = "Shipping description successfully copied to clipboard!";
                    em.ShowDialog();
                    em.Dispose();
                }
                catch
                {
                    MessageBox.Show("Shipping description successfully copied to clipboard!", "ZalbeRo", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                }
            }
            catch
            {
                try
                {
                    MessageDialog em = new MessageDialog();
                    em.ERROR();
                    em.OK();
                    em.MSG = "Could not copy shipping description to clipboard";
                    em.ShowDialog();
                    em.Dispose();
                }
                catch
                {
                    MessageBox.Show("Could not copy shipping description to clipboard", "ZalbeRo", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                }
            }
        }

        /// <summary>
        /// Same flow as the click handler: the success message appears only when PasteToClip
        /// returns normally, otherwise the failure message.
        /// </summary>
        private void CLIPBOARD__KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Enter)
            {
                KillSplash();
                try
                {
                    PasteToClip();
                    try
                    {
                        MessageDialog em = new MessageDialog();
                        em.INFORMATION();
                        em.OK();
                        em.MSG = "Shipping description successfully copied to clipboard!";
                        em.ShowDialog();
                        em.Dispose();
                    }
                    catch
                    {
                        MessageBox.Show("Shipping description successfully copied to clipboard!", "ZalbeRo", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                    }
                }
                catch
                {
                    try
                    {
                        MessageDialog em = new MessageDialog();
                        em.ERROR();
                        em.OK();
                        em.MSG = "Could not copy shipping description to clipboard";
                        em.ShowDialog();
                        em.Dispose();
                    }
                    catch
                    {
                        MessageBox.Show("Could not copy shipping description to clipboard", "ZalbeRo", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                    }
                }
            }
        }

        /// <summary>
        /// The manual opens through OpenManual. Errors are swallowed.
        /// </summary>
        private void MANUAL_Click(System.Object sender, System.EventArgs e)
        {
            KillSplash();
            try
            {
                OpenManual();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Sets up the manual button, whose setup method is HELP.
        /// </summary>
        private void MANUAL_Load(System.Object sender, System.EventArgs e)
        {
            try
            {



                MANUAL.setTipTxt = "Manual (shorcut key 'M')";
                MANUAL.HELP();
                MANUAL.SetBk(this.BackColor);
            }
            catch
            {
            }
        }

        private void MANUAL_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Enter)
            {
                KillSplash();
                try
                {
                    OpenManual();
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Sets up the bill of lading button.
        /// </summary>
        private void BOL__Load(object sender, EventArgs e)
        {
            try
            {
                BOL_.setTipTxt = "Open a bill of lading form (shortcut key 'B'). If there is an existing load, you will have the option to export the materials to the form.";

                BOL_.BOL();
                BOL_.SetBk(this.BackColor);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Enter on the bill of lading button calls OpenBillOfLading after KillSplash.
        /// </summary>
        private void BOL__KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Enter)
            {
                KillSplash();
                try
                {
                    OpenBillOfLading();
                }
                catch
                {
                }
            }
        }











    }
}
