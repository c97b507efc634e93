using System;

namespace CYRETIX.Sequoia.DevForce.Filtering
{
    public static class ParameterisedDateParser
    {
        public static DateTime Parse(object dateToParse)
        {
            if (dateToParse is DateTime)
            {
                return (DateTime)dateToParse;
            }

            string dateString = dateToParse is string ? (string)dateToParse : dateToParse.ToString();

            DateTime returnDate;

            if (!DateTime.TryParse(dateString, out returnDate))
            {
                returnDate = ParseParameterisedDate(dateString);
            }

            return returnDate;
        }

        /// <summary>
        /// Parses a parameterised datetime string.
        /// Must be of the format '@DAY-1' for a day offset for instance, or @MONTH-1, @YEAR-1, @HOUR-1, @MINUTE-1.
        /// @DAY+1, @MONTH+1 etc also acceptable format, but '+' controls are ignored as both @DAY1 and @DAY+1 are the same.
        /// With parameterised strings it is of the utmost importance to start all string with an @.
        /// </summary>
        /// <param name="dateString">The date string to be parsed.</param>
        /// <returns>A <see cref="DateTime"/> representing parsed date.</returns>
        private static DateTime ParseParameterisedDate(string dateString)
        {
            dateString = dateString.Replace(" ", string.Empty).ToUpper();

            if (dateString.StartsWith(FilteringConstants.ParamteriseableDay))
            {
                return ParseDay(ParseParameterValue(FilteringConstants.ParamteriseableDay, dateString));
            }

            if (dateString.StartsWith(FilteringConstants.ParamteriseableMonth))
            {
                return ParseMonth(ParseParameterValue(FilteringConstants.ParamteriseableMonth, dateString));
            }

            if (dateString.StartsWith(FilteringConstants.ParamteriseableYear))
            {
                return ParseYear(ParseParameterValue(FilteringConstants.ParamteriseableYear, dateString));
            }

            if (dateString.StartsWith(FilteringConstants.ParamteriseableHour))
            {
                return ParseHour(ParseParameterValue(FilteringConstants.ParamteriseableHour, dateString));
            }

            if (dateString.StartsWith(FilteringConstants.ParameteriseableMinute))
            {
                return ParseMinute(ParseParameterValue(FilteringConstants.ParameteriseableMinute, dateString));
            }

            throw new ArgumentException(string.Format("DateTime '{0}' cannot be parsed because it is not paramterisable. Should the date indentifier start with '@'?", dateString));
        }

        /// <summary>
        /// Adds or subtracts a number of days from the current <see cref="DateTime"/>, and returns the result.
        /// </summary>
        /// <param name="addValue">The integer number of days to incorporate into the current <see cref="DateTime"/> value.</param>
        /// <returns>A days-parameterised <see cref="DateTime"/>.</returns>
        private static DateTime ParseDay(int addValue)
        {
            return GetCurrentDate().AddDays(addValue);
        }

        /// <summary>
        /// Adds or subtracts a number of months from the current <see cref="DateTime"/>, and returns the result.
        /// </summary>
        /// <param name="addValue">The integer number of months to incorporate into the current <see cref="DateTime"/> value.</param>
        /// <returns>A months-parameterised <see cref="DateTime"/>.</returns>
        private static DateTime ParseMonth(int addValue)
        {
            return GetCurrentDate().AddMonths(addValue);
        }

        /// <summary>
        /// Adds or subtracts a number of years from the current <see cref="DateTime"/>, and returns the result.
        /// </summary>
        /// <param name="addValue">The integer number of years to incorporate into the current <see cref="DateTime"/> value.</param>
        /// <returns>A years-parameterised <see cref="DateTime"/>.</returns>
        private static DateTime ParseYear(int addValue)
        {
            return GetCurrentDate().AddYears(addValue);
        }

        /// <summary>
        /// Adds or subtracts a number of hours from the current <see cref="DateTime"/>, and returns the result.
        /// </summary>
        /// <param name="addValue">The integer number of hours to incorporate into the current <see cref="DateTime"/> value.</param>
        /// <returns>A hours-parameterised <see cref="DateTime"/>.</returns>
        private static DateTime ParseHour(int addValue)
        {
            return GetCurrentTime().AddHours(addValue);
        }

        /// <summary>
        /// Adds or subtracts a number of minutes from the current <see cref="DateTime"/>, and returns the result.
        /// </summary>
        /// <param name="addValue">The integer number of minutes to incorporate into the current <see cref="DateTime"/> value.</param>
        /// <returns>A minute-parameterised <see cref="DateTime"/>.</returns>
        private static DateTime ParseMinute(int addValue)
        {
            return GetCurrentTime().AddMinutes(addValue);
        }

        /// <summary>
        /// Parses out the s + or - integer value from following a parameterised string, eg. @DAY-4, @MONTH+6.
        /// If not value is present, returns 0.
        /// Throws an exception if method is unable to parse a valid integer from the string passed in.
        /// </summary>
        /// <param name="parameterIdentifier">The part of the string up to the + or - parameterising s value, for instance @DAY.</param>
        /// <param name="dateString">The string containing the parameterised date.</param>
        /// <returns>An integer date parameterising s value, or 0 if nothing is present.</returns>
        private static int ParseParameterValue(string parameterIdentifier, string dateString)
        {
            if (dateString.Length <= parameterIdentifier.Length)
            {
                // If there is no value after the identifier, treat it as 0.
                return 0;
            }

            int extractedValue;
            if (int.TryParse(dateString.Substring(parameterIdentifier.Length), out extractedValue))
            {
                // We found a valid integer value for the parameter, e.g. @DAY-1, extracted as -1
                return extractedValue;
            }

            // If it can't be a date, throw an exception.
            throw new ArgumentException(string.Format("DateTime '{0}' cannot be parsed", dateString));
        }

        /// <summary>
        /// Gets the current day without a time component.
        /// </summary>
        /// <returns>The current date.</returns>
        private static DateTime GetCurrentDate()
        {
            DateTime now = GetCurrentTime();
            return new DateTime(now.Year, now.Month, now.Day);
        }

        /// <summary>
        /// Gets the current time.
        /// </summary>
        /// <returns>The current time.</returns>
        private static DateTime GetCurrentTime()
        {
            return DateTime.Now;
        }
    }
}
