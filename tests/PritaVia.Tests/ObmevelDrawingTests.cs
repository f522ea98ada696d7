/*
 * Checks Obmevel.Drawing on plain System.Drawing bitmaps: each test wraps a white surface in
 * Obmevel.Drawing.Graphics, draws, flushes and reads pixels back. Near accepts a difference of up
 * to 59 per channel so antialiased edges still match, and Inked reports whether any pixel of a box
 * has red below 128.
 */
using System;
using System.Drawing;
using Obmevel.Drawing;
using Obmevel.Drawing.Layout.Text;
using Obmevel.Drawing.Layout.Text.Blocks;
using Xunit;

namespace PritaVia.Tests
{
	public class ObmevelDrawingTests
	{
		static bool Near(Color actual, Color expected)
		{
			return Math.Abs(actual.R - expected.R) < 60 && Math.Abs(actual.G - expected.G) < 60 && Math.Abs(actual.B - expected.B) < 60;
		}

		static bool Inked(Bitmap bitmap, int left, int top, int right, int bottom)
		{
			for (int y = top; y < bottom; y++)
			{
				for (int x = left; x < right; x++)
				{
					// Only the red channel is tested, so blue, lime and black all count as ink.
					if (bitmap.GetPixel(x, y).R < 128)
					{
						return true;
					}
				}
			}
			return false;
		}

		[Fact]
		public void GraphicsDrawsShapesTextAndImageWhereAsked()
		{
			Bitmap bitmap = new Bitmap(200, 200);
			System.Drawing.Graphics surface = System.Drawing.Graphics.FromImage(bitmap);
			surface.Clear(Color.White);
			Obmevel.Drawing.Graphics g = new Obmevel.Drawing.Graphics(surface, 200, 200, null);
			g.Pen = new Pen(Color.Red, 2);
			g.Brush = new SolidBrush(Color.Blue);
			g.DrawLine(10, 10, 90, 10);
			g.DrawRectangle(10, 20, 30, 30);
			g.FillRectangle(50, 20, 30, 30);
			// FillStroke paints both, the red outline at x 90 and the blue fill at x 105, while
			// DrawRectangle alone leaves its inside white at x 25.
			g.DrawRectangle(90, 20, 30, 30, PaintMode.FillStroke);
			// The ellipse spans x 10 to 50, so its top point is (30, 60), and (30, 70) inside it
			// stays white.
			g.DrawEllipse(10, 60, 40, 20);
			g.DrawPolygon(new PointF[] { new PointF(60, 60), new PointF(100, 60), new PointF(80, 90) });
			Bitmap green = new Bitmap(10, 10);
			System.Drawing.Graphics.FromImage(green).Clear(Color.Lime);
			g.DrawImage(green, 150, 20, 20, 20);
			g.SaveClip(150, 100, 10, 10);
			g.Brush = new SolidBrush(Color.Black);
			// The clip becomes x 150 to 155 and y 100 to 110, so the black fill from 140 to 180
			// shows only there: (152, 105) is black while (157, 105) and (145, 95) stay white.
			g.ClipRectangle(150, 100, 5, 10);
			g.FillRectangle(140, 90, 40, 40);
			g.RestoreClip();
			g.Font = new Font("Arial", 20);
			// "HHH" at 20 points inks inside x 10 to 60 and leaves 70 to 140 blank.
			g.DrawString(10, 100, "HHH");
			surface.Flush();

			Assert.True(Near(bitmap.GetPixel(50, 10), Color.Red));
			Assert.True(Near(bitmap.GetPixel(10, 35), Color.Red));
			Assert.True(Near(bitmap.GetPixel(25, 35), Color.White));
			Assert.True(Near(bitmap.GetPixel(65, 35), Color.Blue));
			Assert.True(Near(bitmap.GetPixel(105, 35), Color.Blue));
			Assert.True(Near(bitmap.GetPixel(90, 35), Color.Red));
			Assert.True(Near(bitmap.GetPixel(30, 60), Color.Red));
			Assert.True(Near(bitmap.GetPixel(30, 70), Color.White));
			Assert.True(Near(bitmap.GetPixel(80, 60), Color.Red));
			Assert.True(Near(bitmap.GetPixel(160, 30), Color.Lime));
			Assert.True(Near(bitmap.GetPixel(152, 105), Color.Black));
			Assert.True(Near(bitmap.GetPixel(157, 105), Color.White));
			Assert.True(Near(bitmap.GetPixel(145, 95), Color.White));
			Assert.True(Inked(bitmap, 10, 100, 60, 125));
			Assert.False(Inked(bitmap, 70, 100, 140, 125));
		}

		[Fact]
		public void TextLaysOutMarkupIntoLinesThatWrapAtItsWidth()
		{
			Bitmap bitmap = new Bitmap(300, 200);
			System.Drawing.Graphics surface = System.Drawing.Graphics.FromImage(bitmap);
			surface.Clear(Color.White);
			Obmevel.Drawing.Graphics g = new Obmevel.Drawing.Graphics(surface, 300, 200, null);
			Text text = new Text();
			text.Left = 10;
			text.Top = 10;
			text.Width = 120;
			text.AddRichContent("Hazardous <b>materials</b> must be <a href='http://x'>placarded</a> and\n  marked &amp; labelled<br>before transport", true);
			text.Measure(g);
			text.Draw(g);
			surface.Flush();

			string lines = "";
			for (int i = 0; i < text.Lines.Size; i++)
			{
				Line line = text.Lines[i];
				Assert.True(line.ActiveWidth <= 120);
				for (int u = 0; u < line.Units.Size; u++)
				{
					Word word = line.Units[u] as Word;
					for (int b = 0; word != null && b < word.Bricks.Size; b++)
					{
						Brick brick = word.Bricks[b];
						// Each brick is written with "*" for bold and "@" for a hyperlink,
						// separators as one space, and each line ends in "|" when Wrapped and "/"
						// otherwise.
						lines += (brick.Style.Font.Bold ? "*" : "") + (brick.Hyperlink != null ? "@" : "") + new string(brick.Text.Buffer, 0, brick.Text.Size);
					}
					lines += line.Units[u] is Separator ? " " : "";
				}
				lines += line.Wrapped ? "|" : "/";
			}
			Assert.True(text.Lines.Size >= 4, lines);
			Assert.StartsWith("Hazardous ", lines);
			Assert.Contains(" *materials ", " " + lines.Replace("/", " "));
			Assert.Contains("@placarded", lines);
			Assert.Contains(" & ", lines.Replace("/", " "));
			// The newline and the two spaces after "and" collapse into a single separator.
			Assert.DoesNotContain("  ", lines);
			Assert.EndsWith("labelled |before transport/", lines);
			Assert.True(Inked(bitmap, 10, 10, 130, (int)(10 + text.Height)));
			// Nothing is drawn right of x 135, a few pixels past left 10 plus width 120, nor more
			// than two pixels below the text's height.
			Assert.False(Inked(bitmap, 135, 0, 300, 200));
			Assert.False(Inked(bitmap, 0, (int)(12 + text.Height), 300, 200));
		}
	}
}
