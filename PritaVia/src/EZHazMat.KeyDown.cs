/*
 * Maps keyboard shortcuts on the main form to load, material and registration actions, and does
 * the list, tree and toolbar work behind several of them. Two resource readers scan embedded
 * tab-separated text files and add every line whose name shares a word with a shipping name to
 * ListOfSubstance. The tree view's top-level node index is used as the index into
 * Workspace.SelectedHMList, so deleting a material removes the node and then the list entry at
 * that same index. After each change to the load, LoadPlacards and GetMessages run, and toolbar
 * buttons are shown or hidden according to permission flags such as DELETE_HM or INFO. Errors are
 * reported through MessageDialog, with MessageBox.Show as the fallback when the dialog itself
 * throws.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Net.Sockets;
using System.Net.NetworkInformation;
using System.Data.SqlClient;
using EZButton;
namespace PritaVia
{
	public partial class EZHazMat : System.Windows.Forms.Form
	{
		/// <summary>
		/// Adds an entry to ListOfSubstance for each line of the embedded "PritaVia.rq.txt" whose
		/// first tab field shares at least one word with shippingName. Each line must have exactly
		/// two tab-separated fields; other lines are skipped. Matching is word by word and ignores
		/// case. Surrounding quotes, periods, slashes and commas are trimmed from the resource
		/// words only, not from the shipping-name words. For example, shipping name "AMMONIA
		/// SOLUTION" and a line "Ammonia, anhydrous&lt;TAB&gt;100 x" match on "AMMONIA" and add
		/// ("Ammonia, anhydrous", "100").
		/// </summary>
		private void LoadSubstanceFile(string shippingName)
		{
			string[] TempArray=null;
			string SubstanceTemp=null;
			string ShippingNameTemp=null;
			bool NameIsFound=false;
			string[] NameOfSubstance=null;
			string[] ShippingNameArray=null;

			//separates into    a   b    c
			ShippingNameArray = shippingName.Split();

			string StringContent=null;
			String[] RqArray = null;

            // If the resource name is not found, GetManifestResourceStream returns null and the
            // StreamReader constructor throws. The outer catch then reports the error and no lines
            // are read.
            try
            {
                Assembly assembly = this.GetType().Assembly;
                Stream StreamFile = assembly.GetManifestResourceStream("PritaVia.rq.txt");
                StreamReader StreamFile2 = new StreamReader(StreamFile);

                while ((StringContent = StreamFile2.ReadLine()) != null)
                {
                    // The flag is reset on every line, so a match on one line does not carry over
                    // to the next.
                    NameIsFound = false;
                    //separates into array of a   b
                    RqArray = StringContent.Split('\t');
                    if (RqArray.Length == 2)
                    {
                        NameOfSubstance = RqArray[0].Split();
                        for (int j = 0; j < ShippingNameArray.Length; j++)
                        {
                            for (int i = 0; i < NameOfSubstance.Length; i++)
                            {
                                // Both sides are upper-cased so "Ammonia" and "AMMONIA" compare
                                // equal. The punctuation trim happens after the case change and is
                                // applied only to the substance word.
                                SubstanceTemp = NameOfSubstance[i].Trim().ToUpper();
                                ShippingNameTemp = ShippingNameArray[j].Trim().ToUpper();
                                SubstanceTemp = SubstanceTemp.Trim('\"', '.', '/', ',');

                                if (SubstanceTemp == ShippingNameTemp)
                                {
                                    NameIsFound = true;
                                    // This leaves only the inner loop; the outer loop still runs
                                    // over the remaining shipping words. The flag stays true, so
                                    // the line is added at most once.
                                    break;
                                }
                            }
                        }
                        if (NameIsFound)
                        {
                            try
                            {
                                // Only the first whitespace-separated token of the second field is
                                // kept. For "100 x" that is "100".
                                TempArray = RqArray[1].Split();
                                ListOfSubstance.Add(new EZHazMat.SubstanceStuct(RqArray[0].Trim(), TempArray[0]));
                            } catch (Exception E)
                            {
                                // An error while adding one entry is reported here, and reading
                                // continues with the next line. The outer catch, by contrast, ends
                                // the whole scan.
                                try
                                {
                                    MessageDialog doc = new MessageDialog();
                                    doc.OK();
                                    doc.MSG = (E.Message);
                                    doc.ERROR();
                                    doc.ShowDialog();
                                    doc.Dispose();
                                } catch {
                                    MessageBox.Show(E.Message, "EZHazmat", MessageBoxButtons.OK, (MessageBoxIcon)FOF_NOCONFIRMATION, MessageBoxDefaultButton.Button1);							
                                }
                            }
                      }
                    }
                }
            } catch (Exception E) {
                try{
                      MessageDialog doc = new MessageDialog();
                      doc.OK();
                      doc.MSG = (E.Message);
                      doc.ERROR();
                      doc.ShowDialog();
                      doc.Dispose();
                } catch {
                      MessageBox.Show(E.Message, "EZHazmat", MessageBoxButtons.OK, (MessageBoxIcon)FOF_NOCONFIRMATION, MessageBoxDefaultButton.Button1);							
                }
            }
		}
        /// <summary>
        /// Works the same way as LoadSubstanceFile, but reads "PritaVia.marine_pollutant.txt" with
        /// the columns swapped. The name to match is in the second tab field. A match adds a
        /// SubstanceMarineClass built from the whole trimmed second field and the whole trimmed
        /// first field, with no token split.
        /// </summary>
        private void LoadSubstanceMarineFile(string shippingName) {
            string SubstanceTemp = null;
            string ShippingNameTemp = null;
            bool NameIsFound = false;
            string[] NameOfSubstance = null;
            string[] ShippingNameArray = null;
            //separates into    a   b    c
            ShippingNameArray = shippingName.Split();
            string StringContent = null;
            String[] RqArray = null;

            try {
                Assembly assembly = this.GetType().Assembly;
                Stream StreamFile = assembly.GetManifestResourceStream("PritaVia.marine_pollutant.txt");
                StreamReader StreamFile2 = new StreamReader(StreamFile);

                while ((StringContent = StreamFile2.ReadLine()) != null) {
                    NameIsFound = false;
                    //separates into array of a   b
                    RqArray = StringContent.Split('\t');
                    if (RqArray.Length == 2) {
                        // The name is taken from RqArray[1] here, whereas LoadSubstanceFile takes
                        // it from RqArray[0].
                        NameOfSubstance = RqArray[1].Split();

                        for (int j = 0; j < ShippingNameArray.Length; j++) {
                            for (int i = 0; i < NameOfSubstance.Length; i++) {
                                SubstanceTemp = NameOfSubstance[i].Trim().ToUpper();
                                ShippingNameTemp = ShippingNameArray[j].Trim().ToUpper();
                                SubstanceTemp = SubstanceTemp.Trim('\"', '.', '/', ',');

                                if (SubstanceTemp == ShippingNameTemp) {
                                    NameIsFound = true;
                                    break;
                                }
                            }
                        }
                        if (NameIsFound) {
                            try {
                                ListOfSubstance.Add(new EZHazMat.SubstanceMarineClass(RqArray[1].Trim(), RqArray[0].Trim()));
                            } catch (Exception E) {
                                try {
                                    MessageDialog doc = new MessageDialog();
                                    doc.OK();
                                    doc.MSG = (E.Message);
                                    doc.ERROR();
                                    doc.ShowDialog();
                                    doc.Dispose();
                                } catch {
                                    MessageBox.Show(E.Message, "EZHazmat", MessageBoxButtons.OK, (MessageBoxIcon)FOF_NOCONFIRMATION, MessageBoxDefaultButton.Button1);
                                }
                            }
                        }
                    }
                }
            } catch (Exception E) {
                try {
                    MessageDialog doc = new MessageDialog();
                    doc.OK();
                    doc.MSG = (E.Message);
                    doc.ERROR();
                    doc.ShowDialog();
                    doc.Dispose();
                } catch {
                    MessageBox.Show(E.Message, "EZHazmat", MessageBoxButtons.OK, (MessageBoxIcon)FOF_NOCONFIRMATION, MessageBoxDefaultButton.Button1);
                }
            }
        }
		/// <summary>
		/// Opens the large view of a material. The top-level node's index picks the entry from
		/// Workspace.SelectedHMList, which assumes tree order and list order match. If the selected
		/// node is a child, or the tree cannot take focus, BigViewSelectedHM keeps its earlier
		/// value and that material is shown instead.
		/// </summary>
		private void HMTreeView_DoubleClick(object sender, System.EventArgs e)
		{
			int i = 0;
			if(HMTreeView.GetNodeCount(false) != 0)
			{
				if(HMTreeView.Focus())
				{
					TreeNode a = HMTreeView.SelectedNode,b;
					if(a.Parent == null)
					{
						i = a.Index;
						BigViewSelectedHM = (SelectedHM)(Workspace.SelectedHMList)[i];
					}
				}
			}

			// A null ID means no material was ever picked, so no dialog opens.
			if(BigViewSelectedHM.Hm.ID == null)
				return;

			SelectedHMBigView d = new SelectedHMBigView();
			d.SetHM = BigViewSelectedHM;
			// Only the first element returned by Utilites.GetProper is used, cast to string.
			d.SetProper = (string)Utilites.GetProper(BigViewSelectedHM.Hm.ShippingName)[0];
			d.SetDesc = GetDesc(BigViewSelectedHM);
			d.ShowDialog();
		}
		/// <summary>
		/// Handles keys for the whole form. Ctrl+Alt combinations are tested first, then K, X and R
		/// without any modifier check, then the single-key shortcuts in the final else block.
		/// Because of this order, Ctrl+Alt+R never reaches the plain R branch, and Ctrl+Alt+T, D, C
		/// and B never reach their plain-letter actions. Most single-key actions run only while
		/// their matching toolbar item is Enabled, and exceptions from them are swallowed.
		/// </summary>
		private void EZHazMat_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Any key except Z closes an open splash. Z is left out so that its own branch can
			// decide what to do with the splash.
			if(e.KeyCode != Keys.Z && IsSplash)
			{try{ splash.Close();IsSplash=false;} catch{}}

			if(e.Control && e.Alt && e.KeyCode == Keys.C)
			{

                MaterialDataBase makeRegistrationForm = new MaterialDataBase();
                makeRegistrationForm.ShowDialog();

			}
			else if(e.Control && e.Alt && e.KeyCode == Keys.B)
			{

                // The splash is closed before the modal registration form so the two dialogs do
                // not overlap.
                KillSplash();

				DialogResult result;
				keyregForm keyregForm = new keyregForm();
				result=keyregForm.ShowDialog();
				if (result==DialogResult.OK)
				{
                    menuItem1.Visible = false;
                    string version = Application.ProductVersion;
                    try
                    {
                        version = Application.ProductVersion.Substring(0, 6);
                    } catch
                    {
                    }
                    this.Text = "EZHazmat Version " + version;
					
					// When BUY is set, the unlock button at toolbar index 15 and the UNLOCK item
					// are hidden once the key is accepted.
					if(BUY)
					{
                        EZHazMatToolBar.Buttons[15].Visible = false;
						UNLOCK.disable();UNLOCK.Enabled=false;UNLOCK.Visible=false;
					}

					// OpenTable passes this flag to HMTable through SetKey.
					keyisvalid=true;
                    try
                    {
                        MessageDialog doc = new MessageDialog();
                        doc.EXCLAMATION();
                        doc.OK();
                        doc.MSG = "Registration successful!";
                        doc.ShowDialog();
                        doc.Dispose();
                    } catch
                    {
                        MessageBox.Show("Registration successful!", "EZHazmat", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                    }
				}
			}
			else if(e.Control && e.Alt && e.KeyCode == Keys.Q)
			{
					// With fewer than 5 start-ups left, validation runs at start-up without a thread.
					if(this.CheckValidationThreadStartTime != null && this.CheckValidationThreadStartTime.IsAlive)	
					{
                        MessageBox.Show("Checking validation is alive");
					}
					else
					{
                        MessageBox.Show("Checking validation is not alive");
                    }

					// The start-up check runs only when Settings leave it on; otherwise there is no thread.
					if(this.CheckUpdateThreadAtStartTime != null && this.CheckUpdateThreadAtStartTime.IsAlive)
					{
                        MessageBox.Show("Checking new version is alive");
					}
					else
					{
                        MessageBox.Show("Checking new version is not alive");
					}
			}
			else if(e.Control && e.Alt && e.KeyCode == Keys.T)
			{
				// The send shortcut works only while toolbar button 17 is visible. DeleteHm and
				// DeleteHmFromDataBaseAndList hide that button when the load becomes empty.
				if(EZHazMatToolBar.Buttons[17].Visible == true)
				{
					if(HMTreeView.GetNodeCount(false) != 0)
					{
						if(HMTreeView.Focus())
						{
							// SEND MATERIAL
							TreeNode a = HMTreeView.SelectedNode;
							int i = -1;
							if(a.Parent == null)
							{
								i = a.Index;
								// A selected image index of 1 is treated as "already in the
								// database", so nothing is sent. DeleteHmFromDataBaseAndList
								// resets this index to 0 when a material is removed from the
								// database but kept in the load.
								if(a.SelectedImageIndex == 1)
								{
                                    try
                                    {
                                        MessageDialog doc = new MessageDialog();
                                        doc.EXCLAMATION();
                                        doc.OK();
                                        doc.MSG = "Material is already in database!";
                                        doc.ShowDialog();
                                        doc.Dispose();
                                    } catch
                                    {
                                        MessageBox.Show("Material is already in database!", "EZHazmat", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                                    }
								}
								else if(this.SendMaterialToServer(i))
								{
                                    try
                                    {
                                        MessageDialog doc = new MessageDialog();
                                        doc.EXCLAMATION();
                                        doc.OK();
                                        doc.MSG = "Material sent!";
                                        doc.ShowDialog();
                                        doc.Dispose();
                                    } catch
                                    {
                                        MessageBox.Show("Material sent!", "EZHazmat", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                                    }
								}
								else
								{
                                    try
                                    {
                                        MessageDialog doc = new MessageDialog();
                                        doc.ERROR();
                                        doc.OK();
                                        doc.MSG = "Error, Unavailable internet connection, server is down, or wrong user/password/database";
                                        doc.ShowDialog();
                                        doc.Dispose();
                                    } catch
                                    {
                                        MessageBox.Show("Error, Unavailable internet connection, server is down, or wrong user/password/database", "EZHazmat", MessageBoxButtons.OK, (MessageBoxIcon)FOF_NOCONFIRMATION, MessageBoxDefaultButton.Button1);
                                    }
								}
							}
						}
					}
				}
			}
			else if(e.Control && e.Alt && e.KeyCode == Keys.R)
			{
				// A material fetched from the server needs a load to go into. With no load name,
				// the user is asked to create one, and OpenNew must succeed before the fetch
				// dialog opens.
				if (LoadName.Text == "") 
				{
					// ask if you want to create a load
                    DialogResult result;
                    try
                    {
                        MessageDialog doc = new MessageDialog();
                        doc.EXCLAMATION();
                        doc.OK();
                        doc.CANCEL();
                        doc.MSG = "You must first create a load!";
                        result = doc.ShowDialog();
                        doc.Dispose();
                    } catch
                    {
                        result = MessageBox.Show("You must first create a load!", "EZHazmat", MessageBoxButtons.OKCancel);
                    }

					if(result == DialogResult.OK)
						if(OpenNew())
						{
							string mat=null;
							GetMaterialFromServer gmfs = new GetMaterialFromServer();
							result=gmfs.ShowDialog();
							if(result == DialogResult.OK)
							{
								mat=gmfs.GetMaterial;
								// The material text from the dialog is passed to the
								// GetMaterialFromServer method, not to the form of the same name.
								// A false result is shown as "No Data Found!".
								if(!GetMaterialFromServer(mat))
								{
                                    try
                                    {
                                        MessageDialog doc = new MessageDialog();
                                        doc.EXCLAMATION();
                                        doc.OK();
                                        doc.MSG = "No Data Found!";
                                        result = doc.ShowDialog();
                                        doc.Dispose();
                                    } catch
                                    {
                                        MessageBox.Show("No Data Found!", "EZHazmat", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                                    }
								}
								else
								{
									// The load is marked changed only when the fetch succeeds, and
									// the handler returns at once.
									dirty=true;
									return;
								}
							}
						}
				}
				else
				{
					// A load already exists, so the fetch dialog opens straight away.
					string mat=null;
					GetMaterialFromServer gmfs = new GetMaterialFromServer();
					DialogResult result=gmfs.ShowDialog();
					if(result == DialogResult.OK)
					{
						mat=gmfs.GetMaterial;
						if(!GetMaterialFromServer(mat))
						{
                            try
                            {
                                MessageDialog doc = new MessageDialog();
                                doc.EXCLAMATION();
                                doc.OK();
                                doc.MSG = "No Data Found!";
                                result = doc.ShowDialog();
                                doc.Dispose();
                            } catch
                            {
                                MessageBox.Show("No Data Found!", "EZHazmat", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                            }
						}
						else
						{
							dirty=true;
							return;
						}
					}
				}
			}
			else if(e.Control && e.Alt && e.KeyCode == Keys.D)
			{
				// Server deletion works only while toolbar button 19 is visible and a top-level
				// node is selected.
				if(EZHazMatToolBar.Buttons[19].Visible == true)
				{
					if(HMTreeView.GetNodeCount(false) != 0)
					{
						if(HMTreeView.Focus())
						{
							TreeNode a = HMTreeView.SelectedNode;
							int i = -1;
							if(a.Parent == null)
							{
								i = a.Index;

                                DialogResult result2;
                                try
                                {
                                    MessageDialog doc = new MessageDialog();
                                    doc.QUESTION();
                                    doc.YES();
                                    doc.NO();
                                    doc.MSG = "Are you sure you want to permanently delete this material from the database?";
                                    result2 = doc.ShowDialog();
                                    doc.Dispose();
                                } catch
                                {
                                    result2 = MessageBox.Show("Are you sure you want to permanently delete this material from the database?", "warning!", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                                }
								// Three gates must all pass before DeleteMaterialFromServer runs:
								// the Yes answer, passwordValidated, and a top-level node
								// selection.
								if(result2 == DialogResult.Yes)
								{
									if(passwordValidated())
									{
										if(DeleteMaterialFromServer(i))
										{
                                            try
                                            {
                                                MessageDialog doc = new MessageDialog();
                                                doc.INFORMATION();
                                                doc.OK();
                                                doc.MSG = "Material deleted from the database!";
                                                doc.ShowDialog();
                                                doc.Dispose();
                                            } catch
                                            {
                                                MessageBox.Show("Material deleted from the database!", "EZHazmat", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                                            }
											// The material is removed from the server first. This
											// call then asks whether to also remove it from the
											// current load.
											DeleteHmFromDataBaseAndList();
										}
										else
										{
                                            try
                                            {
                                                MessageDialog doc = new MessageDialog();
                                                doc.ERROR();
                                                doc.OK();
                                                doc.MSG = "Error, Unavailable Internet Connection, Or Server Is Down";
                                                doc.ShowDialog();
                                                doc.Dispose();
                                            } catch
                                            {
                                                MessageBox.Show("Error, Unavailable Internet Connection, Or Server Is Down", "EZHazmat", MessageBoxButtons.OK, (MessageBoxIcon)FOF_NOCONFIRMATION, MessageBoxDefaultButton.Button1);
                                            }
										}
									}
								}
							}
						}
					}
				}
			}
			else if(e.KeyCode == Keys.K)
			{
				// K and X open the same segregation table. Neither checks modifiers or a toolbar
				// item.
				Segregation_Table stab = new Segregation_Table();
				stab.ShowDialog();
			}
			else if(e.KeyCode == Keys.X)
			{
				Segregation_Table stab = new Segregation_Table();
				stab.ShowDialog();
			}
			else if(e.KeyCode == Keys.R)
			{
				OpenEmergencyResponseGuide();
				
			}
		else
		{
			// Single-key shortcuts. Each action runs only if the toolbar item that performs it is
			// Enabled, so a key cannot do what the toolbar currently forbids.
			if(e.KeyCode == Keys.O)
			{
				// O and L both open a saved load.
				if(OPEN_LOAD.Enabled)
				{
					try
					{
						OpenHazmatLoad();
					}
					catch{}
				}
			}
			else if(e.KeyCode == Keys.A)
			{
				if(ADD_HM.Enabled)
				{
					try
					{	
						AddHazmat();
					}
                               catch (Exception E)
                              {
                                    // Unlike the other shortcuts, an error from AddHazmat is shown
                                    // to the user through Workspace.OnSendMessage instead of being
                                    // swallowed.
                                    Workspace.OnSendMessage(null, new Utilites.MessageArgs(E.Message, "ezhazmat", Utilites.ZalberoMessageBoxButtons.OK, Utilites.ZalberoMessageBoxIcon.Error));
                              }
				}
			}
			else if(e.KeyCode == Keys.T)
			{
				if(TABLE_.Enabled)
				{
					try
					{
						OpenTable();
					}
					catch{}
				}
			}
			else if(e.KeyCode == Keys.D)
			{
				if(DELETE_HM_.Enabled)
				{
					try
					{
						DeleteHm();
					}
					catch{}
				}
			}
			else if(e.KeyCode == Keys.N)
			{
				if(NEW_LOAD.Enabled)
				{
					try
					{
						OpenNew();
					}
					catch{}
				}
			}
			else if(e.KeyCode == Keys.L)
			{
				if(OPEN_LOAD.Enabled)
				{
					try
					{
						OpenHazmatLoad();
					}
					catch{}
				}
			}
			else if(e.KeyCode == Keys.C)
			{
				if(DELETE_LOAD_.Enabled)
				{
					try
					{
						DeleteHazmatLoad();
					}
					catch{}
				}
			}
			else if(e.KeyCode == Keys.P)
			{
				if(CLIPBOARD_.Enabled)
				{
					try
					{
						PasteToClip();
					}
					catch{}
				}
			}
			else if(e.KeyCode == Keys.E)
			{
				if(EDIT_HM.Enabled)
				{
					try
					{
						EditHazmatWeight();
					}
					catch{}
				}
			}
			else if(e.KeyCode == Keys.M)
			{
				if(MANUAL.Enabled)
				{
					try
					{
						OpenManual();
					}
					catch{}
				}
			}
			else if(e.KeyCode == Keys.U)
			{
				if(INTERNET_.Enabled)
				{
					try
					{
						CheckUpdate();
					}
					catch{}
				}
			}
			else if(e.KeyCode == Keys.B)
			{
				if(BOL_.Enabled)
				{
					try
					{
						OpenBillOfLading();
					}
					catch{}
				}
			}
			else if(e.KeyCode == Keys.S)
			{
				if(SAVE_LOAD.Enabled)
				{
					try
					{
						// dirty is cleared only when SaveFile reports success. A false result or
						// an exception leaves the load marked as changed.
						if(SaveFile())
						{
							dirty=false;
						}
					}
					catch(Exception E)
					{
						try{
                            MessageDialog doc=new MessageDialog();
                            doc.ERROR();
                            doc.OK();
                            doc.MSG=(E.Message);
                            doc.ShowDialog();
                            doc.Dispose();
                        } catch {
						    MessageBox.Show(E.Message);
						}
					}
				}
			}
			else if(e.KeyCode == Keys.H)
			{
				if(MANUAL.Enabled)
				{
					try
					{
						OpenManual();
					}
					catch{}
				}
			}
			else if(e.KeyCode == Keys.I)
			{
				if(INFO_.Enabled)
				{
					try
					{
						OpenInformation();
					}
					catch{}
				}
			}
			else if(e.KeyCode == Keys.W)
			{
				// open setting
				OpenSetting();
			}
			else if(e.KeyCode == Keys.Z)
			{
				// With a splash already showing, Z does nothing. Otherwise any old splash is
				// closed and a new one is shown modally. IsSplash is set to false only after that
				// dialog returns.
				if(IsSplash)
					return;
				if(!IsSplash)
				{
					try { splash.Close();}catch{}
					try { splash = new Splash(); splash.ShowDialog(); IsSplash = false; } catch{}
				}
			}
			else if(e.KeyCode == Keys.F12)
			{
				// Clearing is offered only when the load has materials, and it runs only on a Yes
				// answer.
				if(Workspace.SelectedHMList.Count > 0)
				{
                                    DialogResult result;
                                    try
                                    {
                                        MessageDialog doc = new MessageDialog();
                                        doc.QUESTION();
                                        doc.YES();
                                        doc.NO();
                                        doc.MSG = "Are you sure you want to delete all materials?";
                                        result = doc.ShowDialog();
                                        doc.Dispose();
                                    } catch
                                    {
                                        result = MessageBox.Show("Are you sure you want to delete all materials?", "EZHazmt", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                                    }
					if(result == DialogResult.Yes)
					{
						ClearRandomMaterials();
					}
				}
			}
			else if(e.KeyCode == Keys.F11)
			{
				// LoadRandomMaterials needs a load name. If none is set, the trailer number form
				// supplies one, and nothing is loaded if that form is cancelled.
				if(LoadName.Text == "" || LoadName.Text == null)
				{
					DialogResult result;
						TrailerNumberForm tnf = new TrailerNumberForm();
						result=tnf.ShowDialog();
						if(result == DialogResult.OK)
						{
							LoadName.Text = tnf.TrailerNumber;
							LoadRandomMaterials();
							// The load is marked changed only if the list is non-empty after
							// loading.
							if(Workspace.SelectedHMList.Count > 0)
								dirty = true;
						}
				}	
				else
				{
					LoadRandomMaterials();
					if(Workspace.SelectedHMList.Count > 0)
						dirty=true;
				}
			}	
			else if(e.KeyCode == Keys.G)
			{
				// open help
                     
				if(GLOSSARY_.Enabled)
					OpenHelp();
			}
		}
	}
	
	/// <summary>
	/// Shows the material table and, if the user picks a material, adds it to the current load. A
	/// picked material with an empty ID is rejected. If no load name exists, the trailer number
	/// form must return OK; Cancel or any other result leaves doUseTable false and nothing is
	/// added.
	/// </summary>
	public void OpenTable()
	{
		DialogResult result;
		bool doUseTable=false;
		HM x;
		bool selected=false;
		// Just open the table...
		HMTable frmTable = new HMTable();
		frmTable.SetHMTableList = HMTableList;
		frmTable.SetKey=keyisvalid;
		frmTable.ShowDialog();
		
		selected=frmTable.IsSelected;
		
		if(selected)
		{
			x=frmTable.GetSelectedHM;
			frmTable.Dispose();
			// An empty ID is rejected before any load is created or changed.
			if(x.ID == "")
			{
                            try
                            {
                                MessageDialog doc = new MessageDialog();
                                doc.ERROR();
                                doc.OK();
                                doc.MSG = "Invalid identification number!";
                                doc.ShowDialog();
                                doc.Dispose();
                            } catch
                            {
                                MessageBox.Show("Invalid identification number!", "Error", MessageBoxButtons.OK, (MessageBoxIcon)FOF_NOCONFIRMATION, MessageBoxDefaultButton.Button1);
                            }
			}
			else
			{
				if(LoadName.Text == "" )
				{
					// ask if you want to create a load
					TrailerNumberForm tnf = new TrailerNumberForm();
					result=tnf.ShowDialog();
					if(result == DialogResult.OK)
					{
						LoadName.Text = tnf.TrailerNumber;
						doUseTable=true;
					}
					else if(result == DialogResult.Cancel)
					{
						doUseTable=false;
					}
				}
				else
				{
					doUseTable=true;
				}
			
				// The material is added first, then LoadPlacards and GetMessages run so they see
				// the new list.
				if(doUseTable)
				{								
					dirty=true;
					AddToSelectedHMList(x);
					LoadPlacards();
					GetMessages();
					
					if(LOAD_HM)
					{
						EZHazMatToolBar.Buttons[0].Visible=true;
						try{ADD_HM.enable();ADD_HM.Enabled=true;}catch{}
					}
					// The delete-load and open-load buttons are turned on only when the load holds
					// at least one material and the matching permission flag is set.
					if(Workspace.SelectedHMList.Count>0)
					{
						if(LOAD_HM)
						{
							EZHazMatToolBar.Buttons[0].Visible=true;
							try{ADD_HM.enable();ADD_HM.Enabled=true;}catch{}
						}
						if(DELETE_LOAD)
						{
							EZHazMatToolBar.Buttons[8].Visible=true;
							try{DELETE_LOAD_.enable();DELETE_LOAD_.Enabled=true;}catch{}
						}
						if(OPEN)
						{
							EZHazMatToolBar.Buttons[6].Visible=true;
							try{OPEN_LOAD.enable();OPEN_LOAD.Enabled=true;}catch{}
						}
					}
				}
			}
		}
		
	}
	/// <summary>
	/// Asks for confirmation, then removes the selected top-level material from both the tree and
	/// Workspace.SelectedHMList. Nothing is removed when the selected node is a child.
	/// </summary>
	public void DeleteHm()
	{
		DialogResult result;
                try
                {
                    MessageDialog doc = new MessageDialog();
                    doc.QUESTION();
                    doc.YES();
                    doc.NO();
                    doc.MSG = "Are you sure you want to permanently delete this material?";
                    result = doc.ShowDialog();
                    doc.Dispose();
                } catch
                {
                    result = MessageBox.Show("Are you sure you want to permanently this material?", "warning!", MessageBoxButtons.YesNo, (MessageBoxIcon)FOF_NOCONFIRMATION, MessageBoxDefaultButton.Button1);
                }
		if(result == DialogResult.Yes)
		{
			int i=0;
			if(HMTreeView.GetNodeCount(false) != 0)
			{
				if(HMTreeView.Focus())
				{
					TreeNode a = HMTreeView.SelectedNode;
					
					if(a.Parent == null)
					{
						// The index is read before Remove, because Remove detaches the node from
						// the tree. The same index then removes the matching entry from
						// Workspace.SelectedHMList.
						i = a.Index;
						a.Remove();
						DeleteFromSelectedHMList(i);
						LoadPlacards();
						GetMessages();
						dirty=true;
					}
				}
			}
			
			// Once the tree is empty, the per-material buttons are hidden. Here the send,
			// database-delete, info and clipboard buttons are hidden only when DELETE_HM is also
			// set.
			if(HMTreeView.GetNodeCount(false) == 0)
			{
				if(DELETE_HM)
				{
					EZHazMatToolBar.Buttons[1].Visible=false;
					try{DELETE_HM_.disable();DELETE_HM_.Enabled=false;}catch{}
					if(SEND_MATERIAL)
					{
						EZHazMatToolBar.Buttons[17].Visible = false;
					}
					if(DELETE_MATERIAL_DATABASE)
					{
						EZHazMatToolBar.Buttons[19].Visible = false;
					}
					if(INFO)
					{
						EZHazMatToolBar.Buttons[3].Visible=false;
						try{INFO_.disable();INFO_.Enabled=false;}catch{}
					}
					if(CLIPBOARD)
					{
						EZHazMatToolBar.Buttons[10].Visible=false;
						try{CLIPBOARD_.disable();CLIPBOARD_.Enabled=false;}catch{}
					}
				}
			}
		}
	}
	/// <summary>
	/// Runs after a successful server deletion. On Yes, it removes the selected material from the
	/// tree and the list and refreshes placards and messages. Unlike DeleteHm, it does not set
	/// dirty. On No, the material stays in the load and its selected image index goes back to 0.
	/// </summary>
	public void DeleteHmFromDataBaseAndList()
	{
		DialogResult result;
                try
                {
                    MessageDialog doc = new MessageDialog();
                    doc.QUESTION();
                    doc.YES();
                    doc.NO();
                    doc.MSG = "Do you also want to delete this material from the current load?";
                    result = doc.ShowDialog();
                    doc.Dispose();
                } catch
                {
                    result = MessageBox.Show("Do you also want to delete this material from the current load?", "EZHazmat", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                }
		if(result == DialogResult.Yes)
		{
			int i=0;
			if(HMTreeView.GetNodeCount(false) != 0)
			{
				if(HMTreeView.Focus())
				{
					TreeNode a = HMTreeView.SelectedNode;
					
					if(a.Parent == null)
					{
						i = a.Index;
						a.Remove();
						DeleteFromSelectedHMList(i);
						LoadPlacards();
						GetMessages();
					}
				}
			}
			
			// In this method each button is hidden according to its own flag; none depend on
			// DELETE_HM.
			if(HMTreeView.GetNodeCount(false) == 0)
			{
				if(DELETE_HM)
				{
					EZHazMatToolBar.Buttons[1].Visible=false;
					try{DELETE_HM_.disable();DELETE_HM_.Enabled=false;}catch{}
				}
				if(SEND_MATERIAL)
				{
					EZHazMatToolBar.Buttons[17].Visible = false;
				}
				if(DELETE_MATERIAL_DATABASE)
				{
					EZHazMatToolBar.Buttons[19].Visible = false;
				}
				if(INFO)
				{
					EZHazMatToolBar.Buttons[3].Visible=false;
					try{INFO_.disable();INFO_.Enabled=false;}catch{}
				}
				if(CLIPBOARD)
				{
					EZHazMatToolBar.Buttons[10].Visible=false;
					try{CLIPBOARD_.disable();CLIPBOARD_.Enabled=false;}catch{}
				}
			}
		}
		else if(result == DialogResult.No)
		{
			// Setting the image index to 0 clears the "already in database" mark that the
			// Ctrl+Alt+T branch checks, so the material can be sent again.
			TreeNode Node1=HMTreeView.SelectedNode;
			if(Node1 != null)
				Node1.SelectedImageIndex=0;
		}

        
	}
	}
}
