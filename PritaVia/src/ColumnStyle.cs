using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

namespace PritaVia
{
	/// <summary>
	/// Read-only column of the segregation table. The marked cell holds "A", "B" or "C" in place
	/// of "*", "O" or "X"; it shows the chart value in red on yellow.
	/// </summary>
	public class ColumnStyle : DataGridTextBoxColumn
	{
		public ColumnStyle(PropertyDescriptor pcol) : base(pcol) { }

		protected override void Edit(CurrencyManager Source, int Rownum, Rectangle Bounds, bool ReadOnly, string InstantText, bool CellIsVisible)
		{
		}

		protected override void Paint(Graphics g, Rectangle Bounds, CurrencyManager Source, int RowNum, Brush BackBrush, Brush ForeBrush, bool AlignToRight)
		{
			string colValue = (string)GetColumnValueAtRow(Source, RowNum);
			int mark = "ABC".IndexOf(colValue == null || colValue.Length != 1 ? "-" : colValue);
			if (mark < 0)
			{
				base.Paint(g, Bounds, Source, RowNum, BackBrush, ForeBrush, AlignToRight);
				return;
			}
			colValue = "*OX".Substring(mark, 1);
			Font MyFont = new Font("arial", 12, FontStyle.Bold);
			g.FillRectangle(Brushes.Yellow, Bounds.X, Bounds.Y, Bounds.Width, Bounds.Height);
			SizeF s = g.MeasureString(colValue, MyFont);
			g.DrawString(colValue, MyFont, Brushes.Red, Bounds.X + (Bounds.Width - s.Width) / 2, Bounds.Y);
			MyFont.Dispose();
		}
	}
}
