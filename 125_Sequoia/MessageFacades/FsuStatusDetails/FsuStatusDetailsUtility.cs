using System;
using System.Collections.Generic;
using System.Text;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.EdiMessages;
using CYRETIX.Sequoia.EdiMessages.CargoImp;

namespace CYRETIX.Sequoia.EdiMessages.Translators.MessageFacades.FsuStatusDetails
{
    /// <summary>
    /// This class deals with no varying information that might be needed by all FSU status messages.  It is a separate class for tidiness only.
    /// </summary>
    internal static class FsuStatusDetailsUtility
    {
        /// <summary>
        /// Given a CargoImpDateTime and a day change as a one letter code, a new CargoImpDateTime will be returned that had been adjusted appropriately.  If the day change
        /// indicator is not given, the original CargoImpDateTime will be returned
        /// </summary>
        public static CargoImpDateTime GetDayChangeAdjustedCargoImpDateTime(CargoImpDateTime originalDateTime, string dayChangeIndicator)
        {
            if (string.IsNullOrEmpty(dayChangeIndicator))
            {
                return originalDateTime;
            }

            var newDateTime = new CargoImpDateTime();

            var dayChangeDictionary = GetDayChangeDictionary();
            int daysToChange = 0;
            if (!dayChangeDictionary.TryGetValue(dayChangeIndicator, out daysToChange))
            {
                throw new InvalidOperationException("Invalid Day Change Indicator");
            }

            var originalSystemDateTime = GetSystemDateTime(originalDateTime);
            var newSystemDateTime = originalSystemDateTime.AddDays(daysToChange);
            newDateTime.SetFromDateTime(newSystemDateTime);

            return newDateTime;
        }

        private static IDictionary<string, int> GetDayChangeDictionary()
        {
            return new Dictionary<string, int>
                       {
                           {"P", -1},//arrives previous day
                           {"N", 1},//arrives on day of departure + one day
                           {"S", 2},//arrives on day of departure + two days
                           {"T", 3},//arrives on day of departure + three days
                           {"A", 4},//arrives on day of departure + four days
                           {"B", 5},//arrives on day of departure + five days
                           {"C", 6},//arrives on day of departure + six days
                           {"D", 7},//arrives on day of departure + seven days
                           {"E", 8},//arrives on day of departure + eight days
                           {"F", 9},//arrives on day of departure + nine days
                           {"G", 10},//arrives on day of departure + ten days
                           {"H", 11},//arrives on day of departure + eleven days
                           {"I", 12},//arrives on day of departure + twelve days
                           {"J", 13},//arrives on day of departure + thirteen days
                           {"K", 14},//arrives on day of departure + fourteen days
                           {"L", 15}//arrives on day of departure + fifteen days
                       };
        }

        /// <summary>
        /// Returns a string detailing the departure/arrival date/time suitable for appending to most FSU status details that include such time information.
        /// </summary>
        public static string GetDepartureArrivalTimeDescription(CargoImpDateTime cargoImpDateTime, string arrivalDepartureTime, string dayChangeIndicator, 
                                string timeTypeIndicator, bool isArrival)
        {
            if (cargoImpDateTime == null)
            {
                return string.Empty;
            }

            StringBuilder sb = new StringBuilder();
            CargoImpDateTime revisedDateTime = cargoImpDateTime;
            if (!string.IsNullOrEmpty(dayChangeIndicator))
            {
                revisedDateTime = GetDayChangeAdjustedCargoImpDateTime(cargoImpDateTime, dayChangeIndicator);
            }
            string timeType = GetTypeOfTime(timeTypeIndicator);
            if (string.IsNullOrEmpty(timeType))
            {
                return string.Empty;
            }

            string time = arrivalDepartureTime;
            string departureOrArrival = isArrival ? "arrival" : "departure";
            sb.Append(string.Format(" {0} time of {1} {2} on {3} {4}.", timeType, departureOrArrival, time, revisedDateTime.Day, revisedDateTime.Month));

            return sb.ToString();
        }
        private static string GetTypeOfTime(string typeOfTimeIndicator)
        {
            switch (typeOfTimeIndicator)
            {
                case "A":
                    return "Actual";
                case "E":
                    return "Estimated";
                case "S":
                    return "Scheduled";
                default:
                    return string.Empty;
            }
        }

        public static DateTime GetSystemDateTime(CargoImpDateTime dateTime)
        {
            int day = int.Parse(dateTime.Day);
            int month = Convert.ToDateTime("01-" + dateTime.Month + "-" + DateTime.Now.Year).Month;

            if (string.IsNullOrEmpty(dateTime.Time))
            {
                return new DateTime(DateTime.Now.Year, month, day);
            }

            int hour = int.Parse(dateTime.Time.Substring(0, 2));
            int minutes = int.Parse(dateTime.Time.Substring(2, 2));
            return new DateTime(DateTime.Now.Year, month, day, hour, minutes, 0);
        }
    }
}
