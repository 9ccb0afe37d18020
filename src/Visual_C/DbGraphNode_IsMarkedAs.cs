internal static unsafe partial class Module1
{
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool DbGraphNode_IsMarkedAs(OdDbGraphNode* node, byte flags)
    {
        // True only if every bit of flags is set in the byte at offset 8; flags of 0 always yields
        // true.
        return (byte)(*((byte*)node + 0x8) & flags) == flags;
    }
}
