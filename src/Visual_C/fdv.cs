internal static unsafe partial class Module1
{
    internal static unsafe OdString* fdv(OdString* text)
    {
        ksd(text);
        return text;
    }
}
