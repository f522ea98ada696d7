using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

namespace PritaVia
{
	/// <summary>
	/// Regulation viewer: shows the 49 CFR sections that CFR.Search finds for the search set by
	/// the caller, with the search words marked and section references as links.
	/// </summary>
	public class CFR49 : System.Windows.Forms.Form
	{
		private RichTextBoxEx richTextBox;
		private EZ_BUTTON.EZBUTTON OK_;
		private System.Collections.ArrayList specifiedSection = new System.Collections.ArrayList();
		private string search = null;
		private string parent = null;
		private string term = null;

		private System.ComponentModel.Container components = null;

		public CFR49()
		{
			InitializeComponent();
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
			this.OK_.Location = new System.Drawing.Point(256, 464);
			this.OK_.Name = "OK_";
			this.OK_.Size = new System.Drawing.Size(128, 48);
			this.OK_.TabIndex = 1;
			this.OK_.Click += new System.EventHandler(this.OK__Click);
			this.OK_.Load += new System.EventHandler(this.OK__Load);
			this.OK_.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OK__KeyDown);
			// 
			// richTextBox
			// 
			this.richTextBox.BackColor = System.Drawing.Color.Gainsboro;
			this.richTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.richTextBox.ForeColor = System.Drawing.Color.Black;
			this.richTextBox.Location = new System.Drawing.Point(8, 16);
			this.richTextBox.Name = "richTextBox";
			this.richTextBox.ReadOnly = true;
			this.richTextBox.Size = new System.Drawing.Size(624, 440);
			this.richTextBox.TabIndex = 0;
			this.richTextBox.Text = "";
			this.richTextBox.LinkClicked += new System.Windows.Forms.LinkClickedEventHandler(this.richTextBox_LinkClicked);
			// 
			// CFR49
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.SystemColors.ActiveBorder;
			this.ClientSize = new System.Drawing.Size(640, 522);
			this.Controls.Add(this.OK_);
			this.Controls.Add(this.richTextBox);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "CFR49";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "49 CFR";
			this.Load += new System.EventHandler(this.CFR49_Load);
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

		private void OK__KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{
				this.Close();
			}
		}

