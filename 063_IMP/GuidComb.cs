using System;
namespace CYRETIX.Common
{

    public static class GuidComb
    {
        //Base date for comb
        static DateTime msBaseDate = new DateTime(1900, 1, 1);

        // Base date in ticks
        static long msBaseDateTicks = msBaseDate.Ticks;

        public static Guid NewComb()
        {
            // get a byte array representing a normal Guid
            byte[] guidArray = System.Guid.NewGuid().ToByteArray();

            // get the current time in UTC format
            DateTime now = DateTime.UtcNow;

            // Get the days since that base date.
            TimeSpan days = new TimeSpan(now.Ticks - msBaseDateTicks);

            // Get the time of day the 1/300 of a second (as per SqlDateTime)
            TimeSpan timeOfDay = new TimeSpan(now.Ticks - new DateTime(now.Year, now.Month, now.Day).Ticks);

            // Convert our '1/300 sec' into a byte array
            byte[] daysArray = BitConverter.GetBytes(days.Days);
            byte[] timeOfDayArray = BitConverter.GetBytes((long)(timeOfDay.TotalMilliseconds / 3.333333));

            // reverse the bytes to match SqlServer's ordering
            Array.Reverse(daysArray);
            Array.Reverse(timeOfDayArray);

            // As well as generate a date based on true Utc Timestamps, it also stores the date within the Guid itself using
            // the last 6 bytes of the array.  This allows us to simply pull out the datetime value inside the Guid rather than
            // doing a lookup on the database.
            Array.Copy(daysArray, daysArray.Length - 2, guidArray, guidArray.Length - 6, 2);
            Array.Copy(timeOfDayArray, timeOfDayArray.Length - 4, guidArray, guidArray.Length - 4, 4);

            return new Guid(guidArray);
        }

        public static DateTime GetDateFromComb(Guid guid)
        {
            byte[] daysArray = new byte[4];
            byte[] timeArray = new byte[4];

            // get an array of bytes from the guid
            byte[] guidArray = guid.ToByteArray();

            Array.Copy(guidArray, guidArray.Length - 6, daysArray, 2, 2);
            Array.Copy(guidArray, guidArray.Length - 4, timeArray, 0, 4);

            // reverse the copied bytes back into original format
            Array.Reverse(daysArray);
            Array.Reverse(timeArray);

            // convert the bytes to ints
            int days = BitConverter.ToInt32(daysArray, 0);
            int ticks = BitConverter.ToInt32(timeArray, 0);

            // build a date
            DateTime date = msBaseDate.AddDays(days);
            date = date.AddMilliseconds(ticks * 3.333333);
            return date;
        }
    }
}
