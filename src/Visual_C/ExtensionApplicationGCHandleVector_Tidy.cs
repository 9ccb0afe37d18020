internal static unsafe partial class Module1
{
    internal static unsafe void ExtensionApplicationGCHandleVector_Tidy(std.ExtensionApplicationGCHandleVector* vector)
    {
        // A null first pointer means no buffer exists, so only the three pointers are reset.
        if (*((int*)vector) != 0x0)
        {
            // ContainerBase0_OrphanAll runs before any element or storage is released.
            ContainerBase0_OrphanAll((std._Container_base0*)vector);
            ExtensionApplicationGCHandle* end = *((ExtensionApplicationGCHandle**)((byte*)vector + 0x4));
            ExtensionApplicationGCHandle* current = *((ExtensionApplicationGCHandle**)vector);
            if (current != end)
            {
                do
                {
                    nint handlePointer = new System.IntPtr(*((int*)current));
                    System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handlePointer;
                    // Every live handle between first and last is freed before the buffer is
                    // deleted, so no handle outlives its slot.
                    handle.Free();
                    *((int*)current) = 0x0;
                    current = (ExtensionApplicationGCHandle*)((byte*)current + 0x4);
                }
                while (current != end);
            }
            // After the buffer is released, first, last and end are all zeroed, leaving an empty
            // vector that can be reused.
            delete(*((void**)vector));
        }
        *((int*)vector) = 0x0;
        *((int*)((byte*)vector + 0x4)) = 0x0;
        *((int*)((byte*)vector + 0x8)) = 0x0;
    }
}
