internal static unsafe partial class Module1
{
    internal static unsafe void GiMaterialTexture_Destroy(OdGiMaterialTexture* texture)
    {
        // Destruction is delegated to RxObject_Destroy after a pointer cast.
        RxObject_Destroy((OdRxObject*)texture);
    }
}
