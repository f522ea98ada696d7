/*
 * Implements the main form's commands for a hazardous-material load: starting, opening and
 * deleting a load, adding materials, editing a weight, copying, and opening reference dialogs. The
 * shared state is Workspace.SelectedHMList, whose order matches the root nodes of HMTreeView, so a
 * root node's Index is used as a list index. LoadName and the dirty flag decide whether the user
 * is first asked to save. Most commands that change the list then call LoadPlacards followed by
 * GetMessages, so placards and warnings follow the load. Toolbar buttons are shown or hidden by
 * fixed index in EZHazMatToolBar.Buttons, each only when its matching flag is set. The two private
 * helpers fold an unmarked placard's materials into a marked placard of the same class in
 * g_PlacardList.
 */
using System;
using System.Drawing;
using System.Collections;
using System.IO;
using System.Windows.Forms;
using EZButton;

namespace PritaVia
{
	public partial class EZHazMat : System.Windows.Forms.Form
	{
		/// <summary>
		/// Drag-scrolling: while isMainMouseDown is set, the cursor position in client coordinates
		/// becomes the form's scroll position, so moving to (120, 40) scrolls to that offset.
		/// </summary>
		private void EZHazMat_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if(isMainMouseDown)
			{
				this.AutoScrollPosition = new Point(e.X, e.Y);
			}
		}

