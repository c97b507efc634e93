using System;
using CYRETIX.Sequoia.Common.Domain.Entities.Reporting;

namespace CYRETIX.Sequoia.Reporting.ScheduledReportService.Contracts
{
    /// <summary>
    /// Interface for the scheduled report processor
    /// </summary>
    public interface IScheduledReportProcessor
    {
        /// <summary>
        /// The logged in user
        /// </summary>
        Guid UserId { get; set; }

        /// <summary>
        /// The next interval.
        /// </summary>
        DateTime? NextInterval { get; set; }

        /// <summary>
        /// Setup the ssrs scheduled report
        /// </summary>
        /// <param name="scheduledReport">
        /// The scheduled report to setup
        /// </param>
        void SetupScheduledReport(IScheduledReport scheduledReport);

        /// <summary>
        /// Processes the report
        /// </summary>
        void ProcessReport();
    }
}
