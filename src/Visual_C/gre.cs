internal static unsafe partial class Module1
{
    internal static unsafe void gre(std.eu* vector, ev* _First, ev* _Last)
    {
        ev* current = _First;
        if (_First != _Last)
        {
            do
            {
                nint handlePointer = new System.IntPtr(*((int*)current));
                System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handlePointer;
                handle.Free();
                *((int*)current) = 0x0;
                current = (ev*)((byte*)current + 0x4);
            }
            while (current != _Last);
        }
    }
}
