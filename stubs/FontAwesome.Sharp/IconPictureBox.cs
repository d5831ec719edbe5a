// Stand-in for the FontAwesome.Sharp library (not served by any registry here):
// a PictureBox whose Image is the placeholder icon (see FormsIconHelper), remade
// whenever IconChar, IconColor, IconFont or IconSize is set.
using System.Drawing;
using System.Windows.Forms;

namespace FontAwesome.Sharp
{
    /// <summary>
    /// Shows, centered, the bitmap ToBitmap draws from the icon, color and size, redrawn with the
    /// old one disposed on each property set; IconFont is stored but not used in drawing.
    /// </summary>
    public class IconPictureBox : PictureBox
    {
        private IconChar _iconChar;
        private Color _iconColor = Color.Black;
        private IconFont _iconFont = IconFont.Auto;
        private int _iconSize = 48;
        private Image _iconImage;

        public IconPictureBox()
        {
            SizeMode = PictureBoxSizeMode.CenterImage;
            UpdateIconImage();
        }

        public IconChar IconChar
        {
            get { return _iconChar; }
            set { _iconChar = value; UpdateIconImage(); }
        }

        public Color IconColor
        {
            get { return _iconColor; }
            set { _iconColor = value; UpdateIconImage(); }
        }

        public IconFont IconFont
        {
            get { return _iconFont; }
            set { _iconFont = value; UpdateIconImage(); }
        }

        public int IconSize
        {
            get { return _iconSize; }
            set { _iconSize = value; UpdateIconImage(); }
        }

        private void UpdateIconImage()
        {
            Image previous = _iconImage;
            _iconImage = _iconChar.ToBitmap(_iconColor, _iconSize);
            Image = _iconImage;
            previous?.Dispose();
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            if (disposing && _iconImage != null)
            {
                _iconImage.Dispose();
                _iconImage = null;
            }
        }
    }
}