		#region Methods
		/// <summary>
		/// Starts a new, empty load named by the trailer number the user enters. Returns false only
		/// when the trailer number dialog is cancelled; every other path, including a cancelled or
		/// failed save, returns true. Which path runs depends on whether the list holds materials
		/// and whether LoadName is empty.
		/// </summary>
		public bool OpenNew()
		{

			bool iscancel = true;
			System.Windows.Forms.DialogResult saveresult;
			// A non-empty list with no load name: offer to save before discarding. This branch
			// never asks for a trailer number and always ends by returning true.
			if(Workspace.SelectedHMList.Count > 0 && LoadName.Text == "")
			{
				// MessageDialog is tried first; if building or showing it throws, the standard
				// MessageBox asks the same question, so saveresult is set either way.
				try
				{
					MessageDialog msg3 = new MessageDialog();
					msg3.QUESTION();
					msg3.YES();msg3.NO();msg3.CANCEL();
					msg3.MSG = "Do you want to save your current load?";
					saveresult = msg3.ShowDialog();
					msg3.Dispose();
				}
				catch
				{					
					saveresult = MessageBox.Show("Do you want to save your current load?","warning!",
						MessageBoxButtons.YesNoCancel,
						MessageBoxIcon.Question,
						MessageBoxDefaultButton.Button1);
				}
				if (saveresult==DialogResult.Yes)
				{
					// Materials are discarded only after the save succeeds; on failure the list
					// and tree are kept and an error is shown.
					if(SaveFile())
					{							
						dirty = false;
						Workspace.SelectedHMList.Clear(); //Clears out the SelelectedHM list
						if(HMTreeView.Nodes.Count > 0) //If there are loaded Nodes, they are all removed from the Tree View
						{
							HMTreeView.Nodes.Clear(); //Clears out the HMTreeView 							
						}
						// LoadName is emptied, so on the next call an empty list leads to the
						// trailer number branch.
						LoadName.Text = "";					
					}
					else
					{
						try
						{
							MessageDialog msg3 = new MessageDialog();
							msg3.ERROR();
							msg3.OK();
							msg3.MSG = "Cannot save file!";
							msg3.ShowDialog();
							msg3.Dispose();
						}
						catch
						{
							MessageBox.Show("Cannot save file!","Error!",MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Warning,MessageBoxDefaultButton.Button1);			
						}
					}
				}
				if (saveresult==DialogResult.No)
				{
					Workspace.SelectedHMList.Clear(); //Clears out the SelelectedHM list
					if(HMTreeView.Nodes.Count > 0) //If there are loaded Nodes, they are all removed from the Tree View
					{
						HMTreeView.Nodes.Clear(); //Clears out the HMTreeView 
					}
					// Declining the save clears the load and recomputes placards and messages
					// against the now empty list.
					LoadPlacards();
					GetMessages();
				}
				if (saveresult==DialogResult.Cancel)
				{
				}
			}
			else
			{
				// A load with a name. Taken together the clauses hold whenever the list is
				// non-empty, and the inner test on LoadName holds for any text.
				if(Workspace.SelectedHMList.Count > 0 && LoadName.Text != "" || Workspace.SelectedHMList.Count > 0
					&& LoadName.Text == "" || Workspace.SelectedHMList.Count > 0 && LoadName.Text == "")
				{
					if(LoadName.Text != "" || LoadName.Text != null || LoadName.Text == "" || LoadName.Text == null)
					{
						// The save prompt only appears for unsaved changes; a clean load goes
						// straight to the reset with iscancel still true.
						if(dirty)
						{
							try
							{
								MessageDialog msg3 = new MessageDialog();
								msg3.QUESTION();
								msg3.YES();msg3.NO();msg3.CANCEL();
								msg3.MSG = "Do you want to save your load?";
								saveresult = msg3.ShowDialog();
								msg3.Dispose();
							}
							catch
							{							
								saveresult = MessageBox.Show("Do you want to save your load?","ZalbeRo!",
									MessageBoxButtons.YesNoCancel,
									MessageBoxIcon.Question,
									MessageBoxDefaultButton.Button1);
							}
							// iscancel stays true only if SaveFile returns true; a false return or
							// an exception keeps the current load, though the method still returns
							// true. Answering No also keeps iscancel true, so the load is
							// discarded without saving.
							if (saveresult==DialogResult.Yes)
							{
								try
								{
									if(SaveFile())
									{
										dirty = false;
										iscancel = true;
									}
									else
									{
										iscancel = false;
									}
								}
								catch(Exception exc)
								{
									try
									{
										MessageDialog msg3 = new MessageDialog();
										msg3.ERROR();
										msg3.OK();
										msg3.MSG = exc.Message;
										msg3.ShowDialog();
										msg3.Dispose();
									}
									catch
									{
										MessageBox.Show(exc.Message);
									}
									iscancel = false;
								}
							}
							if (saveresult==DialogResult.Cancel)
							{
								iscancel = false;
							}
						}
						// Resetting: the buttons that act on a selected material are hidden, then
						// the trailer number is asked for before anything is cleared, so
						// cancelling it returns false with the materials still loaded.
						if(iscancel)
						{
							if(SEND_MATERIAL)
							{
								EZHazMatToolBar.Buttons[17].Visible = false; //REFERENCE
							}
							if(DELETE_MATERIAL_DATABASE)
							{
								EZHazMatToolBar.Buttons[19].Visible = false; //DELETE_MATERIAL_DATABASE
							}
							if(EDIT)
							{
								EZHazMatToolBar.Buttons[2].Visible = false; //EDIT
								// Failures in the paired button object's disable call are
								// swallowed, so the toolbar change and the rest of the reset still
								// happen.
								try
								{
									EDIT_HM.disable();
									EDIT_HM.Enabled = false;
								}
								catch
								{
								}
							}
							if(INFO)
							{
								EZHazMatToolBar.Buttons[3].Visible = false; //INFO
								try
								{
									INFO_.disable();
									INFO_.Enabled = false;
								}
								catch
								{
								}
							}
							if(CLIPBOARD)
							{
								EZHazMatToolBar.Buttons[10].Visible = false; //CLIPBOARD
								try
								{
									CLIPBOARD_.disable();
									CLIPBOARD_.Enabled = false;
								}
								catch
								{
								}
							}
							if(OPEN)
							{
								EZHazMatToolBar.Buttons[6].Visible = true; //OPEN LOAD
								try
								{
									OPEN_LOAD.enable();
									OPEN_LOAD.Enabled = true;
								}
								catch
								{
								}
							}
							if(DELETE_LOAD)
							{
								EZHazMatToolBar.Buttons[8].Visible = false; //DELETE LOAD
								try
								{
									DELETE_LOAD_.disable();
									DELETE_LOAD_.Enabled = false;
								}
								catch
								{
								}
							}
							AlternatePlacardLabel.Text = "";
							TrailerNumberForm tnf = new TrailerNumberForm();
							saveresult = tnf.ShowDialog();
							if(saveresult == DialogResult.Cancel)
							{
								return false;
							}
							// List and tree are cleared before LoadPlacards and GetMessages, so
							// placards, messages and warnings describe an empty load.
							Workspace.SelectedHMList.Clear(); //Clears out the SelelectedHM list
							if(HMTreeView.Nodes.Count > 0) //If there are loaded Nodes, they are all removed from the Tree View
							{
								HMTreeView.Nodes.Clear(); //Clears out the HMTreeView 
							}					
							WarningsTextBox.Text = "";
							LoadPlacards();
							GetMessages();
							LoadName.Text = "";
							// The trailer number becomes the load name; other commands here, such
							// as DeleteHazmatLoad, check LoadName for empty before acting.
							LoadName.Text = tnf.TrailerNumber;
							// With a named empty load, adding materials, opening loads and
							// deleting the load are offered.
							if(LOAD_HM)
							{
								EZHazMatToolBar.Buttons[0].Visible = true; //ADD HM
								try
								{
									ADD_HM.enable();
									ADD_HM.Enabled = true;
								}
								catch
								{
								}
							}
							if(OPEN)
							{
								EZHazMatToolBar.Buttons[6].Visible = true; //OPEN LOAD
								try
								{
									OPEN_LOAD.enable();
									OPEN_LOAD.Enabled = true;
								}
								catch
								{
								}
							}
							if(DELETE_LOAD)
							{
								EZHazMatToolBar.Buttons[8].Visible = true; //DELETE LOAD
								try
								{
									DELETE_LOAD_.enable();
									DELETE_LOAD_.Enabled = true;
								}
								catch
								{
								}
							}
						}
						return true;
					}
				}
				// No materials means nothing to save, so the trailer number is asked for directly.
				// The inner test on LoadName holds for any text.
				if(Workspace.SelectedHMList.Count == 0)
				{
					if(LoadName.Text == "" || LoadName.Text != "")
					{
						TrailerNumberForm tnf = new TrailerNumberForm();
						saveresult = tnf.ShowDialog();
						if(saveresult == DialogResult.Cancel)
						{
							return false;
						}
						// Cancel has already returned above, so control reaches the else branch,
						// which names the load and shows the load buttons.
						if(saveresult == DialogResult.Cancel && LoadName.Text != "")
						{
							if(OPEN)
							{
								EZHazMatToolBar.Buttons[6].Visible = true; //OPEN LOAD
								try
								{
									OPEN_LOAD.enable();
									OPEN_LOAD.Enabled = true;
								}
								catch
								{
								}
							}
						}
						else
						{
							LoadName.Text = tnf.TrailerNumber;
							if(LOAD_HM)
							{
								EZHazMatToolBar.Buttons[0].Visible = true; //ADD HM
								try
								{
									ADD_HM.enable();
									ADD_HM.Enabled = true;
								}
								catch
								{
								}
							}
							if(OPEN)
							{
								EZHazMatToolBar.Buttons[6].Visible = true; //OPEN LOAD
								try
								{
									OPEN_LOAD.enable();
									OPEN_LOAD.Enabled = true;
								}
								catch
								{
								}
							}
							if(DELETE_LOAD)
							{
								EZHazMatToolBar.Buttons[8].Visible = true; //DELETE LOAD
								try
								{
									DELETE_LOAD_.enable();
									DELETE_LOAD_.Enabled = true;
								}
								catch
								{
								}
							}
						}
					}
				}
			}
			return true;
		}
		/// <summary>
		/// Shows the emergency response guide. When a value node under an "Identification Number"
		/// heading is selected, ERG opens for that material's ID and first proper shipping name;
		/// otherwise the general ergMenu opens with the same three lists.
		/// </summary>
		public void OpenEmergencyResponseGuide()
		{
			int index = 0;
			// Focus() both moves focus to the tree and reports success, so a tree that cannot take
			// focus, or an empty load, opens the menu directly.
			if(this.HMTreeView.Focus() && Workspace.SelectedHMList.Count != 0)
			{
				TreeNode parent = this.HMTreeView.SelectedNode;

				try
				{
					if(parent.Parent == null)
					{
						ergMenu ergm = new ergMenu();
						ergm.SetErg = this.ergList;
						ergm.SetGuide = this.guideList;
						ergm.SetIso = this.isoList;
						ergm.ShowDialog();
					}
					// Expected shape is material root, then "Identification Number", then the
					// selected value, so the grandparent is the root and its Index is the list
					// index; a value under the second root reads SelectedHMList[1].
					if(parent.Parent.Text == "Identification Number")
					{
						TreeNode parentz = new TreeNode();
						parentz = parent.Parent;
						parentz = parentz.Parent;
						index = parentz.Index;
						SelectedHM shm = (SelectedHM)Workspace.SelectedHMList[index];
						ERG erg = new ERG();
						erg.SetID = shm.Hm.ID;
						erg.SetProper = Utilites.GetProper(shm.Hm.ShippingName)[0].ToString();
						erg.SetErg = ergList;
						erg.SetGuide = guideList;
						erg.SetIso = this.isoList;
						erg.SetType = 0;
						erg.ShowDialog();
					}
					else
					{
						ergMenu ergm = new ergMenu();
						ergm.SetErg = this.ergList;
						ergm.SetGuide = this.guideList;
						ergm.SetIso = this.isoList;
						ergm.ShowDialog();
					}
				}
				catch{}
			}
			else
			{
				ergMenu ergm = new ergMenu();
				ergm.SetErg = this.ergList;
				ergm.SetGuide = this.guideList;
				ergm.SetIso = this.isoList;
				ergm.ShowDialog();

			}
		}


