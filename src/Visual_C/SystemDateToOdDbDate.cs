internal static unsafe partial class Module1
{
    internal static unsafe void SystemDateToOdDbDate(System.DateTime input, OdDbDate* time)
    {
        // Note the argument order of month, day, year; a second call then sets the time of day,
        // down to milliseconds.
        TimeStamp_SetDate((OdTimeStamp*)time, (short)input.Month, (short)input.Day, (short)input.Year);
        TimeStamp_SetTime((OdTimeStamp*)time, (short)input.Hour, (short)input.Minute, (short)input.Second, (short)input.Millisecond);
    }
}
