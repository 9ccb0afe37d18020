internal static unsafe partial class Module1
{
    /// <summary>
    /// Empty body: the call has no effect on the object.
    /// </summary>
    internal static unsafe void fkj(ew* self)
    {
    }
}
