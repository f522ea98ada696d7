/*
 * Works out which placards a load of hazardous materials needs. It sorts the workspace's selected
 * HMs into zone, dangerous and over-weight containers, then turns those containers into Placard
 * entries in g_PlacardList. CheckAllContainers drives one pass: it gathers PIH zone A and zone B
 * HMs, may ask the user whether a large zone load came from one facility, then adds bulk,
 * subsidiary, dangerous, same-HM and over-2205 placards, and finally merges the class 1 placards.
 * LoadDangerousContainer and LoadTableIIOver fill the shared DangerousContainer and TableIIOver
 * lists that CheckForDangerous, CheckFor8820Over and CheckForTableIIOver read and change. Form
 * fields such as ZoneOverSameFacilityAsked and ZoneOverID carry over between calls.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace PritaVia
{
    public partial class EZHazMat : System.Windows.Forms.Form
    {
        /// <summary>
        /// Runs one full placard pass. Each step appends to g_PlacardList, and the later steps
        /// depend on what the earlier ones left in TableIIOver and in the placard list.
        /// </summary>
        private void  CheckAllContainers()
        {
            // ZoneOverID is set again below only when a zone load is confirmed as loaded at one
            // facility, so clearing it first keeps an ID from an earlier pass out of this one.
            if (ZoneOverID != null)
            {
                ZoneOverID = null;


            }
            // it may not be necessary to load the HM into these subcontainers

            GetZoneA2HMs();
            // Both zones are filled before either is checked. GetZoneA2HMs takes HMs with PIH "1"
            // and GetZoneB2HMs takes those with PIH "2".
            GetZoneB2HMs();

            CheckForZoneA2Over();
            CheckForZoneB2Over();
            // Zone A takes precedence. The zone B branch below is an else, so zone B is examined
            // only when ZoneA2Over is empty.
            if (ZoneA2Over.Count > 0)
            {
                // A Yes sets ZoneOverSameFacilityAsked, so later passes skip the dialog and reuse
                // the Yes. A No leaves it false, so the user is asked again on the next pass.
                if (!ZoneOverSameFacilityAsked)
                {
                    DialogResult result;
                    // If the custom MessageDialog throws while it is being built or shown, the
                    // catch falls back to a standard MessageBox with the same question, so result
                    // is always assigned before it is tested.
                    try
                    {
                        MessageDialog msg = new MessageDialog();
                        msg.YES(); msg.NO(); msg.MSG = "There is 2,205 Lbs or over of PIH in zone A, was it loaded at one facility?"; msg.QUESTION();
                        result = msg.ShowDialog();
                        msg.Dispose();
                    }
                    catch
                    {
                        result = MessageBox.Show("There is 2,205 Lbs or over of PIH in zone A, was it loaded at one facility?", "EZHazmat", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                    }
                    if (result == System.Windows.Forms.DialogResult.Yes)
                    {
                        ZoneOverSameFacility = true;
                        ZoneOverSameFacilityAsked = true;
                    }
                    else
                    {
                        ZoneOverSameFacility = false;
                        ZoneOverSameFacilityAsked = false;
                    }

                }
                // Only the first container's first HM supplies the ID and class. ZoneA2Over[0]
                // exists because Count > 0 was checked, and LoadZoneA2Over adds an HM to each
                // container it creates.
                if (ZoneOverSameFacility)
                {
                    SelectedHM hm;
                    ArrayList HMList = new ArrayList();
                    SubContainer cont;
                    cont = (SubContainer)ZoneA2Over[0];
                    hm = (SelectedHM)cont.a_HM[0];
                    ZoneOverID = hm.Hm.ID;
                    ZoneOverClass = hm.Hm.ClassID;
                    // Collects every workspace HM of the same class, not only the zone A ones. The
                    // null test on both PIH values keeps HMs without a PIH value out of the
                    // placard's list, and the placard is built only when the workspace list has
                    // entries.
                    if (Workspace.SelectedHMList.Count > 0)
                    {
                        for (int j = 0; j < Workspace.SelectedHMList.Count; j++)
                        {
                            SelectedHM tmp;
                            tmp = (SelectedHM)Workspace.SelectedHMList[j];
                            if (tmp.Hm.ClassID == hm.Hm.ClassID)
                            {
                                if (tmp.PIH != null && hm.PIH != null)
                                {
                                    HMList.Add(tmp);
                                }

                            }
                        }
                        // This placard carries the zone HM's ID from ZoneOverID and the
                        // container's PIH. Its class name comes from the container's ClassID, PIH
                        // and IsFivePih.
                        g_PlacardList.Add(new Placard(HMList, true, true, cont.PIH, ZoneOverID, hm.Hm.ClassID, GetClassName(cont.ClassID, cont.PIH, cont.IsFivePih), 0.0, g_PNextPlacardPos, null));
                    }
                    DeleteZoneBFromSubsidiaryContainer(ZoneA2Over);
                    DeleteZoneBFromTableIContainers(PoisonGasContainer, ZoneA2Over);
                    DeleteZoneBFromTableIContainers(DangerousWhenWetContainer, ZoneA2Over);
                    DeleteZoneBFromTableIContainers(PIHContainer, ZoneA2Over);
                    DeleteZoneBFromTableIContainers(OrganicPeroxideTableIContainer, ZoneA2Over);

                    DeleteZoneBFromTableIIContainers(CorrosiveContainer, ZoneA2Over);
                    DeleteZoneBFromTableIIContainers(FlammableContainer, ZoneA2Over);
                    DeleteZoneBFromTableIIContainers(NonFlammableGasContainer, ZoneA2Over);
                    DeleteZoneBFromTableIIContainers(OxidizerContainer, ZoneA2Over);
                    DeleteZoneBFromTableIIContainers(FlammableGasContainer, ZoneA2Over);
                    DeleteZoneBFromTableIIContainers(FlammableSolidContainer, ZoneA2Over);
                    DeleteZoneBFromTableIIContainers(PoisonContainer, ZoneA2Over);
                    DeleteZoneBFromTableIIContainers(OrganicPeroxideContainer, ZoneA2Over);
                    DeleteZoneBFromTableIIContainers(Class_9_Container, ZoneA2Over);
                    DeleteZoneBFromTableIIContainers(SpontaneouslyCombustibleContainer, ZoneA2Over);
                }

            }
            else if (ZoneB2Over.Count > 0)
            {
                // Same flow as zone A: ask at most once per run of Yes answers, then on Yes build
                // one ID placard from the first zone B container and run the removal helpers
                // against ZoneB2Over.
                if (!ZoneOverSameFacilityAsked)
                {
                    DialogResult result;
                    try
                    {
                        MessageDialog msg = new MessageDialog();
                        msg.YES(); msg.NO(); msg.MSG = "There is 2,205 Lbs or over of PIH in zone B, was it loaded at one facility?"; msg.QUESTION();
                        result = msg.ShowDialog();
                        msg.Dispose();
                    }
                    catch
                    {
                        result = MessageBox.Show("There is 2,205 Lbs or over of PIH in zone B, was it loaded at one facility?", "EZHazmat", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                    }
                    if (result == System.Windows.Forms.DialogResult.Yes)
                    {
                        ZoneOverSameFacility = true;
                        ZoneOverSameFacilityAsked = true;
                    }
                    else
                    {
                        ZoneOverSameFacility = false;
                        ZoneOverSameFacilityAsked = false;
                    }
                }
                if (ZoneOverSameFacility)
                {
                    SelectedHM hm;
                    ArrayList HMList = new ArrayList();
                    SubContainer cont;
                    cont = (SubContainer)ZoneB2Over[0];
                    hm = (SelectedHM)cont.a_HM[0];
                    ZoneOverID = hm.Hm.ID;
                    ZoneOverClass = hm.Hm.ClassID;
                    if (Workspace.SelectedHMList.Count > 0)
                    {
                        for (int j = 0; j < Workspace.SelectedHMList.Count; j++)
                        {
                            SelectedHM tmp;
                            tmp = (SelectedHM)Workspace.SelectedHMList[j];
                            if (tmp.Hm.ClassID == hm.Hm.ClassID)
                            {
                                if (tmp.PIH != null && hm.PIH != null)
                                {
                                    HMList.Add(tmp);
                                }

                            }
                        }
                        g_PlacardList.Add(new Placard(HMList, true, true, cont.PIH, ZoneOverID, hm.Hm.ClassID, GetClassName(cont.ClassID, cont.PIH, cont.IsFivePih), 0.0, g_PNextPlacardPos, null));
                    }
                    // Runs the removal helpers against ZoneB2Over before the bulk and subsidiary
                    // checks below read those container lists.
                    DeleteZoneBFromSubsidiaryContainer(ZoneB2Over);
                    DeleteZoneBFromTableIContainers(PoisonGasContainer, ZoneB2Over);
                    DeleteZoneBFromTableIContainers(DangerousWhenWetContainer, ZoneB2Over);
                    DeleteZoneBFromTableIContainers(PIHContainer, ZoneB2Over);
                    DeleteZoneBFromTableIContainers(OrganicPeroxideTableIContainer, ZoneB2Over);

                    DeleteZoneBFromTableIIContainers(CorrosiveContainer, ZoneB2Over);
                    DeleteZoneBFromTableIIContainers(FlammableContainer, ZoneB2Over);
                    DeleteZoneBFromTableIIContainers(NonFlammableGasContainer, ZoneB2Over);
                    DeleteZoneBFromTableIIContainers(OxidizerContainer, ZoneB2Over);
                    DeleteZoneBFromTableIIContainers(FlammableGasContainer, ZoneB2Over);
                    DeleteZoneBFromTableIIContainers(FlammableSolidContainer, ZoneB2Over);
                    DeleteZoneBFromTableIIContainers(PoisonContainer, ZoneB2Over);
                    DeleteZoneBFromTableIIContainers(OrganicPeroxideContainer, ZoneB2Over);
                    DeleteZoneBFromTableIIContainers(Class_9_Container, ZoneB2Over);
                    DeleteZoneBFromTableIIContainers(SpontaneouslyCombustibleContainer, ZoneB2Over);
                }

            }
            // When neither zone holds any containers, the remembered answer is cleared, so a later
            // pass that has zone HMs asks the question again.
            if (ZoneA2Over.Count == 0 && ZoneB2Over.Count == 0)
            {
                ZoneOverSameFacility = false;
                ZoneOverSameFacilityAsked = false;
            }

            // lets check for bulk
            CheckForBulkHM(CorrosiveContainer);
            CheckForBulkHM(FlammableContainer);
            CheckForBulkHM(NonFlammableGasContainer);
            CheckForBulkHM(OxidizerContainer);
            CheckForBulkHM(FlammableGasContainer);
            CheckForBulkHM(FlammableSolidContainer);
            CheckForBulkHM(PoisonContainer);
            CheckForBulkHM(OrganicPeroxideContainer);
            CheckForBulkHM(OrganicPeroxideTableIContainer);
            CheckForBulkHM(SpontaneouslyCombustibleContainer);
            CheckForBulkHM(PoisonGasContainer);
            CheckForBulkHM(DangerousWhenWetContainer);
            CheckForBulkHM(PIHContainer);
            CheckForBulkHM(Class_9_Container);

            // now subsidiaries
            CheckForSubHM(SubsidiaryContainer);

            // Order matters from here. CheckForDangerous reads TableIIOver before CheckFor8820Over
            // may clear it. CheckForTableIIOver then placards whatever TableIIOver still holds,
            // and CheckForExplosives runs last so it can merge every class 1 placard added above.
            CheckForDangerous();

            CheckFor8820Over();

            CheckForTableIIOver();

            CheckForExplosives();
        }

        /// <summary>
        /// Gathers every placard whose s_ClassID starts with "1". When there are two or more, it
        /// folds their HMs into the one with the lowest division, removes every class 1 placard,
        /// and re-adds only that one at the end of g_PlacardList.
        /// </summary>
        private void CheckForExplosives()
        {
            // this will check for class 1 placards and combine them under the lowest division

            string tmpPart = null;
            int first = 0;
            int tmpSmallClass = 0;
            int at = 0;
            ArrayList TmpList = new ArrayList();
            // need to loop through the placardlist and collect the class 1 placards
            for (int i = 0; i < g_PlacardList.Count; i++)
            {
                Placard tmpPlacard;
                tmpPlacard = (Placard)g_PlacardList[i];
                // Every placard's s_ClassID must be non-empty here, since Substring(0, 1) throws
                // on an empty string.
                if (tmpPlacard.s_ClassID.Substring(0, 1) == "1")
                {
                    TmpList.Add(tmpPlacard);
                }
            }

            // step 2
            if (TmpList.Count > 1)
            {
                // A single class 1 placard is left untouched; merging starts only with two or
                // more.
                for (int i = 0; i < TmpList.Count; i++)
                {
                    Placard tmpPlacard;
                    tmpPlacard = (Placard)TmpList[i];
                    // The division is turned into a number by dropping the dot: "1.3C" gives
                    // "1.3", then "13", while a "1.1" prefix gives 11, so 1.1 wins over 1.3. The
                    // first three characters must exist and read digit, dot, digit, or Substring
                    // or int.Parse throws.
                    tmpPart = tmpPlacard.s_ClassID.Substring(0, 3);
                    tmpPart = tmpPart.Remove(1, 1);
                    at = int.Parse(tmpPart);
                    // A tmpSmallClass of 0 means nothing has been picked yet. The strict < keeps
                    // the earliest placard when two share a division; for example, with two 1.4
                    // placards the first one is kept.
                    if (tmpSmallClass == 0)
                    {
                        tmpSmallClass = at;
                        first = i;
                    }
                    else if (at < tmpSmallClass)
                    {
                        tmpSmallClass = at;
                        first = i;
                    }
                }
                // now we have the first class by lowest value
                // remove this one from the placardlist and call it lowclass
                Placard lowclass, tmpPlacard2 = new Placard();
                // lowclass is the same object still held in g_PlacardList, so adding HMs to its
                // a_HmList changes that placard directly. It is removed with the others below and
                // appended again afterwards.
                lowclass = (Placard)TmpList[first];
                TmpList.RemoveAt(first);
                // now we need to loop through the remaining and add the SelectedHM's to the low class list
                {
                    int LoopIndex = 0;
                    // Copies every HM of the other class 1 placards into lowclass's list. The
                    // other placards are dropped from g_PlacardList just after this.
                    while (LoopIndex < TmpList.Count)
                    {
                        tmpPlacard2 = (Placard)TmpList[LoopIndex];
                        if (tmpPlacard2.a_HmList.Count > 0)
                        {
                            for (int j = 0; j < tmpPlacard2.a_HmList.Count; j++)
                            {
                                SelectedHM hm;
                                hm = (SelectedHM)tmpPlacard2.a_HmList[j];
                                lowclass.a_HmList.Add(hm);
                            }
                        }
                        LoopIndex += 1;
                    }
                }

                // now that the remaining HM have been added to the new list we will remove them from the referenced list and the placards
                TmpList.Clear();
                // Removes all class 1 placards, lowclass included. After a removal at index 0 the
                // loop resumes at 0. After a removal at a later index it resumes at 1, which still
                // catches every entry because index 0 has already been checked and is not class 1
                // by then.
                for (int i = 0; i < g_PlacardList.Count; i++)
                {
                    tmpPlacard2 = (Placard)g_PlacardList[i];
                    if (tmpPlacard2.s_ClassID.Substring(0, 1) == "1")
                    {
                        g_PlacardList.RemoveAt(i);
                        if (i == 0)
                        {
                            i = -1;
                        }
                        else if (i > 0)
                        {
                            i = 0;
                        }
                    }
                }

                // now add the revised lowclass placard to the placard list
                g_PlacardList.Add(lowclass);
                // The merged placard goes to the end of the list, and the _172_504_f_1 entry is
                // added to MSGAndWARNINGLIST each time a merge happens.
                MSGAndWARNINGLIST.Add(_172_504_f_1);
            }
        }

        /// <summary>
        /// Adds one placard per IDContainer in the given list that FoundBulk accepts. Each placard
        /// gets the container's own ID and its whole HM list. Rejected containers are skipped, and
        /// the list itself is not changed here.
        /// </summary>
        private void CheckForBulkHM(ArrayList Container)
        {
            if (Container.Count > 0)
            {
                IDContainer Cont;

                for (int i = 0; i < Container.Count; i++)
                {
                    Cont = (IDContainer)Container[i];

                    if (FoundBulk(Cont))
                    {
                        g_PlacardList.Add(new Placard(Cont.a_HM, true, false, Cont.PIH, Cont.ID, Cont.ClassID, GetClassName(Cont.ClassID, Cont.PIH, Cont.IsFivePih), 0.0, g_PNextPlacardPos, null));
                    }
                }
            }
        }
        /// <summary>
        /// Turns each SubContainer into a placard by its class. Explosives are recognised only as
        /// four-character ClassIDs, and only divisions 1.1 to 1.3 get a placard. Other classes must
        /// equal one of the listed strings exactly, so any class not listed, such as "9", adds
        /// nothing.
        /// </summary>
        private void CheckForSubHM(ArrayList Container)
        {
            if (Container.Count > 0)
            {
                bool withID = false;
                string tmpID = null;
                for (int i = 0; i < Container.Count; i++)
                {
                    SubContainer Cont;

                    Cont = (SubContainer)Container[i];
                    if (Cont.ClassID.StartsWith("1") && Cont.ClassID.Length == 4)
                    {
                        // The placard's class is the three-character division, for example "1.2"
                        // for a four-character "1.2" ID, while GetClassName still receives the
                        // full ClassID.
                        string classPrefix = Cont.ClassID.Substring(0, 3);
                        switch (classPrefix.ToUpper())
                        {
                            case "1.1":  // might not be a scenario fitting this but the code is here
                                g_PlacardList.Add(new Placard(Cont.a_HM, withID, true, Cont.PIH, tmpID, "1.1", GetClassName(Cont.ClassID, Cont.PIH, Cont.IsFivePih), 0.0, g_PNextPlacardPos, null));
                                break;
                            case "1.2":
                                g_PlacardList.Add(new Placard(Cont.a_HM, withID, true, Cont.PIH, tmpID, "1.2", GetClassName(Cont.ClassID, Cont.PIH, Cont.IsFivePih), 0.0, g_PNextPlacardPos, null));
                                break;
                            case "1.3":
                                g_PlacardList.Add(new Placard(Cont.a_HM, withID, true, Cont.PIH, tmpID, "1.3", GetClassName(Cont.ClassID, Cont.PIH, Cont.IsFivePih), 0.0, g_PNextPlacardPos, null));
                                break;
                        }
                    }
                    else
                    {
                        // Classes are compared as whole strings here, so "2.1" matches but a value
                        // with extra characters does not.
                        switch (Cont.ClassID)
                        {
                            case "2.1":
                                g_PlacardList.Add(new Placard(Cont.a_HM, withID, true, Cont.PIH, tmpID, "2.1", GetClassName(Cont.ClassID, Cont.PIH, Cont.IsFivePih), 0.0, g_PNextPlacardPos, null));
                                break;
                            case "2.2":
                                g_PlacardList.Add(new Placard(Cont.a_HM, withID, true, Cont.PIH, tmpID, "2.2", GetClassName(Cont.ClassID, Cont.PIH, Cont.IsFivePih), 0.0, g_PNextPlacardPos, null));
                                break;
                            case "2.3":
                                g_PlacardList.Add(new Placard(Cont.a_HM, withID, true, Cont.PIH, tmpID, "2.3", GetClassName(Cont.ClassID, Cont.PIH, Cont.IsFivePih), 0.0, g_PNextPlacardPos, null));
                                break;
                            case "3":
                                g_PlacardList.Add(new Placard(Cont.a_HM, withID, true, Cont.PIH, tmpID, "3", GetClassName(Cont.ClassID, Cont.PIH, Cont.IsFivePih), 0.0, g_PNextPlacardPos, null));
                                break;
                            case "4.1":
                                g_PlacardList.Add(new Placard(Cont.a_HM, withID, true, Cont.PIH, tmpID, "4.1", GetClassName(Cont.ClassID, Cont.PIH, Cont.IsFivePih), 0.0, g_PNextPlacardPos, null));
                                break;
                            case "4.2":
                                g_PlacardList.Add(new Placard(Cont.a_HM, withID, true, Cont.PIH, tmpID, "4.2", GetClassName(Cont.ClassID, Cont.PIH, Cont.IsFivePih), 0.0, g_PNextPlacardPos, null));
                                break;
                            case "4.3":
                                g_PlacardList.Add(new Placard(Cont.a_HM, withID, true, Cont.PIH, tmpID, "4.3", GetClassName(Cont.ClassID, Cont.PIH, Cont.IsFivePih), 0.0, g_PNextPlacardPos, null));
                                break;
                            case "5.1":
                                g_PlacardList.Add(new Placard(Cont.a_HM, withID, true, Cont.PIH, tmpID, "5.1", GetClassName(Cont.ClassID, Cont.PIH, Cont.IsFivePih), 0.0, g_PNextPlacardPos, null));
                                break;
                            case "5.2":
                                g_PlacardList.Add(new Placard(Cont.a_HM, withID, true, Cont.PIH, tmpID, "5.2", GetClassName(Cont.ClassID, Cont.PIH, Cont.IsFivePih), 0.0, g_PNextPlacardPos, null));
                                break;
                            case "6.1":
                                g_PlacardList.Add(new Placard(Cont.a_HM, withID, true, Cont.PIH, tmpID, "6.1", GetClassName(Cont.ClassID, Cont.PIH, Cont.IsFivePih), 0.0, g_PNextPlacardPos, null));
                                break;
                            case "7":
                                g_PlacardList.Add(new Placard(Cont.a_HM, withID, true, Cont.PIH, tmpID, "7", GetClassName(Cont.ClassID, Cont.PIH, Cont.IsFivePih), 0.0, g_PNextPlacardPos, null));
                                break;
                            case "8":
                                g_PlacardList.Add(new Placard(Cont.a_HM, withID, true, Cont.PIH, tmpID, "8", GetClassName(Cont.ClassID, Cont.PIH, Cont.IsFivePih), 0.0, g_PNextPlacardPos, null));
                                break;
                        }
                    }
                    withID = false;
                    tmpID = null;
                }
            }
        }
        /// <summary>
        /// Adds at most one placard from DangerousContainer. It first strips HMs flagged as PIH,
        /// five-PIH or DWW. It then sums the remaining weights and chooses a class placard, a
        /// DANGEROUS placard or none, based on the total, on whether all HMs share one class, and
        /// on whether TableIIOver holds anything.
        /// </summary>
        private void CheckForDangerous()
        {
            bool sameClass = true;
            string tmpClass = null;
            ArrayList tmpDangHM = new ArrayList();
            double tmpPounds = 0;

            // lets do the 500 pound rule first, removing the PIH's from the group
            if (DangerousContainer.Count > 0)
            {
                // lets empty the PIH out of the containers
                int i;
                SelectedHM hm;
                IDContainer cont;
                // The scan restarts after each removal. After RemoveAt(j) the container is
                // rescanned from j = 0. When a container empties, it is removed from
                // DangerousContainer and, if any containers remain, the outer loop restarts at i =
                // 0 through the break. PIH values "1" to "4" and "6" are tested as strings, while
                // five-PIH is caught by IsFivePIH.
                for (i = 0; i < DangerousContainer.Count; i++)
                {
                    cont = (IDContainer)DangerousContainer[i];
                    for (int j = 0; j < cont.a_HM.Count; j++)
                    {
                        hm = (SelectedHM)cont.a_HM[j];
                        if (hm.PIH == "1" || hm.PIH == "2" || hm.PIH == "3" || hm.PIH == "4" || hm.IsFivePIH || hm.PIH == "6" || hm.DWW)
                        {
                            cont.a_HM.RemoveAt(j);
                            // now start loop through this container again
                            if (cont.a_HM.Count > 0)
                            {
                                j = -1;
                            }
                            else if (cont.a_HM.Count == 0)
                            {
                                // if it is zero then we need to remove the container completely and again start the loop again.
                                DangerousContainer.RemoveAt(i);
                                if (DangerousContainer.Count > 0)
                                {
                                    i = -1;
                                    break;
                                }
                            }
                        }
                    }
                }

                // now that we have removed all of the PIH's lets go ahead and get some work done
                if (DangerousContainer.Count > 0)
                {
                    // The first remaining HM sets the reference class, and any HM with a different
                    // ClassID marks the load as mixed. Every remaining HM's Weight is summed into
                    // tmpPounds and the HM is collected into tmpDangHM.
                    cont = (IDContainer)DangerousContainer[0];
                    hm = (SelectedHM)cont.a_HM[0];
                    tmpClass = hm.Hm.ClassID;
                    for (i = 0; i < DangerousContainer.Count; i++)
                    {
                        cont = (IDContainer)DangerousContainer[i];
                        for (int j = 0; j < cont.a_HM.Count; j++)
                        {
                            hm = (SelectedHM)cont.a_HM[j];
                            tmpPounds += hm.Weight;
                            tmpDangHM.Add(hm);
                            if (tmpClass != hm.Hm.ClassID)
                            {
                                sameClass = false;
                            }
                        }
                    }
                    // here we are making a call based on whether it is a spread (not same class) or if it is greater than 1001 pounds, and finally if a spread means everything must be over 2205 to stand alone
                    if (sameClass && tmpPounds >= 1001 && TableIIOver.Count == 0)
                    {
                        // Only a single-class load of 1001 pounds or more, with nothing in
                        // TableIIOver, gets a class placard. Its class name uses the PIH and
                        // IsFivePIH of hm, which at this point is the last HM visited in the loop
                        // above.
                        g_PlacardList.Add(new Placard(tmpDangHM, false, false, null, null, tmpClass, GetClassName(tmpClass, hm.PIH, hm.IsFivePIH), tmpPounds, g_PNextPlacardPos, null));
                    }
                    else if (!sameClass && tmpPounds >= 1001 && TableIIOver.Count >= 0)
                    {
                        // Every other placarded case uses DANGEROUS. This branch takes any mixed
                        // load of 1001 or more, because TableIIOver.Count >= 0 always holds. For
                        // example, 600 lb of class 3 plus 500 lb of class 8 totals 1100 and gives
                        // a DANGEROUS placard.
                        g_PlacardList.Add(new Placard(tmpDangHM, false, false, null, null, "DANGEROUS", "Dangerous", tmpPounds, g_PNextPlacardPos, null));
                    }
                    else if (!sameClass && tmpPounds < 1001 && TableIIOver.Count > 0)
                    {
                        // Below 1001 pounds, a DANGEROUS placard is added only when TableIIOver
                        // has entries, for mixed and single-class loads alike. With TableIIOver
                        // empty, a load under 1001, such as 800 lb of class 3 alone, falls through
                        // every branch and adds no placard.
                        g_PlacardList.Add(new Placard(tmpDangHM, false, false, null, null, "DANGEROUS", "Dangerous", tmpPounds, g_PNextPlacardPos, null));
                    }
                    else if (sameClass && tmpPounds < 1001 && TableIIOver.Count > 0)
                    {
                        g_PlacardList.Add(new Placard(tmpDangHM, false, false, null, null, "DANGEROUS", "Dangerous", tmpPounds, g_PNextPlacardPos, null));
                    }
                    else if (sameClass && tmpPounds >= 1001 && TableIIOver.Count > 0)
                    {
                        // A single-class load of 1001 or more becomes DANGEROUS rather than a
                        // class placard once TableIIOver holds any container.
                        g_PlacardList.Add(new Placard(tmpDangHM, false, false, null, null, "DANGEROUS", "Dangerous", tmpPounds, g_PNextPlacardPos, null));
                    }
                }// loads dangerous containers
            }
            if (TableIIOver.Count > 0 && DangerousContainer.Count > 0)
            {
                // we need to recalulate TableIIOver since we are now including the Table I HM's added to the container
                IDContainer cont;
                SelectedHM hm;
                for (int i = 0; i < TableIIOver.Count; i++)
                {
                    cont = (IDContainer)TableIIOver[i];
                    for (int j = 0; j < cont.a_HM.Count; j++)
                    {
                        hm = (SelectedHM)cont.a_HM[j];
                        tmpPounds += hm.Weight;
                    }
                }
            }
        }
        /// <summary>
        /// Adds one placard per container still in TableIIOver, using the container's class and no
        /// ID. It runs after CheckFor8820Over, which may already have emptied TableIIOver.
        /// </summary>
        private void CheckForTableIIOver()
        {
            if (TableIIOver.Count > 0)
            {
                IDContainer cont;
                for (int i = 0; i < TableIIOver.Count; i++)
                {
                    cont = (IDContainer)TableIIOver[i];
                    g_PlacardList.Add(new Placard(cont.a_HM, false, false, null, null, cont.ClassID, GetClassName(cont.ClassID, cont.PIH, cont.IsFivePih), 0.0, g_PNextPlacardPos, null));
                }
            }
        }
        /// <summary>
        /// Acts only when TableIIOver holds exactly one container. If every HM in it shares the
        /// same shipping name, ID and class, their weights are summed. At 8820 or more, the user
        /// decides whether the placard shows the ID.
        /// </summary>
        private void CheckFor8820Over()
        {
            bool sameHM = true;

            double Pounds = 0;
            SelectedHM hm, hm2;
            IDContainer cont;
            string tmpIDNumber = null;
            // nest the if statements because they have to have 8820 over and the same HM
            if (TableIIOver.Count == 1)
            {

                cont = (IDContainer)TableIIOver[0];
                // for single HM loads they will be true, lets see if we get any mixes first
                hm2 = (SelectedHM)cont.a_HM[0];
                // Weights are summed only while HMs match the first one. On the first mismatch
                // sameHM turns false and the loop stops; Pounds is then partial, but it is no
                // longer used. With a single HM the loop is skipped and sameHM stays true.
                Pounds = hm2.Weight;
                if (cont.a_HM.Count > 1)
                {
                    for (int i = 1; i < cont.a_HM.Count; i++)
                    {
                        hm = (SelectedHM)cont.a_HM[i];
                        if (hm.Hm.ShippingName != hm2.Hm.ShippingName || hm.Hm.ID != hm2.Hm.ID || hm.Hm.ClassID != hm2.Hm.ClassID)
                        {
                            sameHM = false;
                            break;
                        }
                        else
                        {
                            Pounds += hm.Weight;
                        }
                    }
                }
                // Class 1 and class 7 loads are excluded. For example, 5000 and 4000 lb of the
                // same class 3 entry total 9000, which reaches 8820 and leads to the question when
                // NoOtherHM(hm2) returns true.
                if (sameHM && !hm2.Hm.ClassID.StartsWith("1") && hm2.Hm.ClassID != "7")
                {// we have a single HM, so we need to see if it was 8820 or over
                    if (Pounds >= 8820 && NoOtherHM(hm2))
                    {
                        // here we are going to ask if it was loaded at one location, then if it is true we will load the placard with the ID
                        var result = default(DialogResult);

                        tmpIDNumber = hm2.Hm.ID;
                        try
                        {
                            MessageDialog Msg = new MessageDialog();
                            Msg.YES(); Msg.NO(); Msg.MSG = "There are 8,820 pounds or more of a HM in non-bulk packaging having the same shipping name and ID#, was it loaded at one facility, and does the trailer contain NO other freight (HM or non-HM)?"; Msg.QUESTION();
                            result = Msg.ShowDialog();
                            Msg.Dispose();
                        }
                        catch
                        {
                            result = MessageBox.Show("There are 8,820 pounds or more of a HM in non-bulk packaging having the same shipping name and ID#, was it loaded at one facility, and does the trailer contain NO other freight (HM or non-HM)?", "PIH", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                        }

                        // On Yes, the single container becomes an ID placard and TableIIOver is
                        // cleared, so CheckForTableIIOver, which runs next, adds no second placard
                        // for it. On No nothing is added here, and TableIIOver keeps the
                        // container.
                        if (result == System.Windows.Forms.DialogResult.Yes)
                        {
                            g_PlacardList.Add(new Placard(cont.a_HM, true, false, null, tmpIDNumber, cont.ClassID, GetClassName(cont.ClassID, cont.PIH, cont.IsFivePih), 0.0, g_PNextPlacardPos, null));

                            // we need to remove the containers from tableiover so they will not show up on the placard
                            TableIIOver.Clear();
                        }
                    }
                    else if (Pounds >= 8820 && !NoOtherHM(hm2))
                    {
                        // When NoOtherHM(hm2) is false, the user is only told that no ID is shown.
                        // TableIIOver is left as it is, so CheckForTableIIOver still placards the
                        // container without an ID.
                        try
                        {
                            MessageDialog Msg = new MessageDialog();
                            Msg.OK(); Msg.MSG = "There are 8,820 pounds or more of a HM in non-bulk packaging having the same shipping name and ID#, however other HM's are loaded in the trailer, therefore there is no need to display the ID#"; Msg.INFORMATION();
                            Msg.ShowDialog();
                            Msg.Dispose();
                        }
                        catch
                        {
                            MessageBox.Show("There are 8,820 pounds or more of a HM in non-bulk packaging having the same shipping name and ID#, however other HM's are loaded in the trailer, therefore there is no need to display the ID#", "PIH", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// For every HM of every IDContainer in the list, passes the HM and whether its container
        /// is marked to LoadSubsidiaryContainerWithTableI. IsIDContainerMarked is evaluated again
        /// for each HM of the same container.
        /// </summary>
        private void GetTableI(ArrayList container)
        {
            bool isMarked = false;
            if (container.Count > 0)
            {
                IDContainer Container;
                SelectedHM hm;
                for (int i = 0; i < container.Count; i++)
                {
                    Container = (IDContainer)container[i];
                    for (int j = 0; j < Container.a_HM.Count; j++)
                    {
                        hm = (SelectedHM)Container.a_HM[j];
                        isMarked = IsIDContainerMarked(Container);
                        LoadSubsidiaryContainerWithTableI(hm, isMarked);
                    }
                }

            }
        }

        private void AddToSubAndTableIWithSubContainer(ArrayList hm)
        {
        }
        /// <summary>
        /// Fills DangerousContainer from the non-bulk HMs of twelve containers: divisions 1.4, 1.5,
        /// 1.6, 2.1, 2.2, 3, 4.1, 4.2, 5.1, 5.2, 6.1 and 8. An empty GetNonBulkHM result skips that
        /// class, which also keeps AddToDangerousContainer from reading HmList[0] on an empty list.
        /// </summary>
        private void LoadDangerousContainer()
        {
            ArrayList tmpHM = new ArrayList();

            // nonbulkclasslist will produce a list of hm's based on the classID in the first parameter as falling within the weight
            // based on the second parameter

            tmpHM = GetNonBulkHM(ExplosiveFourContainer);
            if (tmpHM.Count > 0)
            {
                AddToDangerousContainer(tmpHM, "1.4");
            }
            tmpHM = GetNonBulkHM(ExplosiveFiveContainer);
            if (tmpHM.Count > 0)
            {
                AddToDangerousContainer(tmpHM, "1.5");
            }
            tmpHM = GetNonBulkHM(ExplosiveSixContainer);
            if (tmpHM.Count > 0)
            {
                AddToDangerousContainer(tmpHM, "1.6");
            }
            tmpHM = GetNonBulkHM(FlammableGasContainer);
            if (tmpHM.Count > 0)
            {
                AddToDangerousContainer(tmpHM, "2.1");
            }

            tmpHM = GetNonBulkHM(NonFlammableGasContainer);
            if (tmpHM.Count > 0)
            {
                AddToDangerousContainer(tmpHM, "2.2");
            }
            tmpHM = GetNonBulkHM(FlammableContainer);
            if (tmpHM.Count > 0)
            {
                AddToDangerousContainer(tmpHM, "3");
            }
            tmpHM = GetNonBulkHM(FlammableSolidContainer);
            if (tmpHM.Count > 0)
            {
                AddToDangerousContainer(tmpHM, "4.1");
            }
            tmpHM = GetNonBulkHM(SpontaneouslyCombustibleContainer);
            if (tmpHM.Count > 0)
            {
                AddToDangerousContainer(tmpHM, "4.2");
            }
            tmpHM = GetNonBulkHM(OxidizerContainer);
            if (tmpHM.Count > 0)
            {
                AddToDangerousContainer(tmpHM, "5.1");
            }
            tmpHM = GetNonBulkHM(OrganicPeroxideContainer);
            if (tmpHM.Count > 0)
            {
                AddToDangerousContainer(tmpHM, "5.2");
            }
            tmpHM = GetNonBulkHM(PoisonContainer);
            if (tmpHM.Count > 0)
            {
                AddToDangerousContainer(tmpHM, "6.1");
            }
            tmpHM = GetNonBulkHM(CorrosiveContainer);
            if (tmpHM.Count > 0)
            {
                AddToDangerousContainer(tmpHM, "8");
            }
        }
        /// <summary>
        /// Appends the HMs either to the first container whose ClassID equals Class, or to a new
        /// IDContainer built from the first HM's ID, ClassID, PIH and IsFivePIH. HmList must hold
        /// at least one HM.
        /// </summary>
        private void AddToDangerousContainer(ArrayList HmList, string Class)
        {
            bool isNew = true;
            IDContainer C;
            SelectedHM h;
            // For the very first container the Class argument is not consulted; the container's
            // ClassID comes from the HM itself.
            if (DangerousContainer.Count == 0)
            {
                h = (SelectedHM)HmList[0];
                DangerousContainer.Add(new IDContainer(h.Hm.ID, h.Hm.ClassID, h.PIH, h.IsFivePIH));
                C = (IDContainer)DangerousContainer[0];

                for (int i = 0; i < HmList.Count; i++)
                {
                    h = (SelectedHM)HmList[i];

                    C.AddTo(h);
                }
            }
            else if (DangerousContainer.Count > 0)
            {
                for (int i = 0; i < DangerousContainer.Count; i++)
                {
                    // each index of the list is a HM
                    C = (IDContainer)DangerousContainer[i];
                    // Matching compares the stored ClassID with Class, while new containers store
                    // the HM's own ClassID. A later call therefore joins an existing container
                    // only when those strings are equal, such as "3" with "3"; a stored
                    // four-character explosive ClassID does not equal a three-character Class such
                    // as "1.4".
                    if (C.ClassID == Class)
                    {
                        isNew = false;
                        for (int j = 0; j < HmList.Count; j++)
                        {
                            h = (SelectedHM)HmList[j];

                            C.AddTo(h);
                        }
                        break;
                    }
                }
                if (isNew)
                {
                    // it needs to be added as a new one
                    h = (SelectedHM)HmList[0];
                    DangerousContainer.Add(new IDContainer(h.Hm.ID, h.Hm.ClassID, h.PIH, h.IsFivePIH));
                    C = (IDContainer)DangerousContainer[DangerousContainer.Count - 1];
                    for (int i = 0; i < HmList.Count; i++)
                    {
                        h = (SelectedHM)HmList[i];

                        C.AddTo(h);
                    }
                }
            }
        }
        /// <summary>
        /// Moves every DangerousContainer entry whose HM weights total 2205 or more into
        /// TableIIOver. If both a 1.6 entry and a 1.4 entry end up there, the 1.6 HMs are merged
        /// into the 1.4 entry.
        /// </summary>
        private void LoadTableIIOver()
        {
            // here we will see if any of the IDContainer have 2205 or more and mark them appropriately
            // also check for 1.4 and 1.6 to group together
            if (DangerousContainer.Count > 0)
            {
                bool isFourPresent = false, isSixPresent = false;
                int smallerNumber = 0;
                int largerNumber = 0;
                double tmpWeight = 0;
                SelectedHM h;
                IDContainer tmpC;

                int i = 0;
                while (i < DangerousContainer.Count)
                {
                    // need a loop here to start at the top of the list and reset i if it is a match
                    tmpWeight = 0;
                    tmpC = (IDContainer)DangerousContainer[i];
                    for (int j = 0; j < tmpC.a_HM.Count; j++)
                    {
                        h = (SelectedHM)tmpC.a_HM[j];
                        tmpWeight += h.Weight;
                    }

                    // After a move the scan restarts at index 0, which only rechecks entries
                    // already found to be under 2205. For example, entries weighing 1000, 2500 and
                    // 300 move only the 2500 one.
                    if (tmpWeight >= 2205)
                    {
                        // add it to the list and remove it from the referenced list
                        TableIIOver.Add(tmpC);
                        DangerousContainer.RemoveAt(i);
                        i = 0;
                    }
                    else
                    {
                        i += 1;
                    }

                }
                for (int k = 0; k < TableIIOver.Count; k++)
                {
                    tmpC = (IDContainer)TableIIOver[k];
                    // Only four-character ClassIDs are considered, with the first three characters
                    // giving the division. When there are several 1.4 or 1.6 entries, the last
                    // index of each is the one kept.
                    if (tmpC.ClassID.Length == 4)
                    {
                        if (tmpC.ClassID.Substring(0, 3) == "1.6")
                        {
                            isSixPresent = true;
                            largerNumber = k;
                        }
                        else if (tmpC.ClassID.Substring(0, 3) == "1.4")
                        {
                            isFourPresent = true;
                            smallerNumber = k;
                        }
                    }
                }
                if (isSixPresent)
                {
                    if (isFourPresent)
                    {
                        // we will add the large to the small and remove the large
                        IDContainer tmpC2;
                        // The 1.6 HMs are appended to the 1.4 entry and the 1.6 entry is removed,
                        // leaving one container. A 1.6 entry without a matching 1.4 entry stays as
                        // it is.
                        tmpC = (IDContainer)TableIIOver[smallerNumber];
                        tmpC2 = (IDContainer)TableIIOver[largerNumber];
                        for (int k = 0; k < tmpC2.a_HM.Count; k++)
                        {
                            h = (SelectedHM)tmpC2.a_HM[k];
                            tmpC.AddTo(h);
                        }
                        TableIIOver.RemoveAt(largerNumber);
                    }
                }
            }
        }
        /// <summary>
        /// Puts the HM into the ZoneB2Over SubContainer whose first HM has the same ClassID,
        /// shipping name and ID. If none matches, it starts a new SubContainer from the HM's class,
        /// PIH and IsFivePIH. Containers with no HMs are skipped when matching.
        /// </summary>
        private void LoadZoneB2Over(SelectedHM hm)
        {
            bool ok = true;
            int ZoneBNum = 0;
            SubContainer cont;



            if (ZoneB2Over.Count == 0)
            {
                // ArrayList.Add returns the index of the new entry, which is used to fetch that
                // entry back for AddToSub.
                ZoneBNum = ZoneB2Over.Add(new SubContainer(hm.Hm.ClassID, hm.PIH, hm.IsFivePIH));
                cont = (SubContainer)ZoneB2Over[ZoneBNum];
                cont.AddToSub(hm);
            }
            else if (ZoneB2Over.Count > 0)
            {
                // check to see if we have a match in a container
                SelectedHM tmpHM;
                for (int i = 0; i < ZoneB2Over.Count; i++)
                {
                    cont = (SubContainer)ZoneB2Over[i];
                    if (cont.a_HM.Count > 0)
                    {
                        tmpHM = (SelectedHM)cont.a_HM[0];
                        if (tmpHM.Hm.ClassID == hm.Hm.ClassID && tmpHM.Hm.ShippingName == hm.Hm.ShippingName && tmpHM.Hm.ID == hm.Hm.ID)
                        {
                            ok = false;
                            cont.AddToSub(hm);
                            break;
                        }
                    }
                }
                if (ok)
                {
                    ZoneBNum = ZoneB2Over.Add(new SubContainer(hm.Hm.ClassID, hm.PIH, hm.IsFivePIH));
                    cont = (SubContainer)ZoneB2Over[ZoneBNum];
                    cont.AddToSub(hm);
                }
            }

        }
        /// <summary>
        /// Same grouping as LoadZoneB2Over, applied to ZoneA2Over: one SubContainer per distinct
        /// combination of class, shipping name and ID.
        /// </summary>
        private void LoadZoneA2Over(SelectedHM hm)
        {
            bool ok = true;
            int ZoneANum = 0;
            SubContainer cont;

            if (ZoneA2Over.Count == 0)
            {
                ZoneANum = ZoneA2Over.Add(new SubContainer(hm.Hm.ClassID, hm.PIH, hm.IsFivePIH));
                cont = (SubContainer)ZoneA2Over[ZoneANum];
                cont.AddToSub(hm);
            }
            else if (ZoneA2Over.Count > 0)
            {
                // check to see if we have a match in a container
                SelectedHM tmpHM;
                for (int i = 0; i < ZoneA2Over.Count; i++)
                {
                    cont = (SubContainer)ZoneA2Over[i];
                    if (cont.a_HM.Count > 0)
                    {
                        tmpHM = (SelectedHM)cont.a_HM[0];
                        if (tmpHM.Hm.ClassID == hm.Hm.ClassID && tmpHM.Hm.ShippingName == hm.Hm.ShippingName && tmpHM.Hm.ID == hm.Hm.ID)
                        {
                            ok = false;
                            cont.AddToSub(hm);
                            break;
                        }
                    }
                }
                if (ok)
                {
                    ZoneANum = ZoneA2Over.Add(new SubContainer(hm.Hm.ClassID, hm.PIH, hm.IsFivePIH));
                    cont = (SubContainer)ZoneA2Over[ZoneANum];
                    cont.AddToSub(hm);
                }
            }
        }
        /// <summary>
        /// Passes each workspace HM whose PIH is the string "2" to LoadZoneB2Over. Other values,
        /// null included, are ignored, and nothing is removed from ZoneB2Over here.
        /// </summary>
        private void GetZoneB2HMs()
        {
            // this will take the HM in the workspace and if it is zone B it will be put into a container
            if (Workspace.SelectedHMList.Count > 0)
            {
                SelectedHM hm;
                for (int i = 0; i < Workspace.SelectedHMList.Count; i++)
                {
                    hm = (SelectedHM)Workspace.SelectedHMList[i];
                    if (hm.PIH == "2")
                    {
                        LoadZoneB2Over(hm);
                    }
                }
            }
        }
        /// <summary>
        /// Zone A counterpart of GetZoneB2HMs: HMs whose PIH is the string "1" go to
        /// LoadZoneA2Over.
        /// </summary>
        private void GetZoneA2HMs()
        {
            // this will take the HM in the workspace and if it is zone A it will be put into a container
            if (Workspace.SelectedHMList.Count > 0)
            {
                SelectedHM hm;
                for (int i = 0; i < Workspace.SelectedHMList.Count; i++)
                {
                    hm = (SelectedHM)Workspace.SelectedHMList[i];
                    if (hm.PIH == "1")
                    {
                        LoadZoneA2Over(hm);
                    }
                }
            }
        }
    }
}
