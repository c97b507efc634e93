// Written for the build: the report type ids the scheduled declaration report tab asks the scheduled report service for; the same
// values as the service's own constants (163's ScheduledReportService, 161's validation Constants).
namespace CYRETIX.Sequoia.Client.Crm.ScheduledReports
{
    public static class ScheduledReportTypes
    {
        public const string DeclarationFindScheduledReport = "type://declarationSearch";
        public const string DeclarationReportScheduledReport = "type://declarationReport";
    }
}
