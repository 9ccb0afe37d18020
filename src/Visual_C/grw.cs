internal static unsafe partial class Module1
{
    internal static unsafe void grw(std.eu* vector)
    {
        if (*((int*)vector) != 0x0)
        {
            ktz((std._Container_base0*)vector);
            ev* end = *((ev**)((byte*)vector + 0x4));
            ev* current = *((ev**)vector);
            if (current != end)
            {
                do
                {
                    nint handlePointer = new System.IntPtr(*((int*)current));
                    System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handlePointer;
                    handle.Free();
                    *((int*)current) = 0x0;
                    current = (ev*)((byte*)current + 0x4);
                }
                while (current != end);
            }
            delete(*((void**)vector));
        }
        *((int*)vector) = 0x0;
        *((int*)((byte*)vector + 0x4)) = 0x0;
        *((int*)((byte*)vector + 0x8)) = 0x0;
    }
}
