internal static unsafe partial class Module1
{
    internal static unsafe void StringAllocator_Destroy(OdString* objects, uint numObjects)
    {
        if (0x0u < numObjects)
        {
            // Destroys in reverse order, starting one past the last 4-byte element, so 3 strings
            // are destroyed at offsets 8, 4, then 0; a count of zero does nothing.
            OdString* current = (OdString*)((byte*)objects + (int)(numObjects * 0x4));
            do
            {
                numObjects = (uint)(numObjects - 0x1);
                current = (OdString*)((byte*)current - 0x4);
                String_Destroy(current);
            }
            while (numObjects != 0x0u);
        }
    }
}
