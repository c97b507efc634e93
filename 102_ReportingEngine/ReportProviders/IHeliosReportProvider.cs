using CYRETIX.Sequoia.Common.Domain.Entities.PrintService;
using CYRETIX.Sequoia.Reporting.Common;

namespace CYRETIX.Sequoia.Reporting.ReportEngine.ReportProviders
{
    /// <summary>
    /// The Helios report provider interface.
    /// </summary>
    public interface IHeliosReportProvider
    {
        /// <summary>
        /// Gets a new report.
        /// </summary>
        /// <param name="referenceData">The reference data.</param>
        /// <returns>Returns a new report.</returns>
        IReport GetNewReport(IReportReferenceData referenceData);

        /// <summary>
        /// Gets ShouldRaiseReportReceivedEvent.
        /// This event needs to be raised when the report language is just about to be set in the case of certain
        /// languages, so default fonts can be specified in the template
        /// </summary>
        bool ShouldRaiseReportReceivedEvent { get; }
    }
}
