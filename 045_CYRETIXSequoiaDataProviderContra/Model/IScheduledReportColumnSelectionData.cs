#region

using System;

#endregion

namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    /// <summary>
    ///     Description: Interface for the ScheduledReportColumnSelection table.
    /// </summary>
    public interface IScheduledReportColumnSelectionData
    {
        /// <summary>
        ///     Gets or sets the ScheduledReportColumnSelectionId property.<br />
        ///     Description: Primary Key property.
        /// </summary>
        Guid ScheduledReportColumnSelectionId { get; set; }

        /// <summary>
        ///     Gets or sets the ScheduledReportId property.
        /// </summary>
        Guid ScheduledReportId { get; set; }

        /// <summary>
        ///     Gets or sets the ScheduledReportColumnId property.
        /// </summary>
        Guid ScheduledReportColumnId { get; set; }
    }
}
