internal static unsafe partial class Module1
{
    internal static unsafe ExtensionApplicationGCHandle* ExtensionApplicationGCHandle_Construct(ExtensionApplicationGCHandle* slot, Teigha.Runtime.IExtensionApplication t)
    {
        // Allocates a new GCHandle that keeps the application reachable and stores its value in
        // the slot; Destroy must later free it.
        System.IntPtr handlePointer = (System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(t);
        *((int*)slot) = (int)handlePointer;
        return slot;
    }
}
