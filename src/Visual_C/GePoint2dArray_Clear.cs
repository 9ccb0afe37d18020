internal static unsafe partial class Module1
{
    internal static unsafe void GePoint2dArray_Clear(OdGePoint2dArray* self)
    {
        // Clears the array by erasing the whole range from begin to end.
        OdGePoint2d* points = GePoint2dArray_End(self);
        GePoint2dArray_Erase(self, GePoint2dArray_Begin(self), points);
    }
}
