/*
 * Builds PDF documents with the Obmevel library, writes them to temporary files and checks the
 * output with the poppler command-line tools and qpdf, plus pixel samples from a rendered page.
 * Run launches each tool and fails the test on a non-zero exit. Save supplies the file path that
 * the tools read. Render reuses that path as the prefix of its PNG. Dark then probes the rendered
 * bitmap.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Text.RegularExpressions;
using Obmevel.Drawing;
using Obmevel.PDF;
using Xunit;

namespace PritaVia.Tests
{
	public class ObmevelTests
	{
		/// <summary>
		/// Reads all standard output before WaitForExit, so a tool that fills the redirected pipe
		/// cannot block the wait. The failure message carries the command line and its output.
		/// </summary>
		internal static string Run(string tool, string arguments)
		{
			ProcessStartInfo start = new ProcessStartInfo(tool, arguments);
			start.UseShellExecute = false;
			start.RedirectStandardOutput = true;
			Process process = Process.Start(start);
			string output = process.StandardOutput.ReadToEnd();
			process.WaitForExit();
			Assert.True(process.ExitCode == 0, tool + " " + arguments + ": " + output);
			return output;
		}

		static string Save(Document document)
		{
			string path = Path.GetTempFileName();
			document.Generate(path);
			return path;
		}

		static Bitmap Render(string path, int page)
		{
			// At 72 dpi one PDF point is one pixel, so drawing coordinates can be probed directly.
			// -singlefile names the output path + ".png" with no page suffix, which is the name
			// the next line opens.
			Run("pdftoppm", "-r 72 -png -singlefile -f " + page + " -l " + page + " " + path + " " + path);
			return new Bitmap(path + ".png");
		}

		// Any pixel at most one away is darker than mid grey.
		static bool Dark(Bitmap bitmap, int x, int y)
		{
			for (int i = -1; i <= 1; i++)
			{
				for (int j = -1; j <= 1; j++)
				{
					// Reads x±1 and y±1, so the probe must lie at least one pixel inside the
					// bitmap edges.
					Color color = bitmap.GetPixel(x + i, y + j);
					// 384 is 3 × 128, a mid grey summed over the three channels.
					if (color.R + color.G + color.B < 384)
					{
						return true;
					}
				}
			}
			return false;
		}

		[Theory]
		[InlineData(false)]
		[InlineData(true)]
		public void TwoPageDocumentPassesCheckersAndReadsBackInPlace(bool packed)
		{
			Document document = new Document();
			// Both switches follow one flag, so the theory runs once on plain output and once on
			// packed output.
			document.Options.Compress = packed;
			document.Options.Encode = packed;
			Page page = document.Pages.AddPage();
			Obmevel.PDF.Operators.Graphics g = page.Graphics;
			g.Brush = new SolidBrush(Color.Black);
			g.Pen = new Pen(Color.Black, 1);
			g.Font = new Font("arial", 15, FontStyle.Bold);
			g.DrawString(72, 72, "BILL OF LADING");
			g.Font = new Font("times new roman", 10);
			// Parentheses and a backslash must be escaped in PDF string syntax. The pdftotext
			// match below checks that they read back unchanged.
			g.DrawString(72, 100, "Shipper (Acme) \\ Co.", false);
			g.Font = new Font("courier new", 10, FontStyle.Italic);
			g.DrawString(72, 120, "UN1203 Gasoline");
			g.DrawLine(72, 140, 540, 140);
			g.DrawRectangle(72, 150, 100, 20);
			g.DrawRectangle(72, 180, 200, 12, PaintMode.Copy);
			g.DrawRectangle(300, 180, 200, 12, PaintMode.Invert);
			g.Brush = new SolidBrush(Color.White);
			g.Font = new Font("arial", 8, FontStyle.Bold);
			g.DrawString(80, 181, "SHIP FROM");
			g.Brush = new SolidBrush(Color.Black);
			g.DrawEllipse(72, 210, 40, 20);
			g.DrawPolygon(new PointF[] { new PointF(150, 210), new PointF(190, 210), new PointF(170, 240) });
			g.DrawRoundRect(220, 210, 50, 50, 10, 10);
			Bitmap image = new Bitmap(20, 20);
			System.Drawing.Graphics.FromImage(image).Clear(Color.Red);
			System.Drawing.Graphics.FromImage(image).FillRectangle(Brushes.Lime, 10, 0, 10, 20);
			g.DrawImage(image, 300, 210, 40, 40, Color.FromArgb(0, 255, 0));
			g.DrawImage(image, 360, 210, 40, 40);
			// A target with parentheses tests escaping in the link annotation.
			g.StartHyperlink("http://example.com/a(b)");
			g.DrawString(72, 280, "example.com", false);
			g.EndHyperlink();
			g.RotateAxes(0, 0, 90);
			g.Flush();
			page = document.Pages.AddPage();
			page.Graphics.Brush = new SolidBrush(Color.Black);
			page.Graphics.Font = new Font("tahoma", 10, FontStyle.Bold);
			page.Graphics.DrawString(72, 72, "SUPPLEMENT");
			string path = Save(document);

			Assert.Matches("Pages: +2\n", Run("pdfinfo", path));
			Run("qpdf", "--check " + path);
			string first = Run("pdftotext", "-layout -f 1 -l 1 " + path + " -");
			// Whitespace runs stand between the items, so only their order on the page is checked,
			// not their spacing.
			Assert.Matches("BILL OF LADING\\s+Shipper \\(Acme\\) \\\\ Co.\\s+UN1203 Gasoline\\s+SHIP FROM\\s+example.com", first);
			Assert.Contains("SUPPLEMENT", Run("pdftotext", "-layout -f 2 -l 2 " + path + " -"));
			// The escaped target must appear literally in the file bytes, in both the plain and
			// the packed run.
			Assert.Contains("/URI (http://example.com/a\\(b\\))", File.ReadAllText(path));
			Bitmap shown = Render(path, 1);
			// (150,186) and (400,186) lie inside the two 12-point bars drawn at y 180, and
			// (400,175) lies just above the second. This assumes y grows downward, as image rows
			// do.
			Assert.True(Dark(shown, 150, 186));
			Assert.True(Dark(shown, 400, 186));
			Assert.False(Dark(shown, 400, 175));
			Assert.True(Dark(shown, 92, 210));
			Assert.True(Dark(shown, 170, 210));
			// The first image spans x 300 to 340, so 310 hits its red half. At 330 the lime half
			// is expected to show the white page, given the colour passed to the first DrawImage.
			// The second image keeps lime at 390.
			Assert.Equal(Color.FromArgb(255, 0, 0), shown.GetPixel(310, 230));
			Assert.Equal(Color.FromArgb(255, 255, 255), shown.GetPixel(330, 230));
			Assert.Equal(Color.FromArgb(0, 255, 0), shown.GetPixel(390, 230));
		}

		[Fact]
		public void XrefOffsetsAndSizeMatchTheWrittenBytes()
		{
			Document document = new Document();
			document.Options.Compress = true;
			Page page = document.Pages.AddPage();
			page.Graphics.Brush = new SolidBrush(Color.Black);
			page.Graphics.Font = new Font("arial", 10);
			page.Graphics.DrawString(72, 72, "Déjà vu");
			page.Graphics.DrawImage(new Bitmap(30, 30), 72, 100, 30, 30);
			byte[] bytes = document.Generate().ToArray();
			char[] chars = new char[bytes.Length];
			for (int i = 0; i < bytes.Length; i++)
			{
				// Each byte maps to one char, so string indices equal byte offsets even for
				// compressed or non-ASCII content.
				chars[i] = (char)bytes[i];
			}
			string file = new string(chars);

			int start = Int32.Parse(Regex.Match(file, "startxref\n(\\d+)\n%%EOF$").Groups[1].Value);
			Assert.StartsWith("xref\n0 ", file.Substring(start));
			// Each entry is 20 bytes: 10 digits, space, 5 digits, space, flag, space, newline.
			MatchCollection entries = Regex.Matches(file.Substring(start), "(\\d{10}) (\\d{5}) ([nf]) \n");
			Assert.Contains("/Size " + entries.Count + "\n", file);
			// Entry 0 must be the free-list head.
			Assert.Equal("0000000000 65535 f", entries[0].Value.Trim());
			for (int i = 1; i < entries.Count; i++)
			{
				Assert.Equal(entries[0].Index + 20 * i, entries[i].Index);
				// Entry i's offset must land exactly on "i 0 obj\n".
				Assert.StartsWith(i + " 0 obj\n", file.Substring(Int32.Parse(entries[i].Groups[1].Value)));
			}
		}

		[Fact]
		public void TextWidthsAndCharactersMatchWhatTheViewerReads()
		{
			// The three arrays are parallel and indexed together.
			string[] families = { "arial", "arial", "times new roman", "times new roman", "courier new", "DejaVu Sans" };
			FontStyle[] styles = { FontStyle.Regular, FontStyle.Bold, FontStyle.Regular, FontStyle.Bold | FontStyle.Italic, FontStyle.Bold, FontStyle.Regular };
			string[] words = { "Wagon€5", "Hazmat", "Déjà", "Œuvre“", "UN1203", "Placard" };
			float[] widths = new float[words.Length];
			Document document = new Document();
			Obmevel.PDF.Operators.Graphics g = document.Pages.AddPage().Graphics;
			g.Brush = new SolidBrush(Color.Black);
			for (int i = 0; i < words.Length; i++)
			{
				g.Font = new Font(families[i], 11, styles[i]);
				g.DrawString(100, 100 + 30 * i, words[i]);
				widths[i] = g.StringWidth(words[i]);
			}
			string path = Save(document);

			// Expects DejaVu Sans to be embedded as TrueType with WinAnsi encoding.
			Assert.Matches("DejaVuSans +TrueType +WinAnsi +yes", Run("pdffonts", path));
			string boxes = Run("pdftotext", "-bbox " + path + " -");
			for (int i = 0; i < words.Length; i++)
			{
				Match box = Regex.Match(boxes, "xMin=\"([\\d.]+)\" yMin=\"[\\d.]+\" xMax=\"([\\d.]+)\" yMax=\"[\\d.]+\">" + words[i] + "</word>");
				Assert.True(box.Success, words[i] + " not in " + boxes);
				// xUnit rounds both values to one decimal before comparing, so the word must start
				// at x 100 and end at 100 plus its measured width.
				Assert.Equal(100.0, Double.Parse(box.Groups[1].Value), 1);
				Assert.Equal(100.0 + widths[i], Double.Parse(box.Groups[2].Value), 1);
			}
		}

		[Fact]
		public void Ascii85EncodesGroupsZerosAndTheLastPartialGroup()
		{
			byte[] data = System.Text.Encoding.ASCII.GetBytes("Man \0\0\0\0sure.M");
			// "Man " becomes 9jqo^, the four zero bytes become the single z, and "sure" becomes
			// F*2M7. The two-byte tail ".M" gives three characters, and ~> closes the output.
			Assert.Equal("9jqo^zF*2M7/kl~>", System.Text.Encoding.ASCII.GetString(new Obmevel.Encoding.Ascii85.Encoder().Encode(data)));
		}

		[Fact]
		public void EncryptedDocumentOpensWithoutPassword()
		{
			Document document = new Document();
			// Encryption with no password set must still let qpdf and pdftotext read the file.
			document.Options.Encrypt = true;
			document.Options.Compress = true;
			Page page = document.Pages.AddPage();
			page.Graphics.Brush = new SolidBrush(Color.Black);
			page.Graphics.Font = new Font("arial", 10);
			page.Graphics.StartHyperlink("http://example.com");
			page.Graphics.DrawString(72, 72, "Emergency response");
			string path = Save(document);

			Run("qpdf", "--check " + path);
			Assert.Contains("Encrypted:       yes", Run("pdfinfo", path));
			Assert.Contains("Emergency response", Run("pdftotext", path + " -"));
		}
	}
}
