internal static unsafe partial class Module1
{
    /// <summary>
    /// Returns the stored pointer unchanged, with no null check or reference counting.
    /// </summary>
    internal static unsafe ExStringIO* ExStringIOPtr_Arrow(ExStringIOPtr* pointer)
    {
        return *((ExStringIO**)pointer);
    }
}
