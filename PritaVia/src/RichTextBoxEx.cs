using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace PritaVia
{
	/// <summary>
	/// RichTextBox that holds links: InsertLink puts a blue, underlined text in, and a left click on
	/// it raises LinkClicked with that text.
	/// </summary>
	public class RichTextBoxEx : System.Windows.Forms.RichTextBox
	{
		private ArrayList linkStart = new ArrayList();
		private ArrayList linkText = new ArrayList();

		/// <summary>
		/// A lone "\r" does not break the line under Mono, so it goes in as "\n"; the length stays
		/// the same, so offsets taken from Text still hold. The caret is put after the new text,
		/// where Mono may lose it when the text wraps.
		/// </summary>
		public override string SelectedText
		{
			get
			{
				return base.SelectedText;
			}
			set
			{
				int start = this.SelectionStart;
				value = LineBreaks(value);
				base.SelectedText = value;
				if (value != null)
				{
					this.Select(start + value.Length, 0);
				}
			}
		}

		public override string Text
		{
			get
			{
				return base.Text;
			}
			set
			{
				base.Text = LineBreaks(value);
			}
		}

		private static string LineBreaks(string value)
		{
			if (value != null)
			{
				value = value.Replace("\r\n", "\n").Replace('\r', '\n');
			}
			return value;
		}

		/// <summary>
		/// Inserts text as a link at position; links after it move on by its length.
		/// </summary>
		public void InsertLink(string text, int position)
		{
			if (position < 0 || position > this.Text.Length)
			{
				throw new ArgumentOutOfRangeException("position");
			}
			for (int i = 0; i < linkStart.Count; i++)
			{
				if ((int)linkStart[i] >= position)
				{
					linkStart[i] = (int)linkStart[i] + text.Length;
				}
			}
			this.Select(position, 0);
			this.SelectedText = text;
			this.Select(position, text.Length);
			this.SelectionColor = Color.Blue;
			this.SelectionFont = new Font(this.Font, FontStyle.Underline);
			this.Select(position + text.Length, 0);
			linkStart.Add(position);
			linkText.Add(text);
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			if (e.Button == MouseButtons.Left && this.SelectionLength == 0)
			{
				int index = this.GetCharIndexFromPosition(new Point(e.X, e.Y));
				for (int i = 0; i < linkStart.Count; i++)
				{
					int start = (int)linkStart[i];
					if (index >= start && index < start + ((string)linkText[i]).Length)
					{
						OnLinkClicked(new LinkClickedEventArgs((string)linkText[i]));
						return;
					}
				}
			}
		}
	}
}
