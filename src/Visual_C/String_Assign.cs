internal static unsafe partial class Module1
{
    internal static unsafe OdString* String_Assign(OdString* text, char* source)
    {
        // Reinterprets the char pointer as UTF-16 units and forwards to the ushort overload.
        return String_Assign(text, (ushort*)source);
    }
}
