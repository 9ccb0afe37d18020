internal static unsafe partial class Module1
{
    /// <summary>
    /// Fills the Win32 SYSTEMTIME fields at their fixed 2-byte offsets; the day-of-week field at
    /// offset 4 is not written and keeps whatever value it had.
    /// </summary>
    internal static unsafe void SystemDateToSystemTime(System.DateTime input, _SYSTEMTIME* time)
    {
        *((short*)time) = (short)input.Year;
        *((short*)((byte*)time + 0x2)) = (short)input.Month;
        *((short*)((byte*)time + 0x6)) = (short)input.Day;
        *((short*)((byte*)time + 0x8)) = (short)input.Hour;
        *((short*)((byte*)time + 0xa)) = (short)input.Minute;
        *((short*)((byte*)time + 0xc)) = (short)input.Second;
        *((short*)((byte*)time + 0xe)) = (short)input.Millisecond;
    }
}
