internal static unsafe partial class Module1
{
    internal static unsafe void MgProgressMeter_Stop(Teigha.Runtime.OdMgProgressMeter* meter)
    {
        // Forwards Stop to the managed ProgressMeter found through the handle at offset 4 of the
        // native object.
        nint handlePointer = new System.IntPtr(*((int*)((byte*)meter + 0x4)));
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handlePointer;
        ((Teigha.Runtime.ProgressMeter)handle.Target).Stop();
    }
}
