internal static unsafe partial class Module1
{
    internal static unsafe void* fhy(uint s)
    {
        // Allocates s bytes through odrxAlloc and returns the raw block.
        return odrxAlloc(s);
    }
}
