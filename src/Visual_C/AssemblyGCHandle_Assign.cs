internal static unsafe partial class Module1
{
    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe AssemblyGCHandle* AssemblyGCHandle_Assign(AssemblyGCHandle* slot, System.Reflection.Assembly t)
    {
        // The slot holds the GCHandle value as a 32-bit int; the existing handle is reused and
        // only its target is replaced, so nothing is allocated or freed here.
        nint handlePointer = new System.IntPtr(*((int*)slot));
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handlePointer;
        handle.Target = t;
        return slot;
    }
}
