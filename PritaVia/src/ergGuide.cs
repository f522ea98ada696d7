/*
 * Holds three strings set in order by the constructor, each also readable through a lowercase
 * get-only property that returns the matching field.
 */
namespace PritaVia
{
    public struct ergGuide
    {
        public string GuideNumber, IntSequence, TextSequence;
        public ergGuide(string guideNumber, string intSequence, string textSequence)
        {
            GuideNumber = guideNumber;
            IntSequence = intSequence;
            TextSequence = textSequence;
        }
        public string guideNumber { get { return GuideNumber; } }
        public string intSequence { get { return IntSequence; } }
        public string textSequence { get { return TextSequence; } }
    }
}
