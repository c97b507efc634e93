using System;

namespace CYRETIX.Sequoia.Reporting.ScheduledReportService.Contracts
{
    /// <summary>
    /// Responsible for setting up scheduled reports
    /// </summary>
    public interface IScheduledReportScheduler
    {
        /// <summary>
        /// Sets up all persisted scheduled reports
        /// </summary>
        void SetupScheduledReports();

        /// <summary>
        /// Resets all reports for a specific user. This can occur when a user updates their password.
        /// </summary>
        /// <param name="userId">
        /// The user ID to reset the reports for.
        /// </param>
        void ResetScheduledReports(Guid userId);
    }
}
