namespace CYRETIX.Sequoia.Server.Client.ScheduledReportService
{
    using System.Collections.Generic;
    using System.IO;
    using CYRETIX.Sequoia.Common.Domain.Entities.Reporting;

    /// <summary>
    ///   Service client for the Scheduled Report service
    /// </summary>
    public interface IScheduledReportServiceClient : IServiceClient
    {
        /// <summary>
        ///   Gets all of the saved search criteria for the current user
        /// </summary>
        IList<ISavedSearchCriteria> GetAllSavedSearchCriteria();

        /// <summary>
        ///   Gets the columns for the scheduled report type
        /// </summary>
        /// <param name="scheduledReportType">
        ///   Scheduled report type
        ///    Available values:
        ///   - IncomingCarterReference
        ///   - IncomingIsEidr
        ///   - OutgoingIsEidr
        ///   - UnmatchedEvents
        ///   - CargoManifest
        ///   - UnboxDifferences
        ///   - ExportsMovementStatus
        /// </param>
        IList<IScheduledReportColumn> GetScheduledReportColumns(string scheduledReportType);

        /// <summary>
        ///   Persists the scheduled reports
        /// </summary>
        /// <param name="scheduledReports"> The scheduled reports. </param>
        void SaveScheduledReports(IList<IScheduledReport> scheduledReports);

        /// <summary>
        ///   Gets the scheduled reports
        /// </summary>
        /// <param name="scheduledReportType">
        ///   Scheduled report type
        ///  Available 
        ///   - IncomingCarterReference
        ///   - IncomingIsEidr
        ///   - OutgoingIsEidr
        ///   - UnmatchedEvents
        ///   - CargoManifest
        ///   - UnboxDifferences
        ///   - ExportsMovementStatus
        /// </param>
        IList<IScheduledReport> GetScheduledReports(string scheduledReportType);

        /// <summary>
        ///   Gets the scheduled report history
        /// </summary>
        IList<IScheduledReportHistory> GetScheduledReportHistory();

        /// <summary>
        /// Downloads scheduled reports
        /// </summary>
        /// <param name="filepath"> The file path of the report to be downloaded </param>
        /// <returns> A stream containing the report file</returns>
        Stream DownloadScheduledReport(string filepath);
    }
}
