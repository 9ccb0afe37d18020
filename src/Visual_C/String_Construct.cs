internal static unsafe partial class Module1
{
    internal static unsafe OdString* String_Construct(OdString* text)
    {
        // Default construction makes the string empty through String_InitEmpty.
        String_InitEmpty(text);
        return text;
    }
}
