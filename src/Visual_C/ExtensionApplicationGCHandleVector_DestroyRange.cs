internal static unsafe partial class Module1
{
    internal static unsafe void ExtensionApplicationGCHandleVector_DestroyRange(std.ExtensionApplicationGCHandleVector* vector, ExtensionApplicationGCHandle* _First, ExtensionApplicationGCHandle* _Last)
    {
        ExtensionApplicationGCHandle* current = _First;
        // An empty range, where First equals Last, frees nothing; otherwise every 4-byte slot from
        // First up to, but not including, Last is processed.
        if (_First != _Last)
        {
            do
            {
                nint handlePointer = new System.IntPtr(*((int*)current));
                System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handlePointer;
                // Each handle is freed and its slot zeroed; Last must be reachable from First in
                // 4-byte steps.
                handle.Free();
                *((int*)current) = 0x0;
                current = (ExtensionApplicationGCHandle*)((byte*)current + 0x4);
            }
            while (current != _Last);
        }
    }
}