		/// <summary>
		/// Replaces the current load with one chosen through OpenFile, offering to save first by
		/// the same rules as OpenNew. On success the load name comes from SetFileName(true),
		/// FileFullPath takes globalFilePath and dirty is cleared.
		/// </summary>
		public void OpenHazmatLoad()
		{
			// Cleared first so that FileFullPath copies only a path set during this call's
			// OpenFile.
			globalFilePath = "";
			DialogResult saveresult;
			bool iscancel = true;
			if(Workspace.SelectedHMList.Count > 0 && LoadName.Text == "")
			{
				try
				{
					MessageDialog msg3 = new MessageDialog();
					msg3.QUESTION();
					msg3.YES();msg3.NO();msg3.CANCEL();
					msg3.MSG = "Do you want to save your current load?";
					saveresult = msg3.ShowDialog();
					msg3.Dispose();
				}
				catch
				{
					saveresult = MessageBox.Show("Do you want to save your current load?","warning!",
						MessageBoxButtons.YesNoCancel,
						MessageBoxIcon.Question,MessageBoxDefaultButton.Button1);
				}
				if (saveresult==DialogResult.Yes)
				{
					if(SaveFile())
					{							
						dirty = false;
						Workspace.SelectedHMList.Clear(); //Clears out the SelelectedHM list
						if(HMTreeView.Nodes.Count > 0) //If there are loaded Nodes, they are all removed from the Tree View
						{
							HMTreeView.Nodes.Clear(); //Clears out the HMTreeView 
						}

						// If OpenFile returns false here, the old materials are already cleared
						// and the method falls through with an empty load.
						if(OpenFile() == true)
						{
							LoadPlacards();
							GetMessages();
							dirty = false;
							LoadName.Text = SetFileName(true);
							FileFullPath = globalFilePath;
							return;
						}
					}
					else
					{
						try
						{
							MessageDialog msg3 = new MessageDialog();
							msg3.ERROR();
							msg3.OK();
							msg3.MSG = "Cannot save file!";
							msg3.ShowDialog();
							msg3.Dispose();
						}
						catch
						{
							MessageBox.Show("Cannot save file!","Error!",MessageBoxButtons.OK,MessageBoxIcon.Warning,MessageBoxDefaultButton.Button1);			
						}
					}
				}
				if (saveresult==DialogResult.No)
				{
					Workspace.SelectedHMList.Clear(); //Clears out the SelelectedHM list
					if(HMTreeView.Nodes.Count > 0) //If there are loaded Nodes, they are all removed from the Tree View
					{
						HMTreeView.Nodes.Clear(); //Clears out the HMTreeView 
					}
					// Declining the save discards the load before the file dialog, so a failed
					// OpenFile leaves it empty.
					if(OpenFile() == true)
					{
						LoadPlacards();
						GetMessages();
						LoadName.Text = SetFileName(true);
						FileFullPath = globalFilePath;
						return;
					}

				}
				if (saveresult==DialogResult.Cancel)
				{
					return;
				}
			}
			else
			{
				if(Workspace.SelectedHMList.Count > 0 && LoadName.Text != "" || Workspace.SelectedHMList.Count > 0
					&& LoadName.Text == "" || Workspace.SelectedHMList.Count > 0 && LoadName.Text == "")
				{
					if(LoadName.Text != "" || LoadName.Text != null || LoadName.Text == "" || LoadName.Text == null)
					{
						if(dirty)
						{
							try
							{
								MessageDialog msg3 = new MessageDialog();
								msg3.QUESTION();
								msg3.YES();msg3.NO();msg3.CANCEL();
								msg3.MSG = "Do you want to save your current load?";
								saveresult = msg3.ShowDialog();
								msg3.Dispose();
							}
							catch
							{							
								saveresult = MessageBox.Show("Do you want to save your current load?","warning!",
									MessageBoxButtons.YesNoCancel,
									MessageBoxIcon.Question,MessageBoxDefaultButton.Button1);
							}
							if (saveresult==DialogResult.Yes)
							{
								try
								{
									if(SaveFile())
									{
										dirty = false;
										iscancel = true;
									}
									else
									{
										iscancel = false;
									}
								}
								catch(Exception exc)
								{
									try
									{
										MessageDialog msg3 = new MessageDialog();
										msg3.ERROR();
										msg3.OK();
										msg3.MSG = exc.Message;
										msg3.ShowDialog();
										msg3.Dispose();
									}
									catch
									{
										MessageBox.Show(exc.Message);
									}
									iscancel = false;
								}
							}
							if (saveresult==DialogResult.Cancel)
							{
								iscancel = false;
							}
						}
						// Reached when the load was clean, was saved, or the user answered No; a
						// failed open leaves the current load as it was and the method returns.
						if(iscancel)
						{
							if(OpenFile() == true)
							{
								LoadPlacards();
								GetMessages();
								LoadName.Text = SetFileName(true);
								dirty = false;
								FileFullPath = globalFilePath;

								if(LOAD_HM)
								{
									EZHazMatToolBar.Buttons[0].Visible = true; //ADD HM
									try
									{
										ADD_HM.enable();
										ADD_HM.Enabled = true;
									}
									catch
									{
									}
								}
								if(OPEN)
								{
									EZHazMatToolBar.Buttons[6].Visible = true; //OPEN LOAD
									try
									{
										OPEN_LOAD.enable();
										OPEN_LOAD.Enabled = true;
									}
									catch
									{
									}
								}
								if(DELETE_LOAD)
								{
									EZHazMatToolBar.Buttons[8].Visible = true; //DELETE LOAD
									try
									{
										DELETE_LOAD_.enable();
										DELETE_LOAD_.Enabled = true;
									}
									catch
									{
									}
								}
							}
						}
						return;
					}
				}
				// With no materials the file is opened directly; placards, messages and load
				// buttons are refreshed only when SetFileName yields a non-empty name.
				if(Workspace.SelectedHMList.Count == 0)
				{
					if(OpenFile() == true)
					{
						LoadName.Text = SetFileName(true);
						FileFullPath = globalFilePath;
						dirty = false;
						if(LoadName.Text != "")
						{
							if(LOAD_HM)
							{
								EZHazMatToolBar.Buttons[0].Visible = true; //ADD HM
								try
								{
									ADD_HM.enable();
									ADD_HM.Enabled = true;
								}
								catch
								{
								}
							}
							if(OPEN)
							{
								EZHazMatToolBar.Buttons[6].Visible = true; //OPEN LOAD
								try
								{
									OPEN_LOAD.enable();
									OPEN_LOAD.Enabled = true;
								}
								catch
								{
								}
							}
							if(DELETE_LOAD)
							{
								EZHazMatToolBar.Buttons[8].Visible = true; //DELETE LOAD
								try
								{
									DELETE_LOAD_.enable();
									DELETE_LOAD_.Enabled = true;
								}
								catch
								{
								}
							}
							LoadPlacards();
							GetMessages();
						}						
					}
				}
			}
		}
		/// <summary>
		/// Deletes the file behind the open load after a Yes/No confirmation, then resets the form
		/// to having no load. Nothing happens unless the list is non-empty, LoadName is set and
		/// FileFullPath is not empty.
		/// </summary>
		public void DeleteHazmatLoad()
		{
			if(Workspace.SelectedHMList.Count > 0)
			{
				if(LoadName.Text != "")
				{
					DialogResult theResult;
					try
					{
						MessageDialog msg3 = new MessageDialog();
						msg3.QUESTION();
						msg3.YES();msg3.NO();
						msg3.MSG = "Are you sure you want to delete this load?";
						theResult = msg3.ShowDialog();
						msg3.Dispose();
					}
					catch
					{
						theResult = MessageBox.Show("Are you sure you want to delete this load?","warning!",
							MessageBoxButtons.YesNo,
							MessageBoxIcon.Question,MessageBoxDefaultButton.Button1);
						
					}

					if(theResult == DialogResult.Yes)
					{
						if(FileFullPath!="" && LoadName.Text != "")
						{
							try
							{
								string filez = null;
								filez = FileFullPath;

								try
								{
									// The recycle bin is tried first; if that throws, the file is
									// deleted permanently with FileInfo.Delete. If that also
									// throws, the outer catch shows the message and the list, tree
									// and name stay unchanged, because the clearing steps come
									// after.
									DeleteFilesToRecycleBin(filez);
								}
								catch
								{
									FileInfo fileinfo = new FileInfo(filez);
									fileinfo.Delete();
								}
								Workspace.SelectedHMList.Clear(); //Clears out the SelelectedHM list
								if(HMTreeView.Nodes.Count > 0) //If there are loaded Nodes, they are all removed from the Tree View
								{
									HMTreeView.Nodes.Clear(); //Clears out the HMTreeView 
								}
								LoadName.Text = "";
								AlternatePlacardLabel.Text = "";
								// With no load, every button that acts on a load or a material is
								// hidden, including ADD HM, which OpenNew shows instead.
								if(LOAD_HM)
								{
									EZHazMatToolBar.Buttons[0].Visible = false; //ADD HM
									try
									{
										ADD_HM.disable();
										ADD_HM.Enabled = false;
									}
									catch
									{
									}
								}
								if(DELETE_HM)
								{
									EZHazMatToolBar.Buttons[1].Visible = false; //DELETE HM
									try
									{
										DELETE_HM_.disable();
										DELETE_HM_.Enabled = false;
									}
									catch
									{
									}
								}
								if(SEND_MATERIAL)
								{
									EZHazMatToolBar.Buttons[17].Visible = false; //REFERENCE
								}
								if(DELETE_MATERIAL_DATABASE)
								{
									EZHazMatToolBar.Buttons[19].Visible = false; //DELETE_MATERIAL_DATABASE
								}
								if(EDIT)
								{
									EZHazMatToolBar.Buttons[2].Visible = false; //EDIT
									try
									{
										EDIT_HM.disable();
										EDIT_HM.Enabled = false;
									}
									catch
									{
									}
								}
								if(INFO)
								{
									EZHazMatToolBar.Buttons[3].Visible = false; //INFO
									try
									{
										INFO_.disable();
										INFO_.Enabled = false;
									}
									catch
									{
									}
								}
								if(CLIPBOARD)
								{
									EZHazMatToolBar.Buttons[10].Visible = false; //CLIPBOARD
									try
									{
										CLIPBOARD_.disable();
										CLIPBOARD_.Enabled = false;
									}
									catch
									{
									}
								}
								if(DELETE_LOAD)
								{
									EZHazMatToolBar.Buttons[8].Visible = false; //DELETE LOAD
									try
									{
										DELETE_LOAD_.disable();
										DELETE_LOAD_.Enabled = false;
									}
									catch
									{
									}
								}
								LoadPlacards();
								GetMessages();
							}
							catch(Exception etc)
							{
								try
								{
									MessageDialog msg2 = new MessageDialog();
									msg2.ERROR();
									msg2.OK();
									msg2.MSG = etc.Message;
									msg2.ShowDialog();
									msg2.Dispose();
								}
								catch
								{
									MessageBox.Show(etc.Message,"ERROR!",MessageBoxButtons.OK,MessageBoxIcon.Warning,MessageBoxDefaultButton.Button1);
								}
							}
						}
					}
				}
			}		
		}
		/// <summary>
		/// Copies the description of the selected material to the clipboard. Only a root node
		/// counts; its Index picks the SelectedHM and GetDesc builds the data. Passing true keeps
		/// the data on the clipboard after the application exits. Any exception, such as having no
		/// selection, is ignored.
		/// </summary>
		public void PasteToClip()
		{
			int index = 0;
			try
			{
				if(this.HMTreeView.Focus())
				{
					TreeNode parent = HMTreeView.SelectedNode;

					if(parent.Parent == null)
					{
						index = parent.Index;
						SelectedHM shm = (SelectedHM)Workspace.SelectedHMList[index];
						object dataObj = GetDesc(shm);
						Clipboard.SetDataObject(dataObj, true);
					}
				}
			}
			catch{}
		}

