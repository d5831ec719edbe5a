// Stand-in for the FontAwesome.Sharp library (not served by any registry here):
// the Font Awesome font is not to be had, so every icon is drawn as a plain
// filled circle in the icon's colour, in a square bitmap of the icon's size.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace FontAwesome.Sharp
{
    public static class FormsIconHelper
    {
        // Called both ways by the program: IconChar.Fire.ToBitmap(color, size)
        // and FormsIconHelper.ToBitmap(IconChar.Fire, color, size).
        public static Bitmap ToBitmap(this IconChar icon, Color color, int size)
        {
            int side = Math.Max(1, size);
            var bitmap = new Bitmap(side, side);
            using (Graphics g = Graphics.FromImage(bitmap))
            using (var brush = new SolidBrush(color))
            {
                g.Clear(Color.Transparent);
                g.SmoothingMode = SmoothingMode.AntiAlias;
                int margin = side / 8;
                int diameter = Math.Max(1, side - 2 * margin);
                g.FillEllipse(brush, margin, margin, diameter, diameter);
            }
            return bitmap;
        }
    }
}
