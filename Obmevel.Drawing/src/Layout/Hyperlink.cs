namespace Obmevel.Drawing.Layout
{
    /// <summary>
    /// The target of a link; runs that share one Hyperlink object form one link.
    /// </summary>
    public class Hyperlink
    {
        private string _href;

        public Hyperlink(string href)
        {
            _href = href;
        }

        public string HRef
        {
            get { return _href; }
        }
    }
}
