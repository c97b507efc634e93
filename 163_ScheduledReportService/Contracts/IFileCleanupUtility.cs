using CYRETIX.Common.FileSystem;

namespace CYRETIX.Sequoia.Reporting.ScheduledReportService.Contracts
{
    /// <summary>
    /// This utility class is responsible for clean up generated reports after the reports have been sent out.
    /// </summary>
    public interface IFileCleanupUtility
    {
        void DeleteOldFiles(string rootDirectory, int daysThreshold);
    }
}
