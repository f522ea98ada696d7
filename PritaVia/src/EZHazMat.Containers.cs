/*
 * Works out which vehicle placards the selected hazardous materials need, and refreshes the
 * placarding view on this form. LoadPlacards resets the display and the per-class containers, then
 * calls LoadContainers. LoadContainers sorts each SelectedHM from g_HMList into a class-specific
 * ArrayList of IDContainer entries grouped by material ID, using LoadTableIContainer or
 * LoadTableIIContainers. It then feeds qualifying materials into SubsidiaryContainer through
 * GetTableIIWithSub and LoadSubsidiaryContainer. After that, LoadPlacards adds warnings and
 * dialogs, sets the placard count text, sizes the scroll bar in pages of four, draws the placards
 * and updates the buttons and status bar. The containers, g_PlacardList, MSGAndWARNINGLIST and the
 * isPoisonGas, isInhalationHazard and isRadioactive flags are shared state that each run clears or
 * resets.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Web;
using System.Net.Mail;
using System.Data.SqlClient;
using System.Resources;
using System.Linq;
using Obmevel.PDF;

namespace PritaVia
{
	public partial class EZHazMat : Form
	{
        /// <summary>
        /// Rebuilds the whole placarding result from Workspace.SelectedHMList. It starts by
        /// clearing all previous output, so it can be called again each time the selection changes
        /// without results building up.
        /// </summary>
        private void LoadPlacards()
        {
            this.tip.RemoveAll();
            this.MSGAndWARNINGLIST.Clear();
            this.WarningsList.Clear();
            this.WarningsTextBox.Text = "";
            this.PlacardingvScrollBar.Visible = false;
            this.TableIIOver.Clear();
            this.g_PlacardPosList.Clear();
            this.g_NumOfPlacardsAccross = 0;
            // The next placard drawing position starts again at X 0, Y 200, and the across count
            // goes back to zero, so the layout for this run starts from the top.
            this.g_PNextPlacardPos.X = 0;
            this.g_PNextPlacardPos.Y = 200;
            this.NoPlcrdngRqrdMsg.Visible = false;

            // The load methods append to whatever the containers already hold and merge by ID.
            // Entries left from an earlier run would be counted twice, so the containers must be
            // cleared before LoadContainers runs.
            this.ClearContainers();

            this.g_PlacardList.Clear();

            // LoadContainers loops over g_HMList rather than over Workspace directly, so this
            // field has to be set before that call.
            this.g_HMList = Workspace.SelectedHMList;

            int num1 = 0;
            int num2 = 0;
            this.LoadContainers();
            this.CheckAllContainers();
            this.CheckForDuplicateTableIPIHPlacard("2.3");
            this.CheckForDuplicateTableIPIHPlacard("6.1");
            this.CheckForDuplicateTableIPlacard("4.3");
            this.CheckForDuplicateTableIPlacard("7");

            foreach (SelectedHM selectedHm in Workspace.SelectedHMList)
            {
                // A limited-quantity material always adds _172_500_b_3. It also adds _172_200_a
                // when it is neither a marine pollutant nor RQ. Otherwise, a non-bulk,
                // last-contained material that is not IsFivePIH and has a null or empty PIH adds
                // _172_504_d. LoadTableIIContainers uses the same condition to leave such a
                // material out.
                if (selectedHm.LimitedQuantity)
                {
                    this.AddToWarningsList(_172_500_b_3);

                    if (!selectedHm.MarinePollutant && !selectedHm.RQ)
                    {
                        this.AddToWarningsList(_172_200_a);
                    }
                }
                else if (!selectedHm.Bulk && selectedHm.LastContained && !selectedHm.IsFivePIH)
                {
                    if (selectedHm.PIH == null || selectedHm.PIH == "")
                    {
                        if (selectedHm.LastContained)
                        {
                            this.AddToWarningsList(_172_504_d);
                        }
                    }
                }
                // This check is independent of the branch above, so a bulk marine pollutant gets
                // _172_322_b_1_2 whatever its quantity flags are.
                if (selectedHm.Bulk && selectedHm.MarinePollutant)
                {
                    this.AddToWarningsList(_172_322_b_1_2);
                }
                // For materials with the Water flag, every subsidiary class that equals "3" after
                // trimming calls AddToWarningsList once with _172_203_i.
                if (selectedHm.Water)
                {
                    string str = null;
                    ArrayList listOfSubs = Utilites.GetListOfSubs(selectedHm.Hm);
                    if (listOfSubs.Count > 0)
                    {
                        for (int index = 0; index < listOfSubs.Count; ++index)
                        {
                            str = (string)listOfSubs[index];
                            str = str.Trim();
                            if (str == "3")
                            {
                                this.AddToWarningsList(_172_203_i);
                            }
                        }
                    }
                }
                // The class ID must match "COMB LIQ" exactly; no trimming or case folding is done
                // here.
                if (selectedHm.Hm.ClassID == "COMB LIQ")
                {
                    this.AddToWarningsList(_172_202_a_2_ii);
                }
            }
            // The message appears only when both flags are true. Both flags are set back to false
            // right after this check, so a later call sees only values set during that call's
            // loading.
            if (this.isPoisonGas && this.isInhalationHazard)
            {
                // The custom MessageDialog is tried first. If anything in that block throws, a
                // standard MessageBox shows the same text instead. Either way the text is also
                // recorded in MSGAndWARNINGLIST.
                try
                {
                    MessageDialog objezMsg = new MessageDialog();
                    objezMsg.OK();
                    objezMsg.INFORMATION();
                    objezMsg.MSG = _172_504_f_8;
                    int num3 = (int)objezMsg.ShowDialog();
                    objezMsg.Dispose();
                }
                catch
                {
                    int num3 = (int)MessageBox.Show(_172_504_f_8, "ezhazmat", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                }
                this.MSGAndWARNINGLIST.Add((object)_172_504_f_8);
            }
            this.isPoisonGas = false;
            this.isInhalationHazard = false;

            // The radioactive notice follows the same dialog-then-fallback pattern. The text is
            // repeated in three places, so a change to the wording must be made in all three.
            if (this.isRadioactive)
            {
                try
                {
                    MessageDialog objezMsg = new MessageDialog();
                    objezMsg.OK();
                    objezMsg.EXCLAMATION();
                    objezMsg.MSG = "Radioactive White-I, and Radioactive Yellow-II labels do not require vehicle placarding. Placarding is required for the following: Packages with the Yellow-III label, Exclusive Use LSA/SCO shipments in excepted packages, Highway Route Controlled Quantities of material";
                    int num3 = (int)objezMsg.ShowDialog();
                    objezMsg.Dispose();
                }
                catch
                {
                    int num3 = (int)MessageBox.Show("Radioactive White-I, and Radioactive Yellow-II labels do not require vehicle placarding. Placarding is required for the following: Packages with the Yellow-III label, Exclusive Use LSA/SCO shipments in excepted packages, Highway Route Controlled Quantities of material", "ezhazmat", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                }
                this.MSGAndWARNINGLIST.Add((object)"Radioactive White-I, and Radioactive Yellow-II labels do not require vehicle placarding. Placarding is required for the following: Packages with the Yellow-III label, Exclusive Use LSA/SCO shipments in excepted packages, Highway Route Controlled Quantities of material");
            }
            this.isRadioactive = false;
            if (this.g_PlacardList.Count > 0)
            {
                bool flag1 = false;
                bool flag2 = false;
                this.NoPlcrdngRqrdMsg.Visible = true;

                // The count label is singular for exactly one placard and plural for more than
                // one. The two ifs cover every count above zero.
                if (this.g_PlacardList.Count == 1)
                {
                    this.NoPlcrdngRqrdMsg.Text = this.g_PlacardList.Count.ToString() + " PLACARD REQUIRED";
                    this.statusBarPanel3.Text = this.g_PlacardList.Count.ToString() + " PLACARD REQUIRED";
                }

                if (this.g_PlacardList.Count > 1)
                {
                    this.NoPlcrdngRqrdMsg.Text = this.g_PlacardList.Count.ToString() + " PLACARDS REQUIRED";
                    this.statusBarPanel3.Text = this.g_PlacardList.Count.ToString() + " PLACARDS REQUIRED";
                }

                // flag1 records a 2.2 placard that is not b_Marked, and flag2 records a 2.1
                // placard. A "Dangerous" placard has no single class, so its gas classes are read
                // from the IDContainers in DangerousContainer instead. The 5.2 check sits outside
                // the else-if chain, so a 5.2 placard always adds _171_14_f.
                for (int index = 0; index < this.g_PlacardList.Count; ++index)
                {
                    Placard placard = (Placard)this.g_PlacardList[index];

                    if (placard.s_ClassID == "5.2")
                    {
                        this.MSGAndWARNINGLIST.Add((object)this._171_14_f);
                    }

                    if (placard.s_ClassID == "2.2" && !placard.b_Marked)
                    {
                        flag1 = true;
                    }
                    else if (placard.s_ClassID == "2.1")
                    {
                        flag2 = true;
                    }
                    else if (placard.s_ClassName == "Dangerous" && this.DangerousContainer.Count > 0)
                    {
                        for (int index1 = 0; index1 < this.DangerousContainer.Count; ++index1)
                        {
                            IDContainer idContainer = (IDContainer)this.DangerousContainer[index1];
                            if (idContainer.ClassID == "2.2")
                            {
                                flag1 = true;
                            }
                            else if (idContainer.ClassID == "2.1")
                            {
                                flag2 = true;
                            }

                            if (placard.s_ClassID == "5.2")
                            {
                                this.MSGAndWARNINGLIST.Add((object)this._171_14_f);
                            }
                        }
                    }
                }

                // _172_504_f_3 is shown and recorded only when both gas kinds were found. For
                // example, a 2.1 placard together with an unmarked 2.2 placard shows it, while a
                // 2.1 placard with a marked 2.2 placard does not.
                if (flag2)
                {
                    if (flag1)
                    {
                        try
                        {
                            MessageDialog objezMsg = new MessageDialog();
                            objezMsg.OK();
                            objezMsg.MSG = _172_504_f_3;
                            objezMsg.INFORMATION();
                            int num3 = (int)objezMsg.ShowDialog();
                            objezMsg.Dispose();
                        }
                        catch
                        {
                            int num3 = (int)MessageBox.Show(_172_504_f_3, "Message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                        }
                        this.MSGAndWARNINGLIST.Add((object)this._172_504_f_3);
                    }
                }
            }
            else if (this.g_PlacardList.Count == 0)
            {
                this.NoPlcrdngRqrdMsg.Text = "NO PLACARD(S) REQUIRED";
                this.statusBarPanel3.Text = "NO PLACARD(S) REQUIRED";
            }
            // Placards are paged four at a time. With 9 placards, 9 / 4 = 2 with remainder 1, so
            // num1 becomes 3 pages and Maximum is set to 2, giving Values 0 to 2. With exactly 8,
            // there are 2 pages and Maximum is 1.
            if (this.g_PlacardList.Count > 4)
            {
                this.PlacardingvScrollBar.Visible = true;
                num1 = this.g_PlacardList.Count / 4;
                num2 = this.g_PlacardList.Count % 4;
                if (num2 != 0)
                {
                    ++num1;
                }
                this.PlacardingvScrollBar.Maximum = num1 - 1;
            }
            else
            {
                // With the bar hidden, the first page must show.
                this.PlacardingvScrollBar.Value = 0;
            }
            // The scroll position is stored before GetPlacardingExceptions and DrawAllPlacards2
            // run.
            this.g_scrollPos = this.PlacardingvScrollBar.Value;
            this.GetPlacardingExceptions();

            this.DrawAllPlacards2();

            // The warning text box is emptied again after LoadWarningList runs. Both placard tree
            // views are then cleared, so no nodes from the last run remain.
            this.LoadWarningList();
            this.WarningsTextBox.Text = "";
            TreeNodeCollection nodes = this.PlacardTreeView.Nodes;
            if (nodes.Count > 0)
            {
                nodes.Clear();
            }

            nodes = this.AlternatePlacardTreeView.Nodes;
            if (nodes.Count > 0)
            {
                nodes.Clear();
            }
            
            // Save/load and delete are enabled only while at least one material is selected. Each
            // control is handled in its own try with an empty catch, so a failure on one control
            // does not stop the other or end the method.
            if (Workspace.SelectedHMList.Count > 0)
            {
                try
                {
                    this.SAVE_LOAD.Enabled = true;
                    this.SAVE_LOAD.enable();
                }
                catch
                {
                }

                try
                {
                    this.DELETE_HM_.Enabled = true;
                    this.DELETE_HM_.enable();
                }
                catch
                {
                }

            }
            else if (Workspace.SelectedHMList.Count == 0)
            {
                try
                {
                    this.SAVE_LOAD.Enabled = false;
                    this.SAVE_LOAD.disable();
                }
                catch
                {
                }
                try
                {
                    this.DELETE_HM_.Enabled = false;
                    this.DELETE_HM_.disable();
                }
                catch
                {
                }
            }
            try
            {
                // Exactly one material gives the singular text. The "> 0" branch is reached only
                // for counts of two or more, because the count of one is handled first.
                if (Workspace.SelectedHMList.Count == 1)
                {
                    statusBarPanel4.Text = Workspace.SelectedHMList.Count.ToString()  + " MATERIAL";
                }
                else if (Workspace.SelectedHMList.Count > 0)
                {
                    statusBarPanel4.Text = Workspace.SelectedHMList.Count.ToString() + " MATERIALS";
                }
                else if (Workspace.SelectedHMList.Count == 0)
                {
                    statusBarPanel4.Text = "NO MATERIALS";
                }

            }
            catch
            {
            }
        }

        private void PlacardingvScrollBar_ValueChanged(object sender, EventArgs e)
        {
            int num = this.PlacardingvScrollBar.Value;
        }

        private void LoadContainers()
        {
            string str1 = null;
            string str2 = null;
            for (int index = 0; index < this.g_HMList.Count; ++index)
            {
                SelectedHM selectedHm = (SelectedHM)this.g_HMList[index];

                if (selectedHm.Hm.ClassID.StartsWith("1") && selectedHm.Hm.ClassID.Length == 4)
                {
                    str1 = selectedHm.Hm.ClassID.Substring(0, 3);
                    switch (str1.ToUpper())
                    {
                        case "1.1":
                            this.LoadTableIContainer(selectedHm, this.ExplosiveOneContainer);
                            continue;
                        case "1.2":
                            this.LoadTableIContainer(selectedHm, this.ExplosiveTwoContainer);
                            continue;
                        case "1.3":
                            this.LoadTableIContainer(selectedHm, this.ExplosiveThreeContainer);
                            continue;
                        case "1.4":
                            // A 1.4S material whose label is "NONE" (in any case) or exactly empty
                            // is not loaded. Instead, a 172.504(f)(6) note with its ID goes into
                            // MSGAndWARNINGLIST. Every other 1.4 material goes to
                            // ExplosiveFourContainer.
                            if (selectedHm.Hm.ClassID.Substring(3, 1).ToUpper() == "S")
                            {
                                if (selectedHm.Hm.Label.ToUpper() == "NONE" || selectedHm.Hm.Label == "")
                                {
                                    this.MSGAndWARNINGLIST.Add((object)("172.504(f)(6)" + "The EXPLOSIVE 1.4 placard is not required for those Division 1.4 Compatibility Group S (1.4S) materials that are not required to be labeled 1.4S:" + selectedHm.Hm.ID));
                                    continue;
                                }
                            }

                            this.LoadTableIIContainers(selectedHm, this.ExplosiveFourContainer);
                            continue;
                        case "1.5":
                            this.LoadTableIIContainers(selectedHm, this.ExplosiveFiveContainer);
                            continue;
                        case "1.6":
                            this.LoadTableIIContainers(selectedHm, this.ExplosiveSixContainer);
                            continue;
                        default:
                            continue;
                    }
                }
                else
                {
                    // Class IDs are upper-cased before matching, so only the "COMB LIQ" case
                    // depends on it. Any class not listed, such as "6.2", is skipped.
                    string classId = selectedHm.Hm.ClassID.ToUpper();
                    switch (classId)
                    {
                        case "2":
                            this.LoadTableIIContainers(selectedHm, this.OxidizerContainer);
                            continue;
                        case "2.1":
                            this.LoadTableIIContainers(selectedHm, this.FlammableGasContainer);
                            continue;
                        case "2.2":
                            this.LoadTableIIContainers(selectedHm, this.NonFlammableGasContainer);
                            continue;
                        case "2.3":
                            this.LoadTableIContainer(selectedHm, this.PoisonGasContainer);
                            continue;
                        case "3":
                            this.LoadTableIIContainers(selectedHm, this.FlammableContainer);
                            continue;
                        case "4.1":
                            this.LoadTableIIContainers(selectedHm, this.FlammableSolidContainer);
                            continue;
                        case "4.2":
                            this.LoadTableIIContainers(selectedHm, this.SpontaneouslyCombustibleContainer);
                            continue;
                        case "4.3":
                            this.LoadTableIContainer(selectedHm, this.DangerousWhenWetContainer);
                            continue;
                        case "5.1":
                            this.LoadTableIIContainers(selectedHm, this.OxidizerContainer);
                            continue;
                        case "5.2":
                            str2 = (string)(Utilites.GetProper(selectedHm.Hm.ShippingName))[0];
                            if (str2 == "Organic peroxide type B, liquid, temperature controlled" || str2 == "Organic peroxide type B, solid, temperature controlled")
                            {
                                this.LoadTableIContainer(selectedHm, this.OrganicPeroxideTableIContainer);
                                continue;
                            }
                            else
                            {
                                this.LoadTableIIContainers(selectedHm, this.OrganicPeroxideContainer);
                                continue;
                            }
                        // For 6.1, a PIH that is null, empty, or "5" without IsFivePIH goes to
                        // PoisonContainer. A PIH of "1" to "4", or "5" with IsFivePIH, goes to
                        // PIHContainer. Any other PIH value, such as "6", is not loaded at all.
                        case "6.1":
                            if (selectedHm.PIH == null || selectedHm.PIH == "" || (selectedHm.PIH == "5" && !selectedHm.IsFivePIH))
                            {
                                this.LoadTableIIContainers(selectedHm, this.PoisonContainer);
                                continue;
                            }
                            else if (selectedHm.PIH == "1" || selectedHm.PIH == "2" || (selectedHm.PIH == "3" || selectedHm.PIH == "4") || (selectedHm.PIH == "5" && selectedHm.IsFivePIH))
                            {
                                this.LoadTableIContainer(selectedHm, this.PIHContainer);
                                continue;
                            }
                            else
                                continue;
                        case "7":
                            this.LoadTableIContainer(selectedHm, this.RadioActiveContainer);
                            continue;
                        case "8":
                            this.LoadTableIIContainers(selectedHm, this.CorrosiveContainer);
                            continue;
                        // Class 9 is loaded only for bulk shipments. Non-bulk class 9 materials
                        // add no placard container.
                        case "9":
                            if (!selectedHm.Bulk)
                                continue;
                            else
                            {
                                this.LoadTableIIContainers(selectedHm, this.Class_9_Container);
                                continue;
                            }
                        // A combustible liquid is placarded under FlammableContainer only when it
                        // is bulk, RQ or a marine pollutant.
                        case "COMB LIQ":
                            if (selectedHm.Bulk || selectedHm.RQ || selectedHm.MarinePollutant)
                            {
                                this.LoadTableIIContainers(selectedHm, this.FlammableContainer);
                                continue;
                            }
                            else
                                continue;
                        default:
                            continue;
                    }
                }
            }
            this.GetTableIIWithSub(this.FlammableGasContainer);
            this.GetTableIIWithSub(this.CorrosiveContainer);
            this.GetTableIIWithSub(this.FlammableContainer);
            this.GetTableIIWithSub(this.NonFlammableGasContainer);
            this.GetTableIIWithSub(this.SpontaneouslyCombustibleContainer);
            this.GetTableIIWithSub(this.PoisonContainer);
            this.GetTableIIWithSub(this.OrganicPeroxideContainer);
            this.GetTableIIWithSub(this.OxidizerContainer);
            this.GetTableIIWithSub(this.FlammableSolidContainer);
            this.GetTableI(this.PoisonGasContainer);
            this.GetTableI(this.DangerousWhenWetContainer);
            this.GetTableI(this.PIHContainer);
            this.GetTableI(this.OrganicPeroxideTableIContainer);
            this.GetTableI(this.RadioActiveContainer);
            this.GetTableI(this.ExplosiveOneContainer);
            this.GetTableI(this.ExplosiveTwoContainer);
            this.GetTableI(this.ExplosiveThreeContainer);
            this.LoadDangerousContainer();
            this.LoadTableIIOver();
        }

        /// <summary>
        /// Adds a Table II material to Container, grouped by Hm.ID. Limited quantities are left
        /// out, as are non-bulk, last-contained, non-IsFivePIH materials with a null or empty PIH.
        /// If an IDContainer with the same ID exists, the material joins it through AddTo.
        /// Otherwise a new IDContainer is made from the material's ID, class, PIH and IsFivePIH,
        /// and the material is added to its a_HM directly. For example, two selections with the
        /// same ID end up in one IDContainer.
        /// </summary>
        private void LoadTableIIContainers(SelectedHM hm, ArrayList Container)
        {
            if (hm.LimitedQuantity)
                return;
            if (!hm.Bulk && hm.LastContained && !hm.IsFivePIH)
            {
                if (hm.PIH == null)
                    return;

                if (hm.PIH == "")
                    return;
            }
            bool flag = true;
            if (Container.Count > 0)
            {
                for (int index = 0; index < Container.Count; ++index)
                {
                    IDContainer idContainer = (IDContainer)Container[index];
                    if (idContainer.ID == hm.Hm.ID)
                    {
                        flag = false;
                        idContainer.AddTo(hm);
                        break;
                    }
                }
                if (flag)
                {
                    Container.Add(new IDContainer(hm.Hm.ID, hm.Hm.ClassID, hm.PIH, hm.IsFivePIH));
                    IDContainer idContainer = (IDContainer)Container[Container.Count - 1];
                    idContainer.a_HM.Add(hm);
                }
            }
            else if (Container.Count == 0)
            {
                Container.Add(new IDContainer(hm.Hm.ID, hm.Hm.ClassID, hm.PIH, hm.IsFivePIH));
                IDContainer idContainer = (IDContainer)Container[0];
                idContainer.a_HM.Add(hm);
            }
        }

        private void LoadTableIContainer(SelectedHM hm, ArrayList Container)
        {
            string str = null;
            str = hm.Hm.Label.ToUpper().Trim();
            if (hm.LimitedQuantity || str == "EMPTY" || str == "NONE")
            {
                if (hm.LimitedQuantity)
                {
                    try
                    {
                        MessageDialog objezMsg = new MessageDialog();
                        objezMsg.INFORMATION();
                        objezMsg.OK();
                        objezMsg.MSG = "Materials shipped as a Limited Quantity are not subject to the placarding requirements 172.500(b)(3)";
                        int num = (int)objezMsg.ShowDialog();
                        objezMsg.Dispose();
                    }
                    catch
                    {
                        int num = (int)MessageBox.Show("Materials shipped as a Limited Quantity are not subject to the placarding requirements 172.500(b)(3)", "Message", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                    }
                }
            }
            else
            {
                bool flag = true;
                if (Container.Count > 0)
                {
                    for (int index = 0; index < Container.Count; ++index)
                    {
                        IDContainer idContainer = (IDContainer)Container[index];
                        if (idContainer.ID == hm.Hm.ID)
                        {
                            flag = false;
                            idContainer.AddTo(hm);
                            break;
                        }
                    }
                    if (flag)
                    {
                        Container.Add(new IDContainer(hm.Hm.ID, hm.Hm.ClassID, hm.PIH, hm.IsFivePIH));
                        IDContainer idContainer = (IDContainer)Container[Container.Count - 1];
                        idContainer.a_HM.Add(hm);
                    }
                }
                else
                {
                    if (Container.Count != 0)
                        return;
                    Container.Add(new IDContainer(hm.Hm.ID, hm.Hm.ClassID, hm.PIH, hm.IsFivePIH));
                    IDContainer idContainer = (IDContainer)Container[0];
                    idContainer.a_HM.Add(hm);
                }
            }
        }

        /// <summary>
        /// Only CorrosiveContainer is checked here. The list starts empty, so an empty corrosive
        /// container, or a GetTableIWithSub result with no entries, returns without calling
        /// AddToSubAndTableIWithSubContainer.
        /// </summary>
        private void LoadSubAndTableIWithSubContainer()
        {
            ArrayList arrayList = new ArrayList();
            if (this.CorrosiveContainer.Count > 0)
                arrayList = this.GetTableIWithSub(this.CorrosiveContainer);
            if (arrayList.Count <= 0)
                return;
            this.AddToSubAndTableIWithSubContainer(arrayList);
        }

        /// <summary>
        /// Records a material's primary and subsidiary classes in SubsidiaryContainer as
        /// SubContainer entries keyed by class ID. When blk is true, the primary class is never
        /// added. When the list is empty, the primary class is added unless blk is set. A
        /// subsidiary is added only if it is 6.1, 2.3 or 4.3, or if the material is IsFivePIH. An
        /// IsFivePIH material with no subsidiaries gets "2.3" when its primary class is 2.1, 2.2 or
        /// 2.3, and "6.1" otherwise.
        /// </summary>
        private void LoadSubsidiaryContainer(SelectedHM hm, bool blk)
        {
            string str = null;
            int num = 0;
            string s = null;
            bool flag = true;
            if (this.SubsidiaryContainer.Count == 0)
            {
                if (!blk)
                {
                    num = this.SubsidiaryContainer.Add(new SubContainer(hm.Hm.ClassID, hm.PIH, hm.IsFivePIH));
                    SubContainer subContainer = (SubContainer)this.SubsidiaryContainer[num];
                    subContainer.AddToSub(hm);
                }
                for (int index = 0; index < hm.ListOfSubs.Count; ++index)
                {
                    s = (string)hm.ListOfSubs[index];
                    if (s == "6.1" || s == "2.3" || (s == "4.3" || hm.IsFivePIH))
                    {
                        num = this.SubsidiaryContainer.Add(new SubContainer(s, hm.PIH, hm.IsFivePIH));
                        SubContainer subContainer = (SubContainer)this.SubsidiaryContainer[num];
                        subContainer.AddToSub(hm);
                    }
                }
                if (hm.ListOfSubs.Count == 0 && hm.IsFivePIH)
                {
                    str = hm.Hm.ClassID == "2.1" || hm.Hm.ClassID == "2.2" || hm.Hm.ClassID == "2.3" ? "2.3" : "6.1";
                    num = this.SubsidiaryContainer.Add(new SubContainer(str, hm.PIH, hm.IsFivePIH));
                    SubContainer subContainer = (SubContainer)this.SubsidiaryContainer[num];
                    subContainer.AddToSub(hm);
                    return;
                }
            }
            else
            {
                // When the list already has entries, the primary class is merged into every
                // SubContainer with the same class ID, because the loop has no break. A new entry
                // is made only when none match and blk is false.
                if (this.SubsidiaryContainer.Count <= 0)
                    return;
                if (!blk)
                {
                    flag = true;
                    for (int index = 0; index < this.SubsidiaryContainer.Count; ++index)
                    {
                        SubContainer subContainer = (SubContainer)this.SubsidiaryContainer[index];
                        if (subContainer.ClassID == hm.Hm.ClassID)
                        {
                            flag = false;
                            subContainer.AddToSub(hm);
                        }
                    }
                    if (flag)
                    {
                        num = this.SubsidiaryContainer.Add(new SubContainer(hm.Hm.ClassID, hm.PIH, hm.IsFivePIH));
                        SubContainer subContainer = (SubContainer)this.SubsidiaryContainer[num];
                        subContainer.AddToSub(hm);
                    }
                }
                // The first subsidiary (index1 0) merges with a matching entry of any class, but
                // only when blk is false. Other subsidiaries, or any subsidiary when blk is true,
                // merge only if they are 6.1, 2.3 or 4.3. For example, with blk false and subs
                // ["8", "6.1"], both are recorded; with subs ["8", "5.1"], the 5.1 is ignored.
                for (int index1 = 0; index1 < hm.ListOfSubs.Count; ++index1)
                {
                    flag = true;
                    s = (string)hm.ListOfSubs[index1];
                    for (int index2 = 0; index2 < this.SubsidiaryContainer.Count; ++index2)
                    {
                        SubContainer subContainer = (SubContainer)this.SubsidiaryContainer[index2];
                        if (subContainer.ClassID == s && !blk && index1 == 0)
                        {
                            flag = false;
                            subContainer.AddToSub(hm);
                        }
                        else if (subContainer.ClassID == s && (s == "6.1" || s == "2.3" || s == "4.3"))
                        {
                            flag = false;
                            subContainer.AddToSub(hm);
                        }
                    }
                    if (hm.ListOfSubs.Count == 0 && hm.IsFivePIH)
                    {
                        str = hm.Hm.ClassID == "2.1" || hm.Hm.ClassID == "2.2" || hm.Hm.ClassID == "2.3" ? "2.3" : "6.1";
                        flag = true;
                        for (int index2 = 0; index2 < this.SubsidiaryContainer.Count; ++index2)
                        {
                            SubContainer subContainer = (SubContainer)this.SubsidiaryContainer[index2];
                            if (subContainer.ClassID == str && !blk && index1 == 0)
                            {
                                flag = false;
                                subContainer.AddToSub(hm);
                            }
                            else if (subContainer.ClassID == str)
                            {
                                flag = false;
                                subContainer.AddToSub(hm);
                            }
                        }
                    }
                    // flag still being true means no entry matched, so a new SubContainer is
                    // created under the same rules that decided merging: the unmarked first
                    // subsidiary, or a 6.1, 2.3 or 4.3 subsidiary.
                    if (flag)
                    {
                        if (!blk && index1 == 0)
                        {
                            num = this.SubsidiaryContainer.Add(new SubContainer(s, hm.PIH, hm.IsFivePIH));
                            SubContainer subContainer = (SubContainer)this.SubsidiaryContainer[num];
                            subContainer.AddToSub(hm);
                        }
                        else if (s == "6.1" || s == "2.3" || s == "4.3")
                        {
                            num = this.SubsidiaryContainer.Add(new SubContainer(s, hm.PIH, hm.IsFivePIH));
                            SubContainer subContainer = (SubContainer)this.SubsidiaryContainer[num];
                            subContainer.AddToSub(hm);
                        }
                        else if (hm.ListOfSubs.Count == 0 && hm.IsFivePIH)
                        {
                            str = hm.Hm.ClassID == "2.1" || hm.Hm.ClassID == "2.2" || hm.Hm.ClassID == "2.3" ? "2.3" : "6.1";
                            num = this.SubsidiaryContainer.Add(new SubContainer(str, hm.PIH, hm.IsFivePIH));
                            SubContainer subContainer = (SubContainer)this.SubsidiaryContainer[num];
                            subContainer.AddToSub(hm);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Sends a material to LoadSubsidiaryContainer when its PIH is "1" to "4" or "6", when it
        /// is "5" with IsFivePIH, or when DWW is set. Because &amp;&amp; binds tighter than ||, DWW
        /// alone qualifies whatever the PIH is. blk comes from IsIDContainerMarked for the
        /// material's own IDContainer, so it stops the primary class being recorded.
        /// </summary>
        private void GetTableIIWithSub(ArrayList container)
        {
            bool blk = false;
            if (container.Count <= 0)
                return;
            IDContainer idContainer;
            for (int index1 = 0; index1 < container.Count; ++index1)
            {
                idContainer = (IDContainer)container[index1];
                for (int index2 = 0; index2 < idContainer.a_HM.Count; ++index2)
                {
                    SelectedHM selectedHm = (SelectedHM)idContainer.a_HM[index2];
                    if (selectedHm.PIH == "1" || selectedHm.PIH == "2" || (selectedHm.PIH == "3" || selectedHm.PIH == "4") || (selectedHm.PIH == "5" && selectedHm.IsFivePIH || selectedHm.DWW) || selectedHm.PIH == "6")
                    {
                        blk = this.IsIDContainerMarked(idContainer);
                        this.LoadSubsidiaryContainer(selectedHm, blk);
                    }
                }
            }
        }

        /// <summary>
        /// Records only the material's primary class in SubsidiaryContainer, and does nothing when
        /// blk is true. If an entry with the same class exists, the material is appended straight
        /// to that entry's a_HM and the search stops at the first match. Otherwise a new
        /// SubContainer is created and the material is added through AddToSub.
        /// </summary>
        private void LoadSubsidiaryContainerWithTableI(SelectedHM hm, bool blk)
        {
            int num = 0;
            bool flag = true;
            if (this.SubsidiaryContainer.Count == 0)
            {
                if (!blk)
                {
                    num = this.SubsidiaryContainer.Add(new SubContainer(hm.Hm.ClassID, hm.PIH, hm.IsFivePIH));
                    SubContainer subContainer = (SubContainer)this.SubsidiaryContainer[num];
                    subContainer.AddToSub(hm);
                }
            }
            else
            {
                if (this.SubsidiaryContainer.Count <= 0 || blk)
                    return;
                for (int index = 0; index < this.SubsidiaryContainer.Count; ++index)
                {
                    SubContainer subContainer = (SubContainer)this.SubsidiaryContainer[index];
                    if (hm.Hm.ClassID == subContainer.ClassID)
                    {
                        subContainer.a_HM.Add(hm);
                        flag = false;
                        break;
                    }
                }
                if (!flag)
                    return;
                num = this.SubsidiaryContainer.Add(new SubContainer(hm.Hm.ClassID, hm.PIH, hm.IsFivePIH));
                SubContainer subContainer2 = (SubContainer)this.SubsidiaryContainer[num];
                subContainer2.AddToSub(hm);
            }
        }
	}
}
