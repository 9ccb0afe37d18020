internal static unsafe partial class Module1
{
    internal static unsafe ExStringIO* ggw(qt* pointer)
    {
        return *((ExStringIO**)pointer);
    }
}
