/*
 * Shows one regulation section, read from an embedded text resource, in a read-only rich text box,
 * and turns references to other sections and PDF names into clickable links. The caller sets Link
 * before showing the form. The Load handler parses Link into a part, a section and optional
 * paragraph markers, writes the section text, and then inserts the collected links with an offset.
 * It then highlights the heading and scrolls to the last matched paragraph. Clicking a section
 * link opens another instance of this form modally, a PDF link extracts the PDF to disk and opens
 * it, and any other link goes to the shell.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;

namespace PritaVia
{
	/// <summary>
	/// Summary description for CFRLinkForm.
	/// </summary>
	public class CFRLinkForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Text is appended by assigning SelectedText, which replaces the empty selection at the
		/// caret, so each assignment extends the text at its end.
		/// </summary>
		private RichTextBoxEx richTextBox;
        /// <summary>
        /// Raw lines of the section resource; the first line is treated as the heading.
        /// </summary>
        private System.Collections.ArrayList sectionList;
		private EZ_BUTTON.EZBUTTON OK_;
		/// <summary>
		/// Part entries for links found while writing the text, in ascending position order because
		/// they are added as the text grows.
		/// </summary>
		private System.Collections.ArrayList sectionLinks;
		private string link;
		/// <summary>
		/// Read only by the Load handler, so it must be set before ShowDialog; a null or empty
		/// value gives the "Cannot find section" message.
		/// </summary>
		public string Link
		{
			get { return link; }
			set { link = value; }
		}

		/// <summary>
		/// Requested section in "part.section" form, e.g. "172.101"; a reference equal to it is
		/// written as plain text instead of a link.
		/// </summary>
		private string currentSection = null;
		/// <summary>
		/// Index of the next marker to look for; markers are matched in order, each against a later
		/// line than the one before.
		/// </summary>
		private int indexofParagraph = 0;
		/// <summary>
		/// Caret target after loading: the end of the line that matched the last marker found, or 0
		/// if none matched.
		/// </summary>
		private int moveCursorTo = 0;
		/// <summary>
		/// Paragraph markers from the link, wrapped in parentheses, e.g. "(c)" and "(1)".
		/// </summary>
		private System.Collections.ArrayList paragraphArray = null;

		private System.ComponentModel.Container components = null;

		public CFRLinkForm()
		{

			InitializeComponent();
			
			// The lists are filled only by the Load handler, which runs when the form is shown,
			// after this constructor.
			sectionLinks = new System.Collections.ArrayList();
			sectionList = new System.Collections.ArrayList();
			paragraphArray = new System.Collections.ArrayList();
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
            this.OK_ = new EZ_BUTTON.EZBUTTON();
			this.richTextBox = new PritaVia.RichTextBoxEx();
			this.SuspendLayout();
			// 
			// OK_
			// 
			this.OK_.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(255)), ((System.Byte)(0)));
			this.OK_.Location = new System.Drawing.Point(40, 464);
			this.OK_.Name = "OK_";
			this.OK_.Size = new System.Drawing.Size(128, 48);
			this.OK_.TabIndex = 19;
			this.OK_.Click += new System.EventHandler(this.OK__Click);
			this.OK_.Load += new System.EventHandler(this.OK__Load);
			this.OK_.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OK__KeyDown);
			// 
			// richTextBox
			// 
			this.richTextBox.BackColor = System.Drawing.Color.DarkGray;
			this.richTextBox.DetectUrls = true;
			this.richTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.richTextBox.ForeColor = System.Drawing.Color.White;
			this.richTextBox.Location = new System.Drawing.Point(8, 16);
			this.richTextBox.Name = "richTextBox";
			this.richTextBox.ReadOnly = true;
			this.richTextBox.Size = new System.Drawing.Size(624, 440);
			this.richTextBox.TabIndex = 20;
			this.richTextBox.Text = "";
			this.richTextBox.LinkClicked += new System.Windows.Forms.LinkClickedEventHandler(this.richTextBox_LinkClicked);
			// 
			// CFRLinkForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.SystemColors.ActiveBorder;
			this.ClientSize = new System.Drawing.Size(640, 522);
			this.Controls.Add(this.OK_);
			this.Controls.Add(this.richTextBox);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "CFRLinkForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Load += new System.EventHandler(this.CFRLinkForm_Load);
			this.ResumeLayout(false);
		}

		private void OK__Load(object sender, EventArgs e)
		{
			OK_.setTipTxt = "OK";
			OK_.OK();
			OK_.SetBackColor(this.BackColor);
		}

		private void OK__Click(object sender, EventArgs e)
		{
			this.Close();
		}

		/// <summary>
		/// Enter on the focused button closes the form the same way a click does.
		/// </summary>
		private void OK__KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{
				this.Close();
			}
		}

		private void CFRLinkForm_Load(object sender, EventArgs e)
		{
			string searchString = null;

			if (link != null && link != "")
			{
				char[] splitDelChars = {'.', ':', ';', '_', '-', '(', ')', '#', ','};

				try
				{
					try
					{
						link = link.TrimStart('§');
					}
					catch{}
					// "§172.101(c)(1)" loses the '§' and then its trailing ')', leaving
					// "172.101(c)(1", which the split below turns into "172" and "101(c)(1".
					link = link.Trim(splitDelChars);

					char[] seperator = null;
					string[] strArray = null;
					strArray = link.Split('.');
					// Any other number of dot-separated parts skips parsing and reading, and
					// searchString is still null when Find is reached below.
					if (strArray.Length == 2)
					{
						string sectionNum = null;
						String partNum = strArray[0];
						seperator = strArray[1].ToCharArray();
						// Collects the section number up to the first stop character: "101(c)(1"
						// gives "101". An empty second part leaves sectionNum null.
						foreach(char c in seperator)
						{
							if(c=='(' || c==')' || c==':' || c==';' || c=='_' || c=='-' || c=='#' || c=='&')
							{
								break;
							}
							sectionNum +=c;
						}

						string paragraph = null;
						string[] paragraphSplit = null;
						// Everything from the first '(' is split on the delimiter set and the
						// empty pieces are dropped below, so "(c)(1" yields the markers "(c)" and
						// "(1)".
						for(int i=0; i<seperator.Length; i++)
						{
							char paraC = seperator[i];
							if(paraC == '(')
							{
								paragraph = strArray[1].Substring(i);
								if (paragraph.Length > 0)
								{
									paragraphSplit = paragraph.Split(splitDelChars);
								}
								break;
							}
						}
						if (paragraphSplit != null)
						{
							foreach(string para in paragraphSplit)
							{
								if (para != null && para != "")
									paragraphArray.Add("("+para+")");
							}
						}

						currentSection = partNum+"."+sectionNum;

						String[] spSplit = null;
						string currentSP = null;
						// The resource name uses the part as a folder and "part_section" as the
						// file, e.g. "PritaVia.CFR49._172.172_101.txt". A missing resource gives
						// a null stream, and the StreamReader constructor then throws into the
						// outer catch.
						sectionNum = strArray[0]+"_"+sectionNum;

						System.Reflection.Assembly a;
                        a = this.GetType().Assembly;
						Stream rs = a.GetManifestResourceStream("PritaVia.CFR49."+ "_" + partNum + "." + sectionNum + ".txt");

                        StreamReader readFile = new StreamReader(rs);
                        string b;
						while((b=readFile.ReadLine()) !=null)
						{
							sectionList.Add(b);
						}

						bool isFirst = false;
						// An empty resource shows the message and closes the form; the loop below
						// then has nothing to write.
						if (sectionList.Count == 0)
						{
							try
							{
								MessageDialog msg = new MessageDialog();
								msg.OK();
								msg.EXCLAMATION();
								msg.MSG = "Cannot find section";
								msg.ShowDialog();
								msg.Dispose();
								this.Close();
							}
							catch
							{
								MessageBox.Show("Cannot find section", "Error!", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
								this.Close();
							}
						}
                        foreach (string b1 in sectionList)
                        {
                            if (!isFirst)
                            {
                                isFirst = true;
                                // The heading is prefixed with '§' and kept in searchString so it
                                // can be found and coloured after loading.
                                searchString = richTextBox.SelectedText = "§" + b1;
                            }
                            else
                            {
                                // A later line is rewritten word by word. A word is a reference
                                // when its untrimmed form has exactly one dot and its trimmed form
                                // starts with "17", or when it ends in ".pdf", because && binds
                                // tighter than ||.
                                string[] words = b1.Split();
                                foreach(string word in words)
                                {
                                    spSplit = word.Split('.');
                                    currentSP = word.Trim(splitDelChars);
                                    if (spSplit.Length == 2 && currentSP.StartsWith("17") || currentSP.EndsWith(".pdf"))
                                    {
                                        // A reference is not written yet: only its position and
                                        // text are stored and a space follows, so the link can be
                                        // inserted at that spot afterwards.
                                        if (currentSP.EndsWith(".pdf"))
                                        {
                                            sectionLinks.Add(new Part(richTextBox.Text.Length, currentSP));
                                        }
                                        else if (currentSP != currentSection)
                                        {
                                            sectionLinks.Add(new Part(richTextBox.Text.Length, '§' + currentSP));
                                        }
                                        else richTextBox.SelectedText = currentSP + " ";
                                        richTextBox.SelectedText = " ";
                                    }
                                    else richTextBox.SelectedText = currentSP + " ";
                                }
                            }
                            try
                            {
                                // Markers are tested in order against the start of each line, the
                                // heading included; once all are used, the failing list lookup is
                                // swallowed by the empty catch.
                                if (b1.StartsWith((string)paragraphArray[indexofParagraph]) && indexofParagraph < paragraphArray.Count)
                                {
                                    
                                    // Taken before the line break is added, so the caret lands at
                                    // the end of the matched line.
                                    moveCursorTo = this.richTextBox.Text.Length;

                                    indexofParagraph++;
                                }
                            }
                            catch { }
                            richTextBox.SelectedText = "\r";
                        }
                        readFile.Close();
						rs.Close();
					}
					// Each inserted link shifts every later position by its length, so i1 adds up
					// the lengths already inserted. With links stored at 10 and 20, where the
					// first is "§172.102" (8 characters), the second goes in at 28. This assumes
					// each InsertLink call adds the whole link text.
					int i1 =0;
					if (sectionLinks.Count > 0)
					{
						foreach (Part part in sectionLinks)
						{
							richTextBox.InsertLink(part.GetPart(), part.GetIndex()+i1);
							i1+=part.GetPart().Length;
						}
					}
					// Find selects the heading so the colour applies to it; the caret is then
					// moved to the paragraph position and scrolled into view.
					richTextBox.Find(searchString, RichTextBoxFinds.None);
					richTextBox.SelectionColor = Color.Blue;
					richTextBox.SelectionStart = moveCursorTo;
					richTextBox.SelectionLength = 0;
					richTextBox.ScrollToCaret();
				}
				catch
				{
					// Any exception from parsing, reading or display ends here with the same
					// message, and the form closes.
					try
					{
						MessageDialog msg = new MessageDialog();
						msg.OK();
						msg.EXCLAMATION();
						msg.MSG = "Cannot find section";
						msg.ShowDialog();
						msg.Dispose();
						this.Close();
					}
					catch
					{
						MessageBox.Show("Cannot find section", "Error!", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
						this.Close();
					}
				}

			}
			else
			{
				// A null or empty Link shows the message and closes the form.
				try
				{
					MessageDialog msg = new MessageDialog();
					msg.OK();
					msg.EXCLAMATION();
					msg.MSG = "Cannot find section";
					msg.ShowDialog();
					msg.Dispose();

					this.Close();
				}
				catch
				{
					MessageBox.Show("Cannot find section", "Error!", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
					this.Close();
				}
			}
		}

		/// <summary>
		/// Dispatches on the link text: names ending in ".pdf", section references starting with
		/// '§', and everything else.
		/// </summary>
		private void richTextBox_LinkClicked(object sender, LinkClickedEventArgs e)
		{
			string[] strArray = null;
			string strLink = e.LinkText;
			string filePath = "_";

			//pdf file!
			if(strLink.EndsWith(".pdf"))
			{
				// A PDF name must have exactly four dot-separated parts, or the click does
				// nothing. "12.34.5.pdf" loads "PritaVia.CFR49._34.12_34_5.pdf". Here the folder
				// is the second part.
				strArray = strLink.Split('.');
				if (strArray.Length == 4)
				{
					filePath += strArray[1].Trim();
					strLink = strArray[0]+"_"+strArray[1]+"_"+strArray[2]+".pdf";
                    System.Reflection.Assembly a;
                    a = this.GetType().Assembly;

					try
					{
	                Stream s = a.GetManifestResourceStream("PritaVia.CFR49." +filePath + "." + strLink);
                    StreamReader readFile = new StreamReader(s);
                    // The resource is copied byte by byte to "CFR.pdf" in the current working
                    // directory, replacing any earlier copy, and then opened through the shell.
                    // Any failure, including a missing resource, is ignored.
                    FileStream ofs = System.IO.File.Create("CFR.pdf");
                    int iTmp;
					iTmp = s.ReadByte();
					while( iTmp!=-1)
					{
						ofs.WriteByte(((byte)iTmp));
                        iTmp = s.ReadByte();
                    }
					s.Close();
					ofs.Close();

					System.Diagnostics.Process.Start("CFR.pdf");
					}
					catch {}
				}
			}
			else if(strLink.StartsWith("§"))
			{
				// Opens the referenced section in a new modal instance of this form, so dialogs
				// nest as far as the user follows links.
				CFRLinkForm link = new CFRLinkForm();
				link.Link = strLink;
				link.ShowDialog();
			}
			else
			{
				try
				{
					// Other links, such as URLs found through DetectUrls, are handed to the shell,
					// and any failure is ignored.
					System.Diagnostics.Process.Start(e.LinkText);

				}
				catch {}
			}
		}

		/// <summary>
		/// Pairs a link's text with the text position where it must be inserted.
		/// </summary>
		public class Part
		{
			private string part;
			private int index;
            
			public int GetIndex()
			{
				return index;
			}
			public string GetPart()
			{
				return part;
			}

			public Part(int index, string part)
			{
				this.index = index;
				this.part = part;
			}
		}
	}
}
