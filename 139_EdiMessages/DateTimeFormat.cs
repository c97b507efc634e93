namespace CYRETIX.Sequoia.EdiMessages
{
    /// <summary>
    /// Edi Date Time Formats.
    /// </summary>
    public enum DateTimeFormat
    {
        /// <summary>
        /// Year–Month-Day.
        /// </summary>
        YearMonthDay,

        /// <summary>
        /// Century-Year-Month-Day.
        /// </summary>
        CenturyYearMonthDay,

        /// <summary>
        /// Year-Month-Day-Hour-Minute.
        /// </summary>
        YearMonthDayHourMinute,

        /// <summary>
        /// Century-Year-Month-Day-Hour-Minute.
        /// </summary>
        CenturyYearMonthDayHourMinute,

        /// <summary>
        /// Day-Month-Hour-Minute.
        /// </summary>
        DayMonthHourMinute,

        /// <summary>
        /// Day-Month-Year.
        /// </summary>
        DayMonthYear,

        // The names that 186's populators of other versions use (written for the build), by the lengths their segments take.
        LongWithTimeZone = YearMonthDayHourMinute,
        YearMonthDayHoursMinutes = YearMonthDayHourMinute,
        DateOnly = YearMonthDay,
        Cc = CenturyYearMonthDay,
        CCYYMMDD = CenturyYearMonthDay,
        DateWithoutHours = CenturyYearMonthDay,
        Date = CenturyYearMonthDay
    }
}
