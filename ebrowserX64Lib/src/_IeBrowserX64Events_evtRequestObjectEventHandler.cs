/*
 * Delegate taking an int MenuNr and a BSTR-marshaled RequestData string, hidden from COM.
 */
namespace ebrowserX64Lib
{
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void _IeBrowserX64Events_evtRequestObjectEventHandler([In] int MenuNr, [In, MarshalAs(UnmanagedType.BStr)] string RequestData);
}
