/*
 * Writes a PDF function that blends through Colors at Positions, with one linear piece for each
 * pair of neighbouring colours. Colors and Positions are read as parallel arrays. Only the
 * interior positions become Bounds, and each piece is encoded onto its full 0..1 domain.
 */
using System.Drawing;

namespace Obmevel.PDF
{
	/// <summary>
	/// Maps 0..1 along a gradient to RGB: a stitching function (type 3) of linear pieces (type
	/// 2), one from each colour to the next, split at the positions between them.
	/// </summary>
	public class LinearGradientFunction : Function
	{
		private Color[] _colors;
		private float[] _positions;

		public Color[] Colors
		{
			get { return _colors; }
			set { _colors = value; }
		}

		public float[] Positions
		{
			get { return _positions; }
			set { _positions = value; }
		}

		protected override void WriteBody(Writer writer)
		{
			Atoms.Array functions = new Atoms.Array();
			Atoms.Array bounds = new Atoms.Array();
			Atoms.Array encode = new Atoms.Array();

			// Red, green and blue at positions 0, 0.4 and 1 give two pieces, Bounds [0.4] and
			// Encode [0 1 0 1]; the first and last positions are never read.
			for (int i = 0; i + 1 < _colors.Length; i++)
			{
				Atoms.Dictionary piece = new Atoms.Dictionary();
				piece.Content.Add(new Atoms.Name("FunctionType"), new Atoms.Integer(2));
				piece.Content.Add(new Atoms.Name("Domain"), Numbers(0f, 1f));
				piece.Content.Add(new Atoms.Name("C0"), Rgb(_colors[i]));
				piece.Content.Add(new Atoms.Name("C1"), Rgb(_colors[i + 1]));
				// N 1 makes the blend between C0 and C1 linear.
				piece.Content.Add(new Atoms.Name("N"), new Atoms.Integer(1));
				functions.Content.Add(piece);

				if (i > 0)
				{
					bounds.Content.Add(new Atoms.Real(_positions[i]));
				}

				encode.Content.Add(new Atoms.Integer(0));
				encode.Content.Add(new Atoms.Integer(1));
			}

			Atoms.Dictionary dictionary = new Atoms.Dictionary();
			dictionary.WrapBound = 1;
			dictionary.Content.Add(new Atoms.Name("FunctionType"), new Atoms.Integer(3));
			dictionary.Content.Add(new Atoms.Name("Domain"), Numbers(0f, 1f));
			dictionary.Content.Add(new Atoms.Name("Functions"), functions);
			dictionary.Content.Add(new Atoms.Name("Bounds"), bounds);
			dictionary.Content.Add(new Atoms.Name("Encode"), encode);
			dictionary.Write(writer);
		}

		private static Atoms.Array Rgb(Color color)
		{
			// Only red, green and blue are written, each scaled from 0..255 to 0..1, so 128
			// becomes about 0.502; alpha is dropped.
			return Numbers(color.R / 255f, color.G / 255f, color.B / 255f);
		}

		internal static Atoms.Array Numbers(params float[] values)
		{
			Atoms.Array array = new Atoms.Array();

			foreach (float value in values)
			{
				array.Content.Add(new Atoms.Real(value));
			}

			return array;
		}
	}
}
