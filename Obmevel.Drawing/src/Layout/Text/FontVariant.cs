/*
 * Normal, subscript or superscript; HTMLReader sets the last two for sub and sup.
 */
namespace Obmevel.Drawing.Layout.Text
{
    public enum FontVariant
    {
        Normal,
        Subscript,
        Superscript
    }
}
