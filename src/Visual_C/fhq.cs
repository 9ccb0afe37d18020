internal static unsafe partial class Module1
{
    internal static unsafe void fhq(OdGiMaterialTexture* texture)
    {
        ksw((OdRxObject*)texture);
    }
}
