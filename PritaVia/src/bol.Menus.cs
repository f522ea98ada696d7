/*
 * Lets the bill-of-lading form load, edit and save consignee and third-party billing contacts,
 * import loaded hazardous materials as commodities, manage the commodity grid, switch between the
 * plain and VICS layouts, preview or export the printouts, and draw barcodes onto PDF pages.
 * Contact data goes one of two ways: the OutlookContact picker fills the text boxes, and the Save
 * handlers split the "City, State, Zip" box and write a new item to the Outlook Contacts folder.
 * Commodities build up in the shared ListOfCommodities, and bolDataGrid is rebound from it through
 * LoadBolDataGrid after each change. Almost every message first tries the custom MessageDialog and
 * falls back to a standard MessageBox if that throws.
 */
namespace PritaVia
{
    using EZ_BUTTON;
    using Microsoft.Office.Interop.Outlook;
    using Microsoft.Win32;
    using Neodynamic.WinControls.BarcodeProfessional;
    using Obmevel.PDF;
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Collections;

    public partial class bol : Form
    {
        #region Menu Item click events
        /// <summary>
        /// Loads a saved consignee template into the form through OpenConsTemplateFile.
        /// </summary>
        private void MenuOpenTemplate_Click(object sender, EventArgs e)
        {
            this.OpenConsTemplateFile();            
        }
        /// <summary>
        /// Fills the third-party billing boxes from a contact the user picks in the modal
        /// OutlookContact dialog. Nothing changes if the dialog closes without a selection.
        /// </summary>
        private void Import3rdParty_Click(object sender, EventArgs e)
        {
            OutlookContact contact = new OutlookContact();
            bool selected = false;

            contact.ShowDialog();

            // GetSelected is read only after ShowDialog returns, so it reflects whatever the user
            // did in the dialog.
            selected = contact.GetSelected;

            if (selected)
            {
                // Joins first and last name with a space. The trim below removes the stray space
                // when one of the two parts is empty.
                this.ThirdPartyBillingNameTextBox.Text = contact.GetFirst + " " + contact.GetLast;
                try

                {
                    this.ThirdPartyBillingNameTextBox.Text = this.ThirdPartyBillingNameTextBox.Text.Trim();
                }
                catch { }
                this.ThirdPartyBillingAddressTextBox.Text = contact.GetStreetAddress;
                try
                {
                    this.ThirdPartyBillingAddressTextBox.Text = this.ThirdPartyBillingAddressTextBox.Text.Trim();
                }
                catch { }
                // Builds the "City, State, Zip" line in the comma-separated form that
                // Save3rdParty_Click splits back into exactly three parts.
                this.ThirdPartyBillingCityTextBox.Text = contact.GetCity + ", " + contact.GetState + ", " + contact.GetZip;
                try
                {
                    this.ThirdPartyBillingCityTextBox.Text = this.ThirdPartyBillingCityTextBox.Text.Trim();
                }
                catch { }
                // Any exception from a trim is discarded, so the untrimmed value stays in the box.
                this.ThirdPartyPhoneTextBox.Text = contact.GetPhone;
                try
                {
                    this.ThirdPartyPhoneTextBox.Text = this.ThirdPartyPhoneTextBox.Text.Trim();
                }
                catch { }
            }
        }
        /// <summary>
        /// Save the info in the Third Party fields
        /// </summary>
        private void Save3rdParty_Click(object sender, EventArgs e)
        {
            // Address variables
            string ADDRESS = null;
            // ADDRESS, STATE and ZIP stay null unless the city box splits into exactly three
            // parts, and they are only read when goodtogo is still true.
            string STATE = null;
            string ZIP = null;
            // Variable to keep track if the exception occured or not
            bool goodtogo = true;

            // If none of the fieds are empty, proceed
            if (this.ThirdPartyBillingCityTextBox.Text != null && this.ThirdPartyBillingCityTextBox.Text != "" && 
                this.ThirdPartyBillingNameTextBox.Text != null && this.ThirdPartyBillingNameTextBox.Text != "" && 
                this.ThirdPartyBillingAddressTextBox.Text != null && this.ThirdPartyBillingAddressTextBox.Text != "")
            {
                // Break the address into its parts
                string[] splitted_address = null;
                // Grab from the form to be splitted
                splitted_address = this.ThirdPartyBillingCityTextBox.Text.Split(',');
                //if data was colon separated
                if (splitted_address.Length == 3)
                {
                    //populate array elements into variables
                    ADDRESS = splitted_address[0];
                    // The first segment is kept in ADDRESS and later written to the contact's
                    // city. For example, "Reno, NV, 89501" splits into "Reno", " NV" and " 89501",
                    // and the trims give "Reno", "NV" and "89501". A city name that contains its
                    // own comma gives four parts and is rejected.
                    ADDRESS = ADDRESS.Trim();
                    STATE = splitted_address[1];
                    STATE = STATE.Trim();
                    ZIP = splitted_address[2];
                    ZIP = ZIP.Trim();
                }
                else // Address was not colon separated
                {
                    // Any count other than three shows a warning and blocks the save. If the
                    // custom dialog throws, the same text appears in a MessageBox instead.
                    try
                    {
                        MessageDialog m = new MessageDialog();
                        m.OK();
                        m.MSG = "Address must be colon separated!";

                        m.EXCLAMATION();

                        m.ShowDialog();
                        m.Dispose();
                    }
                    catch
                    {
                        MessageBox.Show("Address must be colon separated!", "EZHazmat");
                        goodtogo = false;
                    }
                    // Set to false
                    goodtogo = false;
                }
            }
            else // One of the fields is empty, end
            {
                // Only the name, address and city boxes are required. The phone box may be empty
                // and is saved as it stands.
                try
                {
                    MessageDialog m = new MessageDialog();
                    m.OK();
                    m.MSG = "Some of the fields are empty!";

                    m.EXCLAMATION();

                    m.ShowDialog();
                    m.Dispose();
                }
                catch
                {
                    MessageBox.Show("Some of the fields are empty!", "EZHazmat");
                    goodtogo = false;
                }
                // Set to false
                goodtogo = false;
            }

            // If the validation passed, save to Outlook
            if (goodtogo)
            {
                // The outer try covers starting Outlook through COM, opening the default Contacts
                // folder and filling the new item. Any failure there shows the "not installed"
                // message and nothing is saved.
                try // Try to save to Outlook
                {
                    // Dummy objects to access outlook 
                    Microsoft.Office.Interop.Outlook.Application oApp = new Microsoft.Office.Interop.Outlook.ApplicationClass();
                    // Outlook Namespace
                    Microsoft.Office.Interop.Outlook.MAPIFolder folder = oApp.Session.GetDefaultFolder(Microsoft.Office.Interop.Outlook.OlDefaultFolders.olFolderContacts);
                    // Instantiate a contact item
                    Microsoft.Office.Interop.Outlook.ContactItem newTask = (Microsoft.Office.Interop.Outlook.ContactItem)folder.Items.Add(Microsoft.Office.Interop.Outlook.OlItemType.olContactItem);

                    // Assign values to contact object
                    newTask.LastName = this.ThirdPartyBillingNameTextBox.Text;
                    // The whole name box goes into LastName and the street box goes into
                    // MailingAddressStreet. The three split parts fill city, state and postal
                    // code.
                    newTask.MailingAddressStreet = this.ThirdPartyBillingAddressTextBox.Text;
                    newTask.MailingAddressCity = ADDRESS;
                    newTask.MailingAddressState = STATE;
                    newTask.MailingAddressPostalCode = ZIP;
                    newTask.BusinessTelephoneNumber = this.ThirdPartyPhoneTextBox.Text;

                    // Save to Outlook
                    try
                    {
                        // Only a failure of Save itself reaches the inner catch, which shows
                        // "Cannot save to Outlook!" rather than the installation message.
                        newTask.Save();
                        try
                        {
                            MessageDialog m = new MessageDialog();
                            m.OK();
                            m.MSG = "Customer information has been saved!";

                            m.EXCLAMATION();

                            m.ShowDialog();
                            m.Dispose();
                        }
                        catch
                        {
                            MessageBox.Show("Customer information has been saved!", "EZHazmat");
                        }
                        
                    }
                    catch
                    {
                        try
                        {
                            MessageDialog m = new MessageDialog();
                            m.OK();
                            m.MSG = "Cannot save to Outlook!";

                            m.EXCLAMATION();

                            m.ShowDialog();
                            m.Dispose();
                        }
                        catch
                        {
                            MessageBox.Show("Cannot save to Outlook!", "EZHazmat");
                        }
                    }

                }
                catch // Outlook was not installed
                {
                    // Reached when Outlook cannot be created or the contact cannot be filled. The
                    // save step and its messages are skipped.
                    try
                    {
                        MessageDialog m = new MessageDialog();
                        m.OK();
                        m.MSG = "Error opening Outlook, or Outlook might not be installed on your machine";

                        m.EXCLAMATION();

                        m.ShowDialog();
                        m.Dispose();
                    }
                    catch
                    {
                        MessageBox.Show("Error opening Outlook, or Outlook might not be installed on your machine");
                    }

                }   
            }
        }
        /// <summary>
        /// Same picker flow as Import3rdParty_Click, but it fills the consignee boxes instead of
        /// the third-party ones.
        /// </summary>
        private void ImportConsignee_Click(object sender, EventArgs e)
        {
            OutlookContact contact = new OutlookContact();
            bool selected = false;

            contact.ShowDialog();

            selected = contact.GetSelected;

            if (selected)
            {
                // Trimming removes the extra space when the contact has only a first or only a
                // last name.
                this.ConsNameTextBox.Text = contact.GetFirst + " " + contact.GetLast;
                try
                {
                    this.ConsNameTextBox.Text = this.ConsNameTextBox.Text.Trim();
                }
                catch { }
                this.ConsAddressTextBox.Text = contact.GetStreetAddress;
                try
                {
                    this.ConsAddressTextBox.Text = this.ConsAddressTextBox.Text.Trim();
                }
                catch { }
                // Writes the comma-separated form that SaveConsignee_Click expects to split into
                // three parts.
                this.ConsCityStateZipTextBox.Text = contact.GetCity + ", " + contact.GetState + ", " + contact.GetZip;
                try
                {
                    this.ConsCityStateZipTextBox.Text = this.ConsCityStateZipTextBox.Text.Trim();
                }
                catch { }
                this.ConsPhoneTextBox.Text = contact.GetPhone;
                try
                {
                    this.ConsPhoneTextBox.Text = this.ConsPhoneTextBox.Text.Trim();
                }
                catch { }
            }
        }
        /// <summary>
        /// Saves the consignee data to outlook
        /// </summary>
        /// <date>1/25/2005</date>
        private void SaveConsignee_Click(object sender, EventArgs e)
        {
            // Address variables
            string ADDRESS = null;
            // These stay null unless ConsCityStateZipTextBox splits into exactly three
            // comma-separated parts.
            string STATE = null;
            string ZIP = null;
            // Variable to keep track if the exception occured or not
            bool goodtogo = true;

            // If none of the fieds are empty, proceed
            if (this.ConsCityStateZipTextBox.Text != null && this.ConsCityStateZipTextBox.Text != "" && 
                this.ConsNameTextBox.Text != null && this.ConsNameTextBox.Text != "" && 
                this.ConsAddressTextBox.Text != null && this.ConsAddressTextBox.Text != "")
            {
                // Break the address into its parts
                string[] splitted_address = null;
                // Grab from the form to be splitted
                splitted_address = this.ConsCityStateZipTextBox.Text.Split(',');
                //if data was colon separated
                if (splitted_address.Length == 3)
                {
                    //populate array elements into variables
                    ADDRESS = splitted_address[0];
                    // For example, "Austin, TX, 78701" gives "Austin", "TX" and "78701" after
                    // trimming, and these become the contact's city, state and postal code.
                    ADDRESS = ADDRESS.Trim();
                    STATE = splitted_address[1];
                    STATE = STATE.Trim();
                    ZIP = splitted_address[2];
                    ZIP = ZIP.Trim();
                }
                else // Address was not colon separated
                {
                    // Any segment count other than three cancels the save after the warning is
                    // shown.
                    try
                    {
                        MessageDialog m = new MessageDialog();
                        m.OK();
                        m.MSG = "City/State/Zip must be colon separated!";

                        m.EXCLAMATION();

                        m.ShowDialog();
                        m.Dispose();
                    }
                    catch
                    {
                        MessageBox.Show("City/State/Zip must be colon separated!", "EZHazmat");
                        goodtogo = false;
                    }
                    // Set to false
                    goodtogo = false;
                }
            }
            else // One of the fields is empty, end
            {
                // The consignee phone box is not checked, so an empty phone still passes
                // validation.
                try
                {
                    MessageDialog m = new MessageDialog();
                    m.OK();
                    m.MSG = "Some of the fields are empty!";

                    m.EXCLAMATION();

                    m.ShowDialog();
                    m.Dispose();
                }
                catch
                {
                    MessageBox.Show("Some of the fields are empty!", "EZHazmat");
                    goodtogo = false;
                }
                // Set to false
                goodtogo = false;
            }

            // If the validation passed, save to Outlook
            if (goodtogo)
            {
                    // Creating Outlook, opening the Contacts folder and filling the item all
                    // happen inside this try. A failure at any of these steps shows the "not
                    // installed" message.
                    try // Try to save to Outlook
                    {
                        // Dummy objects to access outlook 
                        Microsoft.Office.Interop.Outlook.Application oApp = new Microsoft.Office.Interop.Outlook.ApplicationClass();
                        // Outlook Namespace
                        Microsoft.Office.Interop.Outlook.MAPIFolder folder = oApp.Session.GetDefaultFolder(Microsoft.Office.Interop.Outlook.OlDefaultFolders.olFolderContacts);
                        // Instantiate a contact item
                        Microsoft.Office.Interop.Outlook.ContactItem newTask = (Microsoft.Office.Interop.Outlook.ContactItem)folder.Items.Add(Microsoft.Office.Interop.Outlook.OlItemType.olContactItem);

                        // Assign values to contact object
                        newTask.LastName = this.ConsNameTextBox.Text;
                        // The name box goes into LastName whole, and the phone goes into
                        // BusinessTelephoneNumber.
                        newTask.MailingAddressStreet = this.ConsAddressTextBox.Text;
                        newTask.MailingAddressCity = ADDRESS;
                        newTask.MailingAddressState = STATE;
                        newTask.MailingAddressPostalCode = ZIP;
                        newTask.BusinessTelephoneNumber = this.ConsPhoneTextBox.Text;

                        // Save to Outlook
                        try
                        {
                            // A failed Save shows "Cannot save to Outlook!". A successful one
                            // shows a confirmation.
                            newTask.Save();
                            try
                            {
                                MessageDialog m = new MessageDialog();
                                m.OK();
                                m.MSG = "Customer information has been saved!";

                                m.EXCLAMATION();

                                m.ShowDialog();
                                m.Dispose();
                            }
                            catch
                            {
                                MessageBox.Show("Customer information has been saved!", "EZHazmat");
                            }
                            
                        }
                        catch
                        {
                            try
                            {
                                MessageDialog m = new MessageDialog();
                                m.OK();
                                m.MSG = "Cannot save to Outlook!";

                                m.EXCLAMATION();

                                m.ShowDialog();
                                m.Dispose();
                            }
                            catch
                            {
                                MessageBox.Show("Cannot save to Outlook!", "EZHazmat");
                            }
                        }

                    }
                    catch // Outlook was not installed
                    {
                        // Shown when the COM objects cannot be created or filled, before any save
                        // is tried.
                        try
                        {
                            MessageDialog m = new MessageDialog();
                            m.OK();
                            m.MSG = "Error opening Outlook, or Outlook might not be installed on your machine";

                            m.EXCLAMATION();

                            m.ShowDialog();
                            m.Dispose();
                        }
                        catch
                        {
                            MessageBox.Show("Error opening Outlook, or Outlook might not be installed on your machine");
                        }
                        
                    }   
            }
        }



