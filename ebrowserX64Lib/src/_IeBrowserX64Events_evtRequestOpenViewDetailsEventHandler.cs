/*
 * Delegate taking xml and xsl strings, both marshaled as BSTR, kept out of COM.
 */
namespace ebrowserX64Lib
{
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void _IeBrowserX64Events_evtRequestOpenViewDetailsEventHandler([In, MarshalAs(UnmanagedType.BStr)] string xml, [In, MarshalAs(UnmanagedType.BStr)] string xsl);
}
