internal static unsafe partial class Module1
{
    /// <summary>
    /// Discards the trace text, so calls have no effect.
    /// </summary>
    internal static unsafe void TraceFunc_Ignore(ushort* debugString)
    {
    }
}
