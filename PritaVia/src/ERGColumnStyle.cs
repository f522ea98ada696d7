/*
 * A DataGrid text-box column style that does no editing: Abort and Edit do nothing, and Commit
 * returns true without storing anything. Heights are fixed at 16 pixels and the preferred size at
 * 75 by 16. The two shorter Paint overloads treat the cell as a bool, filling it coral for true or
 * white for false before printing the value. The longest overload treats the cell as a string and
 * highlights the row at the CurrencyManager's position.
 */
using System.Windows.Forms;
using System.Drawing;

namespace PritaVia
{
	public class ERGColumnStyle : DataGridTextBoxColumn
	{
		/// <summary>
		/// The descriptor is not handed on, so the implicit parameterless base constructor runs
		/// instead.
		/// </summary>
		public ERGColumnStyle(System.ComponentModel.PropertyDescriptor pcol)
		{

		}
		protected override void Abort(int RowNum)
		{
		}

		/// <summary>
		/// Returning true tells the grid the edit succeeded.
		/// </summary>
		protected override bool Commit(CurrencyManager DataSource, int RowNum)
		{
			return true;
		}

		protected override void Edit(CurrencyManager Source, int Rownum, Rectangle Bounds, bool ReadOnly, string InstantText, bool CellIsVisible)
		{
		}
		protected override int GetMinimumHeight()
		{
			return 16;
		}
		protected override int GetPreferredHeight(Graphics g, object Value)
		{
			return 16;
		}
		protected override Size GetPreferredSize(Graphics g, object Value)
		{
			Size s = new Size(75, 16);
			return s;
		}
		protected override void Paint(Graphics g, Rectangle Bounds, CurrencyManager Source, int RowNum)
		{
			Brush mybrush = new SolidBrush(Color.White);
			// Unboxing throws InvalidCastException unless the cell holds a bool, so a DBNull cell
			// fails here.
			bool BuddyCheck = (bool)GetColumnValueAtRow(Source, RowNum);
			if (BuddyCheck)
			{
				mybrush = Brushes.Coral;
			}
			else
			{
				mybrush = Brushes.White;
			}
			g.FillRectangle(mybrush,
				Bounds.X, Bounds.Y, Bounds.Width, Bounds.Height);
			Font myfont = new Font(FontFamily.GenericSansSerif, 8.25f);
			g.DrawString(BuddyCheck.ToString(), myfont, Brushes.Black,
				Bounds.X, Bounds.Y);
			myfont.Dispose();
		}

		protected override void Paint(Graphics g, Rectangle Bounds, CurrencyManager Source, int RowNum, bool AlignToRight)
		{
			Brush mybrush = new SolidBrush(Color.White);
			bool BuddyCheck = (bool)GetColumnValueAtRow(Source, RowNum);
			if (BuddyCheck)
			{
				mybrush = Brushes.Coral;
			}
			else
			{
				mybrush = Brushes.White;
			}
			g.FillRectangle(mybrush,
				Bounds.X, Bounds.Y, Bounds.Width, Bounds.Height);
			Font myfont = new Font(FontFamily.GenericSansSerif, 8.25f);
			g.DrawString(BuddyCheck.ToString(), myfont, Brushes.Black,
				Bounds.X, Bounds.Y);
			myfont.Dispose();
		}

		protected override void Paint(Graphics g, Rectangle Bounds, CurrencyManager Source, int RowNum, Brush BackBrush, Brush ForeBrush, bool AlignToRight)
		{
			Font myfont = new Font("tahoma", 12);
			string displayString = (string)GetColumnValueAtRow(Source, RowNum);
			float fx = Bounds.X;
						
			// The grid-supplied BackBrush is replaced: with Position 3, row 3 paints orange and
			// every other row gray.
			if (Source.Position == RowNum)
			{
				BackBrush = Brushes.Orange;
			}
			else
			{
				BackBrush = Brushes.Gray;
			}

			g.FillRectangle(BackBrush, Bounds.X, Bounds.Y, Bounds.Width, Bounds.Height);
			g.DrawString(displayString, myfont, Brushes.White,
			fx, Bounds.Y);
			fx += new SizeF(g.MeasureString(displayString, myfont)).Width;
			myfont.Dispose();
			return;
		}
	}
}
