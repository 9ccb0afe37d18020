internal static unsafe partial class Module1
{
    internal static unsafe void ExtensionApplicationGCHandleAllocator_DestroyValue(std.ExtensionApplicationGCHandleAllocator* _Alval, ExtensionApplicationGCHandle* _Pdest)
    {
        nint handlePointer = new System.IntPtr(*((int*)_Pdest));
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handlePointer;
        // Frees the handle held in the slot and zeroes the slot; the slot's own storage is not
        // released here.
        handle.Free();
        *((int*)_Pdest) = 0x0;
    }
}
