internal static unsafe partial class Module1
{
    internal static unsafe System.TimeSpan OdDbDateToTimeSpan(OdDbDate* input)
    {
        int milliseconds = (int)TimeStamp_MsecsPastMidnight((OdTimeStamp*)input);
        int hours = milliseconds / 3600000;
        // Splits the milliseconds past midnight into parts and uses the Julian day as the day
        // count; for example, 3,723,004 ms gives 1 h, 2 min, 3 s and 4 ms.
        System.TimeSpan result = new System.TimeSpan((int)TimeStamp_JulianDay((OdTimeStamp*)input), hours, (milliseconds - hours * 3600000) / 60000, (milliseconds - milliseconds / 60000 * 60000) / 1000, milliseconds - milliseconds / 1000 * 1000);
        return result;
    }
}
