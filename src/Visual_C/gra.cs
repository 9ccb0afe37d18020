internal static unsafe partial class Module1
{
    internal static unsafe void gra(std.er* vector)
    {
        gru(vector);
    }
}
