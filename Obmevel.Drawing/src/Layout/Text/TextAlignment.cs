/*
 * The four horizontal alignments a line of text can take.
 */
namespace Obmevel.Drawing.Layout.Text
{
    public enum TextAlignment
    {
        Left,
        Center,
        Right,
        Justify
    }
}
