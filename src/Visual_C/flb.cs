internal static unsafe partial class Module1
{
    internal static unsafe void flb(cm* self)
    {
        OdGePoint3d* points = gnz(self);
        gob(self, fky(self), points);
    }
}
