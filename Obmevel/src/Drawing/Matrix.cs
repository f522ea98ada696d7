namespace Obmevel.Drawing
{
	/// <summary>
	/// A PDF transformation matrix [M11 M12 M21 M22 Dx Dy]; a new one is the identity.
	/// </summary>
	public class Matrix
	{
		private float _m11 = 1f;
		private float _m12 = 0f;
		private float _m21 = 0f;
		private float _m22 = 1f;
		private float _dx  = 0f;
		private float _dy  = 0f;

		public float M11
		{
			get { return _m11; }
			set { _m11 = value; }
		}

		public float M12
		{
			get { return _m12; }
			set { _m12 = value; }
		}

		public float M21
		{
			get { return _m21; }
			set { _m21 = value; }
		}

		public float M22
		{
			get { return _m22; }
			set { _m22 = value; }
		}

		public float Dx
		{
			get { return _dx; }
			set { _dx = value; }
		}

		public float Dy
		{
			get { return _dy; }
			set { _dy = value; }
		}
	}
}
