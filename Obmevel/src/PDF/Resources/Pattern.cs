namespace Obmevel.PDF.Resources
{
	/// <summary>
	/// A pattern used as a fill colour; Matrix maps pattern space to the page's default space.
	/// </summary>
	public abstract class Pattern : Resource
	{
		private Obmevel.Drawing.Matrix _matrix = new Obmevel.Drawing.Matrix();

		public Obmevel.Drawing.Matrix Matrix
		{
			get { return _matrix; }
		}

		public override string Category
		{
			get { return "Pattern"; }
		}

		public override string ResourceName
		{
			get { return "P" + _index; }
		}

		protected Atoms.Array MatrixArray()
		{
			return LinearGradientFunction.Numbers(_matrix.M11, _matrix.M12, _matrix.M21, _matrix.M22, _matrix.Dx, _matrix.Dy);
		}
	}
}
