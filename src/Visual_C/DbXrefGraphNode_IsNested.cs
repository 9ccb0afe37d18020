internal static unsafe partial class Module1
{
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool DbXrefGraphNode_IsNested(OdDbXrefGraphNode* node)
    {
        // True when bit 0x10 of the flag byte at offset 8 is clear, false when it is set.
        return (byte)(*((byte*)node + 0x8) & 0x10) != 0x10;
    }
}
