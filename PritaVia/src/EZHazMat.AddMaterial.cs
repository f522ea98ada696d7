/*
 * Takes one hazardous material record through a chain of questions and dialogs and, if it passes,
 * records it as part of the current load. First it works out whether the material is liquid and
 * whether it counts as acid or cyanide. Then it calls Segregate against Workspace.SelectedHMList.
 * If that call returns false, it collects the weight, reportable-quantity and marine-pollutant
 * lookups and the AdditionalInfo answers, and shows the regulatory notices. After a check against
 * identical entries it builds a SelectedHM, appends it to the workspace list and mirrors it as a
 * node in HMTreeView. Last, it refreshes the save and delete buttons from the list count.
 */
namespace PritaVia
{
	using System;
	using System.Drawing;
	using System.Collections;
	using System.Windows.Forms;
    using System.Web.Services.Protocols;


    public partial class EZHazMat : System.Windows.Forms.Form
	{


        #region Methods


        #region AddHM


        /// <summary>
        /// Returns false only when the user cancels the CyanOrAcid or WeightBulk dialog. Every
        /// other path returns true, including a Segregate result of true and a material that is not
        /// added. So a true result does not mean the material was loaded.
        /// </summary>
        private bool AddToSelectedHMList(HM hm)
        {
            // ListOfSubstance is a form field that the substance lookups below refill. Clearing it
            // here keeps entries from an earlier call out of this one.
            this.ListOfSubstance.Clear();
            bool isLiquidAppropiated = false;
            DialogResult result;
            bool isLiquid = false;
            SelectedHM Selected;
            SelectedHM loaded;
            bool isLoaded = false;
            bool isThere;
            bool isAcid = false;
            bool isCyan = false;
            // Works out the physical state of a corrosive material. If the record already says
            // liquid or solid, that is used. If it says neither, the user is asked, and
            // isLiquidAppropiated is set so the poison block below will not overwrite the answer.
            if ((Utilites.IsCorrosive(hm) == true) && (Utilites.IsLiquid(hm)))
            {
                isLiquid = true;
                isLiquidAppropiated = false;
            }
            else if ((Utilites.IsCorrosive(hm) == true) && (Utilites.IsSolid(hm)))
            {
                isLiquid = false;
                isLiquidAppropiated = false;
            }
            else if ((Utilites.IsCorrosive(hm) == true) && (Utilites.IsSolid(hm) == false) && (Utilites.IsLiquid(hm) == false))
            {
                // Each prompt tries the custom MessageDialog first. If building or showing it
                // throws, the catch shows a standard MessageBox with the same text, so the user
                // always gets a Yes/No answer.
                try
                {
                    MessageDialog objezMSG = new MessageDialog(); objezMSG.YES(); objezMSG.NO(); objezMSG.MSG = "Is It a Liquid?"; objezMSG.QUESTION();
                    result = objezMSG.ShowDialog(); objezMSG.Dispose();
                }
                catch { result = MessageBox.Show("Is It a Liquid?", "EZHazmat", MessageBoxButtons.YesNo, MessageBoxIcon.Question); }
                if (result == DialogResult.Yes)
                {
                    isLiquid = true;
                }
                else
                {
                    isLiquid = false;
                }
                // Marks the user's answer as final. Only this path sets the flag, so the poison
                // block runs for every material that did not need this question.
                isLiquidAppropiated = true;
            }

            // A ClassID of "3" forces liquid here. The poison block below can still set it back to
            // false. Trace: class "3", poison, solid, PG "I", IsPIH "1", not asked above, so
            // isLiquid ends false.
            if (hm.ClassID == "3")
                isLiquid = true;
            // The poison block needs all of these together: poison, packing group "I" and an IsPIH
            // result of "1". Any other poison keeps the state already chosen.
            if (isLiquidAppropiated == false)
            {
                if ((Utilites.IsPoison(hm) == true) && (Utilites.IsLiquid(hm) == true) && (hm.PG == "I") && (Utilites.IsPIH(hm.Provisions) == "1"))
                {
                    isLiquid = true;
                }
                else if ((Utilites.IsPoison(hm) == true) && (Utilites.IsSolid(hm) == true) && (hm.PG == "I") && (Utilites.IsPIH(hm.Provisions) == "1"))
                {
                    isLiquid = false;
                }
                else if ((Utilites.IsPoison(hm) == true) && (Utilites.IsSolid(hm) == false) && (Utilites.IsLiquid(hm) == false) && (hm.PG == "I") && (Utilites.IsPIH(hm.Provisions) == "1"))
                {
                    // Asks the user only when the record marks the poison as neither solid nor
                    // liquid. The fallback is the same as in the corrosive case.
                    try
                    {
                        MessageDialog objezMSG = new MessageDialog(); objezMSG.YES(); objezMSG.NO(); objezMSG.MSG = "Is It a Liquid?"; objezMSG.QUESTION();
                        result = objezMSG.ShowDialog(); objezMSG.Dispose();
                    }
                    catch { result = MessageBox.Show("Is It a Liquid?", "EZHazmat", MessageBoxButtons.YesNo, MessageBoxIcon.Question); }
                    if (result == DialogResult.Yes)
                    {
                        isLiquid = true;
                    }
                    else
                    {
                        isLiquid = false;
                    }
                }
            }


            // The acid and cyanide flags come from the shipping name first. A match on either
            // skips the gas prompt below.
            if (this.HasAcid(hm.ShippingName))
                isAcid =true;
            if (this.HasCyan(hm.ShippingName))
                isCyan = true;

            // The gas prompt runs only when the shipping name flagged neither acid nor cyanide.
            if (!isAcid && !isCyan)
            {
                bool isContainGasIdentification = false;
                // Scans every character of Symbols for 'G' in either case. A single match
                // anywhere, such as in "AG", is enough to trigger the CyanOrAcid dialog.
                char[] symbol = hm.Symbols.ToCharArray();
                if (symbol.Length > 0)
                {
                    for (int x = 0; x < symbol.Length; x++)
                    {
                        if ((symbol[x] == 'G') || (symbol[x] == 'g'))
                        {
                            isContainGasIdentification = true;
                        }
                    }
                }
                // Shows the dialog caption as ID plus the first GetProper entry. If GetProper
                // throws, the empty catch leaves the caption unset and the dialog still opens.
                if (isContainGasIdentification)
                {
                    CyanOrAcid objAcidOrCyan = new CyanOrAcid();
                    try
                    {
                        objAcidOrCyan.SetShippingName = hm.ID + " " + Utilites.GetProper(hm.ShippingName)[0];
                    }
                    catch { }
                    // Cancel here aborts the whole add with false, before Segregate runs. Any
                    // other result takes the acid and cyanide flags the user ticked.
                    result = objAcidOrCyan.ShowDialog();
                    if (result == DialogResult.Cancel)
                        return false;
                    isAcid = objAcidOrCyan.GetAcid;
                    isCyan = objAcidOrCyan.GetCyan;
                }
            }



            // Segregate gets the liquid, acid and cyanide flags worked out above. Only a false
            // result lets the material go on to weight entry and loading. On true, this method
            // skips straight to the button refresh.
            if (Segregate(hm, Workspace.SelectedHMList, isLiquid, true, isAcid, isCyan) == false)
            {
                bool PIH = false;
                double bulk = 0;
                bool isBulk = false, isRQ = false, lastContained = false, isLimitedQuantity = false, weightInHigherThanRQ = false;
                bool isMarinePollutant = false;
                bool isToxicOrPoison = false;
                bool isPoison = false;
                bool isSecondaryPoison;
                bool isWater = false;
                string PIHSelected;
                bool isTable1 = false;
                bool isSecondaryDWW = false;
                ArrayList ListOfSub = new ArrayList();
                bool isSubstanceMarinePollutant = false;
                bool isSolutionOrMixture = false;
                bool output4 = false;

                // PIHSelected keeps the raw code returned by IsPIH. Further down it decides the
                // PIH flag, is stored in SelectedHM and gates the final notice for non-bulk
                // materials.
                PIHSelected = Utilites.IsPIH(hm.Provisions);
                // A code of "5" cannot settle PIH by itself, so the user is asked. A Yes sets
                // output4, and that alone makes PIH true later and goes to GetClassName.
                if (PIHSelected == "5")
                {
                    try
                    {
                        MessageDialog objezMSG = new MessageDialog(); objezMSG.YES(); objezMSG.NO(); objezMSG.MSG = "Is It a PIH? (Poison Inhalation Hazard)"; objezMSG.QUESTION();
                        result = objezMSG.ShowDialog(); objezMSG.Dispose();
                    }
                    catch { result = MessageBox.Show("Is It a PIH? (Poison Inhalation Hazard)", "message", MessageBoxButtons.YesNo, MessageBoxIcon.Question); }
                    if (result == DialogResult.Yes)
                    {
                        output4 = true;
                    }
                }


                // For packaging "161" the user can give a packing group. PGList is reset to
                // exactly I, II and III before GetPGFromUser, and its result overwrites hm.PG.
                if (hm.Packaging_non_bulk.ToUpper() == "161")
                {
                    try
                    {
                        MessageDialog objezMSG = new MessageDialog(); objezMSG.YES(); objezMSG.NO(); objezMSG.MSG = "Is there a packing group assigned to this kit?"; objezMSG.QUESTION();
                        result = objezMSG.ShowDialog(); objezMSG.Dispose();
                    }
                    catch { result = MessageBox.Show("Is there a packing group assigned to this kit?", "message", MessageBoxButtons.YesNo, MessageBoxIcon.Question); }
                    if (result == DialogResult.Yes)
                    {
                        if (PGList.Count > 0)
                        {
                            PGList.Clear();
                        }
                        PGList.Add("I");
                        PGList.Add("II");
                        PGList.Add("III");
                        // Because this runs after the liquid checks, a packing group chosen here
                        // does not change the earlier PG "I" tests. It does reach SelectedHM, the
                        // tree and the duplicate comparison.
                        hm.PG = GetPGFromUser(hm.ShippingName, hm);
                    }
                }

                // The entered weight is kept as bulk and used in three places: the
                // reportable-quantity comparison, the loading condition and the stored Weight.
                WeightBulk objWeightBulk = new WeightBulk();
                try
                {
                    objWeightBulk.SetShippingName = hm.ID + " " + Utilites.GetProper(hm.ShippingName)[0];
                }
                catch { }
                objWeightBulk.ShowDialog();
                bulk = objWeightBulk.GetWeight;
                result = objWeightBulk.DialogResult;
                // Cancel aborts with false. This is the last exit that returns false; later
                // dialogs can only stop the material from being added.
                if (result == DialogResult.Cancel)
                    return false;

                // After this load, the loop reads ListOfSubstance back as SubstanceStuct entries
                // and compares each trimmed, upper-cased Name with the first GetProper entry of
                // the shipping name.
                this.LoadSubstanceFile(hm.ShippingName);
                if (ListOfSubstance.Count > 0)
                {
                    string searchedSubstance = null;
                    string[] getPounds = null;
                    string pounds = null;
                    string notProper = null;
                    for (int x = 0; x < ListOfSubstance.Count; x++)
                    {
                        SubstanceStuct temp = (SubstanceStuct)ListOfSubstance[x];
                        notProper = temp.Name.ToUpper().Trim();
                        // The search key is rebuilt on every pass, but it depends only on hm, so
                        // it is the same for each entry.
                        searchedSubstance = (string)Utilites.GetProper(hm.ShippingName)[0];
                        searchedSubstance = searchedSubstance.Trim().ToUpper();
                        if (notProper == searchedSubstance)
                        {
                            try
                            {
                                // Pounds is split on whitespace and only the first token is kept.
                                // Trace: Pounds "100 lbs" gives "100". A weight of 150 passes 150
                                // >= 100, so the RQ flag is set and the search stops.
                                getPounds = temp.Pounds.Split();
                                pounds = getPounds[0];
                                pounds = pounds.Trim();
                            }
                            catch (Exception ex)
                            {
                                try
                                {
                                    MessageDialog objezMSG = new MessageDialog(); objezMSG.OK(); objezMSG.MSG = ex.Message; objezMSG.ERROR();
                                    objezMSG.ShowDialog(); objezMSG.Dispose();
                                }
                                catch { MessageBox.Show(ex.Message, "EZHazmat", MessageBoxButtons.OK, MessageBoxIcon.Error); }
                            }

                            // If Pounds could not be split or is not a number, the entry is not
                            // compared and the search goes on.
                            double rqPounds;
                            if (double.TryParse(pounds, out rqPounds) && (bulk >= rqPounds))
                            {
                                weightInHigherThanRQ = true;
                                break;
                            }
                        }
                    }
                }


                // The marine loop casts entries to SubstanceMarineClass. Clearing first stops
                // leftover SubstanceStuct entries from reaching that cast, which would throw
                // InvalidCastException.
                this.ListOfSubstance.Clear();
                // Only an exact name match with the same normalization sets
                // isSubstanceMarinePollutant. It is passed to AdditionalInfo as a starting flag,
                // not as the final answer.
                LoadSubstanceMarineFile(hm.ShippingName);
                if (this.ListOfSubstance.Count > 0)
                {
                    string searchedSubstance = null;
                    string notProper = null;
                    for (int x = 0; x < ListOfSubstance.Count; x++)
                    {
                        SubstanceMarineClass temp = (SubstanceMarineClass)ListOfSubstance[x];
                        notProper = temp.Name.ToUpper().Trim();
                        searchedSubstance = (string)Utilites.GetProper(hm.ShippingName)[0];
                        searchedSubstance = searchedSubstance.Trim().ToUpper();
                        if (notProper == searchedSubstance)
                        {
                            isSubstanceMarinePollutant = true;
                            break;
                        }
                    }
                }


            AdditionalInfo objAdditionalInfo = new AdditionalInfo();
                objAdditionalInfo.SetHM = hm;
                objAdditionalInfo.SetRQFlag = weightInHigherThanRQ;
                objAdditionalInfo.SetMarineFlag = isSubstanceMarinePollutant;
                // At this point ListOfSubstance holds what the marine load left, not the RQ
                // substance entries.
                objAdditionalInfo.SetListOfSubstance = ListOfSubstance;
                // PIH is true for IsPIH codes "1", "2", "3", "4", "6" and "13", or for "5" when
                // the user answered Yes. Any other code, null included, leaves it false.
                if ((PIHSelected == "1") || (PIHSelected == "2") || (PIHSelected == "3") || (PIHSelected == "4") || (PIHSelected == "6") || (PIHSelected == "13") || (output4 == true))
                {
                    PIH = true;
                }
                // A null result clears both flags. "toxic" sets only isToxicOrPoison, and "poison"
                // sets only isPoison. Any other string leaves both at their false defaults.
                string toxicOrPoison = Utilites.IsToxicOrPoison(hm.ShippingName);
                if (toxicOrPoison == null)
                {
                    isToxicOrPoison = false;
                    isPoison = false;
                }
                else if (toxicOrPoison == "toxic")
                {
                    isToxicOrPoison = true;
                }
                else if (toxicOrPoison == "poison")
                {
                    isPoison = true;
                }
                // Any non-null IsSecondaryPoison result counts as a secondary poison. The value
                // itself is not used.
                if (Utilites.IsSecondaryPoison(hm) == null)
                {
                    isSecondaryPoison = false;
                }
                else
                {
                    isSecondaryPoison = true;
                }
                objAdditionalInfo.SetPIH = PIH;
            objAdditionalInfo.SetTableI = Utilites.IsTable1(hm);
            // The answers are read back after the dialog closes, whatever button closed it. Only
            // result decides whether the material is added further down.
            objAdditionalInfo.ShowDialog();

            isBulk = objAdditionalInfo.GetBulk;
            isRQ = objAdditionalInfo.GetRQ;
            lastContained = objAdditionalInfo.GetLastContained;
            isMarinePollutant = objAdditionalInfo.GetMarinePollutant;
            isLimitedQuantity = objAdditionalInfo.GetLimitedQuantity;
                isWater = objAdditionalInfo.GetWater;
            #region referenceNumber
            string referenceNumber = objAdditionalInfo.GetReferenceNumber;
            #endregion
                // A result other than OK does not return early. The notices below still show, and
                // only the add step under result == OK is skipped.
                result = objAdditionalInfo.DialogResult;
                // ClassID is compared after ToUpper, so any casing of "comb liq" matches.
                // _172_202_a_2_ii is always shown for it and logged in MSGAndWARNINGLIST.
                if (hm.ClassID.ToUpper() == "COMB LIQ")
                {
                    try
                    {
                        MessageDialog objezMSG = new MessageDialog(); objezMSG.INFORMATION(); objezMSG.OK(); objezMSG.MSG = this._172_202_a_2_ii;
                        objezMSG.ShowDialog(); objezMSG.Dispose();
                    }
                    catch { MessageBox.Show(this._172_202_a_2_ii, "Message", MessageBoxButtons.OK, MessageBoxIcon.Information); }
                    // _173_150_f_2 is logged only when RQ or marine pollutant is set. _173_150_f,
                    // shown for water, is displayed but not added to MSGAndWARNINGLIST.
                    MSGAndWARNINGLIST.Add(this._172_202_a_2_ii);
                    if ((isRQ == true) || (isMarinePollutant == true))
                    {
                        try
                        {
                            MessageDialog objezMSG = new MessageDialog(); objezMSG.INFORMATION(); objezMSG.OK(); objezMSG.MSG = this._173_150_f_2;
                            objezMSG.ShowDialog(); objezMSG.Dispose();
                        }
                        catch { MessageBox.Show(this._173_150_f_2, "Message", MessageBoxButtons.OK, MessageBoxIcon.Information); }
                        MSGAndWARNINGLIST.Add(this._173_150_f_2);
                    }
                    if (isWater == true)
                    {
                        try
                        {
                            MessageDialog objezMSG = new MessageDialog(); objezMSG.INFORMATION(); objezMSG.OK(); objezMSG.MSG = this._173_150_f;
                            objezMSG.ShowDialog(); objezMSG.Dispose();
                        }
                        catch { MessageBox.Show(this._173_150_f, "Message", MessageBoxButtons.OK, MessageBoxIcon.Information); }
                    }
                }

                #region Show DANGEROUS WHEN WET

                // The wet notice needs the user's water answer and a trimmed entry equal to "3" in
                // GetListOfSubs. The break shows it at most once, even if several entries match.
                if (isWater)
                {
                    string symbol = null;
                    ArrayList tempSymbols = Utilites.GetListOfSubs(hm);
                    if (tempSymbols.Count > 0)
                    {
                        for (int x = 0; x < tempSymbols.Count; x++)
                        {
                            symbol = (string)tempSymbols[x];
                            symbol = symbol.Trim();
                            if (symbol == "3")
                            {
                                try
                                {
                                    MessageDialog objezMSG = new MessageDialog(); objezMSG.INFORMATION(); objezMSG.OK(); objezMSG.MSG = this._172_203_i;
                                    objezMSG.ShowDialog(); objezMSG.Dispose();
                                }
                                catch { MessageBox.Show(this._172_203_i, "Message", MessageBoxButtons.OK, MessageBoxIcon.Information); }
                                break;
                            }
                        }
                    }
                }
                #endregion

                // _172_322_b_1_2 appears only for a material that is both bulk and a marine
                // pollutant.
                if (isBulk == true)
                {
                    if (isMarinePollutant == true)
                    {
                        try
                        {
                            MessageDialog objezMSG = new MessageDialog(); objezMSG.INFORMATION(); objezMSG.OK(); objezMSG.MSG = this._172_322_b_1_2;
                            objezMSG.ShowDialog(); objezMSG.Dispose();
                        }
                        catch { MessageBox.Show(this._172_322_b_1_2, "Message", MessageBoxButtons.OK, MessageBoxIcon.Information); }
                    }
                }
                // A material is built and added only when AdditionalInfo closed with OK and there
                // is a positive weight or the bulk answer. Trace: weight 0 with bulk false adds
                // nothing, but the notices still run.
                if (result == DialogResult.OK)
                {
                    // A non-empty GetListOfSubs result marks the entry as a solution or mixture.
                    // The full list is stored with it.
                    if ((bulk > 0) || (isBulk))
                    {
                        isSecondaryDWW = Utilites.IsSecondaryDWW(hm);
                        isTable1 = Utilites.IsTable1(hm);
                        ListOfSub = Utilites.GetListOfSubs(hm);
                        if (ListOfSub.Count > 0)
                        {
                            isSolutionOrMixture = true;
                        }
                        // GetClassName gets output4, so a Yes on the code "5" question can change
                        // the stored class name.
                        Selected = new SelectedHM(hm, GetClassName(hm, output4), isBulk, isRQ, lastContained, isMarinePollutant, isLimitedQuantity, bulk, PIHSelected, output4, isSecondaryDWW, isTable1, ListOfSub, isLiquid, isToxicOrPoison, isPoison, isSecondaryPoison, isSolutionOrMixture, isAcid, isCyan, isWater, referenceNumber);
                        #region Loading Message
                        // This IsPoison overload takes the built SelectedHM rather than the raw
                        // record. The red warning is only shown; it is not logged.
                        if (Utilites.IsPoison(Selected))
                        {
                            try
                            {
                                MessageDialog objezMSG = new MessageDialog();
                                objezMSG.EXCLAMATION(); objezMSG.OK();objezMSG.SetColor(System.Drawing.Color.Red);
                                objezMSG.MSG = "POISON!! DO NOT LOAD WITH FOOD.";
                                objezMSG.ShowDialog(); objezMSG.Dispose();
                            }
                            catch
                            {
                                MessageBox.Show("POISON!! DO NOT LOAD WITH FOOD.", "Warning!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }
                        #endregion
                        }
                        #region Show Waste Message
                        // Symbols is split on whitespace, and only tokens exactly "A" or "W"
                        // count. Trace: "A W" appends "--AIRCRAFT----WATER--" and sets isThere.
                        isThere = false;
                        string output = "This material is subject to the requirements of subchapter C only when offered or intended for transportation by ";
                        string[] temp = null;
                        temp=Selected.Hm.Symbols.Split();
                        if (temp.Length > 0)
                        {
                            for (int x = 0; x < temp.Length; x++)
                            {
                                if (temp[x] == "A")
                                {
                                    output += "--AIRCRAFT--";
                                    isThere = true;
                                }
                                else if (temp[x] == "W")
                                {
                                    output += "--WATER--";
                                    isThere = true;
                                }
                            }
                            output += " unless the material is a hazardous substance or a hazardous waste. This material will still be considered in determining placard requirements";
                        }
                        // The mode notice is skipped when Found reports "waste" in the shipping
                        // name, and when no A or W token was found.
                        if ((isThere == true) && (this.Found(Selected.Hm.ShippingName, "waste") == false))
                        {
                            try
                            {
                                MessageDialog objezMSG = new MessageDialog();
                                objezMSG.INFORMATION(); objezMSG.OK(); objezMSG.MSG = output;
                                objezMSG.ShowDialog(); objezMSG.Dispose();
                            }
                            catch { MessageBox.Show(output, "Message", MessageBoxButtons.OK, MessageBoxIcon.Warning); }
                        }
                        #endregion
                        // The scan compares the new entry with every loaded one, field by field
                        // and flag by flag, Weight included. A change in any one value, such as
                        // 100 versus 120 lbs, counts as not identical.
                        for (int x = 0; x < Workspace.SelectedHMList.Count; x++)
                        {
                            #region Loading Message
                            loaded = (SelectedHM)Workspace.SelectedHMList[x];
                            if ((loaded.Hm.ID == Selected.Hm.ID) && (loaded.Hm.Label == Selected.Hm.Label) && (loaded.Hm.Packaging_bulk == Selected.Hm.Packaging_bulk) && (loaded.Hm.Packaging_exceptions == Selected.Hm.Packaging_exceptions) && (loaded.Hm.Packaging_non_bulk == Selected.Hm.Packaging_non_bulk) && (loaded.Hm.PG == Selected.Hm.PG) && (loaded.Hm.Provisions == Selected.Hm.Provisions) && (loaded.Hm.QuantityLimitations_CargoAirOnly == Selected.Hm.QuantityLimitations_CargoAirOnly) && (loaded.Hm.QuantityLimitations_passengerAircraftRail == Selected.Hm.QuantityLimitations_passengerAircraftRail) && (loaded.Hm.ShippingName == Selected.Hm.ShippingName) && (loaded.Hm.Symbols == Selected.Hm.Symbols) && (loaded.Hm.VesselStowage_location == Selected.Hm.VesselStowage_location) && (loaded.Hm.VesselStowage_other == Selected.Hm.VesselStowage_other) && (loaded.Acid == Selected.Acid) && (loaded.Bulk == Selected.Bulk) && (loaded.ClassName == Selected.ClassName) && (loaded.Cyan == Selected.Cyan) && (loaded.DWW == Selected.DWW) && (loaded.IsFivePIH == Selected.IsFivePIH) && (loaded.LastContained == Selected.LastContained) && (loaded.LimitedQuantity == Selected.LimitedQuantity) && (loaded.Liquid == Selected.Liquid) && (loaded.MarinePollutant == Selected.MarinePollutant) && (loaded.MixtureOrSolution == Selected.MixtureOrSolution) && (loaded.PIH == Selected.PIH) && (loaded.Poison == Selected.Poison) && (loaded.Reference == Selected.Reference) && (loaded.RQ == Selected.RQ) && (loaded.SecondaryPoison == Selected.SecondaryPoison) && (loaded.Table1 == Selected.Table1) && (loaded.Toxic == Selected.Toxic) && (loaded.Water == Selected.Water) && (loaded.Weight == Selected.Weight))
                            {
                                string tempShippingName = null;
                                try
                                {
                                    tempShippingName = Utilites.GetProper(loaded.Hm.ShippingName)[0].ToString();
                                }
                                catch { tempShippingName = loaded.Hm.ShippingName; }
                                try
                                {
                                    MessageDialog objezMSG = new MessageDialog(); objezMSG.OK(); objezMSG.EXCLAMATION();
                                    objezMSG.MSG = "This material: " + loaded.Weight + " lbs of " + loaded.Hm.ID + " " + tempShippingName + " has already been loaded!, EZHazmat does not allow loading identical materials. If you do want to load it, edit the weight.";
                                    result = objezMSG.ShowDialog(); objezMSG.Dispose();
                                }
                                catch { result = MessageBox.Show("This material: " + loaded.Weight + " lbs of " + loaded.Hm.ID + " " + tempShippingName + " has already been loaded!, EZHazmat does not allow loading identical materials. If you do want to load it, edit the weight.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning); }
                                // OK or No marks the material as already loaded, so it is not
                                // added. Any other result ends the scan with isLoaded still false,
                                // and the material is added.
                                if (result == DialogResult.OK)
                                {
                                    isLoaded = true;
                                    break;
                                }
                                else if (result != DialogResult.No)
                                {
                                    break;
                                }
                                else
                                {
                                    isLoaded = true;
                                    break;
                                }
                            }
                            #endregion
                        }
                        // Adding to Workspace.SelectedHMList comes before the tree update. This
                        // ensures the list count that AddToHMTreeView checks is at least one.
                        if (isLoaded == false)
                        {
                            Workspace.SelectedHMList.Add(Selected);
                            this.AddToHMTreeView(Selected);
                            isLiquid = false;
                        }
                    }
                }
                #region Show Messages
                // This chain runs whether or not the material was added. Limited quantity always
                // shows and logs _172_500_b_3 through AddToWarningsList. It also shows and logs
                // _172_200_a when neither RQ nor marine pollutant is set.
                if (isLimitedQuantity == true)
                {
                    try
                    {
                        MessageDialog objezMSG = new MessageDialog(); objezMSG.INFORMATION(); objezMSG.OK(); objezMSG.MSG = this._172_500_b_3;
                        objezMSG.ShowDialog(); objezMSG.Dispose();
                    }
                    catch { MessageBox.Show(this._172_500_b_3, "Message", MessageBoxButtons.OK, MessageBoxIcon.Warning); }
                    this.AddToWarningsList(_172_500_b_3);
                    if ((isMarinePollutant == false) && (isRQ == false))
                    {
                        try
                        {

                            MessageDialog objezMSG = new MessageDialog(); objezMSG.INFORMATION(); objezMSG.OK(); objezMSG.MSG = _172_200_a;
                            objezMSG.ShowDialog(); objezMSG.Dispose();

                        }
                        catch { MessageBox.Show(this._172_200_a, "Message", MessageBoxButtons.OK, MessageBoxIcon.Warning); }
                        this.AddToWarningsList(this._172_200_a);
                    }

                }
                #endregion
                else if (isBulk == false)
                {
                    // Reached only when the material is neither limited quantity nor bulk.
                    // _172_504_d is shown for a last-contained material only when the code "5"
                    // question was not answered Yes and IsPIH gave null or empty.
                    if ((lastContained) && (output4 == false))
                    {
                        if ((PIHSelected == null) || (PIHSelected == ""))
                        {
                            try
                            {
                                MessageDialog objezMSG = new MessageDialog(); objezMSG.INFORMATION(); objezMSG.OK(); objezMSG.MSG = this._172_504_d;
                                objezMSG.ShowDialog(); objezMSG.Dispose();
                            }
                            catch { MessageBox.Show(this._172_504_d, "Message", MessageBoxButtons.OK, MessageBoxIcon.Warning); }
                        }
                    }
                }
            }
            // This button refresh runs on every path that reaches the end, including a Segregate
            // result of true. Each button sits in its own try, so a failure on one still lets the
            // other update.
            if (Workspace.SelectedHMList.Count == 0)
            {
                try
                {
                    SAVE_LOAD.disable();
                    this.SAVE_LOAD.Enabled = false;
                }
                catch { }
                // Both the control's own disable/enable method and its Enabled property are set,
                // in the same order, for each button.
                try
                {
                    DELETE_LOAD_.disable();
                    this.DELETE_LOAD_.Enabled = false;
                }
                catch { }
            }
            else if (Workspace.SelectedHMList.Count > 0)
            {
                try
                {
                    SAVE_LOAD.enable();
                    this.SAVE_LOAD.Enabled = true;
                }
                catch { }
                try
                {
                    DELETE_LOAD_.enable();
                    this.DELETE_LOAD_.Enabled = true;
                }
                catch { }
            }
            // Reaching this line means no Cancel exit was taken. It says nothing about whether
            // anything was added.
            return true;
        }

        /// <summary>
        /// Builds one root node per loaded material and adds it to HMTreeView. Weight is always a
        /// child. Bulk appears as a bare child only when true. Every other record field becomes a
        /// heading with one value child, and only when that field is not an empty string.
        /// </summary>
        void AddToHMTreeView(SelectedHM hm)
        {
            string classIdAndName=null;
            //Add parent node
            TreeNode mainNode = new TreeNode(hm.Reference+" " + this.GetDesc(hm) + " " + hm.Weight + " Lbs");
            // The root text joins Reference, GetDesc and the weight, for example "<reference>
            // <desc> 100 Lbs". Identical texts still produce separate nodes.
            this.HMTreeView.Nodes.Add(mainNode);
            #region Weight
            //Add  child node
            TreeNode weightNode = new TreeNode("Weight");
            mainNode.Nodes.Add(weightNode);
            TreeNode c1DescNode = new TreeNode(hm.Weight.ToString() + " Lbs");
            weightNode.Nodes.Add(c1DescNode);
            #endregion

            // Bulk has no value child; the heading alone shows the flag.
            if (hm.Bulk == true)
            {
                TreeNode bulk = new TreeNode("Bulk");
                mainNode.Nodes.Add(bulk);
            }
            if (hm.Hm.Symbols != "")
            {
                TreeNode symbols = new TreeNode("Symbols");
                mainNode.Nodes.Add(symbols);
                TreeNode childsymbols = new TreeNode(hm.Hm.Symbols);
                symbols.Nodes.Add(childsymbols);
            }
            if (hm.Hm.ShippingName != "")
            {
                TreeNode shippingNmae = new TreeNode("Shipping Name");
                mainNode.Nodes.Add(shippingNmae);
                // The shipping name child shows the first GetProper entry rather than the stored
                // text. Unlike the callers above, this call has no try around it.
                TreeNode childShiping = new TreeNode((string)Utilites.GetProper(hm.Hm.ShippingName)[0]);
                shippingNmae.Nodes.Add(childShiping);
            }
            if (hm.Hm.ClassID != "")
            {
                TreeNode _class = new TreeNode("Class");
                mainNode.Nodes.Add(_class);
                // The class child joins the record's ClassID with the SelectedHM ClassName, which
                // GetClassName produced when the entry was built.
                classIdAndName = hm.Hm.ClassID + ", " + hm.ClassName;
                TreeNode childClass = new TreeNode(classIdAndName);
                _class.Nodes.Add(childClass);
            }
            if (hm.Hm.ID != "")
            {
                TreeNode id = new TreeNode("Identification Number");
                mainNode.Nodes.Add(id);
                TreeNode childID = new TreeNode(hm.Hm.ID);
                id.Nodes.Add(childID);
            }
            if (hm.Hm.Label != "")
            {
                TreeNode label = new TreeNode("Label");
                mainNode.Nodes.Add(label);
                TreeNode childLabel = new TreeNode(hm.Hm.Label);
                label.Nodes.Add(childLabel);
            }
            if (hm.Hm.PG != "")
            {
                TreeNode pg = new TreeNode("Packing Group");
                mainNode.Nodes.Add(pg);
                TreeNode childPG = new TreeNode(hm.Hm.PG);
                pg.Nodes.Add(childPG);
            }
            if (hm.Hm.Provisions != "")
            {
                TreeNode provisions = new TreeNode("Special Provisions");
                mainNode.Nodes.Add(provisions);
                TreeNode childProvisions = new TreeNode(hm.Hm.Provisions);
                provisions.Nodes.Add(childProvisions);
            }
            if (hm.Hm.Packaging_exceptions != "")
            {
                TreeNode packagingExceptions = new TreeNode("Packaging Exceptions");
                mainNode.Nodes.Add(packagingExceptions);
                TreeNode packagingExceptionsChild = new TreeNode(hm.Hm.Packaging_exceptions);
                packagingExceptions.Nodes.Add(packagingExceptionsChild);
            }
            if (hm.Hm.Packaging_non_bulk != "")
            {
                TreeNode packNonBulk = new TreeNode("Packaging Non-Bulk");
                mainNode.Nodes.Add(packNonBulk);
                TreeNode packNonBulChild = new TreeNode(hm.Hm.Packaging_non_bulk);
                packNonBulk.Nodes.Add(packNonBulChild);
            }
            if (hm.Hm.Packaging_bulk != "")
            {
                TreeNode packBulk = new TreeNode("Packaging Bulk");
                mainNode.Nodes.Add(packBulk);
                TreeNode packBulChild = new TreeNode(hm.Hm.Packaging_bulk);
                packBulk.Nodes.Add(packBulChild);
            }
            if (hm.Hm.QuantityLimitations_passengerAircraftRail != "")
            {
                TreeNode qtyAircraftRail = new TreeNode("Quantity Limitations Aircraft/Rail");
                mainNode.Nodes.Add(qtyAircraftRail);
                TreeNode qtyAircraftRailChild = new TreeNode(hm.Hm.QuantityLimitations_passengerAircraftRail);
                qtyAircraftRail.Nodes.Add(qtyAircraftRailChild);
            }
            if (hm.Hm.QuantityLimitations_CargoAirOnly != "")
            {
                TreeNode qtyCargoAircraftOnly = new TreeNode("Quantity Limitations Cargo Air-Craft Only");
                mainNode.Nodes.Add(qtyCargoAircraftOnly);
                TreeNode qtyCargoAircraftOnlyChild = new TreeNode(hm.Hm.QuantityLimitations_CargoAirOnly);
                qtyCargoAircraftOnly.Nodes.Add(qtyCargoAircraftOnlyChild);
            }
            if (hm.Hm.VesselStowage_location != "")
            {
                TreeNode vesStoLoc = new TreeNode("Vessel Stowage Location");
                mainNode.Nodes.Add(vesStoLoc);
                TreeNode vesStoLocChild = new TreeNode(hm.Hm.VesselStowage_location);
                vesStoLoc.Nodes.Add(vesStoLocChild);
            }
            if (hm.Hm.VesselStowage_other != "")
            {
                TreeNode vesStoOther = new TreeNode("Vessel Stowage Other");
                mainNode.Nodes.Add(vesStoOther);
                TreeNode vesStoOtherChild = new TreeNode(hm.Hm.VesselStowage_other);
                vesStoOther.Nodes.Add(vesStoOtherChild);
            }
            // Only enables SAVE_LOAD and ADD_HM. Disabling for an empty list is left to the
            // caller's refresh, which covers DELETE_LOAD_ as well.
            if (Workspace.SelectedHMList.Count > 0)
            {
                try
                {
                    this.SAVE_LOAD.Enabled = true;
                    SAVE_LOAD.enable();
                }
                catch { }
                try
                {
                    ADD_HM.enable();
                    ADD_HM.Enabled = true;
                }
                catch { }

            }

        }


        #endregion

        #endregion
    }
}
