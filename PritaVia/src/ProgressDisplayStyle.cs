/*
 * Defines int-backed progress display styles: an endless mode and four fill directions.
 */
using System.Windows.Forms;

namespace PritaVia
{
    public enum ProgressDisplayStyle : int
    {
        /// <summary>
        /// As the first member, Infinite has value 0, the default.
        /// </summary>
        Infinite,
        LeftToRight,
        RightToLeft,
        BottomToTop,
        TopToBottom
    }
}
