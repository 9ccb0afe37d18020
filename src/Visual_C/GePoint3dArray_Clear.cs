internal static unsafe partial class Module1
{
    internal static unsafe void GePoint3dArray_Clear(OdGePoint3dArray* self)
    {
        // Clears the array by erasing the whole range from begin to end.
        OdGePoint3d* points = GePoint3dArray_End(self);
        GePoint3dArray_Erase(self, GePoint3dArray_Begin(self), points);
    }
}
