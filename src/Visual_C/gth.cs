internal static unsafe partial class Module1
{
    /// <summary>
    /// The body is empty, so neither services nor text is read or changed.
    /// </summary>
    internal static unsafe void gth(ExHostAppServices* services, OdString* text)
    {
    }
}
