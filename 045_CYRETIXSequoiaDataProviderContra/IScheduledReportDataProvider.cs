using CYRETIX.Sequoia.Common.Domain.Entities.Query;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using System;
using System.Collections.Generic;

namespace CYRETIX.Sequoia.DataProvider.Contracts
{

    /// <summary>
    /// Scheduled report data provider.
    /// </summary>
    public interface IScheduledReportDataProvider
    {
        /// <summary>
        /// Gets all the saved search criteria.
        /// </summary>
        /// <param name="userId">User Id.</param>
        /// <returns>
        /// List of saved searched criterias.
        /// </returns>
        IList<ISavedSearchCriteriaData> GetAllSavedSearchCriteria(Guid userId);
        /// <summary>
        /// Gets the scheduled report columns.
        /// </summary>
        /// <param name="scheduledReportType">Type of the scheduled report.</param>
        /// <returns>
        /// The scheduled reports with their properties.
        /// </returns>
        IList<IScheduledReportColumnData> GetScheduledReportColumns(string scheduledReportType);

        /// <summary>
        /// Gets the scheduled reports.
        /// </summary>
        /// <param name="scheduledReportType">Type of the scheduled report.</param>
        /// <param name="associatedUserId">Associated user identifier. Pass null to return results for all users.</param>
        /// <returns>The scheduled reports associated with the user.</returns>
        IList<IScheduledReportData> GetScheduledReports(string scheduledReportType, Guid? associatedUserId);

        /// <summary>
        /// Saves the scheduled reports.
        /// </summary>
        /// <param name="scheduledReports">The scheduled reports.</param>
        void SaveScheduledReports(IList<IScheduledReportData> scheduledReports);

        /// <summary>
        /// Deletes the scheduled reports associated with the specified user.
        /// </summary>
        /// <param name="userId">Associated user identifier.</param>
        void DeleteScheduledReports(Guid userId);

        /// <summary>
        /// Gets all report types.
        /// </summary>
        /// <returns>A list of report types.</returns>
        IList<string> GetAllReportTypes();

        /// <summary>
        /// Gets the sequoia query.
        /// </summary>
        /// <param name="searchCriteriaUserId">The search criteria user identifier.</param>
        /// <returns>The query.</returns>
        IUserSearchCriteriaData GetSequoiaQuery(Guid searchCriteriaUserId);

        /// <summary>
        /// Gets the last 60 days scheduled report history.
        /// </summary>
        /// <param name="userId">The user identifier.</param>
        /// <returns>A list of scheduled report history.</returns>
        IList<IScheduledReportHistoryData> GetLast60DaysScheduledReportHistory(Guid userId);

        /// <summary>
        /// Upserts the scheduled report history.
        /// </summary>
        /// <param name="data">The data.</param>
        /// <returns>The id of the upserted record.</returns>
        Guid UpsertScheduledReportHistory(IScheduledReportHistoryData data);

        /// <summary>
        /// Gets the scheduled report history by state.
        /// </summary>
        /// <param name="statusCode">The status code.</param>
        /// <returns>A list of scheduled report history items.</returns>
        IList<IScheduledReportHistoryData> GetScheduledReportHistoryByState(int statusCode);
    }
}
