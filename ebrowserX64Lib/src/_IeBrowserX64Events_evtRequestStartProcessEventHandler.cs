/*
 * Delegate taking one uri string marshaled as BSTR and excluded from COM export.
 */
namespace ebrowserX64Lib
{
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void _IeBrowserX64Events_evtRequestStartProcessEventHandler([In, MarshalAs(UnmanagedType.BStr)] string uri);
}
