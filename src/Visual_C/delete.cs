internal static unsafe partial class Module1
{
    /// <summary>
    /// Placement delete does nothing; the constructor helpers call it only when construction fails.
    /// </summary>
    internal static unsafe void delete(void* memory, void* place)
    {
    }
}
