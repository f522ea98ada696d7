using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

namespace PritaVia
{
	/// <summary>
	/// Read-only column of the reportable-quantity and marine-pollutant grids: the row at the
	/// currency manager's position is drawn with the brush named by SetSelectBrush.
	/// </summary>
	public class RQAndMPColumnStyle : DataGridTextBoxColumn
	{
		private Brush selectBrush = Brushes.Orange;

		public RQAndMPColumnStyle(PropertyDescriptor pcol) : base(pcol) { }

		/// <summary>
		/// A colour name such as "orange" or "red".
		/// </summary>
		public string SetSelectBrush
		{
			set
			{
				selectBrush = new SolidBrush(Color.FromName(value));
			}
		}

		protected override void Edit(CurrencyManager Source, int Rownum, Rectangle Bounds, bool ReadOnly, string InstantText, bool CellIsVisible)
		{
		}

		protected override void Paint(Graphics g, Rectangle Bounds, CurrencyManager Source, int RowNum, Brush BackBrush, Brush ForeBrush, bool AlignToRight)
		{
			if (Source.Position == RowNum)
			{
				BackBrush = selectBrush;
				// Mono may keep painting with a table style that was cleared from TableStyles;
				// the brush then comes from the column of that name in the style now held.
				DataGridTableStyle held = this.DataGridTableStyle.DataGrid.TableStyles[this.DataGridTableStyle.MappingName];
				if (held != null && held.GridColumnStyles[this.MappingName] is RQAndMPColumnStyle)
				{
					BackBrush = ((RQAndMPColumnStyle)held.GridColumnStyles[this.MappingName]).selectBrush;
				}
			}
			base.Paint(g, Bounds, Source, RowNum, BackBrush, ForeBrush, AlignToRight);
		}
	}
}
