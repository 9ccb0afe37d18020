internal static unsafe partial class Module1
{
    /// <summary>
    /// Forwards the byte count s unchanged to odrxAlloc and returns its pointer.
    /// </summary>
    internal static unsafe void* fhr(uint s)
    {
        return odrxAlloc(s);
    }
}
