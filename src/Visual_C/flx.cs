internal static unsafe partial class Module1
{
    internal static unsafe void flx(cp* self)
    {
        OdGePoint2d* points = flu(self);
        gol(self, goj(self), points);
    }
}
