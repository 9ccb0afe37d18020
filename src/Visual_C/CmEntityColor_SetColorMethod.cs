internal static unsafe partial class Module1
{
    internal static unsafe void CmEntityColor_SetColorMethod(OdCmEntityColor* color, OdCmEntityColor.ColorMethod colorMethod)
    {
        // Reinterprets the color as its packed 32-bit value and forwards to the uint overload.
        CmEntityColor_SetColorMethod((uint*)color, colorMethod);
    }
}
