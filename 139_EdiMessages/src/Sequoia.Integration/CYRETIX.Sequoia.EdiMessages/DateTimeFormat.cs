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
        DayMonthYear
    }
}
