internal static unsafe partial class Module1
{
    internal static unsafe void MgObjectFactoryBaseVector_PushBack(std.MgObjectFactoryBaseVector* vector, OdMgObjectFactoryBase** _Val)
    {
        // This vector uses the same three-pointer layout as the handle vector: first at 0, last at
        // 4, capacity end at 8.
        uint last = (uint)(*((int*)((byte*)vector + 0x4)));
        // If _Val points into the vector itself, its index is saved, because reserving may move
        // the buffer.
        if ((nuint)_Val < last && (uint)(*((int*)vector)) <= (nuint)_Val)
        {
            // The byte distance divided by 4 gives the index; for example, 8 bytes from first is
            // element 2.
            nint index = ((nint)_Val - *((int*)vector)) >> 2;
            if ((int)last == *((int*)((byte*)vector + 0x8)))
            {
                MgObjectFactoryVector_Reserve(vector, 0x1u);
            }
            // The source element is re-read through the current first pointer after any reserve.
            OdMgObjectFactoryBase** source = (OdMgObjectFactoryBase**)(index * 0x4 + *((int*)vector));
            OdMgObjectFactoryBase** destination = *((OdMgObjectFactoryBase***)((byte*)vector + 0x4));
            OdMgObjectFactoryBase** place = destination;
            bool constructed = false;
            try
            {
                // Copies only the 32-bit factory pointer; the factory object itself is neither
                // copied nor reference-counted.
                if (destination != null)
                {
                    *((int*)destination) = *((int*)source);
                }
                // The end pointer then advances by one 4-byte slot.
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
            // Here _Val lies outside the buffer, so it is read directly even after a reserve.
            if ((int)last == *((int*)((byte*)vector + 0x8)))
            {
                MgObjectFactoryVector_Reserve(vector, 0x1u);
            }
            OdMgObjectFactoryBase** destination = *((OdMgObjectFactoryBase***)((byte*)vector + 0x4));
            OdMgObjectFactoryBase** place = destination;
            bool constructed = false;
            try
            {
                if (destination != null)
                {
                    *((int*)destination) = *((int*)_Val);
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
