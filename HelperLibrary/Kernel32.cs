using System;

namespace HelperLibrary
{
    /// <summary>
    /// The parts of the Windows time zone structure the program reads: minutes to add to local
    /// time to get UTC, and the extra minutes while daylight time is on.
    /// </summary>
    public struct TimeZoneInformation
    {
        public int bias;
        public int daylightBias;
    }

    /// <summary>
    /// Time zone information with the meaning of the Windows call of that name, taken from the
    /// local time zone.
    /// </summary>
    public static class Kernel32
    {
        public static int GetTimeZoneInformation(ref TimeZoneInformation info)
        {
            TimeZoneInfo local = TimeZoneInfo.Local;
            DateTime now = DateTime.Now;

            info.bias = -(int)local.BaseUtcOffset.TotalMinutes;
            info.daylightBias = 0;
            foreach (TimeZoneInfo.AdjustmentRule rule in local.GetAdjustmentRules())
            {
                if (rule.DateStart <= now && now <= rule.DateEnd)
                    info.daylightBias = -(int)rule.DaylightDelta.TotalMinutes;
            }

            // 2: daylight time, 1: standard time, 0: no daylight time in this zone.
            if (local.IsDaylightSavingTime(now))
                return 2;
            return local.SupportsDaylightSavingTime ? 1 : 0;
        }
    }
}
