internal static unsafe partial class Module1
{
    /// <summary>
    /// Marshals the result as one unsigned byte; since the body returns false, callers always get
    /// zero.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool fgt(OdMgObjectFactoryBase* factory)
    {
        return false;
    }
}
