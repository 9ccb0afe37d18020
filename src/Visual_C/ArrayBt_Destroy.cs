internal static unsafe partial class Module1
{
    /// <summary>
    /// Reads the pointer in the first 4 bytes and releases the address 16 bytes below it.
    /// </summary>
    internal static unsafe void ArrayBt_Destroy(bt* self)
    {
        ArrayBuffer_Release(*((int*)self) - 0x10);
    }
}
