/*
 * Custom-draws the cells of a WinForms DataGrid text column and turns off in-cell editing. The
 * seven-argument Paint reads a string cell. It maps the code letters T, I, U, V, W, Y and Z to
 * shorter labels drawn centred in highlight colours, shows values that already equal one of those
 * labels centred on grey, and draws any other value left-aligned on grey. The two shorter Paint
 * overloads instead treat the cell as a bool and fill true cells with coral. Abort, Commit and
 * Edit do nothing, and Commit reports success, so no editing control is shown and nothing is
 * written back to the data source.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

namespace PritaVia
{
        public class ExplosiveColumnStyle : DataGridTextBoxColumn
        {


            /// <summary>
            /// Passes the property descriptor to the base class, so GetColumnValueAtRow reads that
            /// property for each row.
            /// </summary>
            public ExplosiveColumnStyle(PropertyDescriptor pcol) : base(pcol) { }

            /// <summary>
            /// Edit never starts an edit, so there is no pending state to roll back here.
            /// </summary>
            protected override void Abort(int RowNum) { }


            /// <summary>
            /// Returning true tells the grid the commit succeeded, even though no value is written
            /// and the row data stays as it was.
            /// </summary>
            protected override bool Commit(CurrencyManager DataSource, int RowNum) { return true; }

            /// <summary>
            /// The base Edit is not called, so the column's text box is never shown and cells
            /// cannot be typed into.
            /// </summary>
            protected override void Edit(CurrencyManager Source, int Rownum, Rectangle
            Bounds, bool ReadOnly, string InstantText, bool CellIsVisible) { }


            /// <summary>
            /// Every row is at least 16 pixels high, whatever the cell holds.
            /// </summary>
            protected override int GetMinimumHeight() { return 16; }

            protected override int GetPreferredHeight(Graphics g, object Value) { return 16; }

            /// <summary>
            /// Suggests a fixed 75 by 16 cell size whatever the value, so a long value is not given
            /// a wider cell.
            /// </summary>
            protected override Size GetPreferredSize(Graphics g, object Value)
            {
                Size Size = new Size(75, 16);
                return Size;

            }

            protected override void Paint(Graphics g, Rectangle Bounds, CurrencyManager Source, int RowNum)
            {

                Brush backBrush = new SolidBrush(Color.White);
                // The cell must hold a boxed bool; any other value, DBNull included, makes this
                // cast throw.
                bool colValue = (bool)GetColumnValueAtRow(Source, RowNum);
                if (colValue)
                {
                    backBrush = Brushes.Coral;
                }
                else
                {
                    backBrush = Brushes.White;
                }
                // The whole cell is filled before the text is drawn, so earlier content does not
                // show through.
                g.FillRectangle(backBrush, Bounds.X, Bounds.Y, Bounds.Width, Bounds.Height);
                Font MyFont = new Font(FontFamily.GenericSansSerif, 8.25F);

                // bool.ToString draws "True" or "False" at the cell's top-left corner.
                g.DrawString(colValue.ToString(), MyFont, Brushes.Black, Bounds.X, Bounds.Y);


            }

            /// <summary>
            /// AlignToRight is ignored; this overload draws exactly what the four-argument overload
            /// draws.
            /// </summary>
            protected override void Paint(Graphics g, Rectangle Bounds, CurrencyManager Source, int RowNum, bool AlignToRight)

            {

                Brush backBrush = new SolidBrush(Color.White);
                bool colValue = (bool)GetColumnValueAtRow(Source, RowNum);
                if (colValue)
                {
                        backBrush = Brushes.Coral;
                }
                else
                {
                    backBrush = Brushes.White;
                }
                g.FillRectangle(backBrush, Bounds.X, Bounds.Y, Bounds.Width, Bounds.Height);
                 Font MyFont = new Font(FontFamily.GenericSansSerif, 8.25F);
   
                g.DrawString(colValue.ToString(), MyFont, Brushes.Black, Bounds.X, Bounds.Y);

            }

            protected override void Paint(Graphics g, Rectangle Bounds, CurrencyManager Source, int RowNum, Brush BackBrush, Brush ForeBrush, bool AlignToRight)
            {
                
                // The column value is cast to String, so a non-string value other than DBNull
                // throws here; a null value matches no branch and reaches the plain-value path.
                object cellValue = GetColumnValueAtRow(Source, RowNum);
                String colValue = cellValue is DBNull ? null : (String)cellValue;
                SizeF s;
                int offSet = 0; 
                // One Arial 12 bold font is used both to measure and to draw, so the centring
                // offset matches the width of the drawn text.
                Font MyFont = new Font("arial", 12, FontStyle.Bold);
                // The code letter T is displayed as "X", in red on yellow.
                if (colValue == "T")
                {
                    ForeBrush = Brushes.Red;
                    colValue = "X";
                    BackBrush = Brushes.Yellow;
                    g.FillRectangle(BackBrush, Bounds.X, Bounds.Y, Bounds.Width, Bounds.Height);

                    s = g.MeasureString(colValue, MyFont);
                    // Centres the text horizontally. For example, a 40-pixel cell and a text width
                    // of 13.6 give (int)26.4 = 26, and 26 / 2 = 13. When the text is wider than
                    // the cell the offset is negative, so the text starts left of the cell.
                    offSet = (int)(Bounds.Width - s.Width) / 2;
                    g.DrawString(colValue, MyFont, ForeBrush, Bounds.X + offSet, Bounds.Y);



                }
                else if (colValue == "I")
                {
                    ForeBrush = Brushes.Blue;
                    colValue = "1";
                    BackBrush = Brushes.Pink;
                    g.FillRectangle(BackBrush, Bounds.X, Bounds.Y, Bounds.Width, Bounds.Height);
                    s = g.MeasureString(colValue, MyFont);
                    offSet = (int)(Bounds.Width - s.Width) / 2;
                    g.DrawString(colValue, MyFont, ForeBrush, Bounds.X + offSet, Bounds.Y);
                }
                else if (colValue == "U")
                {
                    ForeBrush = Brushes.Blue;
                    colValue = "2";
                    BackBrush = Brushes.Pink;
                    g.FillRectangle(BackBrush, Bounds.X, Bounds.Y, Bounds.Width, Bounds.Height);
                    s = g.MeasureString(colValue, MyFont);
                    offSet = (int)(Bounds.Width - s.Width) / 2;
                    g.DrawString(colValue, MyFont, ForeBrush, Bounds.X + offSet, Bounds.Y);
                }
                else if (colValue == "V")
                {
                    ForeBrush = Brushes.Blue;
                    colValue = "3";
                    BackBrush = Brushes.Pink;
                    g.FillRectangle(BackBrush, Bounds.X, Bounds.Y, Bounds.Width, Bounds.Height);
                    s = g.MeasureString(colValue, MyFont);
                    offSet = (int)(Bounds.Width - s.Width) / 2;
                    g.DrawString(colValue, MyFont, ForeBrush, Bounds.X + offSet, Bounds.Y); ;
                }
                else if (colValue == "W")
                {
                    ForeBrush = Brushes.Blue;
                    colValue = "4";
                    BackBrush = Brushes.Pink;
                    g.FillRectangle(BackBrush, Bounds.X, Bounds.Y, Bounds.Width, Bounds.Height);
                    s = g.MeasureString(colValue, MyFont);
                    offSet = (int)(Bounds.Width - s.Width) / 2;
                    g.DrawString(colValue, MyFont, ForeBrush, Bounds.X + offSet, Bounds.Y);

                }
                else if (colValue == "Y")
                {
                    ForeBrush = Brushes.Blue;
                    colValue = "4/5";
                    BackBrush = Brushes.Pink;
                    g.FillRectangle(BackBrush, Bounds.X, Bounds.Y, Bounds.Width, Bounds.Height);
                    s = g.MeasureString(colValue, MyFont);
                    offSet = (int)(Bounds.Width - s.Width) / 2;
                    g.DrawString(colValue, MyFont, ForeBrush, Bounds.X + offSet, Bounds.Y);
                }
                else if (colValue == "Z")
                {
                    ForeBrush = Brushes.Blue;
                    colValue = "6";
                    BackBrush = Brushes.Pink;
                    g.FillRectangle(BackBrush, Bounds.X, Bounds.Y, Bounds.Width, Bounds.Height);
                    s = g.MeasureString(colValue, MyFont);
                    offSet = (int)(Bounds.Width - s.Width) / 2;
                    g.DrawString(colValue, MyFont, ForeBrush, Bounds.X + offSet, Bounds.Y);
                }
                else if (colValue == "X" || colValue == "1" || colValue == "2" || colValue == "3" || colValue == "4" || colValue == "4/5" || colValue == "6")
                {
                    ForeBrush = Brushes.Black;
                    BackBrush = Brushes.Gainsboro;

                    Pen btmBorder = new Pen(BackBrush, 1F);
                    s = g.MeasureString(colValue, MyFont);
                    g.FillRectangle(BackBrush, Bounds.X, Bounds.Y, Bounds.Width, Bounds.Height);
                    offSet = (int)(Bounds.Width - s.Width) / 2;
                    g.DrawString(colValue, MyFont, ForeBrush, Bounds.X + offSet, Bounds.Y);
                    btmBorder.Dispose();

                }
                else
                {
                    ForeBrush = Brushes.Black;
                    BackBrush = Brushes.Gainsboro;
                    Pen btmBorder = new Pen(BackBrush, 1F);
                    s = g.MeasureString(colValue, MyFont);
                    g.FillRectangle(BackBrush, Bounds.X, Bounds.Y, Bounds.Width, Bounds.Height);
                    g.DrawString(colValue, MyFont, ForeBrush, Bounds.X, Bounds.Y);
                    btmBorder.Dispose();

                
                

                }
                // The font is created anew on each call, so it is released here after whichever
                // branch ran.
                MyFont.Dispose();


            }



        }
    }
