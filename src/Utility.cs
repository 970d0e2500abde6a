using System;

/// <summary>
/// Small helpers shared by the modules.
/// </summary>
public static class Utility
{
    private static readonly DateTime Epoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

    /// <summary>
    /// Current time in whole seconds since 1970-01-01 UTC, the unit of the server's times and of
    /// TimerModule.
    /// </summary>
    public static long GetCurSystemTime()
    {
        return (long)(DateTime.UtcNow - Epoch).TotalSeconds;
    }

    /// <summary>
    /// Local time to the second, usable in a file name, e.g. "20140723153045".
    /// </summary>
    public static string GetNowInSecond()
    {
        return DateTime.Now.ToString("yyyyMMddHHmmss");
    }

    /// <summary>
    /// Returns value, or defaultValue when value is null.
    /// </summary>
    public static string SetNullString(string value, string defaultValue)
    {
        if (value == null)
        {
            return defaultValue;
        }
        return value;
    }
}
