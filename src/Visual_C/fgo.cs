internal static unsafe partial class Module1
{
    internal static unsafe OdString* fgo(OdString* text, char* source)
    {
        return fgo(text, (ushort*)source);
    }
}
