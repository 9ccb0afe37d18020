internal static unsafe partial class Module1
{
    /// <summary>
    /// Returns at once; pDestination and the range are not touched.
    /// </summary>
    internal static unsafe void MgStreamBuf_CopyDataTo(Teigha.Runtime.OdMgStreamBuf* stream, OdStreamBuf* pDestination, ulong sourceStart, ulong sourceEnd)
    {
    }
}
