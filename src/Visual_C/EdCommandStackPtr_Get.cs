internal static unsafe partial class Module1
{
    /// <summary>
    /// Returns the raw pointer held in the first field; no reference count changes.
    /// </summary>
    internal static unsafe OdEdCommandStack* EdCommandStackPtr_Get(OdEdCommandStackPtr* holder)
    {
        return *((OdEdCommandStack**)holder);
    }
}