		/// <summary>
		/// Changes the weight of a material through the WeightBulk dialog. A result of 0 or less is
		/// treated as a cancel. The material is the root of the selected node.
		/// </summary>
		public void EditHazmatWeight()
		{
			int index = 0;
			if(this.HMTreeView.Focus())
			{
				WeightBulk wb = new WeightBulk();
				wb.ShowDialog();
				double weight = wb.GetWeight;
				if(weight>0)
				{
					TreeNode parent = this.HMTreeView.SelectedNode;
					// Only a value node directly under a "Weight" heading has its text changed
					// here; the weight is stored on the material whichever node is selected.
					if(parent.Parent.Text == "Weight")
					{
						parent.Text = weight.ToString();
					}
					// Walk up to the root, whose Index matches the material's place in
					// SelectedHMList.
					while(parent.Parent != null)
					{
						parent = parent.Parent;
					}
					index = parent.Index;
					SelectedHM shm = (SelectedHM)Workspace.SelectedHMList[index];
					// The SelectedHM is replaced by a new one copying every field but the weight,
					// inserted at the same index so list order, and so tree order, is unchanged.
					// Entering 500 for the material at index 2 leaves a copy at index 2 with
					// weight 500.
					Workspace.SelectedHMList.RemoveAt(index);
					Workspace.SelectedHMList.Insert(index, new SelectedHM(shm.Hm,
						shm.ClassName,
						shm.Bulk,
						shm.RQ,
						shm.LastContained,
						shm.MarinePollutant,
						shm.LimitedQuantity,
						weight,shm.PIH,shm.IsFivePIH,shm.DWW,
						shm.Table1,shm.ListOfSubs,shm.Liquid,shm.Toxic,shm.Poison,
						shm.SecondaryPoison,shm.MixtureOrSolution,shm.Acid,shm.Cyan,shm.Water,shm.Reference));
					shm.Weight = weight;
					// The tree is rebuilt from the list in order, so root Index and list index
					// stay aligned for the other commands.
					HMTreeView.Nodes.Clear();

					for(int i = 0; i < Workspace.SelectedHMList.Count; i++)
					{
						shm = (SelectedHM)Workspace.SelectedHMList[i];
						AddToHMTreeView(shm);
					}


					LoadPlacards();
					GetMessages();
				}
			}
			// EDIT is hidden after every call, whether or not a weight was entered.
			if(EDIT)
			{
				EZHazMatToolBar.Buttons[2].Visible = false; //EDIT
				try
				{
					EDIT_HM.disable();
					EDIT_HM.Enabled = false;	
				}
				catch
				{
				}
			}
		}
		/// <summary>
		/// Opens an online demonstration in the browser returned by getDefaultBrowser; Close only
		/// releases the Process object, not the browser. If anything throws, the local howto dialog
		/// is shown instead.
		/// </summary>
		public void OpenManual()
		{
			try
			{
				System.Diagnostics.Process p = new System.Diagnostics.Process();
				p.StartInfo.FileName = getDefaultBrowser();
				p.StartInfo.Arguments = "https://www.demo-site.example/product_demo.wmv";
				p.Start();
				p.Close();
			}
			catch
			{
				howto h = new howto();
				h.ShowDialog();
			}	
		}
		public void OpenBillOfLading()
		{
			// bol receives the SelectedHMList reference itself.
			bol billz = new bol();
			billz.SetList = Workspace.SelectedHMList;
			billz.ShowDialog();
		}
		public void OpenHelp()
		{
			Documentation f = new Documentation();
			f.ShowDialog();
		}
		/// <summary>
		/// Asks for an identification number with IDNumberForm, passing keyisvalid; only an OK
		/// result hands it to OnSelectedIDNumber, marks the load dirty and refreshes placards and
		/// messages.
		/// </summary>
		public void AddHazmat()
		{
			System.Windows.Forms.DialogResult resultz;
			IDNumberForm idform = new IDNumberForm();
			idform.SetKey = keyisvalid;
			resultz = idform.ShowDialog();
			if(resultz == DialogResult.OK)
			{
				this.SelectedIdentificationNumber = idform.ID;
				OnSelectedIDNumber();
				
				dirty = true;

				// placard should be loaded before messages.
				LoadPlacards();
				GetMessages();
			}
		}
		/// <summary>
		/// Shows regulation details for the selected node: a root node opens CFRInfoForm for that
		/// material, and a child of "Special Provisions" or "Symbols" opens CFRSP with the node
		/// text, setting info to "Symbols" for the latter. Other nodes do nothing. Roots are tested
		/// first, so the Parent.Text checks never see a null parent.
		/// </summary>
		public void OpenInformation()
		{
			int index = 0;
			if(this.HMTreeView.Focus())
			{
				TreeNode parent = this.HMTreeView.SelectedNode;
				if(parent.Parent == null)
				{
					CFRInfoForm cfr = new CFRInfoForm();
					index = parent.Index;
					SelectedHM shm = (SelectedHM)Workspace.SelectedHMList[index];
					cfr.GetHM = shm;
					cfr.GetProperShipName = Utilites.GetProper(shm.Hm.ShippingName)[0].ToString();
					cfr.ShowDialog();
					cfr.Dispose();
				}
				else if(parent.Parent.Text == "Special Provisions")
				{
					CFRSP cfr = new CFRSP();
					cfr.setSP = parent.Text;
					cfr.ShowDialog();
				}
				else if(parent.Parent.Text == "Symbols")
				{
					CFRSP cfr = new CFRSP();
					cfr.setSP = parent.Text;
					cfr.info = "Symbols";
					cfr.ShowDialog();
				}
			}
		}
		/// <summary>
		/// Removes every material whose Reference equals refNumber, comparing trimmed, upper-cased
		/// text, so " ab1 " matches "AB1". Returns false if a step throws, for example on a null
		/// stored Reference, and true otherwise, including when nothing matched or the tree is
		/// empty.
		/// </summary>
		public bool DeleteHmClient(String refNumber)
		{
			
			String refCheck = null;
			refNumber = refNumber.Trim().ToUpper();
			int index = 0;
			if(HMTreeView.GetNodeCount(false) != 0)
			{

				// x advances only on a mismatch. After a removal the scan restarts at 0 because
				// later roots shift down one place; when the last root goes, GetNodeCount falls to
				// 0 and the loop ends.
				for(int x=0;x<HMTreeView.GetNodeCount(false);)
				{
					TreeNode tn = HMTreeView.Nodes[x];
					if(tn.Parent == null)
					{
						
						try
						{
							index = tn.Index;
							refCheck = ((SelectedHM)Workspace.SelectedHMList[index]).Reference;
							refCheck = refCheck.Trim().ToUpper();
							// If the HazMat is found in the Vehicle Load	 
							if (refCheck == refNumber)
							{
								// Removes the HazMat from the HazMatList (ArrayList)
								DeleteFromSelectedHMList(index);
								// Removes the Selected node
								tn.Remove();
								// Placards and messages are recomputed after each removal, so
								// three matches recompute three times.
								LoadPlacards();
								GetMessages();
								if(HMTreeView.GetNodeCount(false) > 0)
								{
									x = 0;
								}
							}
							else
							{
								x++;
							}
						}
						catch
						{
							return false;
						}
					}
				}
			}
			return true;
		}
		#endregion
		#region Private Methods
		/// <summary>
		/// Folds an unmarked placard of class_ into a marked placard of the same class in
		/// g_PlacardList, so one placard stands for the class. Also sets isRadioactive when any
		/// placard has class "7". Returns true on every path.
		/// </summary>
		private bool CheckForDuplicateTableIPlacard(String class_)
		{

			SelectedHM shmz;
			System.Collections.ArrayList hmlist1 = new System.Collections.ArrayList();
			System.Collections.ArrayList hmlist2 = new System.Collections.ArrayList();
			bool hasmarkedlist = false;
			bool hasunmarkedlist = false;
			Placard p0;
			for(int i=0;i<g_PlacardList.Count;i++)
			{
				p0 = (Placard)g_PlacardList[i];
				
				if(p0.s_ClassID == class_ && p0.b_Marked == true)
				{
					hasmarkedlist = true;
				}
				if(p0.s_ClassID == class_ && p0.b_Marked == false)
				{
					hasunmarkedlist = true;
				}
				// isRadioactive is set to true here and never set back to false by this method.
				if(p0.s_ClassID == "7")
				{
					isRadioactive = true;
				}
				//Marked Placards make the biggest placards
			}
			// The condition reduces to hasmarkedlist: merging happens whenever a marked placard of
			// the class exists, with or without an unmarked one.
			if(hasmarkedlist && hasunmarkedlist != false || hasmarkedlist)
			{
				// Unmarked placards of the class are removed; hmlist1 keeps the material list of
				// the one removed last.
				for(int i=0;i<g_PlacardList.Count;i++)
				{
					p0 = (Placard)g_PlacardList[i];
					if(p0.s_ClassID == class_ && p0.b_Marked == false)
					{
						hmlist1 = p0.a_HmList;
						g_PlacardList.RemoveAt(i);
					}
				}

				// The first marked placard of the class receives those materials, added to the
				// ArrayList its a_HmList returns; unmarked class 3 with A, B and marked class 3
				// with C leave one marked placard listing C, A, B.
				for(int i=0;i<g_PlacardList.Count;i++)
				{
					p0 = (Placard)g_PlacardList[i];
					if(p0.s_ClassID == class_ && p0.b_Marked == true)
					{
						hmlist2 = p0.a_HmList;
						// Since hmlist1 has the old hmlist, we need to stick in new ones
						for(int j=0;j<hmlist1.Count;j++)
						{
							shmz = (SelectedHM)hmlist1[j];
							hmlist2.Add(shmz);
						}
						return true;
					}
				}

			}
			return true;
		}

