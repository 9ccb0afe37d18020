internal static unsafe partial class Module1
{
    /// <summary>
    /// Zeroes the leading int, sets the double at offset 8 to 1.0, then zeroes the embedded color
    /// at 0x10 before marking it as by-color.
    /// </summary>
    internal static unsafe OdGiMaterialColor* GiMaterialColor_Construct(OdGiMaterialColor* materialColor)
    {
        *((int*)materialColor) = 0x0;
        *((double*)((byte*)materialColor + 0x8)) = 1d;
        OdCmEntityColor* color = (OdCmEntityColor*)((byte*)materialColor + 0x10);
        *((int*)color) = 0x0;
        CmEntityColor_SetColorMethod((uint*)color, OdCmEntityColor.ColorMethod.kByColor);
        return materialColor;
    }
}
