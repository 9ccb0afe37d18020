internal static unsafe partial class Module1
{
    internal static unsafe OdEdCommandStack* fjy(el* holder)
    {
        return *((OdEdCommandStack**)holder);
    }
}
