/*
 * Converts between DateTime values and the fixed-width text dates used in EDI messages, in both
 * directions. GetDateTime reads a string by fixed character offsets, or through a regex-checked
 * parser for the day/month-name and slash-separated forms. DateTimeToEdi builds strings from
 * zero-padded two-digit parts, with the year written in either two or four digits. The month-name
 * table is shared by both directions, so its order fixes month numbers for parsing and formatting
 * alike. The local clock supplies the missing year when the day/month-name form is parsed.
 */
namespace CYRETIX.Sequoia.EdiMessages
{
    using System;
    using System.Globalization;
    using CYRETIX.Common;
    using CYRETIX.Sequoia.Common;
    using CYRETIX.Sequoia.EdiMessages.Properties;

/// <summary>
    /// Provides conversions between EDI String Date Strings and DateTimes
    /// </summary>
    public static class EdiMessageDateTimeConverter
    {
        /// <summary>
        /// Local clock time, read only by the day/month-name parser to supply the year that form
        /// does not carry.
        /// </summary>
        internal static DateTime CurrentDateTime
        {
            get
            {
                return DateTime.Now;
            }
        }

        /// <summary>
        /// Array position plus one is the month number, so "MAR" at index 2 is month 3; matching is
        /// exact and case-sensitive.
        /// </summary>
        private static readonly string[] MonthsOfYear = new[] { "JAN", "FEB", "MAR", "APR", "MAY", "JUN", "JUL", "AUG", "SEP", "OCT", "NOV", "DEC" };

        #region Constants

        /// <summary>
        /// Added to two-digit years, so every two-digit year parses into 2000 to 2099, for example
        /// "24" becomes 2024.
        /// </summary>
        private const int Year2000 = 2000;

        private const int ZeroSeconds = 0;

        #endregion

        /// <summary>
        /// Parses the date time string based on the DateFormat provided and returns a DateTime object, representing the value
        /// </summary>
        /// <param name="dateTime">the string to convert</param>
        /// <param name="dateTimeFormat">The format of the date being passed in</param>
        /// <returns>The date time string based on the DateFormat provided and returns a DateTime object, representing the value</returns>
        public static DateTime GetDateTime(string dateTime, DateTimeFormat dateTimeFormat)
        {
            if (dateTime == null)
            {
                // Empty or too-short strings are not caught here; they fail at the Substring calls
                // below with ArgumentOutOfRangeException.
                throw new ArgumentException(Resources.ArgumentShouldNotBeNull, "dateTime");
            }

            // These two formats have their own parsers with pattern checks; every other format
            // falls through to fixed-offset digit parsing.
            if (dateTimeFormat == DateTimeFormat.DayMonthHourMinute)
            {
                return EdiToDateTimeDayMonthHourMinute(dateTime);
            }
            else if (dateTimeFormat == DateTimeFormat.DayMonthYear)
            {
                return EdiToDateTimeDayMonthYear(dateTime);
            }
            else
            {
                // inc shifts every later offset by two when the year has four digits; for
                // "202403151030" as CenturyYearMonthDayHourMinute this gives year 2024, month "03"
                // at 4, day "15" at 6, hour "10" at 8 and minute "30" at 10.
                int inc = 0;
                int year;
                if (dateTimeFormat == DateTimeFormat.CenturyYearMonthDay || dateTimeFormat == DateTimeFormat.CenturyYearMonthDayHourMinute)
                {
                    inc = 2;
                    if (!int.TryParse(dateTime.Substring(0, 4), out year))
                    {
                        throw new ArithmeticException("Unable to derive year from date/time");
                    }
                }
                else
                {
                    // Any format not named above, such as YearMonthDay, takes this two-digit-year
                    // path.
                    if (!int.TryParse(dateTime.Substring(0, 2), out year))
                    {
                        throw new ArithmeticException("Unable to derive year from date/time");
                    }

                    year = year + Year2000;
                }

                int month;
                if (!int.TryParse(dateTime.Substring(2 + inc, 2), out month))
                {
                    throw new ArithmeticException("Unable to derive month from date/time");
                }

                int day;
                if (!int.TryParse(dateTime.Substring(4 + inc, 2), out day))
                {
                    throw new ArithmeticException("Unable to derive day from date/time");
                }

                int hour = 0;
                int minutes = 0;
                // Only the two hour-minute formats read time digits; the others leave hour and
                // minute at zero, giving midnight.
                if (dateTimeFormat == DateTimeFormat.YearMonthDayHourMinute || dateTimeFormat == DateTimeFormat.CenturyYearMonthDayHourMinute)
                {
                    if (!int.TryParse(dateTime.Substring(6 + inc, 2), out hour))
                    {
                        throw new ArithmeticException("Unable to derive hour from date/time");
                    }

                    if (!int.TryParse(dateTime.Substring(8 + inc, 2), out minutes))
                    {
                        throw new ArithmeticException("Unable to derive minutes from date/time");
                    }
                }

                // Parsing only checks that the parts are numbers, so an out-of-range value such as
                // month "13" is rejected here by the DateTime constructor.
                return new DateTime(year, month, day, hour, minutes, ZeroSeconds);
            }
        }

