internal static unsafe partial class Module1
{
    internal static unsafe double GeVector3d_DotProduct(OdGeVector3d* vector, OdGeVector3d* vect)
    {
        // Sums the products of matching components; for example, (1,2,3)·(4,5,6) is 10+4+18, which
        // is 32.
        return *((double*)((byte*)vect + 0x8)) * *((double*)((byte*)vector + 0x8)) + *((double*)vect) * *((double*)vector) + *((double*)((byte*)vect + 0x10)) * *((double*)((byte*)vector + 0x10));
    }
}
