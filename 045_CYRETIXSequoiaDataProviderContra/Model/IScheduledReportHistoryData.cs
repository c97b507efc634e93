#region

using System;
using CYRETIX.Sequoia.Common.Domain.Enum;

#endregion

namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    /// <summary>
    ///     Description: Interface for the ScheduledReportHistory table.
    /// </summary>
    public interface IScheduledReportHistoryData
    {
        /// <summary>
        ///     Gets or sets the ScheduledReportHistoryId property.<br />
        ///     Description: Primary Key property.
        /// </summary>
        Guid ScheduledReportHistoryId { get; set; }

        /// <summary>
        ///     Gets or sets the UserId property.
        /// </summary>
        Guid UserId { get; set; }

        /// <summary>
        ///     Gets or sets the StartDateTime property.
        /// </summary>
        DateTime StartDateTime { get; set; }

        /// <summary>
        ///     Gets or sets the EndDateTime property.
        /// </summary>
        Nullable<DateTime> EndDateTime { get; set; }

        /// <summary>
        ///     Gets or sets the ReportType property.
        /// </summary>
        string ReportType { get; set; }

        /// <summary>
        ///     Gets or sets the SearchCriteriaName property.
        /// </summary>
        string SearchCriteriaName { get; set; }

        /// <summary>
        ///     Gets or sets the ReportStatus property.
        /// </summary>
        ReportStatusEnum ReportStatus { get; set; }
    }
}
