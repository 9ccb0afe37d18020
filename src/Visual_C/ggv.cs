internal static unsafe partial class Module1
{
    internal static unsafe ExStringIO* ggv(qt* pointer)
    {
        return *((ExStringIO**)pointer);
    }
}
