using CYRETIX.Common.FileSystem;
using CYRETIX.Sequoia.Common.Domain.Entities.Reporting;

namespace CYRETIX.Sequoia.Reporting.ScheduledReportService.Contracts
{
    /// <summary>
    /// This class handles the sending of the scheduled generated report
    /// </summary>
    public interface IScheduledReportSender
    {
        /// <summary>
        /// Sends the supplied report. 
        /// </summary>
        /// <param name="reportFileWrapper">
        /// The <see cref="IFileWrapper"/> that contains the report file
        /// </param>
        /// <param name="report">
        /// The <see cref="IScheduledReport"/> that contains information on who to send the file to
        /// </param>
        void SendReport(IFileWrapper reportFileWrapper, IScheduledReport report);
    }
}
