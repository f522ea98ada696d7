// Stand-in for the BarcodeProfessional barcode library: keeps the settings the bill of lading sets
// and hands the encoding and drawing of the barcode image to ZXing.Net.
using System;
using System.Drawing;
using ZXing;
using ZXing.Common;
using ZXing.Rendering;

namespace Neodynamic.WinControls.BarcodeProfessional
{
	/// <summary>
	/// The barcode kinds the callers choose.
	/// </summary>
	public enum Symbology
	{
		Code128,
		DataMatrix
	}

	public class BarcodeProfessional
	{
		private static string licenseOwner;
		private static string licenseKey;

		private Symbology symbology = Symbology.Code128;
		private string code = "";
		private double barHeight = 1;
		private double barWidth = 0.01;
		private double quietZoneWidth = 0;
		private bool displayCode = true;

		/// <summary>
		/// Kept only; this stand-in asks for no licence.
		/// </summary>
		public static string LicenseOwner
		{
			get { return licenseOwner; }
			set { licenseOwner = value; }
		}

		public static string LicenseKey
		{
			get { return licenseKey; }
			set { licenseKey = value; }
		}

		public Symbology Symbology
		{
			get { return symbology; }
			set { symbology = value; }
		}

		/// <summary>
		/// The text the barcode holds.
		/// </summary>
		public string Code
		{
			get { return code; }
			set { code = value; }
		}

		/// <summary>
		/// Height of the bars, in inches.
		/// </summary>
		public double BarHeight
		{
			get { return barHeight; }
			set { barHeight = value; }
		}

		/// <summary>
		/// Width of the narrowest bar (the module), in inches.
		/// </summary>
		public double BarWidth
		{
			get { return barWidth; }
			set { barWidth = value; }
		}

		/// <summary>
		/// Blank margin on each side, in inches.
		/// </summary>
		public double QuietZoneWidth
		{
			get { return quietZoneWidth; }
			set { quietZoneWidth = value; }
		}

		/// <summary>
		/// Whether the code is written under a linear barcode.
		/// </summary>
		public bool DisplayCode
		{
			get { return displayCode; }
			set { displayCode = value; }
		}

		/// <summary>
		/// Draws the barcode for Code on a white image of the given size in inches at the given
		/// resolution, centred, with modules BarWidth wide and bars up to BarHeight high, each cut
		/// down to fit. Throws when Code cannot be written in the chosen symbology.
		/// </summary>
		public Image GetBarcodeImage(float dpi, SizeF size)
		{
			int width = (int)Math.Round(size.Width * dpi);
			int height = (int)Math.Round(size.Height * dpi);
			int module = Math.Max(1, (int)Math.Round(barWidth * dpi));

			BarcodeWriter writer = new BarcodeWriter();
			writer.Format = symbology == Symbology.DataMatrix ? BarcodeFormat.DATA_MATRIX : BarcodeFormat.CODE_128;
			writer.Options = new EncodingOptions();
			writer.Options.Margin = barWidth > 0 ? (int)Math.Round(quietZoneWidth / barWidth) : 0;
			writer.Options.PureBarcode = !displayCode;
			writer.Options.Width = 1;
			writer.Options.Height = 1;
			((BitmapRenderer)writer.Renderer).TextFont = new Font("Arial", 10f * dpi / 96f);

			// The smallest symbol gives the number of modules across.
			BitMatrix smallest = writer.Encode(code);
			writer.Options.Width = Math.Min(width, smallest.Width * module);
			if (symbology == Symbology.DataMatrix)
				writer.Options.Height = Math.Min(height, smallest.Height * module);
			else
				writer.Options.Height = Math.Min(height, (int)Math.Round(barHeight * dpi));

			Bitmap image = new Bitmap(width, height);
			image.SetResolution(dpi, dpi);
			using (Bitmap barcode = writer.Write(code))
			using (Graphics g = Graphics.FromImage(image))
			{
				barcode.SetResolution(dpi, dpi);
				g.Clear(Color.White);
				g.DrawImageUnscaled(barcode, (width - barcode.Width) / 2, (height - barcode.Height) / 2);
			}
			return image;
		}
	}
}
