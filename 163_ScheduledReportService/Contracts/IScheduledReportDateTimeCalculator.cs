using System;
using CYRETIX.Sequoia.Common.Domain.Entities.Reporting;

namespace CYRETIX.Sequoia.Reporting.ScheduledReportService.Contracts
{
    /// <summary>
    /// This is responsible for calculating the date and time for a scheduled report
    /// </summary>
    public interface IScheduledReportDateTimeCalculator
    {
        /// <summary>
        /// Gets a TimeSpan representing the amount of time until the next report needs to be generated.
        /// </summary>
        /// <param name="scheduledReport">
        /// The scheduled report that contains the details of the next generation date and time
        /// </param>
        /// <returns>
        /// A TimeSpan object containing the amount of time until the next report
        /// </returns>
        TimeSpan GetTimespanForNextReport(IScheduledReport scheduledReport);
    }
}
