/*
 * Edit, Abort and Commit are overridden to do nothing and report success, so the grid never opens
 * an editor in this column. Paint draws every cell itself.
 */
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

namespace PritaVia
{
	/// <summary>
	/// Read-only text column of the bill of lading's commodity grid; the current row is drawn
	/// highlighted.
	/// </summary>
	public class CommodityColumnStyle : DataGridTextBoxColumn
	{
		public CommodityColumnStyle(PropertyDescriptor pcol):base(pcol){}

		protected override void Edit(CurrencyManager Source, int Rownum, Rectangle Bounds, bool ReadOnly, string InstantText, bool CellIsVisible)
		{ }

		protected override void Abort(int RowNum)
		{ }

		protected override bool Commit(CurrencyManager DataSource, int RowNum)
		{ return true; }

		protected override void Paint(Graphics g, Rectangle Bounds, CurrencyManager Source, int RowNum, Brush BackBrush, Brush ForeBrush, bool AlignToRight)
		{
			Font font = new Font("tahoma", 9, FontStyle.Bold);
			// The cast needs string cell values; a DBNull or a value of any other type throws
			// here.
			string s = (string)GetColumnValueAtRow(Source, RowNum);

			// Source.Position is the grid's current row, so only that row gets the steel blue
			// fill; the brush passed in is replaced either way.
			if (Source.Position == RowNum)
				BackBrush = Brushes.LightSteelBlue;
			else
				BackBrush = Brushes.White;

			g.FillRectangle(BackBrush, Bounds.X, Bounds.Y, Bounds.Width, Bounds.Height);
			g.DrawString(s, font, Brushes.Black, Bounds.X, Bounds.Y + 4);
			font.Dispose();
		}
	}
}
