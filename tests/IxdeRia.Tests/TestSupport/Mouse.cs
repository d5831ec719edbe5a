using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;

namespace IxdeRia.Tests
{
    // The user's hand on the mouse, through the X server's XTEST extension (libxtst6): drags and clicks at screen points
    // reach the program as real input, drag and drop included. They are played on their own thread while this one pumps
    // the program's messages, and are over when the call returns.
    static class Mouse
    {
        [DllImport("libX11.so.6")] static extern IntPtr XOpenDisplay(IntPtr name);
        [DllImport("libX11.so.6")] static extern int XCloseDisplay(IntPtr display);
        [DllImport("libX11.so.6")] static extern int XFlush(IntPtr display);
        [DllImport("libXtst.so.6")] static extern int XTestFakeMotionEvent(IntPtr display, int screen, int x, int y, ulong delay);
        [DllImport("libXtst.so.6")] static extern int XTestFakeButtonEvent(IntPtr display, uint button, bool press, ulong delay);

        // presses the left button at one point, moves away and then to the other in small steps, and lets go
        public static void Drag(Point from, Point to)
        {
            Play(d => new Action[] {
                () => XTestFakeMotionEvent(d, -1, from.X, from.Y, 0),
                () => XTestFakeButtonEvent(d, 1, true, 0),
                () => XTestFakeMotionEvent(d, -1, from.X + 10, from.Y + 5, 0),
                () => XTestFakeMotionEvent(d, -1, to.X - 6, to.Y - 6, 0),
                () => XTestFakeMotionEvent(d, -1, to.X - 4, to.Y - 4, 0),
                () => XTestFakeMotionEvent(d, -1, to.X - 2, to.Y - 2, 0),
                () => XTestFakeMotionEvent(d, -1, to.X, to.Y, 0),
                () => XTestFakeButtonEvent(d, 1, false, 0) });
        }

        public static void Click(Point at, MouseButtons button = MouseButtons.Left)
        {
            uint nButton = button == MouseButtons.Right ? 3u : 1u;
            Play(d => new Action[] {
                () => XTestFakeMotionEvent(d, -1, at.X, at.Y, 0),
                () => XTestFakeButtonEvent(d, nButton, true, 0),
                () => XTestFakeButtonEvent(d, nButton, false, 0) });
        }

        private static void Play(Func<IntPtr, Action[]> steps)
        {
            var hand = new Thread(() =>
            {
                IntPtr display = XOpenDisplay(IntPtr.Zero);
                foreach (Action step in steps(display))
                {
                    step();
                    XFlush(display);
                    Thread.Sleep(200);
                }
                XCloseDisplay(display);
            }) { IsBackground = true };
            hand.Start();
            Ui.WaitFor(() => !hand.IsAlive);
        }
    }
}
