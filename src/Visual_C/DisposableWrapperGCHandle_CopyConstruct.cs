internal static unsafe partial class Module1
{
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe DisposableWrapperGCHandle* DisposableWrapperGCHandle_CopyConstruct(DisposableWrapperGCHandle* slot, DisposableWrapperGCHandle* r)
    {
        nint sourcePointer = new System.IntPtr(*((int*)r));
        System.IntPtr copy;
        System.Runtime.InteropServices.GCHandle sourceHandle = (System.Runtime.InteropServices.GCHandle)sourcePointer;
        // Allocates a new, independent handle to the same target instead of copying the handle
        // value, so each slot can be freed on its own without invalidating the other.
        copy = (System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(sourceHandle.Target);
        *((int*)slot) = (int)copy;
        return slot;
    }
}
