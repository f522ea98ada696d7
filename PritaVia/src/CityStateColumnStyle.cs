/*
 * Draws DataGrid cells in its own way and leaves editing with no effect: Abort and Edit do
 * nothing, and Commit reports success without writing anything back. Row heights are fixed at 16
 * pixels. The two shorter Paint overloads read the cell value as a bool, fill the cell with a
 * colour for that value and write "True" or "False". The overload that takes brushes draws the
 * value as text and highlights the row at the currency manager's position.
 */
namespace PritaVia
{
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class CityStateColumnStyle : DataGridTextBoxColumn
    {
        public CityStateColumnStyle(PropertyDescriptor pcol)
        {
        }

        protected override void Abort(int RowNum)
        {
        }

        /// <summary>
        /// Returning true tells the grid that the edit was accepted, although no value is stored.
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
            // 0x10 is 16 pixels, the same value GetPreferredHeight returns.
            return 0x10;
        }

        protected override int GetPreferredHeight(Graphics g, object Value)
        {
            return 0x10;
        }

        protected override Size GetPreferredSize(Graphics g, object Value)
        {
            // 0x4b by 0x10 is 75 pixels wide by 16 tall.
            return new Size(0x4b, 0x10);
        }

        protected override void Paint(Graphics g, Rectangle Bounds, CurrencyManager Source, int RowNum)
        {
            Brush brush = new SolidBrush(Color.White);
            // This overload expects a bool column value; DBNull or any other type paints as
            // false.
            bool text = base.GetColumnValueAtRow(Source, RowNum) as bool? ?? false;
            // True fills the cell Coral and false fills it White; the label is bool.ToString(), so
            // it reads "True" or "False".
            if (text)
            {
                brush = Brushes.Coral;
            }
            else
            {
                brush = Brushes.White;
            }
            g.FillRectangle(brush, Bounds.X, Bounds.Y, Bounds.Width, Bounds.Height);
            Font drawFont = new Font(FontFamily.GenericSansSerif, 8.25f);
            g.DrawString(text.ToString(), drawFont, Brushes.Black, Bounds.X, Bounds.Y);
        }

        protected override void Paint(Graphics g, Rectangle Bounds, CurrencyManager Source, int RowNum, bool AlignToRight)
        {
            Brush brush = new SolidBrush(Color.White);
            // Unlike the overload above, this casts the value directly to bool.
            bool text = (bool) base.GetColumnValueAtRow(Source, RowNum);
            if (text)
            {
                brush = Brushes.Coral;
            }
            else
            {
                brush = Brushes.White;
            }
            g.FillRectangle(brush, Bounds.X, Bounds.Y, Bounds.Width, Bounds.Height);
            Font drawFont = new Font(FontFamily.GenericSansSerif, 8.25f);
            g.DrawString(text.ToString(), drawFont, Brushes.Black, Bounds.X, Bounds.Y);
        }

        protected override void Paint(Graphics g, Rectangle Bounds, CurrencyManager Source, int RowNum, Brush BackBrush, Brush ForeBrush, bool AlignToRight)
        {
            Font font = new Font("tahoma", 12f);
            // This overload paints text cells; a DBNull or null value paints as empty text and
            // other values paint as their string form.
            string text = System.Convert.ToString(base.GetColumnValueAtRow(Source, RowNum));
            float x = Bounds.X;
            // Source.Position is the grid's current row, so with Position 3 only row 3 paints
            // YellowGreen and every other row paints Gainsboro; the BackBrush passed in is
            // replaced.
            if (Source.Position == RowNum)
            {
                BackBrush = Brushes.YellowGreen;
            }
            else
            {
                BackBrush = Brushes.Gainsboro;
            }
            g.FillRectangle(BackBrush, Bounds.X, Bounds.Y, Bounds.Width, Bounds.Height);
            g.DrawString(text, font, Brushes.Gray, x, Bounds.Y);
            x += g.MeasureString(text, font).Width;
            // The Tahoma font is created on every paint and released here.
            font.Dispose();
        }
    }
}
