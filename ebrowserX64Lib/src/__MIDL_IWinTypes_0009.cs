/*
 * Union whose hInproc and hRemote ints both sit at offset zero, so writing either overwrites the
 * other.
 */
namespace ebrowserX64Lib
{
    using System.Runtime.InteropServices;

    [StructLayout(LayoutKind.Explicit, Pack=4)]
    public struct __MIDL_IWinTypes_0009
    {
        [FieldOffset(0)]
        public int hInproc;
        [FieldOffset(0)]
        public int hRemote;
    }
}
