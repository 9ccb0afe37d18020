internal static unsafe partial class Module1
{
    /// <summary>
    /// Same as the arrow accessor: returns the raw pointer in the first field.
    /// </summary>
    internal static unsafe ExStringIO* ExStringIOPtr_Get(ExStringIOPtr* pointer)
    {
        return *((ExStringIO**)pointer);
    }
}
