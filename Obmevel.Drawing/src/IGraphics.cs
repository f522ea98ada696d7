using System.Drawing;

namespace Obmevel.Drawing
{
	/// <summary>
	/// A drawing surface the layout code draws through: a System.Drawing surface or a PDF page.
	/// Coordinates are in points, y grows downward from the top.
	/// </summary>
	public interface IGraphics
	{
		GraphicsState State { get; }

		Font Font { get; set; }

		LocalFont LocalFont { get; set; }

		Brush Brush { get; set; }

		Pen Pen { get; set; }

		float CharSpacing { get; set; }

		FontMetrics FontMetrics { get; }

		bool HyperlinkStarted { get; }

		void SaveClip(float left, float top, float width, float height);

		void RestoreClip();

		float CharWidth(char ch);

		void TextPosition(float x, float y);

		void ShiftTextPosition(float shiftX, float shiftY);

		void DrawString(float x, float y, char[] text, int count);

		void StartHyperlink(string href);

		void EndHyperlink();

		void HyperlinkArea(float x, float y, float width, float height);

		void DrawLine(float x1, float y1, float x2, float y2);

		void FillRectangle(float x, float y, float width, float height);

		void DrawImage(Image image, float x, float y, float width, float height);
	}
}
