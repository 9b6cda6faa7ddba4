using System;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Media;

namespace eBrowser.Widget
{
    /// <summary>
    /// A borderless window without a taskbar entry that shows one EbWidget over the viewer's
    /// native window HostHwnd. Its owner shows and hides it through Visibility, and moves it with
    /// RefreshPosition whenever the viewer's window may have moved or changed size.
    /// </summary>
    public class EbWidgetHost : Window
    {
        /// <summary>
        /// Where the widget sits on the host window: the anchor is a fraction of the host's width
        /// and height (0 is the left or top edge, 1 the right or bottom edge), x and y an offset
        /// from that point, and width by height the widget's size, all in WPF units.
        /// </summary>
        public class WidgetPosition
        {
            public int x;
            public int y;
            public int width;
            public int height;
            public float xAnchor;
            public float yAnchor;
        }

        [StructLayout(LayoutKind.Sequential)]
        private struct RECT
        {
            public int Left;
            public int Top;
            public int Right;
            public int Bottom;
        }

        [DllImport("user32.dll", SetLastError = true)]
        [return: MarshalAs(UnmanagedType.Bool)]
        private static extern bool GetWindowRect(IntPtr hWnd, out RECT lpRect);

        private readonly WidgetPosition _position;
        private readonly Matrix _transform;

        public IntPtr HostHwnd { get; }

        public EbWidget Widget
        {
            get { return Content as EbWidget; }
            set { Content = value; }
        }

        /// <summary>
        /// transform is the device transform of the screen (TransformToDevice); its inverse turns
        /// the host window's pixels into WPF units.
        /// </summary>
        public EbWidgetHost(IntPtr host, WidgetPosition position, Matrix transform)
        {
            HostHwnd = host;
            _position = position;
            _transform = transform;

            WindowStyle = WindowStyle.None;
            ResizeMode = ResizeMode.NoResize;
            ShowInTaskbar = false;
            ShowActivated = false;
        }

        public void RefreshPosition()
        {
            if (!GetWindowRect(HostHwnd, out RECT rect))
                return;

            Matrix toWpf = _transform;
            toWpf.Invert();
            Point topLeft = toWpf.Transform(new Point(rect.Left, rect.Top));
            Point bottomRight = toWpf.Transform(new Point(rect.Right, rect.Bottom));
            double hostWidth = bottomRight.X - topLeft.X;
            double hostHeight = bottomRight.Y - topLeft.Y;

            Left = topLeft.X + _position.xAnchor * hostWidth + _position.x;
            Top = topLeft.Y + _position.yAnchor * hostHeight + _position.y;
            Width = _position.width;
            Height = _position.height;
        }
    }
}
