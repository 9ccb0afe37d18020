internal static unsafe partial class Module1
{
    internal static unsafe void ExtensionApplicationGCHandleAllocator_ConstructValue(std.ExtensionApplicationGCHandleAllocator* _Alval, ExtensionApplicationGCHandle* _Pdest, ExtensionApplicationGCHandle* _Src)
    {
        ExtensionApplicationGCHandle* place = _Pdest;
        bool constructed = false;
        try
        {
            // A null destination skips construction but still counts as success, matching
            // placement-new behavior.
            if (_Pdest != null)
            {
                nint sourcePointer = new System.IntPtr(*((int*)_Src));
                System.Runtime.InteropServices.GCHandle sourceHandle = (System.Runtime.InteropServices.GCHandle)sourcePointer;
                // A fresh handle to the source's target is allocated, so the destination owns its
                // own handle and the source slot is left untouched.
                System.IntPtr copy = (System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(sourceHandle.Target);
                *((int*)_Pdest) = (int)copy;
            }
            constructed = true;
        }
        finally
        {
            // This is reached with constructed still false only if Alloc threw; the no-op
            // placement delete runs and the exception then propagates.
            if (!constructed)
            {
                delete(place, _Pdest);
            }
        }
    }
}
