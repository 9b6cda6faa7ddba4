/*
 * Delegate taking one int state as an in parameter, excluded from COM export.
 */
namespace ebrowserX64Lib
{
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void _IeBrowserX64Events_evtUIstateChangedEventHandler([In] int state);
}
