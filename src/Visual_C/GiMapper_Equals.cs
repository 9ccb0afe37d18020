internal static unsafe partial class Module1
{
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool GiMapper_Equals(OdGiMapper* self, OdGiMapper* mapper)
    {
        int equal;
        // The four 32-bit fields at offsets 0 through 0xc must match exactly before the matrix at
        // offset 0x10 is compared; any mismatch returns false without the matrix test.
        if (((*((int*)self) == *((int*)mapper)) && (*((int*)((byte*)self + 0x4)) == *((int*)((byte*)mapper + 0x4)))) && ((*((int*)((byte*)self + 0x8)) == *((int*)((byte*)mapper + 0x8))) && (*((int*)((byte*)self + 0xc)) == *((int*)((byte*)mapper + 0xc)))))
        {
            equal = GeMatrix3d_IsEqualTo((OdGeMatrix3d*)((byte*)self + 0x10), (OdGeMatrix3d*)((byte*)mapper + 0x10)) ? 0x1 : 0x0;
        }
        else
        {
            equal = 0x0;
        }
        return equal != 0x0;
    }
}
