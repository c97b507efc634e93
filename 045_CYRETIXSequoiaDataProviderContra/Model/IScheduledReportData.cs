#region

using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.Query;

#endregion

namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    /// <summary>
    ///     Description: Interface for the ScheduledReport table.
    /// </summary>
    public interface IScheduledReportData
    {
        /// <summary>
        ///     Gets or sets the ScheduledReportId property.<br />
        ///     Description: Primary Key property.
        /// </summary>
        Guid ScheduledReportId { get; set; }

        /// <summary>
        ///     Gets or sets the SearchCriteriaUserId property.
        /// </summary>
        Guid? SearchCriteriaUserId { get; set; }

        /// <summary>
        ///     Gets or sets the UserId property.
        /// </summary>
        Guid UserId { get; set; }

        /// <summary>
        ///     Gets or sets the ScheduledReportType property.
        /// </summary>
        string ScheduledReportType { get; set; }

        /// <summary>
        ///     List of columns to be included in the report. May be empty.
        /// </summary>
        IList<IScheduledReportColumnData> SelectedColumns { get; set; }

        /// <summary>
        ///     Gets or sets the EmailRecipients property.
        /// </summary>
        string EmailRecipients { get; set; }

        /// <summary>
        ///     Gets or sets the EmailSubject property.
        /// </summary>
        string EmailSubject { get; set; }

        /// <summary>
        ///     Gets or sets the EmailBody property.
        /// </summary>
        string EmailBody { get; set; }

        /// <summary>
        ///     Gets or sets the Filename property.
        /// </summary>
        string Filename { get; set; }

        /// <summary>
        ///     Gets or sets the StartDate property.
        /// </summary>
        DateTime? StartDate { get; set; }

        /// <summary>
        ///     Gets or sets the Frequency property.
        /// </summary>
        int? Frequency { get; set; }

        /// <summary>
        ///     Gets or sets the DayOfMonth property.
        /// </summary>
        int? DayOfMonth { get; set; }

        /// <summary>
        ///     Gets or sets the ExpiryDate property.
        /// </summary>
        DateTime? ExpiryDate { get; set; }

        /// <summary>
        ///     Gets or sets the CompressFile property.
        /// </summary>
        bool CompressFile { get; set; }

        /// <summary>
        ///     Gets or sets the OutputToFileSystem property.
        /// </summary>
        bool OutputToFileSystem { get; set; }

        /// <summary>
        ///     Gets or sets the SendAsEmail property.
        /// </summary>
        bool SendAsEmail { get; set; }
    }
}
