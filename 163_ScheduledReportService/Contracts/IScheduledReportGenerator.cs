using CYRETIX.Common.FileSystem;
using CYRETIX.Sequoia.Common.Domain.Entities.Query;
using CYRETIX.Sequoia.Common.Domain.Entities.Reporting;

namespace CYRETIX.Sequoia.Reporting.ScheduledReportService.Contracts
{
    /// <summary>
    /// Interface for the scheduled report generator
    /// </summary>
    public interface IScheduledReportGenerator
    {
        /// <summary>
        /// Generates a report based on the supplied <see cref="IScheduledReport"/> and the retrieved <see param="query"/>
        /// </summary>
        /// <param name="scheduledReport">
        /// The <see cref="IScheduledReport"/> that the report needs to be generated off 
        /// (contains file name path etc)
        /// </param>
        /// <param name="query">
        /// The query that the report will be built from
        /// </param>
        /// <returns>
        /// IFileWrapper object of the report
        /// </returns>
        IFileWrapper GenerateReport(IScheduledReport scheduledReport, ISequoiaQuery query);
    }
}
