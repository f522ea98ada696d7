     /*
      * Draws a read-only DataGrid column. The editing hooks do nothing, so a cell never enters
      * edit mode, and Commit reports success without writing anything back. Row height is fixed at
      * 16 pixels. Two Paint overloads read the cell as a bool and show its text on coral or white.
      * The overload that takes brushes reads the cell as a string and highlights the row at the
      * CurrencyManager's current position.
      */
     using System.Drawing;
     using System.Windows.Forms;
     using System.ComponentModel;
     
     namespace PritaVia
     { 
     	public class OutlookColumnStyle : DataGridTextBoxColumn
     	{
     		public OutlookColumnStyle(PropertyDescriptor pcol):base(pcol){}
     	
     		
     		protected override void Edit(CurrencyManager Source, int Rownum, Rectangle Bounds, bool ReadOnly, string InstantText, bool CellIsVisible)
     		{ }
     		
     		protected override void Abort(int RowNum)
     		{ }
     		
     		/// <summary>
     		/// Returning true tells the grid the commit succeeded, so leaving a cell goes ahead
     		/// even though no value is saved.
     		/// </summary>
     		protected override bool Commit(CurrencyManager DataSource, int RowNum)
     		{ return true; }
     		
     		protected override int GetMinimumHeight()
     		{ return 16; }
     		
     		protected override int GetPreferredHeight(Graphics g, object Value)
     		{ return 16; }
     		
     		protected override Size GetPreferredSize(Graphics g, object Value)
     		{ return new Size(75,16); }

     		protected override void Paint(Graphics g, System.Drawing.Rectangle Bounds, CurrencyManager Source, int RowNum)
     		{
     			Brush brush = new SolidBrush(Color.White);
     			// The unboxing cast throws if the column's value isn't a bool; true paints coral,
     			// false white.
     			bool mybool = (bool)GetColumnValueAtRow(Source,RowNum);
     			if (mybool)
     				brush = Brushes.Coral;
     			else			
     				brush = Brushes.White;
     			g.FillRectangle(brush, Bounds.X, Bounds.Y, Bounds.Width, Bounds.Height);
     			Font font = new Font(FontFamily.GenericSansSerif, (float)8.25);
     			g.DrawString(mybool.ToString(), font, Brushes.Black, Bounds.X, Bounds.Y);
     		}

     		protected override void Paint(Graphics g, System.Drawing.Rectangle Bounds, CurrencyManager Source, int RowNum, bool AlignToRight)
     		{
     			Brush brush = new SolidBrush(Color.White);
     			bool mybool = (bool)GetColumnValueAtRow(Source, RowNum);
     			if (mybool)
     				brush = Brushes.Coral;
     			else
     				brush = Brushes.White;
     			g.FillRectangle(brush, Bounds.X, Bounds.Y, Bounds.Width, Bounds.Height);
     			Font font = new Font(FontFamily.GenericSansSerif, (float)8.25);
     			g.DrawString(mybool.ToString(), font, Brushes.Black, Bounds.X, Bounds.Y);
     		}

     		protected override void Paint(Graphics g, Rectangle Bounds, CurrencyManager Source, int RowNum, Brush BackBrush, Brush ForeBrush, bool AlignToRight)
     		{
     			Font font = new Font("tahoma", 12);
     			// Here the value must be a string. The BackBrush argument is replaced below: the
     			// row at Source.Position gets blue, every other row gray.
     			string s = (string)GetColumnValueAtRow(Source, RowNum);
     			PointF p = Bounds.Location;

     			if (Source.Position == RowNum)
     				BackBrush = Brushes.Blue;
     			else
     				BackBrush = Brushes.Gray;

     			g.FillRectangle(BackBrush, Bounds.X, Bounds.Y, Bounds.Width, Bounds.Height);

     			g.DrawString(s, font, Brushes.White, p.X, p.Y);
     			p += new SizeF(g.MeasureString(s, font));

     			font.Dispose();
     		}
     	}
     }
