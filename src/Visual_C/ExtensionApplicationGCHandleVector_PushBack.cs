internal static unsafe partial class Module1
{
    internal static unsafe void ExtensionApplicationGCHandleVector_PushBack(std.ExtensionApplicationGCHandleVector* vector, ExtensionApplicationGCHandle* _Val)
    {
        // The vector stores three 32-bit pointers: the first element at offset 0, one past the
        // last at offset 4, and the end of capacity at offset 8.
        uint last = (uint)(*((int*)((byte*)vector + 0x4)));
        // Checks whether _Val points into this vector's own elements, because reserving may move
        // the buffer and leave _Val pointing at freed storage.
        if ((nuint)_Val < last && (uint)(*((int*)vector)) <= (nuint)_Val)
        {
            // The position is saved as an element index, the byte distance divided by 4; for
            // example, _Val 12 bytes past first gives index 3.
            nint index = ((nint)_Val - *((int*)vector)) >> 2;
            // When the buffer is full, that is when last equals the capacity end, it is grown
            // before the write.
            if ((int)last == *((int*)((byte*)vector + 0x8)))
            {
                GCHandleVector_Reserve(vector, 0x1u);
            }
            // The source is recomputed from the saved index against the first pointer, which may
            // be new after the reserve.
            ExtensionApplicationGCHandle* source = (ExtensionApplicationGCHandle*)(index * 0x4 + *((int*)vector));
            ExtensionApplicationGCHandle* destination = *((ExtensionApplicationGCHandle**)((byte*)vector + 0x4));
            ExtensionApplicationGCHandle* place = destination;
            bool constructed = false;
            try
            {
                // A fresh handle to the same target is stored at the old end; a null end pointer
                // skips the copy.
                if (destination != null)
                {
                    nint sourcePointer = new System.IntPtr(*((int*)source));
                    System.Runtime.InteropServices.GCHandle sourceHandle = (System.Runtime.InteropServices.GCHandle)sourcePointer;
                    System.IntPtr copy = (System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(sourceHandle.Target);
                    *((int*)destination) = (int)copy;
                }
                // Only after this point is the end pointer advanced by one 4-byte slot; if Alloc
                // throws, the vector size stays unchanged.
                constructed = true;
            }
            finally
            {
                if (!constructed)
                {
                    delete(place, destination);
                }
            }
            *((int*)((byte*)vector + 0x4)) += 0x4;
        }
        else
        {
            // Here _Val lies outside the buffer, so it stays valid across a reserve and is read
            // directly.
            if ((int)last == *((int*)((byte*)vector + 0x8)))
            {
                GCHandleVector_Reserve(vector, 0x1u);
            }
            void* destination = *((void**)((byte*)vector + 0x4));
            ExtensionApplicationGCHandle* place = (ExtensionApplicationGCHandle*)destination;
            bool constructed = false;
            try
            {
                if (destination != null)
                {
                    nint sourcePointer = new System.IntPtr(*((int*)_Val));
                    System.Runtime.InteropServices.GCHandle sourceHandle = (System.Runtime.InteropServices.GCHandle)sourcePointer;
                    System.IntPtr copy = (System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(sourceHandle.Target);
                    *((int*)destination) = (int)copy;
                }
                constructed = true;
            }
            finally
            {
                if (!constructed)
                {
                    delete(place, destination);
                }
            }
            *((int*)((byte*)vector + 0x4)) += 0x4;
        }
    }
}
