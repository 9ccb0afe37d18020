internal static unsafe partial class Module1
{
    internal static unsafe void gsq(std.qz* _Alval, ev* _Pdest)
    {
        nint handlePointer = new System.IntPtr(*((int*)_Pdest));
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handlePointer;
        handle.Free();
        *((int*)_Pdest) = 0x0;
    }
}
