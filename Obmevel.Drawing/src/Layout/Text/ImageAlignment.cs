namespace Obmevel.Drawing.Layout.Text
{
    /// <summary>
    /// Where an image sits in a line taller or shorter than itself.
    /// </summary>
    public enum ImageAlignment
    {
        Top,
        Middle,
        Bottom
    }
}