        /// <summary>
        /// Imports selected hazardous material from SelectHMForm.cs and adds it to the BOL
        /// </summary>
        /// <date>01/19/2005</date>
        private void MenuImportHazmats_Click(object sender, System.EventArgs e)
        {
            // Create a confirmation at the beggining of the process
            DialogResult dialogResult;

            // Check to see if there are any items in the array list
            if (this.HMList.Count > 0)
            {
                // If it's only one hazmat...
                if (this.HMList.Count == 1)
                {
                    // With exactly one hazmat loaded, asks for confirmation in the singular. Any
                    // button other than OK ends the import without changing the list.
                    try
                    {
                        MessageDialog m = new MessageDialog();
                        m.OK();
                        m.CANCEL();
                        m.MSG = "There is " + this.HMList.Count + " hazardous material loaded, click OK to import it into the bill of lading form." +
                            " If you click OK, you will not be able to add more materials once the form is open, if you want to add more materials click cancel, and load more hazmats" +
                            " before proceeding";

                        m.QUESTION();

                        dialogResult = m.ShowDialog();
                        m.Dispose();
                    }
                    catch
                    {
                        // This fallback gets the same OK/Cancel choice from a standard MessageBox,
                        // so dialogResult is assigned on both paths.
                        dialogResult = MessageBox.Show("There is " + this.HMList.Count + " hazardous material loaded, click OK to import it into the bill of lading form." +
                            " If you click OK, you will not be able to add more materials once the form is open, if you want to add more materials click cancel, and load more hazmats" +
                            " before proceeding", "Message", MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                    }
                }
                else // There are more than one
                {
                    // With two or more hazmats loaded, the same prompt is worded in the plural and
                    // includes the count.
                    try
                    {
                        MessageDialog m = new MessageDialog();
                        m.OK();
                        m.CANCEL();
                        m.MSG = "There are " + this.HMList.Count + " hazardous materials loaded, click OK to import them into the bill of lading form." +
                            " If you click OK, you will not be able to add more materials once the form is open, if you want to add more materials click cancel, and load more hazmats" +
                            " before proceeding";

                        m.EXCLAMATION();
                        dialogResult = m.ShowDialog();
                        m.Dispose();
                    }
                    catch
                    {
                        dialogResult = MessageBox.Show("There are " + this.HMList.Count + " hazardous materials loaded, click OK to import them into the bill of lading form." +
                            " If you click OK, you will not be able to add more materials once the form is open, if you want to add more materials click cancel, and load more hazmats" +
                            " before proceeding", "Message", MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                    }
                }

                // If the user clicked OK, import the hazmats 
                if (dialogResult == DialogResult.OK)
                {
                    // Create an reset TechText variable
                    TechText = 0;

                    // Array list to hold the substances that were added to the list
                    System.Collections.ArrayList SubstancesAdded = new System.Collections.ArrayList();
                    // this is an indicator to tell us whether the material is a gas
                    bool IsGas = false;
                    // symbols array
                    char[] symbols = new char[0];

                    // Any exception inside the loop is swallowed. Commodities added before the
                    // failure stay in ListOfCommodities and are still shown in the grid below.
                    try // to foreach through the loaded hazmats 
                    {
                        if (this.HMList.Count > 0)
                        {
                            for (int i = 0; i < this.HMList.Count; i++) // foreach through the loaded hazmats
                            {
                                // These form fields describe only the current hazmat, so they are
                                // cleared at the top of each pass before the checks set them
                                // again.
                                this.WaterFlammableText = false;
                                this.WaterText = false;
                                this.RadioactiveText = false;
                                this.TechText = 0;
                                // If the material is a gas ask for tech name
                                IsGas = false;

                                // Create SelectedHM object to hold the materials one by one
                                SelectedHM SinHM = (SelectedHM)HMList[i];
                                // pull the symbols from the current hazmat
                                symbols = SinHM.Hm.Symbols.ToCharArray();
                                // A hazmat counts as a gas if its Symbols string contains 'G' or
                                // 'g' anywhere. For example, "+G" and "gI" both set IsGas.
                                if (symbols.Length > 0)
                                {
                                    for (int j = 0; j < symbols.Length; j++)
                                    {
                                        if (symbols[j] == 'G' || symbols[j] == 'g')
                                        {
                                            IsGas = true;
                                        }
                                    }
                                }
                                // if the current hazmat is a gas and is NOT A MIXTURE OR SOLUTION
                                if (IsGas && !SinHM.MixtureOrSolution)
                                {
                                    // For a pure gas, TechText becomes 1 and TechnicalInfoForm is
                                    // asked for technical info in mode 1. The answer goes into
                                    // technicalName, so each later gas hazmat overwrites it.
                                    this.TechText = 1;
                                    TechnicalInfoForm tech = new TechnicalInfoForm();
                                    tech.setShippingName = this.GetDesc(SinHM);
                                    tech.setTechInfo = 1;
                                    tech.ShowDialog();
                                    this.technicalName = tech.getTechInfo;
                                    
                                }
                                else if (IsGas && SinHM.MixtureOrSolution)
                                {
                                    // A gas that is a mixture or solution uses mode 2 of the same
                                    // form, and TechText becomes 2.
                                    this.TechText = 2;
                                    TechnicalInfoForm tech = new TechnicalInfoForm();
                                    tech.setShippingName = this.GetDesc(SinHM);
                                    tech.setTechInfo = 2;
                                    tech.ShowDialog();
                                    this.technicalName = tech.getTechInfo;
                                    
                                }
                                // End of gas search


                                // Search for whether it's water reactive or not
                                if (SinHM.Water)
                                {
                                    string val = null;
                                    // For a water-flagged hazmat, its substance list is searched
                                    // for an entry that reads "3" after trimming. The first match
                                    // sets WaterFlammableText and stops the search, while
                                    // WaterText is set whether or not a match is found.
                                    SubstancesAdded = this.GetListOfAllSubs(SinHM.Hm);
                                    if (SubstancesAdded.Count > 0)
                                    {
                                        for (int j = 0; j < SubstancesAdded.Count; j++)
                                        {
                                            val = (string)SubstancesAdded[j];
                                            val = val.Trim();

                                            if (val == "3")
                                            {
                                                this.WaterFlammableText = true;
                                                break;
                                            }
                                        }
                                    }

                                    // Create an indcator that we should prompt the user for a water text
                                    this.WaterText = true;
                                }
                                // End of water search

                                // Search to see if it's radioactive
                                if (SinHM.Hm.ClassID == "7")
                                {
                                    // Only a ClassID exactly equal to the string "7" marks the
                                    // hazmat radioactive.
                                    this.RadioactiveText = true;
                                }
                                // End of radioactive search

                                // Prompt for commodity information
                                bolCommodityForm commodity = new bolCommodityForm();
                                // The flags found above, the description and the weight are handed
                                // to the commodity form before it opens, so it can show the
                                // matching prompts.
                                commodity.setRadioactive = this.RadioactiveText;
                                commodity.setTech = this.TechText;
                                commodity.setWater = this.WaterText;
                                commodity.setWaterFlammable = this.WaterFlammableText;
                                commodity.setDescripion = this.GetDesc(SinHM);
                                commodity.setWeight = SinHM.Weight.ToString();
                                int num = i + 1;
                                // Shows the position as, for example, "2 of  3" for the second of
                                // three hazmats, with the double space kept from the format
                                // string.
                                commodity.setNumberOfHM = num.ToString() + " of  " + this.HMList.Count.ToString() ;
                                

                                dialogResult = commodity.ShowDialog();

                                // Cancel stops the loop, so the remaining hazmats are skipped, but
                                // commodities from earlier passes stay in the list.
                                if (dialogResult == DialogResult.Cancel)
                                {
                                    break;
                                }
                                
                                // Grab commodity object
                                BolCommodity Com = commodity.GetCommodity;
                                // Add it to the list of commodities
                                this.ListOfCommodities.Add(Com);

                                
                            }
                        }

                    }
                    catch
                    {}

                    // The grid is rebound whenever the list is non-empty. New commodities are
                    // appended to whatever ListOfCommodities already held before the import.
                    if (this.ListOfCommodities.Count > 0)
                    {
                        this.bolDataGrid.DataSource = null;
                        this.LoadBolDataGrid();
                    }
                    else if (this.ListOfCommodities.Count == 0)
                    {
                        this.bolDataGrid.DataSource = null;
                    }
                }
                // End of if user clicked OK
            }
            else
            {
                // Reached when HMList is empty. It shows a warning and does nothing else.
                try
                {
                    MessageDialog m = new MessageDialog();
                    m.OK();
                    m.MSG = "There are no loaded hazardous materials!";

                    m.EXCLAMATION();

                    m.ShowDialog();
                    m.Dispose();
                }
                catch
                {
                    MessageBox.Show("There are no loaded hazardous materials!", "Message",
                        MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                }
                
            }

        }
        /// <summary>
        /// Refuses to save a consignee template while the consignee name is empty. Otherwise
        /// SaveConsTemplateFile does the saving.
        /// </summary>
        private void MenuSaveTemplate_Click(object sender, EventArgs e)
        {
            if(this.ConsNameTextBox.Text == null || this.ConsNameTextBox.Text == "")
            {
                try
                {
                    MessageDialog m = new MessageDialog();
                    m.OK();
                    m.MSG = "Consignee box empty!";

                    m.EXCLAMATION();

                    m.ShowDialog();
                    m.Dispose();
                }
                catch
                {
                    MessageBox.Show("Consignee box empty!", "ERROR!", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                }
            }
            else
            {
                this.SaveConsTemplateFile();
            }
        }
        /// <summary>
        /// Opens an empty commodity form and adds its result only when the user closes it with OK.
        /// </summary>
        private void MenuAddCommodity_Click(object sender, EventArgs e)
        {
            DialogResult dialogResult;
            bolCommodityForm bolCommodity = new bolCommodityForm();

            dialogResult = bolCommodity.ShowDialog();

            if (dialogResult == DialogResult.OK)
            {
                // Clearing DataSource first drops the grid's binding to the list before
                // LoadBolDataGrid loads it again with the new item.
                this.bolDataGrid.DataSource = null;
                // Grab commodity object
                BolCommodity Com = bolCommodity.GetCommodity;
                // Add it to the list of commodities
                this.ListOfCommodities.Add(Com);
                // Load the grid
                this.LoadBolDataGrid();
            }           
        }
        /// <summary>
        /// Deletes the grid's current row from ListOfCommodities after an OK/Cancel confirmation,
        /// using the row number as the list index.
        /// </summary>
        private void MenuDeleteCommodity_Click(object sender, EventArgs e)
        {
            // Confirmation value
            DialogResult answer;
            // Check if there are any items in the list
            if(this.ListOfCommodities.Count > 0)
            {
                try
                {
                    MessageDialog m = new MessageDialog();
                    m.OK();
                    m.CANCEL();
                    m.MSG = "Are you sure you want to delete this commodity?";

                    m.QUESTION();

                    answer = m.ShowDialog();
                    m.Dispose();
                }
                catch
                {
                    answer = MessageBox.Show("Are you sure you want to delete this commodity?", "Message", 
                        MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                }
                // The row index comes from bolDataGrid.CurrentCell.RowNumber and is used directly
                // as the index into ListOfCommodities.
                if(answer == DialogResult.OK)
                {
                    // Create a variable to hold the row number
                    int RowToDelete = 0;
                    // RowToDelete is set equal to the .RowNumber attribute from the grid
                    RowToDelete = this.bolDataGrid.CurrentCell.RowNumber;
                    // There is one strange issue with the .RowNumber property,
                    // if the item you're trying to delete is in the rows ((the_count_of_the_commodities_in_the_list) - 1)
                    // The program has to ask the user to flip the grid so that RowNumber returns the appropriate index to delete it

                    if((RowToDelete + 1) == this.ListOfCommodities.Count && this.ListOfCommodities.Count > 1)
                    {
                        // When the current row is the last of two or more, the item is not
                        // removed. For example, with 3 commodities and row 2 selected, 2+1 equals
                        // 3, so the user is offered reversing the list instead. With a single
                        // commodity, row 0 fails the Count > 1 test and is removed directly.
                        try
                        {
                            MessageDialog m = new MessageDialog();
                            m.YES();
                            m.NO();
                            m.MSG = "Sorry! cannot delete this item. Do you want to reverse the order of the grid, and try to delete the item again?";

                            m.QUESTION();

                            answer = m.ShowDialog();
                            m.Dispose();
                        }
                        catch
                        {
                            answer = MessageBox.Show("Sorry! cannot delete this item. Do you want to reverse the order of the grid, and try to delete the item again?", "Error!",
                                MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                        }

                        if(answer == DialogResult.Yes)
                        {
                            try
                            {
                                // Reversing the list and reloading the grid moves the last item to
                                // row 0. The user must then start the delete again to remove it.
                                this.ListOfCommodities.Reverse();

                                this.bolDataGrid.DataSource = null;

                                this.LoadBolDataGrid();
                            }
                            catch
                            {
                                try
                                {
                                    MessageDialog m = new MessageDialog();
                                    m.OK();
                                    m.MSG = "Sorry! cannot delete this item";

                                    m.EXCLAMATION();

                                    m.ShowDialog();
                                    m.Dispose();
                                }
                                catch
                                {
                                    MessageBox.Show("Sorry! cannot delete this item", "Error!", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                                }
                            }
                        }
                    }
                    else //otherwise, delete the item
                    {
                        // Removes the item at the current row, then clears, refreshes and rebinds
                        // the grid so it matches the shortened list.
                        this.ListOfCommodities.RemoveAt(RowToDelete);

                        this.bolDataGrid.DataSource = null;

                        this.bolDataGrid.Refresh();

                        this.LoadBolDataGrid();
                    }
                }//End of answer if
            }//End of if there are elements in this.ListOfCommodities
            else
            {
                // With no commodities, shows a message and leaves the grid alone.
                try
                {
                    MessageDialog m = new MessageDialog();
                    m.OK();
                    m.MSG = "There are no commodities to delete!";

                    m.EXCLAMATION();

                    m.ShowDialog();
                    m.Dispose();
                }
                catch
                {
                    MessageBox.Show("There are no commodities to delete!", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                }
            }
        }
        /// <summary>
        /// Shows the printLabels document in a maximized print preview.
        /// </summary>
        private void Address_Click(object sender, System.EventArgs e)
        {
            PrintPreviewDialog ppd = new PrintPreviewDialog();
            ppd.Document = printLabels;
            ppd.WindowState = FormWindowState.Maximized;
            ppd.ShowDialog();
        }
        /// <summary>
        /// prints a bill of lading form
        /// </summary>
        private void MenuBillofLading_Click(object sender, System.EventArgs e)
        {

            // Initialize variables WeightTotal and PcTotal just in case
            WeightTotal = 0f;
            // The totals and paging fields live on the form and would otherwise keep values from
            // an earlier preview. numOfPage is recalculated from the current data through
            // GetNumOfPages.
            PcTotal = 0;
            this.index = 0;
            this.morePage = false;
            this.numOfCommoditiesLeftToPrint = 0;
            this.numOfPage = this.GetNumOfPages();

            // Save Shipper Info to the registry
            // Create an empty string
            try
            {
                // Shipper and consignee fields are written only if the key already exists under
                // LocalMachine. If OpenSubKey returns null, the save is skipped, and any registry
                // exception is discarded.
                RegistryKey shipperInfo = Registry.LocalMachine.OpenSubKey(@"Software\zalbero_bol_shipper_info");
                if (shipperInfo != null)
                {
                    string value = null;
                    // Store name
                    value += this.ShipNameTextBox.Text;
                    value += "|";
                    // Store address
                    value += this.ShipAddressTextBox.Text;
                    value += "|";
                    // Store city/state/zip
                    value += this.ShipCityStateZipTextBox.Text;
                    value += "|";
                    // Store shipper phone number
                    value += this.ShipperPhoneTextBox.Text;
                    value += "|";
                    // Store consignee name
                    value += this.ConsNameTextBox.Text;
                    value += "|";
                    // Store consignee address
                    value += this.ConsAddressTextBox.Text;
                    value += "|";
                    // Store consignee city state zip
                    value += this.ConsCityStateZipTextBox.Text;
                    value += "|";
                    // Store consignee phone number
                    value += this.ConsPhoneTextBox.Text;
                    value += "|";

                    // The value ends up as nine fields joined by eight pipes: shipper name,
                    // address, city/state/zip and phone, then consignee name, address,
                    // city/state/zip and phone, then the ER number. For example,
                    // "A|B|C|D|E|F|G|H|I".
                    value += this.ERNumberTextBox.Text;

                    // Create the sub-key that will hold the values
                    shipperInfo = Registry.LocalMachine.CreateSubKey(@"Software\zalbero_bol_shipper_info");
                    // CreateSubKey opens the existing key for writing, which the earlier read-only
                    // OpenSubKey handle could not do, and then replaces the value named "key".
                    shipperInfo.SetValue("key", value);
                }
            }
            catch // silently exit
            {
                e.ToString();
            }
            

            try
            {
                // Print bol form
                // Initialize variables
                this.index = 0;
                this.morePage = false;
                this.numOfCommoditiesLeftToPrint = 0;
                // The paging state is reset a second time and pageIndex is set to 1 right before
                // printBOL is previewed. Any failure while showing the preview is discarded.
                this.pageIndex = 1;
                // Object to hold Print Preview
                PrintPreviewDialog ppd = new PrintPreviewDialog();
                // Assign PrintDocument to PrintPreview
                ppd.Document = this.printBOL;
                // Maximize PrintPreview
                ppd.WindowState = FormWindowState.Maximized;
                // Show PrintPreview
                ppd.ShowDialog();
            }
            catch // Silently exit
            {
                e.ToString(); 
            }
            
        }
        /// <summary>
        /// Produces the bill of lading as a PDF through PrintBolPDF.
        /// </summary>
        private void MenuBillOfLadingPDF_Click(object sender, System.EventArgs e)
        {
            PrintBolPDF();
        }

        /// <summary>
        /// Produces the VICS-format bill of lading through DrawPDFVicsBol.
        /// </summary>
        private void MenuVicsBillOfLading_Click(object sender, EventArgs e)
        {
            DrawPDFVicsBol();
        }
        /// <summary>
        /// Loads a saved consignee through OpenConsFile. Any exception is discarded and the form is
        /// left as it was.
        /// </summary>
        private void MenuOpenConsignee_Click(object sender, EventArgs e)
        {
            try
            {
                OpenConsFile();
            }
            catch
            {
                //silently quit
                e.ToString();
            }
            
        }
        /// <summary>
        /// Saves the consignee boxes through SaveConsFile.
        /// </summary>
        private void MenuSaveConsignee_Click(object sender, EventArgs e)
        {
            SaveConsFile();
        }
        /// <summary>
        /// After the lookup dialog closes, the consignee city box is always overwritten with "City,
        /// State, Zip" built from the dialog's getters, whether or not a choice was made. Any
        /// exception from the getters is ignored.
        /// </summary>
        private void MenuLookUpCityState_Click(object sender, EventArgs e)
        {
            CityStateAddresses LookUpForm = new CityStateAddresses();

            LookUpForm.ShowDialog();
            try
            {
                this.ConsCityStateZipTextBox.Text = LookUpForm.GetCity + ", " + LookUpForm.GetState + ", " + LookUpForm.GetZip;
            }
            catch 
            {

            }


        }
        #endregion
        /// <summary>
        /// Selects the plain bill of lading, unchecks the VICS menu item and disables every
        /// VICS-only control, including location, trailer, seals, FOB, SID/CID, master BOL, COD fee
        /// terms and customer check. It also changes the window title.
        /// </summary>
        private void BillOfLading_Click(object sender, EventArgs e)
        {
            this.BillOfLading.Checked = true;
            this.VicsBillOfLading.Checked = false;

            this.LocationLabel.Enabled = false;
            this.LocationTextBox.Enabled = false;
            this.TrailerNumberLabel.Enabled = false;
            this.TrailerNumberTextBox.Enabled = false;
            this.SealNumbersLabel.Enabled = false;
            this.SealNumbersTextBox.Enabled = false;
            this.ShipFOB.Enabled = false;
            this.ConsFOB.Enabled = false;
            this.SIDLabel.Enabled = false;
            this.SIDTextBox.Enabled = false;
            this.CIDLabel.Enabled = false;
            this.CIDTextBox.Enabled = false;
            this.MasterBOLCheckBox.Enabled = false;

            this.CODFeeTermsLabel.Enabled = false;
            this.CODFeeTermsCollectRadioButton.Enabled = false;
            this.CODFeeTermsPrepaidRadioButton.Enabled = false;

            this.CustomerCheckOKCheckBox.Enabled = false;

            this.Text = "Create Bill of Lading";
        }
        /// <summary>
        /// Exact mirror of BillOfLading_Click: checks the VICS item, enables the same set of
        /// controls and sets the VICS title. Any control added to one handler must be added to the
        /// other.
        /// </summary>
        private void VicsBillOfLading_Click(object sender, EventArgs e)
        {
            this.BillOfLading.Checked = false;
            this.VicsBillOfLading.Checked = true;

            this.LocationLabel.Enabled = true;
            this.LocationTextBox.Enabled = true;
            this.TrailerNumberLabel.Enabled = true;
            this.TrailerNumberTextBox.Enabled = true;
            this.SealNumbersLabel.Enabled = true;
            this.SealNumbersTextBox.Enabled = true;
            this.ShipFOB.Enabled = true;
            this.ConsFOB.Enabled = true;
            this.SIDLabel.Enabled = true;
            this.SIDTextBox.Enabled = true;
            this.CIDLabel.Enabled = true;
            this.CIDTextBox.Enabled = true;
            this.MasterBOLCheckBox.Enabled = true;

            this.CODFeeTermsLabel.Enabled = true;
            this.CODFeeTermsCollectRadioButton.Enabled = true;
            this.CODFeeTermsPrepaidRadioButton.Enabled = true;

            this.CustomerCheckOKCheckBox.Enabled = true;

            this.Text = "Create Vics Bill of Lading";
        }
        /// <summary>
        /// Button shortcut to the same PDF export as MenuBillOfLadingPDF_Click.
        /// </summary>
        private void PrintBillOfLadingBol_Click(object sender, EventArgs e)
        {
            PrintBolPDF();
            
        }
        /// <summary>
        /// Exports the shipping labels as a PDF through PrintShippingLabelsPDF.
        /// </summary>
        private void PrintShippingLabelsPDFButtton_Click(object sender, EventArgs e)
        {
            PrintShippingLabelsPDF();
        }
        /// <summary>
        /// Draws a barcode to a pdf page
        /// </summary>
        /// <date>01/20/2005</date>
        private void DrawBarCode(BarcodeProfessional bcp, Page page, string text, float x, float y, float width, float height, bool showText)
        {
            // Any exception from configuring, generating or drawing the barcode ends in the
            // "invalid character" message. The page is left without that barcode.
            try
            {
                // Null or empty text draws nothing, and a whitespace-only string passes this check
                // before being trimmed. The code is trimmed, the bar settings are fixed, and a 3.5
                // by 0.8 image is generated at a resolution of 300. It is then stretched into the
                // given x, y, width and height, so a target rectangle with a different aspect
                // ratio distorts the bars.
                if(text != "" && text != null)
                {
                    // Nullify global barcode image variable, for memory optimization
                    imgBarcode = null;
                    // Assign text to array
                    bcp.Code = text.Trim();
                    // Bar height, in inches
                    bcp.BarHeight = 1;
                    // Bar width, in inches
                    bcp.BarWidth = 0.01f;
                    // Quiet zone width property
                    bcp.QuietZoneWidth = 0.00f;
                    // Determine if the text should be displayed or not

                    if (showText)
                    {
                        // showText decides whether the encoded text is printed under the bars.
                        bcp.DisplayCode = true;
                    }
                    else
                    {
                        bcp.DisplayCode = false;
                    }

                    // Resolution variable
                    float res = 300;
                    // Create an ImageSizeF for the bar
                    SizeF size = new SizeF(3.5f, 0.8f);
                    // Assign the image created above to the barcode image variable
                    imgBarcode = bcp.GetBarcodeImage(res, size);
                    // Draw the image to the pdf
                    page.Graphics.DrawImage(imgBarcode, x, y, width, height);

                }
            }
            catch
            {
                // If the custom dialog itself fails, the same message is shown with a plain
                // MessageBox.
                try
                {
                    MessageDialog m = new MessageDialog();
                    m.OK();
                    m.MSG = "Cannot render bar code, invalid character";

                    m.EXCLAMATION();

                    m.ShowDialog();
                    m.Dispose();
                }
                catch
                {
                    MessageBox.Show("Cannot render bar code, invalid character");
                }
            }
        }
    }
}
