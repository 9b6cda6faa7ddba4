/*
 * Delegate taking a 64-bit hwnd plus three floats: width, height and yOffset.
 */
namespace ebrowserX64Lib
{
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void _IeBrowserX64Events_evtUpdateViewCubeWidgetEventHandler([In] long hwnd, [In] float width, [In] float height, [In] float yOffset);
}
