/*
 * Base window that replaces the background brush of its Win32 window class with the system
 * window-colour brush. Areas the window has not painted then show that colour.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Interop;

namespace eBrowserStandalone
{
    public class WhiteWpfWindow : Window
    {
        protected const int GCLP_HBRBACKGROUND = -10;
        protected const int COLOR_WINDOW = 5;
        protected const int COLOR_BTNFACE = 15;

        [DllImport("user32.dll", EntryPoint = "SetClassLong")]
        protected static extern uint SetClassLongPtr32(IntPtr hWnd, int nIndex, uint dwNewLong);

        [DllImport("user32.dll", EntryPoint = "SetClassLongPtr")]
        protected static extern IntPtr SetClassLongPtr64(IntPtr hWnd, int nIndex, IntPtr dwNewLong);

        [DllImport("user32.dll", EntryPoint = "GetSysColorBrush")]
        protected static extern IntPtr GetSysColorBrush(int nIndex);

        protected void MakeBackgroundWhite()
        {
            SetClassLongPtr(new WindowInteropHelper(this).Handle, GCLP_HBRBACKGROUND, GetSysColorBrush(COLOR_WINDOW));
        }

        protected static IntPtr SetClassLongPtr(IntPtr hWnd, int nIndex, IntPtr dwNewLong)
        {
            // 32-bit user32 does not export SetClassLongPtr, so a 32-bit process calls
            // SetClassLong with the handle cut to 32 bits.
            if (IntPtr.Size <= 4)
                return new IntPtr((long)SetClassLongPtr32(hWnd, nIndex, (uint)dwNewLong.ToInt32()));
            return SetClassLongPtr64(hWnd, nIndex, dwNewLong);
        }
    }
}