		/// <summary>
		/// Specified sections are shown whether or not they hold the search words. Otherwise each
		/// alternative of the search ("A OR B") is looked for under the term and parent.
		/// </summary>
		private void CFR49_Load(object sender, EventArgs e)
		{
			ArrayList found = new ArrayList();
			ArrayList result = new ArrayList();
			ArrayList words = new ArrayList();
			ArrayList alternatives = SplitOn(search, "OR");
			foreach (string alternative in alternatives)
			{
				words.AddRange(SplitOn(alternative, "AND"));
			}
			if (specifiedSection.Count > 0)
			{
				foreach (string section in specifiedSection)
				{
					if (CFR.Search(this, search, section, parent, false, ref found))
					{
						AddSections(result, found);
					}
				}
			}
			else
			{
				foreach (string alternative in alternatives)
				{
					if (CFR.Search(this, alternative, term, parent, true, ref found))
					{
						AddSections(result, found);
					}
				}
			}
			if (result.Count == 0)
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
				return;
			}
			// The text goes in first and the links after it, each at its offset shifted by the
			// links before it, as in CFRLinkForm.
			string text = "";
			ArrayList links = new ArrayList();
			foreach (Section section in result)
			{
				text += "§" + section.GetHeader() + "\n";
				// The first line of a section file is its heading, shown above.
				ArrayList paragraphs = section.GetParagraph();
				for (int i = 1; i < paragraphs.Count; i++)
				{
					text = AddParagraph(text, (string)paragraphs[i], links);
				}
				text += "\n";
			}
			richTextBox.SelectedText = text;
			int shift = 0;
			foreach (CFRLinkForm.Part part in links)
			{
				richTextBox.InsertLink(part.GetPart(), part.GetIndex() + shift);
				shift += part.GetPart().Length;
			}
			text = richTextBox.Text;
			foreach (Section section in result)
			{
				richTextBox.Select(text.IndexOf("§" + section.GetHeader()), section.GetHeader().Length + 1);
				richTextBox.SelectionColor = Color.Blue;
			}
			// The search compares whole words, trimmed of brackets, commas and periods, so only
			// such matches are marked.
			text = text.ToUpper();
			foreach (string word in words)
			{
				string upper = word.ToUpper();
				int at = text.IndexOf(upper);
				while (at >= 0)
				{
					int end = at + upper.Length;
					if (WordEdge(text, at - 1, -1) && WordEdge(text, end, 1))
					{
						richTextBox.Select(at, upper.Length);
						richTextBox.SelectionColor = Color.Red;
					}
					at = text.IndexOf(upper, end);
				}
			}
			richTextBox.Select(0, 0);
			richTextBox.ScrollToCaret();
		}

		/// <summary>
		/// True when only brackets, commas and periods stand between position and the space or
		/// text end that step leads to.
		/// </summary>
		private static bool WordEdge(string text, int position, int step)
		{
			for (int i = position; i >= 0 && i < text.Length && !Char.IsWhiteSpace(text[i]); i += step)
			{
				if ("[],.".IndexOf(text[i]) < 0)
				{
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// Adds the sections not already in the result, in the order found.
		/// </summary>
		private void AddSections(ArrayList result, ArrayList found)
		{
			foreach (Section section in found)
			{
				bool shown = false;
				foreach (Section s in result)
				{
					if (s.GetHeader() == section.GetHeader())
					{
						shown = true;
					}
				}
				if (!shown)
				{
					result.Add(section);
				}
			}
		}

		/// <summary>
		/// Adds one paragraph to text. A word with one dot that starts with "17", such as "173.35"
		/// or "172.203(k)", is a section reference: it is left out and kept in links with its
		/// offset, to go in as a link, as in CFRLinkForm.
		/// </summary>
		private string AddParagraph(string text, string paragraph, ArrayList links)
		{
			char[] splitDelChars = {'.', ':', ';', '_', '-', '(', ')', '#', ','};
			string[] words = paragraph.Split(' ');
			foreach (string word in words)
			{
				string reference = word.Trim(splitDelChars);
				if (word.Split('.').Length == 2 && reference.StartsWith("17"))
				{
					int at = word.IndexOf(reference);
					text += word.Substring(0, at);
					links.Add(new CFRLinkForm.Part(text.Length, "§" + reference));
					text += word.Substring(at + reference.Length) + " ";
				}
				else
				{
					text += word + " ";
				}
			}
			return text + "\n";
		}

		/// <summary>
		/// Splits text at each whole word that equals separator, in any case: "A or B" gives "A"
		/// and "B". Empty pieces are dropped; null gives an empty list.
		/// </summary>
		private static ArrayList SplitOn(string text, string separator)
		{
			ArrayList result = new ArrayList();
			string piece = "";
			if (text != null)
			{
				foreach (string word in text.Split((char[])null, StringSplitOptions.RemoveEmptyEntries))
				{
					if (word.ToUpper() == separator)
					{
						if (piece.Trim() != "")
						{
							result.Add(piece.Trim());
						}
						piece = "";
					}
					else
					{
						piece += word + " ";
					}
				}
			}
			if (piece.Trim() != "")
			{
				result.Add(piece.Trim());
			}
			return result;
		}

		private void richTextBox_LinkClicked(object sender, LinkClickedEventArgs e)
		{
			CFRLinkForm link = new CFRLinkForm();
			link.Link = e.LinkText;
			link.ShowDialog();
			link.Dispose();
		}

		/// <summary>
		/// Section headings ("§171.8 Definitions and abbreviations.") to show; the caller adds to it.
		/// </summary>
		public System.Collections.ArrayList SetSpecifiedSection
		{
			get { return specifiedSection; }
		}

		public string GetSearch
		{
			set { search = value; }
		}

		public string GetParent
		{
			set { parent = value; }
		}

		public string GetTerm
		{
			set { term = value; }
		}
	}
}
