/*
 * Sequential, 4-byte-packed struct pairing an int fContext with an overlapping handle union.
 */
namespace ebrowserX64Lib
{
    using System.Runtime.InteropServices;

    [StructLayout(LayoutKind.Sequential, Pack=4)]
    public struct _RemotableHandle
    {
        public int fContext;
        public __MIDL_IWinTypes_0009 u;
    }
}
