/*
 * Loads hazardous-material records, one per line or per '^'-separated chunk, with '|' between
 * fields, into Workspace.SelectedHMList and HMTreeView. OpenFile asks for a path through a
 * FileDialog, and OpenLoadFileArgument takes a path it is given. Both clear the list and the tree
 * first and then append each parsed material to both in the same order. GetMaterialsFromClient
 * instead appends to whatever is already selected and runs each record through Segregate, showing
 * its warnings and notices. All three map a 26- or 34-field record into an HM and a SelectedHM the
 * same way, and stop at the first record with any other field count.
 */
using System;
using System.IO;
using System.Media;
using System.Collections;
using System.IO.Compression;
using System.Windows.Forms;
namespace PritaVia
{
	public partial class EZHazMat : Form
	{
		/// <summary>
		/// Returns false on cancel, on an empty path, or at the first line whose field count is
		/// neither 26 nor 34. Otherwise it returns true once every line has been turned into a
		/// SelectedHM and added. A file with no lines still returns true and leaves the list and
		/// tree empty.
		/// </summary>
		private bool OpenFile()
		{
			// These locals are declared outside the read loop; the packaging, quantity and vessel
			// values and the description are reset before each line is read.
			string symbols = null;
			string proper_shipping_name = null;
			string hazard_class = null;
			string un_no = null;
			string packaging_group = null;
			string label = null;
			string provisions = null;
			string packaging_exceptions = null;
			string packaging_non_bulk = null;
			string packaging_bulk = null;
			string quantity_limitation_passenger = null;
			string quantity_limitation_cargo_air = null;
			string vessel_storage_location = null;
			string vessel_storage_other = null;
			string state = null;
			string _volume = null; 
			bool tank = false;
			bool poison_zone_a = false;
			bool poison_zone_b = false;
			bool marine_polutant = false;
			bool material_poison = false;
			double net_weight = 0.0;
			bool marine_smells_gas = false;
			bool marine_leaks = false;
			bool Additional_Emegency_Info = false;
			bool Additional_Emegency_Info_TREM_cards_24_25 = false;
			bool Class1_1div_TP1_TP2 = false;
			bool Class6_1_TP2 = false;
			bool SpecialAmounts = false;
			bool LimitedQuantities = false;
			bool Product_RQ = false;
			bool TREM_GUIA = false;
			bool Class7_TI = false;
			string paramdescription = "";
			// This initial list is replaced for every record by the result of
			// Utilites.GetListOfSubs, so its starting value is never passed on.
			System.Collections.ArrayList listOfSubs = new ArrayList();

			openFileDialog.Filter = "ezh files|*.ezh";
			openFileDialog.RestoreDirectory = true;
			FileDialog fileDialog = new FileDialog();
			fileDialog.SetTypeOfFile = "*.ezh";
			// The custom FileDialog decides the path; GetPath is read right after ShowDialog
			// returns.
			DialogResult re = fileDialog.ShowDialog();
			// globalFilePath is assigned before the cancel check, so a cancelled dialog still
			// overwrites it with whatever GetPath returns.
			globalFilePath = fileDialog.GetPath;
			if (re == DialogResult.Cancel)
				return false;
			// An empty path returns false before anything is cleared, so the current selection and
			// tree are kept.
			if(globalFilePath != "")
			{
				if (HMTreeView.Nodes.Count > 0)
				{
					HMTreeView.Nodes.Clear();
				}
				// The tree is cleared just before this, so both start empty. Each record is then
				// appended to both in file order, which keeps a material's tree node at the same
				// index as its list entry.
				Workspace.SelectedHMList.Clear();
				string line;
				// The reader is closed on both the error return and the success return below.
				StreamReader sr = new StreamReader(globalFilePath);
				while ((line = sr.ReadLine()) != null)
				{
					string[] fields = null;
					// Each line is one material with '|' between fields. The field count selects
					// the layout: 26 for the short layout and 34 for the long one with packaging,
					// quantity and vessel columns and a description.
					fields = line.Split('|');
					// In the short layout the packaging, quantity and vessel values and
					// paramdescription are not present and stay empty.
					packaging_exceptions = null;
					packaging_non_bulk = null;
					packaging_bulk = null;
					quantity_limitation_passenger = null;
					quantity_limitation_cargo_air = null;
					vessel_storage_location = null;
					vessel_storage_other = null;
					paramdescription = "";
					// Short layout: 0–7 are text (symbols to provisions, then state), 8–12 flags,
					// 13 net weight, 14 volume, and 15–25 flags.
					if (fields.Length == 26)
					{
						symbols = fields[0].Trim();
						proper_shipping_name = fields[1].Trim();
						hazard_class = fields[2].Trim();
						un_no = fields[3].Trim();
						packaging_group = fields[4].Trim();
						label = fields[5].Trim();
						provisions = fields[6].Trim();
						state = fields[7].Trim();
						// A flag is set only when the trimmed field is exactly "true". For
						// example, "true " gives true, while "True", "1" or "" all give false.
						string result1 = fields[8].Trim();
						if (result1 == "true")
							tank = true;
						else
							tank = false;
						result1 = fields[9].Trim();
						if (result1 == "true")
							poison_zone_a = true;
						else
							poison_zone_a = false;
						result1 = fields[10].Trim();
						if (result1 == "true")
							poison_zone_b = true;
						else
							poison_zone_b = false;
						result1 = fields[11].Trim();
						if (result1 == "true")
							marine_polutant = true;
						else
							marine_polutant = false;
						result1 = fields[12].Trim();
						if (result1 == "true")
							material_poison = true;
						else
							material_poison = false;
						// double.Parse follows the current culture's number format. A field that
						// is not a number throws, and the exception leaves this method with the
						// reader still open.
						net_weight = double.Parse(fields[13].Trim());
						// The volume stays a string here. An empty value is turned into null after
						// the layout switch.
						_volume = fields[14].Trim();
						result1 = fields[15].Trim();
						if (result1 == "true")
							marine_smells_gas = true;
						else
							marine_smells_gas = false;
						result1 = fields[16].Trim();
						if (result1 == "true")
							marine_leaks = true;
						else
							marine_leaks = false;
						result1 = fields[17].Trim();
						if (result1 == "true")
							Additional_Emegency_Info = true;
						else
							Additional_Emegency_Info = false;
						result1 = fields[18].Trim();
						if (result1 == "true")
							Additional_Emegency_Info_TREM_cards_24_25 = true;
						else
							Additional_Emegency_Info_TREM_cards_24_25 = false;
						result1 = fields[19].Trim();
						if (result1 == "true")
							Class1_1div_TP1_TP2 = true;
						else
							Class1_1div_TP1_TP2 = false;
						result1 = fields[20].Trim();
						if (result1 == "true")
							Class6_1_TP2 = true;
						else
							Class6_1_TP2 = false;
						result1 = fields[21].Trim();
						if (result1 == "true")
							SpecialAmounts = true;
						else
							SpecialAmounts = false;
						result1 = fields[22].Trim();
						if (result1 == "true")
							LimitedQuantities = true;
						else
							LimitedQuantities = false;
						result1 = fields[23].Trim();
						if (result1 == "true")
							Product_RQ = true;
						else
							Product_RQ = false;
						result1 = fields[24].Trim();
						if (result1 == "true")
							TREM_GUIA = true;
						else
							TREM_GUIA = false;
						result1 = fields[25].Trim();
						if (result1 == "true")
							Class7_TI = true;
						else
							Class7_TI = false;
					}
					else if (fields.Length == 34)
					{
						// Long layout: the same seven leading text fields, then packaging
						// exceptions, non-bulk, bulk, passenger and cargo-air limits, and two
						// vessel storage fields at 7–13. Every later field is shifted by 7, so
						// state is at 14, weight at 20, volume at 21, and Class7_TI at 32 instead
						// of 25.
						symbols = fields[0].Trim();
						proper_shipping_name = fields[1].Trim();
						hazard_class = fields[2].Trim();
						un_no = fields[3].Trim();
						packaging_group = fields[4].Trim();
						label = fields[5].Trim();
						provisions = fields[6].Trim();
						packaging_exceptions = fields[7].Trim();
						packaging_non_bulk = fields[8].Trim();
						packaging_bulk = fields[9].Trim();
						quantity_limitation_passenger = fields[10].Trim();
						quantity_limitation_cargo_air = fields[11].Trim();
						vessel_storage_location = fields[12].Trim();
						vessel_storage_other = fields[13].Trim();
						state = fields[14].Trim();
						string result1 = fields[15].Trim();
						if (result1 == "true")
							tank = true;
						else
							tank = false;
						result1 = fields[16].Trim();
						if (result1 == "true")
							poison_zone_a = true;
						else
							poison_zone_a = false;
						result1 = fields[17].Trim();
						if (result1 == "true")
							poison_zone_b = true;
						else
							poison_zone_b = false;
						result1 = fields[18].Trim();
						if (result1 == "true")
							marine_polutant = true;
						else
							marine_polutant = false;
						result1 = fields[19].Trim();
						if (result1 == "true")
							material_poison = true;
						else
							material_poison = false;
						net_weight = double.Parse(fields[20].Trim());
						_volume = fields[21].Trim();
						result1 = fields[22].Trim();
						if (result1 == "true")
							marine_smells_gas = true;
						else
							marine_smells_gas = false;
						result1 = fields[23].Trim();
						if (result1 == "true")
							marine_leaks = true;
						else
							marine_leaks = false;
						result1 = fields[24].Trim();
						if (result1 == "true")
							Additional_Emegency_Info = true;
						else
							Additional_Emegency_Info = false;
						result1 = fields[25].Trim();
						if (result1 == "true")
							Additional_Emegency_Info_TREM_cards_24_25 = true;
						else
							Additional_Emegency_Info_TREM_cards_24_25 = false;
						result1 = fields[26].Trim();
						if (result1 == "true")
							Class1_1div_TP1_TP2 = true;
						else
							Class1_1div_TP1_TP2 = false;
						result1 = fields[27].Trim();
						if (result1 == "true")
							Class6_1_TP2 = true;
						else
							Class6_1_TP2 = false;
						result1 = fields[28].Trim();
						if (result1 == "true")
							SpecialAmounts = true;
						else
							SpecialAmounts = false;
						result1 = fields[29].Trim();
						if (result1 == "true")
							LimitedQuantities = true;
						else
							LimitedQuantities = false;
						result1 = fields[30].Trim();
						if (result1 == "true")
							Product_RQ = true;
						else
							Product_RQ = false;
						result1 = fields[31].Trim();
						if (result1 == "true")
							TREM_GUIA = true;
						else
							TREM_GUIA = false;
						result1 = fields[32].Trim();
						if (result1 == "true")
							Class7_TI = true;
						else
							Class7_TI = false;
						// Only the long layout carries a description. For short records it keeps
						// the "" set at the top of the loop.
						paramdescription = fields[33].Trim();
					}
					else
					{
						// The custom MessageDialog is tried first; if anything in it throws, a
						// standard MessageBox shows the same error instead.
						try
						{
							MessageDialog ms = new MessageDialog();
							ms.OK();
							ms.MSG = "Cannot open file!";
							ms.ERROR();
							ms.ShowDialog();
							ms.Dispose();
						}
						catch
						{
							System.Windows.Forms.MessageBox.Show("Cannot open file",
					"ERROR!", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
						}
						// The list is cleared so none of the materials taken from earlier lines
						// stay selected once the file is rejected.
						Workspace.SelectedHMList.Clear();
						sr.Close();
						return false;
					}
					// An empty volume is passed on as null rather than "", so SelectedHM sees a
					// missing volume the same way for both layouts.
					if (_volume == "")
						_volume = null;

					// In the short layout the seven packaging, quantity and vessel arguments are
					// the nulls set at the top of the loop.
					HM _selection = new HM(symbols, proper_shipping_name, hazard_class, un_no, packaging_group, label, provisions, packaging_exceptions, packaging_non_bulk, packaging_bulk,
						quantity_limitation_passenger, quantity_limitation_cargo_air, vessel_storage_location, vessel_storage_other);
					// Substances are derived from the HM just built and handed to SelectedHM
					// together with the parsed flags.
					listOfSubs = Utilites.GetListOfSubs(_selection);
					SelectedHM selection = new SelectedHM(_selection, (state), tank, poison_zone_a, poison_zone_b, marine_polutant, material_poison, net_weight,
						_volume, marine_smells_gas, marine_leaks, Additional_Emegency_Info, listOfSubs, Additional_Emegency_Info_TREM_cards_24_25, Class1_1div_TP1_TP2,
						Class6_1_TP2, SpecialAmounts, LimitedQuantities, TREM_GUIA, Product_RQ, Class7_TI, paramdescription);

					// List first, then tree, for every record, so both grow in step.
					Workspace.SelectedHMList.Add(selection);
					AddToHMTreeView(selection);
				}
				// These run only after every line parsed. LoadName gets its text from
				// SetFileName(true), and FileFullPath keeps the path that was opened.
				this.LoadName.Enabled = true;
				LoadName.Text = SetFileName(true);
				FileFullPath = globalFilePath;
				sr.Close();
				return true;
			}
			return false;
		}

		/// <summary>
		/// Does the same parsing as OpenFile for a path given by the caller, with no dialog. A null
		/// or empty path returns false and leaves the list and tree untouched. The display name is
		/// taken from the path itself instead of SetFileName.
		/// </summary>
		private bool OpenLoadFileArgument(string file)
		{
			string symbols = null;
			string proper_shipping_name = null;
			string hazard_class = null;
			string un_no = null;
			string packaging_group = null;
			string label = null;
			string provisions = null;
			string packaging_exceptions = null;
			string packaging_non_bulk = null;
			string packaging_bulk = null;
			string quantity_limitation_passenger = null;
			string quantity_limitation_cargo_air = null;
			string vessel_storage_location = null;
			string vessel_storage_other = null;
			string state = null;
			string _volume = null;
			bool tank = false;
			bool poison_zone_a = false;
			bool poison_zone_b = false;
			bool marine_polutant = false;
			bool material_poison = false;
			double net_weight = 0.0;
			bool marine_smells_gas = false;
			bool marine_leaks = false;
			bool Additional_Emegency_Info = false;
			bool Additional_Emegency_Info_TREM_cards_24_25 = false;
			bool Class1_1div_TP1_TP2 = false;
			bool Class6_1_TP2 = false;
			bool SpecialAmounts = false;
			bool LimitedQuantities = false;
			bool Product_RQ = false;
			bool TREM_GUIA = false;
			bool Class7_TI = false;
			string paramdescription = "";

			System.Collections.ArrayList listOfSubs = new ArrayList();
			// Both the empty and the null case are checked, so no reader is opened for either.
			if (file != "" && file != null)
			{
				if (HMTreeView.Nodes.Count > 0)
				{
					HMTreeView.Nodes.Clear();
				}
				Workspace.SelectedHMList.Clear();
				string line;
				// The reader is closed before each return below.
				StreamReader sr = new StreamReader(file);
				while ((line = sr.ReadLine()) != null)
				{
					string[] fields = null;
					fields = line.Split('|');
					packaging_exceptions = null;
					packaging_non_bulk = null;
					packaging_bulk = null;
					quantity_limitation_passenger = null;
					quantity_limitation_cargo_air = null;
					vessel_storage_location = null;
					vessel_storage_other = null;
					paramdescription = "";
					// The field positions for both layouts, and the exact-"true" rule for flags,
					// match OpenFile.
					if (fields.Length == 26)
					{
						symbols = fields[0].Trim();
						proper_shipping_name = fields[1].Trim();
						hazard_class = fields[2].Trim();
						un_no = fields[3].Trim();
						packaging_group = fields[4].Trim();
						label = fields[5].Trim();
						provisions = fields[6].Trim();
						state = fields[7].Trim();
						string result1 = fields[8].Trim();
						if (result1 == "true")
							tank = true;
						else
							tank = false;
						result1 = fields[9].Trim();
						if (result1 == "true")
							poison_zone_a = true;
						else
							poison_zone_a = false;
						result1 = fields[10].Trim();
						if (result1 == "true")
							poison_zone_b = true;
						else
							poison_zone_b = false;
						result1 = fields[11].Trim();
						if (result1 == "true")
							marine_polutant = true;
						else
							marine_polutant = false;
						result1 = fields[12].Trim();
						if (result1 == "true")
							material_poison = true;
						else
							material_poison = false;
						// A non-numeric weight throws out of this method, as in OpenFile.
						net_weight = double.Parse(fields[13].Trim());
						_volume = fields[14].Trim();
						result1 = fields[15].Trim();
						if (result1 == "true")
							marine_smells_gas = true;
						else
							marine_smells_gas = false;
						result1 = fields[16].Trim();
						if (result1 == "true")
							marine_leaks = true;
						else
							marine_leaks = false;
						result1 = fields[17].Trim();
						if (result1 == "true")
							Additional_Emegency_Info = true;
						else
							Additional_Emegency_Info = false;
						result1 = fields[18].Trim();
						if (result1 == "true")
							Additional_Emegency_Info_TREM_cards_24_25 = true;
						else
							Additional_Emegency_Info_TREM_cards_24_25 = false;
						result1 = fields[19].Trim();
						if (result1 == "true")
							Class1_1div_TP1_TP2 = true;
						else
							Class1_1div_TP1_TP2 = false;
						result1 = fields[20].Trim();
						if (result1 == "true")
							Class6_1_TP2 = true;
						else
							Class6_1_TP2 = false;
						result1 = fields[21].Trim();
						if (result1 == "true")
							SpecialAmounts = true;
						else
							SpecialAmounts = false;
						result1 = fields[22].Trim();
						if (result1 == "true")
							LimitedQuantities = true;
						else
							LimitedQuantities = false;
						result1 = fields[23].Trim();
						if (result1 == "true")
							Product_RQ = true;
						else
							Product_RQ = false;
						result1 = fields[24].Trim();
						if (result1 == "true")
							TREM_GUIA = true;
						else
							TREM_GUIA = false;
						result1 = fields[25].Trim();
						if (result1 == "true")
							Class7_TI = true;
						else
							Class7_TI = false;
					}
					else if (fields.Length == 34)
					{
						// In the long layout the packaging, quantity and vessel fields sit at
						// 7–13, and everything after is shifted by 7.
						symbols = fields[0].Trim();
						proper_shipping_name = fields[1].Trim();
						hazard_class = fields[2].Trim();
						un_no = fields[3].Trim();
						packaging_group = fields[4].Trim();
						label = fields[5].Trim();
						provisions = fields[6].Trim();
						packaging_exceptions = fields[7].Trim();
						packaging_non_bulk = fields[8].Trim();
						packaging_bulk = fields[9].Trim();
						quantity_limitation_passenger = fields[10].Trim();
						quantity_limitation_cargo_air = fields[11].Trim();
						vessel_storage_location = fields[12].Trim();
						vessel_storage_other = fields[13].Trim();
						state = fields[14].Trim();
						string result1 = fields[15].Trim();
						if (result1 == "true")
							tank = true;
						else
							tank = false;
						result1 = fields[16].Trim();
						if (result1 == "true")
							poison_zone_a = true;
						else
							poison_zone_a = false;
						result1 = fields[17].Trim();
						if (result1 == "true")
							poison_zone_b = true;
						else
							poison_zone_b = false;
						result1 = fields[18].Trim();
						if (result1 == "true")
							marine_polutant = true;
						else
							marine_polutant = false;
						result1 = fields[19].Trim();
						if (result1 == "true")
							material_poison = true;
						else
							material_poison = false;
						net_weight = double.Parse(fields[20].Trim());
						_volume = fields[21].Trim();
						result1 = fields[22].Trim();
						if (result1 == "true")
							marine_smells_gas = true;
						else
							marine_smells_gas = false;
						result1 = fields[23].Trim();
						if (result1 == "true")
							marine_leaks = true;
						else
							marine_leaks = false;
						result1 = fields[24].Trim();
						if (result1 == "true")
							Additional_Emegency_Info = true;
						else
							Additional_Emegency_Info = false;
						result1 = fields[25].Trim();
						if (result1 == "true")
							Additional_Emegency_Info_TREM_cards_24_25 = true;
						else
							Additional_Emegency_Info_TREM_cards_24_25 = false;
						result1 = fields[26].Trim();
						if (result1 == "true")
							Class1_1div_TP1_TP2 = true;
						else
							Class1_1div_TP1_TP2 = false;
						result1 = fields[27].Trim();
						if (result1 == "true")
							Class6_1_TP2 = true;
						else
							Class6_1_TP2 = false;
						result1 = fields[28].Trim();
						if (result1 == "true")
							SpecialAmounts = true;
						else
							SpecialAmounts = false;
						result1 = fields[29].Trim();
						if (result1 == "true")
							LimitedQuantities = true;
						else
							LimitedQuantities = false;
						result1 = fields[30].Trim();
						if (result1 == "true")
							Product_RQ = true;
						else
							Product_RQ = false;
						result1 = fields[31].Trim();
						if (result1 == "true")
							TREM_GUIA = true;
						else
							TREM_GUIA = false;
						result1 = fields[32].Trim();
						if (result1 == "true")
							Class7_TI = true;
						else
							Class7_TI = false;
						paramdescription = fields[33].Trim();
					}
					else
					{
						// The custom dialog is tried first, with a standard MessageBox used if it
						// throws.
						try
						{
							MessageDialog ms = new MessageDialog();
							ms.OK();
							ms.MSG = "Cannot open file!";
							ms.ERROR();
							ms.ShowDialog();
							ms.Dispose();
						}
						catch
						{
							System.Windows.Forms.MessageBox.Show("Cannot open file!",
				"ERROR!", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);

						}
						// The selection list is emptied so that no partial load stays in the
						// workspace.
						Workspace.SelectedHMList.Clear();
						sr.Close();
						return false;
					}
					// The record is built exactly as in OpenFile, with the same argument order.
					HM _selection = new HM(symbols, proper_shipping_name, hazard_class, un_no, packaging_group, label, provisions, packaging_exceptions, packaging_non_bulk, packaging_bulk,
						quantity_limitation_passenger, quantity_limitation_cargo_air, vessel_storage_location, vessel_storage_other);
					listOfSubs = Utilites.GetListOfSubs(_selection);
					SelectedHM selection = new SelectedHM(_selection, (state), tank, poison_zone_a, poison_zone_b, marine_polutant, material_poison, net_weight,
						_volume, marine_smells_gas, marine_leaks, Additional_Emegency_Info, listOfSubs, Additional_Emegency_Info_TREM_cards_24_25, Class1_1div_TP1_TP2,
						Class6_1_TP2, SpecialAmounts, LimitedQuantities, TREM_GUIA, Product_RQ, Class7_TI, paramdescription);

					// Appended to the list and then to the tree, in file order.
					Workspace.SelectedHMList.Add(selection);
					AddToHMTreeView(selection);
				}
				// The name label is enabled whether or not a name can be derived below.
				this.LoadName.Enabled = true;
				string[] STRING1 = null;
				STRING1 = file.Split(Path.DirectorySeparatorChar);
				// A path with no folder separator, or a file name with more or fewer than one dot, such
				// as "a.b.ezh", leaves LoadName.Text unchanged.
				if (STRING1.Length > 1)
				{
					string[] s = null;
					// For example, with '\' as the separator, "C:\data\load.ezh" splits into "C:",
					// "data" and "load.ezh". The last part then splits into "load" and "ezh", so
					// the label shows "load".
					s = STRING1[STRING1.Length - 1].Split('.');
					if (s.Length == 2)
					{
                        LoadName.Text = s[0];
					}
				}
				// FileFullPath records the path exactly as passed in.
				FileFullPath = file;
				sr.Close();
				return true;
			}
			return false;
		}

		/// <summary>
		/// Takes records as text rather than from a file and appends them to the existing
		/// selection. It returns false for null or empty text, or at the first malformed record
		/// after undoing what this call added. Otherwise it returns true, including when Segregate
		/// turned some records away.
		/// </summary>
		private bool GetMaterialsFromClient(string file)
		{
			string symbols = null;
			string proper_shipping_name = null;
			string hazard_class = null;
			string un_no = null;
			string packaging_group = null;
			string label = null;
			string provisions = null;
			string packaging_exceptions = null;
			string packaging_non_bulk = null;
			string packaging_bulk = null;
			string quantity_limitation_passenger = null;
			string quantity_limitation_cargo_air = null;
			string vessel_storage_location = null;
			string vessel_storage_other = null;
			string state = null;
			string _volume = null;
			string[] STRINGY = null;
			string[] fields = null;
			bool tank = false;
			bool poison_zone_a = false;
			bool poison_zone_b = false;
			bool marine_polutant = false;
			bool material_poison = false;
			double net_weight = 0.0;
			bool marine_smells_gas = false;
			bool marine_leaks = false;
			bool Additional_Emegency_Info = false;
			bool Additional_Emegency_Info_TREM_cards_24_25 = false;
			bool Class1_1div_TP1_TP2 = false;
			bool Class6_1_TP2 = false;
			bool SpecialAmounts = false;
			bool LimitedQuantities = false;
			bool Product_RQ = false;
			bool TREM_GUIA = false;
			bool Class7_TI = false;
			string paramdescription = "";
			
			System.Collections.ArrayList listOfSubs = new ArrayList();
			// The selection count on entry marks where this call's additions begin. Rollback
			// removes only entries from this index on.
			int chosen = Workspace.SelectedHMList.Count;
			if (file != "" && file != null)
			{

				// Records are separated by '^'. For example, "A^B" gives two records. A trailing
				// '^' leaves an empty last record, which splits into a single field and so takes
				// the error path.
				STRINGY = file.Split('^');
				foreach (string g in STRINGY)
				{
				
					// Each record uses the same 26- or 34-field layouts and exact-"true" flags as
					// the file loaders.
					fields = g.Split('|');
					packaging_exceptions = null;
					packaging_non_bulk = null;
					packaging_bulk = null;
					quantity_limitation_passenger = null;
					quantity_limitation_cargo_air = null;
					vessel_storage_location = null;
					vessel_storage_other = null;
					paramdescription = "";
					if (fields.Length == 26)
					{
						symbols = fields[0].Trim();
						proper_shipping_name = fields[1].Trim();
						hazard_class = fields[2].Trim();
						un_no = fields[3].Trim();
						packaging_group = fields[4].Trim();
						label = fields[5].Trim();
						provisions = fields[6].Trim();
						state = fields[7].Trim();
						string result1 = fields[8].Trim();
						if (result1 == "true")
							tank = true;
						else
							tank = false;
						result1 = fields[9].Trim();
						if (result1 == "true")
							poison_zone_a = true;
						else
							poison_zone_a = false;
						result1 = fields[10].Trim();
						if (result1 == "true")
							poison_zone_b = true;
						else
							poison_zone_b = false;
						result1 = fields[11].Trim();
						if (result1 == "true")
							marine_polutant = true;
						else
							marine_polutant = false;
						result1 = fields[12].Trim();
						if (result1 == "true")
							material_poison = true;
						else
							material_poison = false;
						// A non-numeric weight throws out of this method before any rollback runs.
						net_weight = double.Parse(fields[13].Trim());
						_volume = fields[14].Trim();
						result1 = fields[15].Trim();
						if (result1 == "true")
							marine_smells_gas = true;
						else
							marine_smells_gas = false;
						result1 = fields[16].Trim();
						if (result1 == "true")
							marine_leaks = true;
						else
							marine_leaks = false;
						result1 = fields[17].Trim();
						if (result1 == "true")
							Additional_Emegency_Info = true;
						else
							Additional_Emegency_Info = false;
						result1 = fields[18].Trim();
						if (result1 == "true")
							Additional_Emegency_Info_TREM_cards_24_25 = true;
						else
							Additional_Emegency_Info_TREM_cards_24_25 = false;
						result1 = fields[19].Trim();
						if (result1 == "true")
							Class1_1div_TP1_TP2 = true;
						else
							Class1_1div_TP1_TP2 = false;
						result1 = fields[20].Trim();
						if (result1 == "true")
							Class6_1_TP2 = true;
						else
							Class6_1_TP2 = false;
						result1 = fields[21].Trim();
						if (result1 == "true")
							SpecialAmounts = true;
						else
							SpecialAmounts = false;
						result1 = fields[22].Trim();
						if (result1 == "true")
							LimitedQuantities = true;
						else
							LimitedQuantities = false;
						result1 = fields[23].Trim();
						if (result1 == "true")
							Product_RQ = true;
						else
							Product_RQ = false;
						result1 = fields[24].Trim();
						if (result1 == "true")
							TREM_GUIA = true;
						else
							TREM_GUIA = false;
						result1 = fields[25].Trim();
						if (result1 == "true")
							Class7_TI = true;
						else
							Class7_TI = false;
					}
					else if (fields.Length == 34)
					{
						symbols = fields[0].Trim();
						proper_shipping_name = fields[1].Trim();
						hazard_class = fields[2].Trim();
						un_no = fields[3].Trim();
						packaging_group = fields[4].Trim();
						label = fields[5].Trim();
						provisions = fields[6].Trim();
						packaging_exceptions = fields[7].Trim();
						packaging_non_bulk = fields[8].Trim();
						packaging_bulk = fields[9].Trim();
						quantity_limitation_passenger = fields[10].Trim();
						quantity_limitation_cargo_air = fields[11].Trim();
						vessel_storage_location = fields[12].Trim();
						vessel_storage_other = fields[13].Trim();
						state = fields[14].Trim();
						string result1 = fields[15].Trim();
						if (result1 == "true")
							tank = true;
						else
							tank = false;
						result1 = fields[16].Trim();
						if (result1 == "true")
							poison_zone_a = true;
						else
							poison_zone_a = false;
						result1 = fields[17].Trim();
						if (result1 == "true")
							poison_zone_b = true;
						else
							poison_zone_b = false;
						result1 = fields[18].Trim();
						if (result1 == "true")
							marine_polutant = true;
						else
							marine_polutant = false;
						result1 = fields[19].Trim();
						if (result1 == "true")
							material_poison = true;
						else
							material_poison = false;
						net_weight = double.Parse(fields[20].Trim());
						_volume = fields[21].Trim();
						result1 = fields[22].Trim();
						if (result1 == "true")
							marine_smells_gas = true;
						else
							marine_smells_gas = false;
						result1 = fields[23].Trim();
						if (result1 == "true")
							marine_leaks = true;
						else
							marine_leaks = false;
						result1 = fields[24].Trim();
						if (result1 == "true")
							Additional_Emegency_Info = true;
						else
							Additional_Emegency_Info = false;
						result1 = fields[25].Trim();
						if (result1 == "true")
							Additional_Emegency_Info_TREM_cards_24_25 = true;
						else
							Additional_Emegency_Info_TREM_cards_24_25 = false;
						result1 = fields[26].Trim();
						if (result1 == "true")
							Class1_1div_TP1_TP2 = true;
						else
							Class1_1div_TP1_TP2 = false;
						result1 = fields[27].Trim();
						if (result1 == "true")
							Class6_1_TP2 = true;
						else
							Class6_1_TP2 = false;
						result1 = fields[28].Trim();
						if (result1 == "true")
							SpecialAmounts = true;
						else
							SpecialAmounts = false;
						result1 = fields[29].Trim();
						if (result1 == "true")
							LimitedQuantities = true;
						else
							LimitedQuantities = false;
						result1 = fields[30].Trim();
						if (result1 == "true")
							Product_RQ = true;
						else
							Product_RQ = false;
						result1 = fields[31].Trim();
						if (result1 == "true")
							TREM_GUIA = true;
						else
							TREM_GUIA = false;
						result1 = fields[32].Trim();
						if (result1 == "true")
							Class7_TI = true;
						else
							Class7_TI = false;
						// The description is present only in the long layout.
						paramdescription = fields[33].Trim();
					}
					else
					{
						// The error is shown with the custom dialog, falling back to a MessageBox
						// if it throws.
						try
						{
							MessageDialog ms = new MessageDialog();
							ms.OK();
							ms.MSG = "Cannot open file!";
							ms.ERROR();
							ms.ShowDialog();
							ms.Dispose();
						}
						catch
						{
							System.Windows.Forms.MessageBox.Show("Cannot open file!",
				"ERROR!", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);

						}
						// A malformed record drops the materials accepted from earlier records in
						// the same text; those chosen before the call stay.
						while (Workspace.SelectedHMList.Count > chosen)
						{
							// Removing at the same index each time works because later entries
							// shift down. For example, with chosen = 2 and five entries, index 2
							// is removed three times. The matching tree node is removed at the
							// same index, relying on the tree mirroring the list.
							DeleteFromSelectedHMList(chosen);
							HMTreeView.Nodes[chosen].Remove();
						}
						// Placards and messages are rebuilt after the rollback so they match the
						// remaining selection.
						LoadPlacards();
						GetMessages();
						return false;
					}
					// An empty volume becomes null, as in OpenFile.
					if (_volume == "")
                    {
						_volume = null;
                    }
					// Built the same way as in the file loaders.
					HM _selection = new HM(symbols, proper_shipping_name, hazard_class, un_no, packaging_group, label, provisions, packaging_exceptions, packaging_non_bulk, packaging_bulk,
						quantity_limitation_passenger, quantity_limitation_cargo_air, vessel_storage_location, vessel_storage_other);
					listOfSubs = Utilites.GetListOfSubs(_selection);
					SelectedHM selection = new SelectedHM(_selection, (state), tank, poison_zone_a, poison_zone_b, marine_polutant, material_poison, net_weight,
						_volume, marine_smells_gas, marine_leaks, Additional_Emegency_Info, listOfSubs, Additional_Emegency_Info_TREM_cards_24_25, Class1_1div_TP1_TP2,
						Class6_1_TP2, SpecialAmounts, LimitedQuantities, TREM_GUIA, Product_RQ, Class7_TI, paramdescription);
				
					// Cleared so that only warnings produced by this record's Segregate call are
					// shown below.
					WarningsList.Clear();
					// The record is compared against the selection as it stands, which already
					// includes records accepted earlier in this call. When Segregate returns false
					// the record is accepted, its notices are shown and it is added. When it
					// returns true, only its warnings are shown and the record is not added.
					if (Segregate(_selection, Workspace.SelectedHMList, selection.Liquid, true, TREM_GUIA, Product_RQ) == false)
					{
						if (WarningsList.Count > 0)
						{
							for (int i = 0; i < WarningsList.Count; i++)
							{
								string justmessage = (string)WarningsList[i];
								// Warnings starting with "~" are skipped and never displayed.
								if (justmessage.StartsWith("~") == false)
								{
									// If the first dialog throws, a second MessageDialog is tried
									// with its setup calls in another order. If that also throws,
									// a standard warning MessageBox is used.
									try
									{
										MessageDialog ms = new MessageDialog();
										ms.EXCLAMATION();
										ms.OK();
										ms.MSG = justmessage;
										ms.ShowDialog();
										ms.Dispose();
									}
									catch
									{
										try
										{
											MessageDialog ms = new MessageDialog();
											ms.OK();
											ms.MSG = justmessage;
											ms.EXCLAMATION();
											ms.ShowDialog();
											ms.Dispose();
										}
										catch
										{
											System.Windows.Forms.MessageBox.Show(justmessage,
								"Warning!", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
										}
									}
								}
							}
						}
						// ToUpper makes the class match case-insensitive, so "Comb Liq" also
						// matches.
						if (_selection.ClassID.ToUpper() == "COMB LIQ")
						{

							try
							{
								MessageDialog ms = new MessageDialog();
								ms.OK();
								ms.MSG = _172_202_a_2_ii;
								ms.INFORMATION();
								ms.ShowDialog();
								ms.Dispose();
							}
							catch
							{
								System.Windows.Forms.MessageBox.Show(_172_202_a_2_ii,
	"Message", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
							}
								// This notice is also recorded in MSGAndWARNINGLIST, not only
								// shown.
								MSGAndWARNINGLIST.Add(_172_202_a_2_ii);
							// Either RQ or MarinePollutant is enough for this notice, which is
							// recorded in MSGAndWARNINGLIST as well.
							if (selection.RQ || selection.MarinePollutant)
							{
								try
								{
									MessageDialog ms = new MessageDialog();
									ms.OK();
									ms.MSG = _173_150_f_2;
									ms.INFORMATION();
									ms.ShowDialog();
									ms.Dispose();
								}
								catch
								{
									System.Windows.Forms.MessageBox.Show(_173_150_f_2,
			"Message", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
								}
								MSGAndWARNINGLIST.Add(_173_150_f_2);
							}
							// This RQ notice follows the one above when RQ is set, but it is only
							// shown, not recorded.
							if (selection.RQ)
							{
								try
								{
									MessageDialog ms = new MessageDialog();
									ms.OK();
									ms.MSG = _173_150_f;
									ms.INFORMATION();
									ms.ShowDialog();
									ms.Dispose();
								}
								catch
								{
									System.Windows.Forms.MessageBox.Show(_173_150_f,
			"Message", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
								}
							}
						}
						// The substance list is fetched again from the HM. The notice appears at
						// most once, because the loop stops at the first entry that trims to "3".
						if (selection.Water)
						{
							string z = null;
							System.Collections.ArrayList SUBS = Utilites.GetListOfSubs(_selection);
							if (SUBS.Count > 0)
							{
								for (int i = 0; i < SUBS.Count; i++)
								{
									z = (string)SUBS[i];
									z = z.Trim();
									if (z == "3")
									{
										try
										{
											MessageDialog ms = new MessageDialog();
											ms.OK();
											ms.MSG = _172_203_i;
											ms.INFORMATION();
											ms.ShowDialog();
											ms.Dispose();
										}
										catch
										{
											System.Windows.Forms.MessageBox.Show(_172_203_i,
			"Message", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
										}
										break;
									}
								}
							}
						}
						// Both Bulk and MarinePollutant must be true for this notice.
						if (selection.Bulk && selection.MarinePollutant)
						{
							try
							{
								MessageDialog ms = new MessageDialog();
								ms.OK();
								ms.MSG = _172_322_b_1_2;
								ms.INFORMATION();
								ms.ShowDialog();
								ms.Dispose();
							}
							catch
							{
								System.Windows.Forms.MessageBox.Show(_172_322_b_1_2,
	"Message", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
							}
						}
						// Adding to the list before the next record is processed is what lets
						// later records in the same text be checked against this one.
						Workspace.SelectedHMList.Add(selection);
						AddToHMTreeView(selection);
						// Placards and messages are refreshed after each accepted record, not once
						// at the end.
						LoadPlacards();
						GetMessages();
					}
                    else
                    {
						// The record was not added. Only its warnings are shown, under the title
						// "Error!", again skipping those that start with "~".
						if (WarningsList.Count > 0)
						{
							for (int i = 0; i < WarningsList.Count; i++)
							{
								string justmessage = (string)WarningsList[i];
								if (justmessage.StartsWith("~") == false)
								{
								try
								{
									MessageDialog ms = new MessageDialog();
									ms.EXCLAMATION();
									ms.OK();
									ms.MSG = justmessage;
									ms.ShowDialog();
									ms.Dispose();
								}
								catch
								{
									System.Windows.Forms.MessageBox.Show(justmessage,
			"Error!", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
								}
								}
							}
						}
					}
					// Cleared after every record so that no warning carries over to the next
					// record.
					WarningsList.Clear();
				}
				// Reached only when every record had a valid field count, whether or not Segregate
				// let each one in.
				return true;
			}
			return false;
		}

		private void BOL()
		{
		}
	}
}
