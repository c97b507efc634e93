/*
 * Declares a controller that saves a scheduled report locally. It is given a file path, a
 * conversation id, a report name, a report type and a file name.
 */
namespace CYRETIX.Sequoia.Client.Crm.ScheduledReports
{
    using System;

    public interface IDownloadScheduleReportController
    {
        void SaveScheduleReportLocally(string filePath, Guid conversationId, string reportName, string reportType, string filename);
    }
}
