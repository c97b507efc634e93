namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.ScheduledReport
{
    /// <summary>
    /// Helper methods for scheduled report business rules
    /// </summary>
    public static class ScheduledReportRuleHelper
    {
        /// <summary>
        /// Gets a friendly name for the entity type for the given schedule report type uri
        /// </summary>
        /// <param name="reportTypeUri">A report type uri</param>
        /// <returns>The entity type that relates to the given report type uri</returns>
        public static string GetEntityTypeFromScheduleReportType(string reportTypeUri)
        {
            if (reportTypeUri == "type://declarationReport" || reportTypeUri == "type://declarationSearch")
            {
                return "Declaration";
            }
            return string.Empty;
        }
    }
}
