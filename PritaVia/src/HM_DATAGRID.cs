/*
 * Draws the cells of a read-only DataGrid column in two ways, depending on which Paint overload
 * the grid calls. The overload that takes brushes reads the cell as a shipping-name string and
 * SplitShip cuts it into ShipPart pieces. Bracketed text becomes italic and other text becomes
 * roman, and the pieces are drawn side by side in blue on a yellow or gainsboro background. The
 * other two overloads read the cell as a bool and write True or False on a coral or white
 * background. Edit, Commit and Abort do nothing, so no editor appears, and sizes are fixed at 16
 * pixels high.
 */
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace PritaVia
{
    // Handles formatting hazmat tables
    internal struct ShipPart
    {
        public string Part;
        /// <summary>
        /// Paint compares this with "italic" only, so any other value is drawn in the regular font.
        /// </summary>
        public string FontType;

        public ShipPart(string part, string fontType)
        {
            Part = part;
            FontType = fontType;
        }
    }

    public class HMTableColumnStyle : DataGridTextBoxColumn
    {
        /// <summary>
        /// The descriptor is ignored and the base class is built with its default constructor.
        /// </summary>
        public HMTableColumnStyle(System.ComponentModel.PropertyDescriptor pcol)
        {
        }

        // A single shipping name could have different fonty types. this splits them up.
        private ArrayList SplitShip(string str)
        {
            // For "A [b] c" the parts are "A" roman, "b" italic and "c" roman: text before '[' is
            // cut off, then "[b]" up to its ']', then the rest once no '[' remains.
            ArrayList shipParts = new ArrayList();
            char[] splitter = { '[', ']' };
            string subString = null;
            int segment = 0;

            if (str != null)
            {
                // breaking Shipping name into subparts
                while (str.Length > 0)
                {
                    if (str.StartsWith("["))
                    {
                        segment = str.IndexOf("]");
                        if (segment == -1)
                        {
                            // With no closing ']', the whole remainder becomes one italic part, so
                            // "[ab" gives "ab", and str empties, ending the loop.
                            segment = str.Length - 1;
                        }
                        subString = str.Substring(0, segment + 1);
                        str = str.Substring(segment + 1);
                        shipParts.Add(new ShipPart(subString.Trim().Trim(splitter), "italic"));
                    }
                    else if ((segment = str.IndexOf("[")) == -1)
                    {
                        // Trimming the bracket characters strips a stray ']' at either end, so
                        // "ab]" gives "ab".
                        shipParts.Add(new ShipPart(str.Trim().Trim(splitter), "roman"));
                        break;
                    }
                    else
                    {
                        segment = str.IndexOf("[");
                        // A space before '[' gives an empty roman part here, which Paint draws
                        // with zero or near-zero width.
                        subString = str.Substring(0, segment);
                        str = str.Substring(segment);
                        shipParts.Add(new ShipPart(subString.Trim(), "roman"));
                    }
                }
                return shipParts;
            }
            else
            {
                // A null name gives an empty list, so Paint draws only the background.
                return shipParts;
            }
        }

        #region Overrides

        protected override void Abort(int RowNum)
        {
        }

        /// <summary>
        /// Reports success without writing anything back to the data source.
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
            return (16);
        }

        protected override int GetPreferredHeight(System.Drawing.Graphics g, object Value)
        {
            return (16);
        }

        protected override Size GetPreferredSize(System.Drawing.Graphics g, object Value)
        {
            Size retString = new Size(75, 16);
            return retString;
        }

        protected override void Paint(Graphics g, Rectangle Bounds, CurrencyManager Source, int RowNum)
        {
            Brush backBrush = new SolidBrush(Color.White);
            // The cell value must be a boxed bool; anything else, DBNull included, makes this
            // unboxing throw InvalidCastException.
            bool bInPicklist = (bool)GetColumnValueAtRow(Source, RowNum);
            if (bInPicklist == true)
            {
                backBrush = System.Drawing.Brushes.Coral;
            }
            else
            {
                backBrush = System.Drawing.Brushes.White;
            }
            g.FillRectangle(backBrush, Bounds.X, Bounds.Y, Bounds.Width, Bounds.Height);
            Font headerFont = new Font(FontFamily.GenericSansSerif, 8.25f);
            // bool.ToString gives "True" or "False", drawn from the cell's top-left corner.
            g.DrawString(bInPicklist.ToString(), headerFont, Brushes.Black, Bounds.X, Bounds.Y);
        }

        protected override void Paint(Graphics g, Rectangle Bounds, CurrencyManager Source, int RowNum, bool AlignToRight)
        {
            Brush backBrush = new SolidBrush(Color.White);
            bool bInPicklist = (bool)GetColumnValueAtRow(Source, RowNum);
            if (bInPicklist == true)
            {
                backBrush = System.Drawing.Brushes.Coral;
            }
            else
            {
                backBrush = System.Drawing.Brushes.White;
            }
            g.FillRectangle(backBrush, Bounds.X, Bounds.Y, Bounds.Width, Bounds.Height);
            Font headerFont = new Font(FontFamily.GenericSansSerif, 8.25f);
            g.DrawString(bInPicklist.ToString(), headerFont, Brushes.Black, Bounds.X, Bounds.Y);
        }

        protected override void Paint(Graphics g, Rectangle Bounds, CurrencyManager Source, int RowNum, Brush BackBrush, Brush ForeBrush, bool AlignToRight)
        {
            // Italic 13pt Tahoma for bracketed parts; both fonts are made on each call and
            // disposed at the end.
            Font boldFont = new Font("tahoma", 13f, FontStyle.Italic);
            Font regFont = new Font("tahoma", 13f);

            string shippingName = (string)GetColumnValueAtRow(Source, RowNum);
            ArrayList shippingParts = new ArrayList();
            shippingParts = SplitShip(shippingName);
            float xBounds = Bounds.X;
            ShipPart secShip;

            // The grid's own BackBrush is replaced: the row at the CurrencyManager's current
            // position is yellow, and every other row is gainsboro.
            if (Source.Position == RowNum)
            {
                BackBrush = Brushes.Yellow;
            }
            else
            {
                // Setting background color
                BackBrush = Brushes.Gainsboro;
            }

            g.FillRectangle(BackBrush, Bounds.X, Bounds.Y, Bounds.Width, Bounds.Height);

            // Drawing font for each part
            for (int x = 0; x < shippingParts.Count; x++)
            {
                secShip = (ShipPart)shippingParts[x];
                if (secShip.FontType == "italic")
                {
                    g.DrawString(secShip.Part, boldFont, Brushes.Blue, xBounds, Bounds.Y);
                    // Each part starts where the last one's measured width ends, so if "A"
                    // measures 12 pixels, the next part starts at Bounds.X + 12.
                    xBounds += new SizeF(g.MeasureString(secShip.Part, boldFont)).Width;
                }
                else
                {
                    g.DrawString(secShip.Part, regFont, Brushes.Blue, xBounds, Bounds.Y);
                    xBounds += new SizeF(g.MeasureString(secShip.Part, regFont)).Width;
                }
            }
            regFont.Dispose();
            boldFont.Dispose();
        }

        #endregion Overrides
    }
}
