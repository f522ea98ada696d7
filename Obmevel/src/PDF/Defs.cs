namespace Obmevel.PDF
{
	public class Defs
	{
		//--- Constants ---

		public const float BoldFactor   = 1.15f;  // This constant defines how much bold is the font in contrast with normal style
		public const float ItalicFactor = 0.35f;  // This constant defines the angle of shear, how much is the font italic
	}
}
