internal static unsafe partial class Module1
{
    internal static unsafe void fhd(OdCmEntityColor* color, OdCmEntityColor.ColorMethod colorMethod)
    {
        fhd((uint*)color, colorMethod);
    }
}
