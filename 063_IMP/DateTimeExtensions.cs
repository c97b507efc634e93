using System;

namespace CYRETIX.Common
{
    /// <summary>
    /// Extension methods on <see cref="DateTime"/> giving the bounds of its week and month (weeks run Monday to Sunday), and its epoch stamp.
    /// </summary>
    public static class DateTimeExtensions
    {
        /// <summary>
        /// Gets midnight at the start of the Monday of the week holding the given date.
        /// </summary>
        public static DateTime GetFirstDayOfWeek(this DateTime date)
        {
            int daysSinceMonday = ((int)date.DayOfWeek + 6) % 7;
            return new DateTime(date.Year, date.Month, date.Day, 0, 0, 0, date.Kind).AddDays(-daysSinceMonday);
        }

        /// <summary>
        /// Gets the last second (23:59:59) of the Sunday of the week holding the given date.
        /// </summary>
        public static DateTime GetLastDayOfWeek(this DateTime date)
        {
            return date.GetFirstDayOfWeek().AddDays(7).AddSeconds(-1);
        }

        /// <summary>
        /// Gets the last second (23:59:59) of the last day of the month holding the given date.
        /// </summary>
        public static DateTime GetLastDayOfMonth(this DateTime date)
        {
            return new DateTime(date.Year, date.Month, 1, 0, 0, 0, date.Kind).AddMonths(1).AddSeconds(-1);
        }

        /// <summary>
        /// Gets the date as seconds since 1970-01-01 UTC, the stamp that 163's scheduled reports put before their file names.
        /// </summary>
        public static string ToEpochString(this DateTime date)
        {
            return new DateTimeOffset(date).ToUnixTimeSeconds().ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Reads a stamp written by <see cref="ToEpochString"/> (spaces around it allowed) back as a local date and time.
        /// </summary>
        public static DateTime GetDateFromEpochString(this string epochString)
        {
            return DateTimeOffset.FromUnixTimeSeconds(long.Parse(epochString.Trim(), System.Globalization.CultureInfo.InvariantCulture)).LocalDateTime;
        }
    }
}