		/// <summary>
		/// The same merge for inhalation-hazard placards: only class names "Poison Inhalation
		/// Hazard 6" and "Inhalation Hazard 2" and placards with a non-null b_PIH take part. While
		/// scanning it also sets isInhalationHazard for an unmarked 6.1 placard with that class 6
		/// name and a PIH value, and isPoisonGas for any 2.3 placard with a PIH value. Returns true
		/// on every path.
		/// </summary>
		private bool CheckForDuplicateTableIPIHPlacard(String class_)
		{
			SelectedHM shmz;
			ArrayList hmlist1 = new ArrayList();
			ArrayList hmlist2 = new ArrayList();
			bool hasmarkedlist = false;
			bool hasunmarkedlist = false;
			bool firstPoison = false;
			Placard p0;
			for(int i=0;i<g_PlacardList.Count;i++)
			{
				p0 = (Placard)g_PlacardList[i];
				// firstPoison records whether the list starts with a marked inhalation-hazard
				// placard of class_; that placard is the one kept when duplicates are removed
				// below.
				if(i==0)
				{
					if(p0.s_ClassID == class_ && p0.b_Marked == true)
					{
						if(p0.s_ClassName == "Poison Inhalation Hazard 6" || p0.s_ClassName == "Inhalation Hazard 2")
						{
							firstPoison = true;	
						}
					}
				}
				if(p0.s_ClassID == "6.1")
				{
					if(p0.b_PIH != null)
					{
						if(p0.b_Marked == false)
						{
							if(p0.s_ClassName == "Poison Inhalation Hazard 6")
							{
								isInhalationHazard = true;
							}
						}
					}
				}
				if(p0.s_ClassID == "2.3")
				{
					if(p0.b_PIH != null)
					{
						isPoisonGas = true;
					}
				}
				if(p0.s_ClassID == class_ && p0.b_Marked == true)
				{
					if(p0.s_ClassName == "Poison Inhalation Hazard 6" || p0.s_ClassName == "Inhalation Hazard 2")
					{
						hasmarkedlist = true;
					}
				}
				if(p0.s_ClassID == class_ && p0.b_Marked == false)
				{
					if(p0.s_ClassName == "Poison Inhalation Hazard 6" || p0.s_ClassName == "Inhalation Hazard 2")
					{
						hasunmarkedlist = true;
					}
				}
				//Marked Placards make the biggest placards
			}
			if(hasmarkedlist && hasunmarkedlist != false || hasmarkedlist)
			{
				//Marked = "POISON GAS" IE the biggest placard
				for(int i=0;i<g_PlacardList.Count;i++)
				{
					p0 = (Placard)g_PlacardList[i];
					//Unmarked = "POISON" IE a placard with information in the placard : the Y
					//In our case we wish to pull all the information from this unmarked placard 
					//and transfer it to another "Marked" Placard 
					//we only want isPoison to go into Marked when firstPoison is marked, otherwise we remove the first one
					if(p0.s_ClassID == class_ && p0.b_Marked == false && p0.b_PIH != null)
					{
						hmlist1 = p0.a_HmList;
						g_PlacardList.RemoveAt(i);
					}
					else if(firstPoison == true && p0.b_Marked == true && p0.s_ClassID == class_ && i > 0 && p0.b_PIH != null)
					{
						// With firstPoison set, marked inhalation placards of the class after
						// position 0 are dropped, so the first one remains the only marked one.
						if(p0.s_ClassName == "Poison Inhalation Hazard 6" || p0.s_ClassName == "Inhalation Hazard 2")
						{
							g_PlacardList.RemoveAt(i);
						}
					}
				}

				// Since hmlist1 is the Placard made from the HM's we need to transfer everything to another
				// given placard to cover our answer of an even Class 6 Placard with information on it
				// and a Class 6 Placard with POISON printed on it.
				for(int i=0;i<g_PlacardList.Count;i++)
				{
					p0 = (Placard)g_PlacardList[i];
					// The receiving placard must also have a non-null b_PIH; if no placard
					// qualifies, hmlist1 is not added anywhere.
					if(p0.s_ClassID == class_ && p0.b_Marked == true && p0.b_PIH != null)
					{
						hmlist2 = p0.a_HmList;
						// We Add all the info from the Placard which is to be removed to the Marked Placard.
						for(int j=0;j<hmlist1.Count;j++)
						{
							shmz = (SelectedHM)hmlist1[j];
							hmlist2.Add(shmz);
						}
						return true;
					}
				}

			}

			return true;
		}
		#endregion

		private void pictureBox1_Click(object sender, System.EventArgs e)
		{
		
		}
	}
}