        private static DateTime EdiToDateTimeDayMonthYear(string dateTime)
        {
            // Expects "dd/MM/yyyy"; the offsets 0, 3 and 6 skip the slashes, so "15/03/2024" gives
            // 15 March 2024.
            Guard.Check.ArgumentIsValidRegularExpression(dateTime, "[0-9]{2}[/][0-9]{2}[/][0-9]{4}$", "dateTime");
            int day = Convert.ToInt32(dateTime.Substring(0, 2), CultureInfo.InvariantCulture);
            int month = Convert.ToInt32(dateTime.Substring(3, 2), CultureInfo.InvariantCulture);
            int year = Convert.ToInt32(dateTime.Substring(6, 4), CultureInfo.InvariantCulture);
            return new DateTime(year, month, day);
        }

        /// <summary>
        /// Parses "ddMMMHHmm", for example "15MAR1030", which carries no year; the year is taken as
        /// the most recent one in which that day and month are not later than today.
        /// </summary>
        private static DateTime EdiToDateTimeDayMonthHourMinute(string dateTime)
        {
            Guard.Check.ArgumentIsValidRegularExpression(dateTime, "[0-9]{2}(JAN|FEB|MAR|APR|MAY|JUN|JUL|AUG|SEP|OCT|NOV|DEC)[0-9]{4}$", "dateTime");
            int currentYear = CurrentDateTime.Year;
            int day = Convert.ToInt32(dateTime.Substring(0, 2), CultureInfo.InvariantCulture);
            int month = Array.FindIndex(MonthsOfYear, o => o == dateTime.Substring(2, 3)) + 1;
            int hours = Convert.ToInt32(dateTime.Substring(5, 2), CultureInfo.InvariantCulture);
            int minutes = Convert.ToInt32(dateTime.Substring(7, 2), CultureInfo.InvariantCulture);
            DateTime retVal = new DateTime(currentYear, month, day, hours, minutes, 0);

            // Packs month and day into one comparable number, so 15 March becomes 315.
            int passedInDate = (month * 100) + day;
            int currentDate = (CurrentDateTime.Month * 100) + CurrentDateTime.Day;

            // With today at 10 February (210), "15MAR1030" gives 315 > 210, so the result is 15
            // March of the previous year at 10:30.
            if (passedInDate > currentDate)
            {
                return new DateTime(currentYear - 1, month, day, hours, minutes, 0);
            }

            return retVal;
        }

