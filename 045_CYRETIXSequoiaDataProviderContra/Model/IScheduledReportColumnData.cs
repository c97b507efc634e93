#region

using System;

#endregion

namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    /// <summary>
    ///     Description: Interface for the ScheduledReportColumn table.
    /// </summary>
    public interface IScheduledReportColumnData
    {
        /// <summary>
        ///     Gets or sets the ScheduledReportColumnId property.<br />
        ///     Description: Primary Key property.
        /// </summary>
        Guid ScheduledReportColumnId { get; set; }

        /// <summary>
        ///     Gets or sets the Name property.
        /// </summary>
        string Name { get; set; }

        /// <summary>
        ///     Gets or sets the Order property.
        /// </summary>
        int Order { get; set; }
    }
}
