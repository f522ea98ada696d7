/*
 * Carries an image placed in the text, together with the size it should take, its alignment and an
 * optional link, tagged AtomType.Image. All values are fixed at construction and only read
 * afterwards.
 */
using System.Drawing;

namespace Obmevel.Drawing.Layout.Text.Atoms
{
    /// <summary>
    /// An image in the text; a width or height of 0 means the image's own size.
    /// </summary>
    public class ImageAtom : Atom
    {
        private Image          _image;
        private float          _width;
        private float          _height;
        private ImageAlignment _alignment;
        private Hyperlink      _hyperlink;

        /// <summary>
        /// Nothing is checked here: a null image or a negative size is stored as given.
        /// </summary>
        public ImageAtom(Image image, float width, float height, ImageAlignment alignment, Hyperlink hyperlink) : base(AtomType.Image)
        {
            _image     = image;
            _width     = width;
            _height    = height;
            _alignment = alignment;
            _hyperlink = hyperlink;
        }

        public Image InternalImage
        {
            get { return _image; }
        }

        public float Width
        {
            get { return _width; }
        }

        public float Height
        {
            get { return _height; }
        }

        public ImageAlignment Alignment
        {
            get { return _alignment; }
        }

        public Hyperlink Hyperlink
        {
            get { return _hyperlink; }
        }
    }
}
