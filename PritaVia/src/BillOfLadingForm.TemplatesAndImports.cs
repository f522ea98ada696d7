/*
 * Part of the bill-of-lading form that fills its fields and commodity grid from three sources: a
 * pipe-delimited template file, the loaded hazardous-material list and Outlook contacts. It also
 * saves the consignee back to Outlook and deletes commodities. Template loading, hazmat import and
 * deletion all change ListOfCommodities and then call LoadBolDataGrid, which rebuilds the grid
 * style and binds that list, so the grid shows only what the list holds at that call. Most
 * messages go through MessageDialog, and a plain MessageBox with the same text is shown when that
 * dialog throws.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Printing;
using Obmevel.PDF;
using Microsoft.Office.Interop.Outlook;


namespace PritaVia
{
	public partial class bol : System.Windows.Forms.Form
	{
		

		private bool OpenConsTemplateFile()
		{
			
			string pathFile = null;
			string[] lines = null;
			ArrayList localCommodities = new ArrayList();
			string[] words;

			FileDialog _FileDialog = new FileDialog();
			_FileDialog.SetTypeOfFile = "*ezt";
			
			DialogResult result = _FileDialog.ShowDialog();
			// The path is read before the result is checked. The early return below stops a
			// cancelled dialog before any file is opened.
			pathFile = _FileDialog.GetPath;

			if (result == DialogResult.Cancel) return false;

			// An empty path skips all reading and falls through to the final return false.
			if (pathFile != "")
			{

				// One-based line counter. It is incremented after every line, including ignored
				// ones, so a blank line still moves the following lines to the next section.
				int count = 1;
			
				string line = null;


				System.IO.StreamReader fileReader = new System.IO.StreamReader(pathFile);
			
			
			

				while((line=fileReader.ReadLine()) != null) 
					//goes through every line
				{

				
					// Split always returns at least one element, so a line with no '|' gives one
					// field holding the whole line. For example "A|B|C" gives 3 fields and
					// "A|B|C|D" gives 4.
					words = line.Split(new Char [] {'|'});

                    if (count == 1)
                    {
                        // Three fields clear any existing shipper phone and four set it. Any other
                        // count skips the line, leaving the current shipper values unchanged.
                        if (words.Length == 3 || words.Length == 4)
                        {
                            try
                            {
                                ShipNameTextBox.Text = words[0];
                                ShipAddressTextBox.Text = words[1];
                                ShipCityStateZipTextBox.Text = words[2];
                                if (words.Length == 4)
                                {
                                    ShipperPhoneTextBox.Text = words[3];
                                }
                                else
                                {
                                    ShipperPhoneTextBox.Text = "";
                                }

                            }
                            catch
                            {
                                // The index reads are already guarded by the length check, so this
                                // catch only handles exceptions raised while assigning the text
                                // boxes.
                                try
                                {
                                    MessageDialog noFileMSG = new MessageDialog();
                                    noFileMSG.OK();
                                    noFileMSG.MSG = "Could not read shipper information!";
                                    noFileMSG.EXCLAMATION();
                                    noFileMSG.ShowDialog();
                                    noFileMSG.Dispose();
                                }
                                catch
                                {
                                    System.Windows.Forms.MessageBox.Show("Could not read shipper information!", "ERROR!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                }
                            }

                        }


                    }

                    else if (count == 2)
                    {
                        // Consignee line, using the same 3-or-4 field layout and phone rule as the
                        // shipper line.
                        if (words.Length == 3 || words.Length == 4)
                        {
                            try
                            {
                                ConsNameTextBox.Text = words[0];
                                ConsAddressTextBox.Text = words[1];
                                ConsCityStateZipTextBox.Text = words[2];
                                if (words.Length == 4)
                                {
                                    ConsPhoneTextBox.Text = words[3];
                                }
                                else
                                {
                                    ConsPhoneTextBox.Text = "";
                                }

                            }
                            catch
                            {
                                try
                                {
                                    MessageDialog noFileMSG = new MessageDialog();
                                    noFileMSG.OK();
                                    noFileMSG.MSG = "Could not read shipper information!";
                                    noFileMSG.EXCLAMATION();
                                    noFileMSG.ShowDialog();
                                    noFileMSG.Dispose();
                                }
                                catch
                                {
                                    System.Windows.Forms.MessageBox.Show("Could not read shipper information!", "ERROR!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                }
                            }

                        }


                    }

                    else if (count == 3)
                    {
                        // Third-party billing line, using the same 3-or-4 field layout, with the
                        // third field going to the city box.
                        if (words.Length == 3 || words.Length == 4)
                        {

                            try
                            {
                                ThirdPartyBillingNameTextBox.Text = words[0];
                                ThirdPartyBillingAddressTextBox.Text = words[1];
                                ThirdPartyBillingCityTextBox.Text = words[2];
                                if (words.Length == 4)
                                {
                                    ThirdPartyPhoneTextBox.Text = words[3];
                                }
                                else
                                {
                                    ThirdPartyPhoneTextBox.Text = "";
                                }

                            }
                            catch
                            {
                                try
                                {
                                    MessageDialog noFileMSG = new MessageDialog();
                                    noFileMSG.OK();
                                    noFileMSG.MSG = "Could not read shipper information!";
                                    noFileMSG.EXCLAMATION();
                                    noFileMSG.ShowDialog();
                                    noFileMSG.Dispose();
                                }
                                catch
                                {
                                    System.Windows.Forms.MessageBox.Show("Could not read shipper information!", "ERROR!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                }
                            }

                        }
                    }

                    else if (count == 4)
                    {
                        // Special instructions are taken only when the line contains no '|'; the
                        // whole line becomes the text.
                        if (words.Length == 1)
                        {
                            try
                            {
                                SpecialInstructionsTextBox.Text = words[0];
                            }
                            catch
                            {
                                try
                                {
                                    MessageDialog noFileMSG = new MessageDialog();
                                    noFileMSG.OK();
                                    noFileMSG.MSG = "Could not read shipper information!";
                                    noFileMSG.EXCLAMATION();
                                    noFileMSG.ShowDialog();
                                    noFileMSG.Dispose();
                                }
                                catch
                                {
                                    System.Windows.Forms.MessageBox.Show("Could not read shipper information!", "ERROR!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                }
                            }


                        }


                    }
                    else if (count == 5)
                    {

                        if (words.Length == 1)
                        {
                            try
                            {
                                ERNumberTextBox.Text = words[0];
                            }
                            catch
                            {
                                try
                                {
                                    MessageDialog noFileMSG = new MessageDialog();
                                    noFileMSG.OK();
                                    noFileMSG.MSG = "Could not read shipper information!";
                                    noFileMSG.EXCLAMATION();
                                    noFileMSG.ShowDialog();
                                    noFileMSG.Dispose();
                                }
                                catch
                                {
                                    System.Windows.Forms.MessageBox.Show("Could not read shipper information!", "ERROR!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                }
                            }

                        }



                        else if (words.Length == 11)
                        {

                            try
                            {
                                // Field order for the eleven-field form: ER number, carrier, PRO,
                                // PO, BOL number, SCAC, trailer, location, seal numbers, declared
                                // value, per.
                                ERNumberTextBox.Text = words[0];
                                CarrierComboBox.Text = words[1];
                                ProTextBox.Text = words[2];
                                POTextBox.Text = words[3];
                                bolNumberTextBox.Text = words[4];
                                scacTextBox.Text = words[5];
                                TrailerNumberTextBox.Text = words[6];
                                LocationTextBox.Text = words[7];
                                SealNumbersTextBox.Text = words[8];
                                DeclaredValueTextBox.Text = words[9];
                                PerTextBox.Text = words[10];
                            }
                            catch
                            {
                                try
                                {
                                    MessageDialog noFileMSG = new MessageDialog();
                                    noFileMSG.OK();
                                    noFileMSG.MSG = "Could not read shipper information!";
                                    noFileMSG.EXCLAMATION();
                                    noFileMSG.ShowDialog();
                                    noFileMSG.Dispose();
                                }
                                catch
                                {
                                    System.Windows.Forms.MessageBox.Show("Could not read shipper information!", "ERROR!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                }
                            }

                        }



                    }

                 
                    else if (count == 6)
                    {

                        int counter = 0;


                        if (words.Length > 0)
                        {
                            for (int i = 0; i < words.Length; i++)
                            {

                                    bolCommodityForm commodityGet = new bolCommodityForm();

                                    try
                                    {
                                        // Commodity subfields inside an entry are separated by
                                        // '^'.
                                        lines = words[i].Split(new Char[] { '^' });
                                    }
                                    catch
                                    {
                                    }

                                    // Five subfields map in order to type, quantity, HM, weight
                                    // and description, and the form is told the data came from a
                                    // file.
                                    if (lines.Length == 5)
                                    {

                                        commodityGet.setType = lines[0];
                                        commodityGet.setQuantity = lines[1];
                                        commodityGet.setHM = lines[2];
                                        commodityGet.setWeight = lines[3];
                                        commodityGet.setDescripion = lines[4];
                                        commodityGet.setLoadFromFile = true;

                                    }
                                    else if (lines.Length == 9)
                                    {
                                        // The nine-subfield layout reads positions 0, 1, 4, 5 and
                                        // 6. Positions 2, 3, 7 and 8 are not used here.
                                        commodityGet.setType = lines[0];
                                        commodityGet.setQuantity = lines[1];
                                        commodityGet.setHM = lines[4];
                                        commodityGet.setWeight = lines[5];
                                        commodityGet.setDescripion = lines[6];
                                        commodityGet.setLoadFromFile = true; 

                                    }

                                    else
                                    {

                                        // Any other subfield count puts the raw entry, '^'
                                        // characters included, into the description, and the file
                                        // flag is not set.
                                        commodityGet.setDescripion = words[i];

                                    }


                                    commodityGet.setNumberOfHM = words.Length.ToString();
                                    counter = i + 1;
                                    // Progress label; for example, the third of five entries shows
                                    // "3 of  5".
                                    commodityGet.setNumberOfHM = counter.ToString() + " of  " + words.Length.ToString();

                                    result = commodityGet.ShowDialog();

                                    if (result == DialogResult.Cancel)
                                    {
                                        fileReader.Close();
                                        return false;
                                    }
                                    else
                                    {
                                        BolCommodity getCommodity = commodityGet.GetCommodity;

                                        localCommodities.Add(getCommodity);
                                    }
                            }

                            // Template commodities replace the current list rather than adding to
                            // it. The old list object is emptied first and then the field is
                            // pointed at the new one.
                            ListOfCommodities.Clear();
                            ListOfCommodities = localCommodities;
                            // The grid is unbound before LoadBolDataGrid rebinds it to the new
                            // list object.
                            bolDataGrid.DataSource = null;
                            LoadBolDataGrid();
                        }
					
					
					
					}
                

				
					count++;


				}

				fileReader.Close();
			
			
			
			}
		
		
			return false;

		}
		
		
		private void ConsAddressesButton_Click(object sender, System.EventArgs e)
		{
			// Any exception from OpenConsFile is caught and dropped, so the click ends with no
			// message.
			try
			{
				OpenConsFile();
			}
			catch
			{
				e.ToString();
			}


		}

		/// <summary>
		/// The consignee template is saved only when the consignee name box has text; otherwise a
		/// warning is shown and nothing is written.
		/// </summary>
		private void SaveTemplateButton_Click(object sender, System.EventArgs e)
		{

			if ((ConsNameTextBox.Text == null) || (ConsNameTextBox.Text == ""))
			{
				try
				{
					MessageDialog noFileMSG = new MessageDialog();
					noFileMSG.OK();
					noFileMSG.MSG = "Consignee box empty!";
					noFileMSG.EXCLAMATION();
					noFileMSG.ShowDialog();
					noFileMSG.Dispose();
				}
				catch
				{
					System.Windows.Forms.MessageBox.Show("Consignee box empty!", "ERROR!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}

			}
			else
			{
				SaveConsTemplateFile();
			}
		}

		private void OpenTemplateButton_Click(object sender, System.EventArgs e)
		{
			// The result is not used, which suits OpenConsTemplateFile since it returns false on
			// every path.
			OpenConsTemplateFile();
		}

		private void button2_Click(object sender, System.EventArgs e)
		{
			ImportMaterials();

		}

		/// <summary>
		/// Turns each loaded hazardous material in HMList into a commodity after an OK/Cancel
		/// confirmation. For each item it works out technical-name, water and radioactive flags and
		/// may ask for a technical name. It then opens a prefilled commodity dialog and appends the
		/// result. Items are added to the existing ListOfCommodities, so running the import twice
		/// adds the same materials again.
		/// </summary>
		private void ImportMaterials()
		{
			DialogResult result;
			int count = 0;

			if (HMList.Count > 0)
			{
				// The one-item and many-item branches differ only in wording; both show an
				// OK/Cancel question.
				if (HMList.Count == 1)
				{
					try
					{
						MessageDialog importMSG = new MessageDialog();
						importMSG.OK();
						importMSG.CANCEL();
						importMSG.MSG = "There is " + HMList.Count + " hazardous material loaded, click OK to import it into the bill of lading form. If you click OK, you will not be able to add more materials once" +
							" the form is open, if you want to add more materials click cancel, and load more materials before proceeding";
						importMSG.QUESTION();
						result = importMSG.ShowDialog();
						importMSG.Dispose();
					}
					catch
					{
						result = MessageBox.Show("There is " + HMList.Count + " hazardous material loaded, click OK to import it into the bill of lading form. If you click OK, you will not be able to add more materials once" +
							" the form is open, if you want to add more materials click cancel, and load more materials before proceeding", "Message", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
					}
				}
				else
				{
					try
					{
						MessageDialog importMSG = new MessageDialog();
						importMSG.OK();
						importMSG.CANCEL();
						importMSG.MSG = "There are " + HMList.Count + " hazardous materials loaded, click OK to import them into the bill of lading form. If you click OK, you will not be able to add more materials once" +
							" the form is open, if you want to add more materials click cancel, and load more hazmats before proceeding";
						importMSG.QUESTION();
						result = importMSG.ShowDialog();
						importMSG.Dispose();
					}
					catch
					{
						result = MessageBox.Show("There are " + HMList.Count + " hazardous materials loaded, click OK to import them into the bill of lading form. If you click OK, you will not be able to add more materials once" +
							" the form is open, if you want to add more materials click cancel, and load more hazmats before proceeding", "Message", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
					}
				}

				// Only OK continues; Cancel or any other result leaves the list and grid
				// unchanged.
				if (result == DialogResult.OK)
				{
					TechText = 0;
					ArrayList symbolsArrayList = new ArrayList();
					bool symbolIsGOrW = false;
					char[] mySymbols;
					ArrayList specialWordsList = new ArrayList();


					try
					{
						if (HMList.Count > 0)
						{
							for (int i = 0; i < HMList.Count; i++)
							{
								// These flags are form fields and are reset for each material, so
								// flags set for one item never carry over to the next.
								WaterFlammableText = false;
								WaterText = false;
								RadioactiveText = false;
								symbolIsGOrW = false;
								TechText = 0;

								SelectedHM selectedHM = (SelectedHM)HMList[i];
								// Sets symbolIsGOrW when the material's symbols string contains
								// 'G' or 'g'. A material with an empty symbols string keeps it
								// false.
								mySymbols = selectedHM.Hm.Symbols.ToCharArray();

								if (mySymbols.Length > 0)
								{
									for (int x = 0; x < mySymbols.Length; x++)
									{
										if (mySymbols[x] == 'G' || mySymbols[x] == 'g')
										{
											symbolIsGOrW = true;
										}
									}
								}

								// TechText encodes the case for the commodity form: 1 when the G
								// symbol is present and the item is not a mixture or solution, 2
								// when it is, and 0 otherwise. technicalName is a shared field
								// overwritten per prompted item, so after the loop it holds the
								// last value entered.
								if (symbolIsGOrW && !selectedHM.MixtureOrSolution)
								{
									TechText = 1;


									TechnicalInfoForm getTech = new TechnicalInfoForm();
									getTech.setShippingName = GetDesc(selectedHM);
									getTech.setTechInfo = 1;
									getTech.ShowDialog();
									technicalName = getTech.getTechInfo;
								}
								else if (symbolIsGOrW && selectedHM.MixtureOrSolution)
								{
									TechText = 2;

									TechnicalInfoForm getTech = new TechnicalInfoForm();
									getTech.setShippingName = GetDesc(selectedHM);
									getTech.setTechInfo = 2;
									getTech.ShowDialog();
									technicalName = getTech.getTechInfo;
								}


								// A water-marked material always gets WaterText.
								// WaterFlammableText is added when any entry from GetListOfAllSubs
								// equals "3" after trimming. An entry of " 3 " matches, but "4.3"
								// does not, because the comparison is exact.
								if (selectedHM.Water == true)
								{
									string specialWord = null;
									specialWordsList = GetListOfAllSubs(selectedHM.Hm);

									if (specialWordsList.Count > 0)
									{

										for (int u = 0; u < specialWordsList.Count; u++)
										{
											specialWord = (string)specialWordsList[u];
											specialWord = specialWord.Trim();

											if (specialWord == "3")
											{
												WaterFlammableText = true;
												break;
											}


										}


									}
									WaterText = true;
								}

                                // The radioactive flag depends only on the class ID being exactly
                                // the string "7".
                                if (selectedHM.Hm.ClassID == "7")
								{
									RadioactiveText = true;
								}



								bolCommodityForm commodityGet = new bolCommodityForm();

								// The flags are set on the commodity form before it is shown,
								// together with the description from GetDesc and the material's
								// weight.
								commodityGet.setRadioactive = RadioactiveText;
								commodityGet.setTech = TechText;
								commodityGet.setWater = WaterText;
								commodityGet.setWaterFlammable = WaterFlammableText;


								commodityGet.setDescripion = GetDesc(selectedHM);
								commodityGet.setWeight = selectedHM.Weight.ToString();

								count = i + 1;

								commodityGet.setNumberOfHM = count.ToString() + " of  " + HMList.Count.ToString();

								result = commodityGet.ShowDialog();

								// Cancel stops the import at this item, but commodities already
								// appended in this run stay in the list.
								if (result == DialogResult.Cancel)
								{
									break;
								}
								else
								{
									BolCommodity getCommodity = commodityGet.GetCommodity;

									ListOfCommodities.Add(getCommodity);
								}

							}

						}
					}

					catch
					{
					}

					// Any exception inside the loop is swallowed above, so the grid is still
					// rebuilt with whatever was added before the failure. An empty list just
					// unbinds the grid.
					if (ListOfCommodities.Count > 0)
					{
						bolDataGrid.DataSource = null;
						LoadBolDataGrid();
					}
					else if (ListOfCommodities.Count == 0)
					{
						bolDataGrid.DataSource = null;
					}
				}
			
			
			}
			else
			{
				try
				{

					MessageDialog importMSG = new MessageDialog();
					importMSG.OK();

					importMSG.MSG = "There are no loaded hazardous materials";
					importMSG.EXCLAMATION();
					importMSG.ShowDialog();
					importMSG.Dispose();
				}
				catch
				{
				MessageBox.Show("There are no loaded hazardous materials", "Message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
			
			}
		}

		private void DeleteCommodity_Click(object sender, System.EventArgs e)
		{
			DeleteCommodity2();

		}

		/// <summary>
		/// Deletes the grid's current row from ListOfCommodities after an OK/Cancel confirmation,
		/// then rebinds the grid. It relies on grid rows matching list indices one to one, which
		/// holds because LoadBolDataGrid binds the list directly.
		/// </summary>
		private void DeleteCommodity2()
		{
			if (ListOfCommodities.Count > 0)
			{

				DialogResult result;
				try
				{
				MessageDialog importMSG = new MessageDialog();
				importMSG.OK();
				importMSG.CANCEL();
				importMSG.MSG = "Are you sure you want to delete this commodity?";
				importMSG.QUESTION();

				  result = importMSG.ShowDialog();

				importMSG.Dispose();
				}
				catch
				{
				 result = MessageBox.Show("Are you sure you want to delete this commodity?", "Message", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
				}

				if (result == DialogResult.OK)
				{

					int currentRow = 0;
					currentRow = bolDataGrid.CurrentCell.RowNumber;

					// When the selected row is the last one and the list has more than one item,
					// nothing is removed. Instead the user is offered a reversal of the list
					// order. For example, with three items and row 2 selected, reversing moves
					// that item to row 0, where a second delete removes it. A single-item list
					// skips this branch, because the count check fails, and is removed directly.
					if ((currentRow + 1 == ListOfCommodities.Count) && (ListOfCommodities.Count > 1))
					{
						try
						{
							MessageDialog importMSG = new MessageDialog();
							importMSG.YES();
							importMSG.NO();
							importMSG.MSG = "Sorry! cannot delete this item. Do you want to reverse the order of the grid, and try to delete the item again";
							importMSG.QUESTION();

							result = importMSG.ShowDialog();

							importMSG.Dispose();
						}
						catch
						{
							result = MessageBox.Show("Sorry! cannot delete this item. Do you want to reverse the order of the grid, and try to delete the item again", "Error!", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
						}

						if (result == DialogResult.Yes)
						{
							try
							{
								// Reversal changes the stored order of ListOfCommodities itself,
								// not only the display, so later saves or prints see the reversed
								// order.
								ListOfCommodities.Reverse();
								bolDataGrid.DataSource = null;
								

								LoadBolDataGrid();
							}
							catch
							{
								try
								{
									MessageDialog importMSG = new MessageDialog();
									importMSG.OK();
									importMSG.MSG = "Sorry! cannot delete this item";
									importMSG.EXCLAMATION();
									importMSG.ShowDialog();
									importMSG.Dispose();
								}
								catch
								{
								MessageBox.Show("Sorry! cannot delete this item", "Error!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
								}

							}
						}


					}

					else
					{

						// The row number is used directly as the list index.
						ListOfCommodities.RemoveAt(currentRow);
						bolDataGrid.DataSource = null;

						bolDataGrid.Refresh();
						LoadBolDataGrid();

					}


				}

			}
			else
			{
				try
				{
					MessageDialog importMSG = new MessageDialog();
					importMSG.OK();

					importMSG.MSG = "There are no commodities to delete!";
					importMSG.EXCLAMATION();
					importMSG.ShowDialog();
					importMSG.Dispose();
				}
				catch
				{
				MessageBox.Show("There are no commodities to delete!", "Message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
			

			}

		}

		
		/// <summary>
		/// Resets the printing totals, row index, page index (back to 1) and the more-pages flag,
		/// so the next print run starts from these values instead of where the last one stopped.
		/// </summary>
		private void printBOL_EndPrint(object sender, System.Drawing.Printing.PrintEventArgs e)
		{
			WeightTotal = 0;
			PcTotal = 0;
			index = 0;
			pageIndex = 1;
			morePage = false;
		}

		/// <summary>
		/// Appends the chosen instruction to the special-instructions text. An empty box takes it
		/// as is, and otherwise it is joined with ", ", so choosing "B" after "A" gives "A, B".
		/// Trim only removes leading and trailing whitespace.
		/// </summary>
		private void SpecialInstructionsComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if ((SpecialInstructionsTextBox.Text == "") || (SpecialInstructionsTextBox.Text == null))
			{
				SpecialInstructionsTextBox.Text = SpecialInstructionsComboBox.Text;
			}
			else
			{
				SpecialInstructionsTextBox.Text = SpecialInstructionsTextBox.Text + ", " + SpecialInstructionsComboBox.Text;
				SpecialInstructionsTextBox.Text = SpecialInstructionsTextBox.Text.Trim();
			}
		}

		private void OulookImportButton_Click(object sender, System.EventArgs e)
		{
			ImportOutlook();
		}

		/// <summary>
		/// Shows the Outlook contact picker and, only if a contact was chosen, fills the four
		/// consignee fields from it, trimming each one.
		/// </summary>
		private void ImportOutlook()
		{

			
			OutlookContact contactForm = new OutlookContact();

			bool selected = false;

			contactForm.ShowDialog();

			selected = contactForm.GetSelected;

			if (selected == true)
			{
				// First and last names are joined by a space and then trimmed, so a contact with
				// no last name gives just the first name, not a trailing space.
				ConsNameTextBox.Text = contactForm.GetFirst + " " + contactForm.GetLast;
                ConsNameTextBox.Text = ConsNameTextBox.Text.Trim();

				ConsAddressTextBox.Text = contactForm.GetStreetAddress;
                ConsAddressTextBox.Text = ConsAddressTextBox.Text.Trim();

				// Trim does not remove inner separators, so an empty state gives "City, , Zip".
				// SaveToOutlook later splits this field on commas.
				ConsCityStateZipTextBox.Text = contactForm.GetCity + ", " + contactForm.GetState + ", " + contactForm.GetZip;
                ConsCityStateZipTextBox.Text = ConsCityStateZipTextBox.Text.Trim();

				ConsPhoneTextBox.Text = contactForm.GetPhone;
                ConsPhoneTextBox.Text = ConsPhoneTextBox.Text.Trim();

			}

		}

		private void SaveToOutlookButton_Click(object sender, System.EventArgs e)
		{
			SaveToOutlook();
		}

		/// <summary>
		/// Copies the consignee into a new contact in Outlook's default Contacts folder. Name,
		/// address and city/state/zip must all be non-empty, and the city line must split on commas
		/// into exactly three parts; otherwise a warning is shown and nothing is saved. Phone may
		/// be empty.
		/// </summary>
		private void SaveToOutlook()
		{
			string city = null;
			string state = null;
			string zip = null;

            bool processSave = true;

			if ((ConsCityStateZipTextBox.Text != null) && (ConsCityStateZipTextBox.Text != "") && (ConsNameTextBox.Text != null) && (ConsNameTextBox.Text != "") && (ConsAddressTextBox.Text != null) && (ConsAddressTextBox.Text != ""))
			{

				string[] words = null;
				words = ConsCityStateZipTextBox.Text.Split(new Char[] { ',' });

				// For example, "Town, ST, 12345" gives three trimmed parts. "Town ST 12345" gives
				// one part, and a third comma gives four; both cancel the save.
				if (words.Length == 3)
				{
					city = words[0];
					city = city.Trim();
					state = words[1];
					state = state.Trim();
                    zip = words[2];
					zip = zip.Trim();


				}
				else
				{

					try
					{
						MessageDialog importMSG = new MessageDialog();
						importMSG.OK();

						importMSG.MSG = "City/State/Zip must be colon separated";
						importMSG.EXCLAMATION();
						importMSG.ShowDialog();
						importMSG.Dispose();
					}
					catch
					{
						MessageBox.Show("City/State/Zip must be colon separated", "ZalbeRo");
						processSave = false;
					}
					// Set after the try so the save is skipped whichever dialog was shown.
					processSave =  false;			

				}




				

			}

			else
			{
				try
				{
					MessageDialog importMSG = new MessageDialog();
					importMSG.OK();

					importMSG.MSG = "Some of the fields are empty!";
					importMSG.EXCLAMATION();
					importMSG.ShowDialog();
					importMSG.Dispose();
				}
				catch
				{
					MessageBox.Show("Some of the fields are empty!", "ZalbeRo");
					processSave =  false;
				}
				  // Same as above: both the custom-dialog path and the fallback path end with the
				  // save skipped.
				  processSave = false;

			}
            
			if (processSave)
			{
				try
				{
					// Creating the interop Application, getting the folder and adding the item all
					// sit in the outer try. A failure in any of them shows the "error opening
					// Outlook" message, while a failure in Save alone is handled by the inner
					// catch.
					Microsoft.Office.Interop.Outlook._Application outlook = new Microsoft.Office.Interop.Outlook.Application();

                    Microsoft.Office.Interop.Outlook.MAPIFolder theContacts = outlook.Session.GetDefaultFolder(Microsoft.Office.Interop.Outlook.OlDefaultFolders.olFolderContacts);


					Microsoft.Office.Interop.Outlook.ContactItem oContactItem = (Microsoft.Office.Interop.Outlook.ContactItem)theContacts.Items.Add(Microsoft.Office.Interop.Outlook.OlItemType.olContactItem);

					// The whole consignee name goes into LastName; no split into first and last
					// name is attempted.
					oContactItem.LastName = ConsNameTextBox.Text;
					oContactItem.MailingAddressStreet = ConsAddressTextBox.Text;
					oContactItem.MailingAddressCity = city;
					oContactItem.MailingAddressState = state;
					oContactItem.MailingAddressPostalCode = zip;
					oContactItem.BusinessTelephoneNumber = ConsPhoneTextBox.Text;

					try
					{
						oContactItem.Save();

						try
						{
							MessageDialog importMSG = new MessageDialog();
							importMSG.OK();

							importMSG.MSG = "Customer information has been saved!";
							importMSG.EXCLAMATION();
							importMSG.ShowDialog();
							importMSG.Dispose();
						}
						catch
						{
							MessageBox.Show("Customer information has been saved!", "ZalbeRo");
						}
					}
					catch
					{
						try
						{
							MessageDialog importMSG = new MessageDialog();
							importMSG.OK();

							importMSG.MSG = "Cannot save to Outlook!";
							importMSG.EXCLAMATION();
							importMSG.ShowDialog();
							importMSG.Dispose();
						}
						catch
						{
						MessageBox.Show("Cannot save to Outlook", "ZalbeRo");
						}
					}
				}
				catch
				{
                    try
                    {
                        MessageDialog importMSG = new MessageDialog();
						importMSG.OK();

						importMSG.MSG = "Error opening Outlook, or Outlook might not be installed on your machine";
						importMSG.EXCLAMATION();
						importMSG.ShowDialog();
						importMSG.Dispose();
					}
					catch
					{
					  MessageBox.Show("Error opening Outlook, or Outlook might not be installed on your machine");
					}
				}

			}
		}

		/// <summary>
		/// Fills the consignee city/state/zip line from the lookup dialog after it closes, in the
		/// same "City, State, Zip" form that SaveToOutlook splits. Exceptions while reading the
		/// dialog's values are ignored and leave the field as it was.
		/// </summary>
		private void LookUpCityStateButton_Click(object sender, System.EventArgs e)
		{


			CityStateAddresses lookUpCityState = new CityStateAddresses();

			lookUpCityState.ShowDialog();

			try
			{
				ConsCityStateZipTextBox.Text = lookUpCityState.GetCity + ", " + lookUpCityState.GetState + ", " + lookUpCityState.GetZip;
			}
			catch
			{
			}

		}
		/// <summary>
		/// Rebuilds the grid's table style and binds ListOfCommodities to it. Callers set
		/// DataSource to null first, and this method does it again before clearing and re-adding
		/// the style, so an old style or binding is never reused.
		/// </summary>
		void LoadBolDataGrid()
		{
			bolDataGrid.TableStyles.Clear();
			bolDataGrid.DataSource = null;

			bolDataGrid.Refresh();

			DataGridTableStyle ts1 = new DataGridTableStyle();
			// A DataGrid applies a table style to a list source when MappingName equals the name
			// of the list's type, so this must follow the runtime type of ListOfCommodities.
			ts1.MappingName = ListOfCommodities.GetType().Name;
			ts1.PreferredRowHeight = 25;


			// Each column gets a descriptor from this collection, but its MappingName, set
			// afterwards, is what picks the item property shown. The five names must match
			// properties of the commodity items.
			PropertyDescriptorCollection pdc = BindingContext[ListOfCommodities].GetItemProperties();


			// now add the columns
			CommodityColumnStyle bTextCol1 = new CommodityColumnStyle(pdc[ListOfCommodities.GetType().Name]);
			bTextCol1.MappingName = "Quantity";
			bTextCol1.HeaderText = "Quantity";
			bTextCol1.Alignment = System.Windows.Forms.HorizontalAlignment.Left;
			bTextCol1.Width = 80;
			ts1.GridColumnStyles.Add(bTextCol1);


			CommodityColumnStyle bTextCol2 = new CommodityColumnStyle(pdc[ListOfCommodities.GetType().Name]);
			bTextCol2.MappingName = "Type";
			bTextCol2.HeaderText = "Type of Package";
			bTextCol2.Alignment = System.Windows.Forms.HorizontalAlignment.Left;
			bTextCol2.Width = 150;
			ts1.GridColumnStyles.Add(bTextCol2);

			CommodityColumnStyle bTextCol3 = new CommodityColumnStyle(pdc[ListOfCommodities.GetType().Name]);
			bTextCol3.MappingName = "Weight";
			bTextCol3.HeaderText = "Weight";
			bTextCol3.Alignment = System.Windows.Forms.HorizontalAlignment.Left;
			bTextCol3.Width = 70;
			ts1.GridColumnStyles.Add(bTextCol3);

			CommodityColumnStyle bTextCol4 = new CommodityColumnStyle(pdc[ListOfCommodities.GetType().Name]);
			bTextCol4.MappingName = "HM";
			bTextCol4.HeaderText = "HM";
			bTextCol4.Alignment = System.Windows.Forms.HorizontalAlignment.Left;
			bTextCol4.Width = 35;
			ts1.GridColumnStyles.Add(bTextCol4);

			CommodityColumnStyle bTextCol5 = new CommodityColumnStyle(pdc[ListOfCommodities.GetType().Name]);
			bTextCol5.MappingName = "Commodity";
			bTextCol5.HeaderText = "Commodity";
			bTextCol5.Alignment = System.Windows.Forms.HorizontalAlignment.Left;
			// Column widths 80, 150, 70, 35 and 708 add up to 1043 pixels.
			bTextCol5.Width = 708;
			ts1.GridColumnStyles.Add(bTextCol5);



			bolDataGrid.TableStyles.Add(ts1);

			// Binding happens after the style is added, so the custom columns are used rather than
			// automatically generated ones.
			bolDataGrid.DataSource = ListOfCommodities;
			
			CurrencyManager cm =
				(CurrencyManager)bolDataGrid.BindingContext[bolDataGrid.DataSource];

			cm.Refresh();
			// The currency manager is refreshed and moved to the first row, so after every rebuild
			// the current row is row 0.
			cm.Position = 0;

			

		}


		private void bol_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{

			// Escape closes the form without any prompt.
			if (e.KeyCode == Keys.Escape)
					{

						this.Close();


					}

		}

        private void ThirdPartyImportOutlookButton_Click(object sender, System.EventArgs e)
        {

            // The third-party import is delegated entirely to ImportOutlookThirdparty.
            ImportOutlookThirdparty();
        }

		
	}
}
