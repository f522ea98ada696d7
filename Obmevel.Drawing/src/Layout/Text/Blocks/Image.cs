/*
 * A laid-out image unit of type UnitType.Image that holds the drawing image, its alignment and an
 * optional link, all set after construction.
 */
namespace Obmevel.Drawing.Layout.Text.Blocks
{
    /// <summary>
    /// An image unit; Ascent is its top offset within the line.
    /// </summary>
    public class Image : Unit
    {
        /// <summary>
        /// Written with its full name because this class is itself called Image.
        /// </summary>
        private System.Drawing.Image _image;
        private ImageAlignment       _alignment;
        private Hyperlink            _hyperlink;

        public Image() : base(UnitType.Image)
        {
        }

        public System.Drawing.Image InternalImage
        {
            get { return _image; }
            set { _image = value; }
        }

        public ImageAlignment Alignment
        {
            get { return _alignment; }
            set { _alignment = value; }
        }

        public Hyperlink Hyperlink
        {
            get { return _hyperlink; }
            set { _hyperlink = value; }
        }
    }
}