        /// <summary>
        /// Converts a DateTime type to an EDI formatted string representation of a date/time
        /// </summary>
        /// <param name="dateTime">The DateTime to be converted</param>
        /// <param name="dateTimeFormat">The edi format of the date being passed in</param>
        /// <returns>The EDI formatted string representation of a date/time</returns>
        public static string DateTimeToEdi(DateTime? dateTime, DateTimeFormat dateTimeFormat)
        {
            if (!dateTime.HasValue)
            {
                // A null input yields an empty string rather than an exception.
                return string.Empty;
            }

            switch (dateTimeFormat)
            {
                case DateTimeFormat.YearMonthDay:
                    return DateTimeToEdiYearMonthDay(dateTime.Value);
                case DateTimeFormat.CenturyYearMonthDay:
                    return DateTimeToEdiCenturyYearMonthDay(dateTime.Value);
                case DateTimeFormat.YearMonthDayHourMinute:
                    return DateTimeToEdiYearMonthDayHourMinute(dateTime.Value);
                case DateTimeFormat.CenturyYearMonthDayHourMinute:
                    return DateTimeToEdiCenturyYearMonthDayHourMinute(dateTime.Value);
                case DateTimeFormat.DayMonthHourMinute:
                    return DateTimeToEdiDayMonthHourMinute(dateTime.Value);
                // Any format without a case here yields an empty string; DayMonthYear, which
                // GetDateTime can parse, is one of these.
                default:
                    return string.Empty;
            }
        }

        private static string PadIntegerToTwoCharacters(int number)
        {
            // Left-pads with zeros to at least two characters, so 5 becomes "05"; longer numbers
            // are not cut.
            return number.ToString(CultureInfo.InvariantCulture).PadLeft(2, '0');
        }

        private static string GetTwoDigitYearFromFullYear(int year)
        {
            // Drops the first two characters of the year's digits, so 2024 becomes "24"; this
            // relies on a four-digit year.
            return year.ToString(CultureInfo.InvariantCulture).Substring(2);
        }

        private static string DateTimeToEdiCenturyYearMonthDayHourMinute(DateTime dateTime)
        {
            // The year is concatenated without padding; 5 March 2024 09:07 becomes "202403050907".
            return dateTime.Year + PadIntegerToTwoCharacters(dateTime.Month) +
                  PadIntegerToTwoCharacters(dateTime.Day) +
                  PadIntegerToTwoCharacters(dateTime.Hour) +
                  PadIntegerToTwoCharacters(dateTime.Minute);
        }

        private static string DateTimeToEdiYearMonthDayHourMinute(DateTime dateTime)
        {
            return GetTwoDigitYearFromFullYear(dateTime.Year) +
                  PadIntegerToTwoCharacters(dateTime.Month) +
                  PadIntegerToTwoCharacters(dateTime.Day) +
                  PadIntegerToTwoCharacters(dateTime.Hour) +
                  PadIntegerToTwoCharacters(dateTime.Minute);
        }

        private static string DateTimeToEdiCenturyYearMonthDay(DateTime dateTime)
        {
            return dateTime.Year + PadIntegerToTwoCharacters(dateTime.Month) +
                  PadIntegerToTwoCharacters(dateTime.Day);
        }

        private static string DateTimeToEdiYearMonthDay(DateTime dateTime)
        {
            return GetTwoDigitYearFromFullYear(dateTime.Year) +
                  PadIntegerToTwoCharacters(dateTime.Month) +
                  PadIntegerToTwoCharacters(dateTime.Day);
        }

        private static string DateTimeToEdiDayMonthHourMinute(DateTime dateTime)
        {
            // The inverse of EdiToDateTimeDayMonthHourMinute: 5 March 09:07 becomes "05MAR0907",
            // with no year.
            return PadIntegerToTwoCharacters(dateTime.Day) + MonthsOfYear[dateTime.Month - 1] +
                 PadIntegerToTwoCharacters(dateTime.Hour) +
                 PadIntegerToTwoCharacters(dateTime.Minute);
        }
    }
}
