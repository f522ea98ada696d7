using System.Drawing;

namespace Obmevel.PDF.Atoms
{
	/// <summary>
	/// A rectangle as [left bottom right top], i.e. [X Y X+Width Y+Height].
	/// </summary>
	public class Rectangle : Atom
	{
		private RectangleF _value;

		public Rectangle(RectangleF value)
		{
			_value = value;
		}

		public override void Write(Writer writer)
		{
			writer.Write("[");
			writer.Write(_value.X);
			writer.Write(" ");
			writer.Write(_value.Y);
			writer.Write(" ");
			writer.Write(_value.X + _value.Width);
			writer.Write(" ");
			writer.Write(_value.Y + _value.Height);
			writer.Write("]");
		}
	}
}
