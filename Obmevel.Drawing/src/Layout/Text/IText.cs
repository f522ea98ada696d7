namespace Obmevel.Drawing.Layout.Text
{
    /// <summary>
    /// What a reader fills with content: styled runs with their links, and paragraph ends.
    /// </summary>
    public interface IText
    {
        Style Style { get; }

        void AddContent(string text, Style style, Hyperlink hyperlink);

        void AddEOP();
    }
}
