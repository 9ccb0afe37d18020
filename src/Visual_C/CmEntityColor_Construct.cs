internal static unsafe partial class Module1
{
    internal static unsafe OdCmEntityColor* CmEntityColor_Construct(OdCmEntityColor* color, byte red, byte green, byte blue)
    {
        // The method is set first; each of the next three steps clears one byte and ORs in a
        // channel. Red lands in byte 2, green in byte 1 and blue in byte 0, so red 0x12 becomes
        // 0x120000.
        CmEntityColor_SetColorMethod((uint*)color, OdCmEntityColor.ColorMethod.kByColor);
        *((byte*)color + 0x2) = 0x00;
        *(uint*)(color) = *(uint*)(color) | (uint)(red << 0x10);
        *((byte*)color + 0x1) = 0x00;
        *(uint*)(color) = *(uint*)(color) | (uint)(green << 0x8);
        *((byte*)(color)) = 0x00;
        *(uint*)(color) = *(uint*)(color) | (uint)blue;
        return color;
    }
}
