internal static unsafe partial class Module1
{
    /// <summary>
    /// Writes point plus vector into result and returns it. Result may alias point, because each
    /// axis is read before it is written; (1,2,3)+(4,5,6) gives (5,7,9).
    /// </summary>
    internal static unsafe OdGePoint3d* GePoint3d_Add(OdGePoint3d* point, OdGePoint3d* result, OdGeVector3d* vect)
    {
        *((double*)result) = *((double*)vect) + *((double*)point);
        *((double*)((byte*)result + 0x8)) = *((double*)((byte*)vect + 0x8)) + *((double*)((byte*)point + 0x8));
        *((double*)((byte*)result + 0x10)) = *((double*)((byte*)vect + 0x10)) + *((double*)((byte*)point + 0x10));
        return result;
    }
}
