// Stand-in for the Bulb library's LedBulb control (not served by any registry here):
// a round LED, lit in Color when On, dark (a darkened Color) when not; setting
// either repaints it. It allows a transparent BackColor, as the designer code sets.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Bulb
{
    public class LedBulb : Control
    {
        private bool _on = true;
        private Color _color = Color.FromArgb(153, 255, 54);

        public LedBulb()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor
                | ControlStyles.UserPaint
                | ControlStyles.AllPaintingInWmPaint
                | ControlStyles.OptimizedDoubleBuffer
                | ControlStyles.ResizeRedraw, true);
        }

        public bool On
        {
            get { return _on; }
            set
            {
                if (_on == value)
                    return;
                _on = value;
                Invalidate();
            }
        }

        public Color Color
        {
            get { return _color; }
            set
            {
                if (_color == value)
                    return;
                _color = value;
                Invalidate();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            int diameter = Math.Min(ClientSize.Width, ClientSize.Height) - 2;
            if (diameter <= 0)
                return;

            var bounds = new Rectangle(
                (ClientSize.Width - diameter) / 2,
                (ClientSize.Height - diameter) / 2,
                diameter,
                diameter);
            Color fill = _on ? _color : Darken(_color, 0.35);

            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            using (var brush = new SolidBrush(fill))
            using (var pen = new Pen(Darken(_color, 0.5)))
            {
                e.Graphics.FillEllipse(brush, bounds);
                e.Graphics.DrawEllipse(pen, bounds);
            }
        }

        private static Color Darken(Color color, double factor)
        {
            return Color.FromArgb(
                color.A,
                (int)(color.R * factor),
                (int)(color.G * factor),
                (int)(color.B * factor));
        }
    }
}
