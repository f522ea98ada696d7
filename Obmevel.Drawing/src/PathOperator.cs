using System.Drawing;
using System.Drawing.Drawing2D;

namespace Obmevel.Drawing
{
	/// <summary>
	/// Collects one shape as a GraphicsPath, together with the way it is to be painted.
	/// </summary>
	public class PathOperator
	{
		private PaintMode    _mode;
		private GraphicsPath _path;
		private PointF       _current;

		// Open shapes such as lines and curves are only ever stroked.
		public PathOperator() : this(PaintMode.Stroke)
		{
		}

		public PathOperator(PaintMode mode)
		{
			_mode = mode;
			_path = new GraphicsPath();
			_current = PointF.Empty;
		}

		public PaintMode Mode
		{
			get { return _mode; }
		}

		public GraphicsPath Path
		{
			get { return _path; }
		}

		public void MoveTo(float x, float y)
		{
			_path.StartFigure();
			_current = new PointF(x, y);
		}

		public void LineTo(float x, float y)
		{
			PointF point = new PointF(x, y);
			_path.AddLine(_current, point);
			_current = point;
		}

		public void CurveTo(float x1, float y1, float x2, float y2, float x3, float y3)
		{
			PointF point = new PointF(x3, y3);
			_path.AddBezier(_current, new PointF(x1, y1), new PointF(x2, y2), point);
			_current = point;
		}

		public void ClosePath()
		{
			_path.CloseFigure();
		}
	}
}
