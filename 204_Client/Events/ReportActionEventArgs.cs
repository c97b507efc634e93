namespace CYRETIX.Sequoia.Client.Transportation.Events
{
    /// <summary>
    /// The event for report actions [eg Open, Email]
    /// </summary>
    public enum ReportAction
    {
        /// <summary>
        /// A request to open the report for viewing.
        /// </summary>
        Open,

        /// <summary>
        /// A request to email the report.
        /// </summary>
        Email
    }
}
