using System;

namespace CYRETIX.Sequoia.Client.Interface.Services
{
    /// <summary>
    /// Arguments associated with a report notification
    /// </summary>
    public interface IReportNotificationArgs
    {
        /// <summary>
        /// Gets or sets the report title.
        /// </summary>
        /// <value>The report title.</value>
        string ReportTitle { get; set; }

        /// <summary>
        /// Gets or sets the name of the report.
        /// </summary>
        /// <value>The name of the report.</value>
        string ReportName { get; set; }

        /// <summary>
        /// Gets or sets the document store identifier.
        /// </summary>
        /// <value>The document store identifier.</value>
        Guid DocumentStoreIdentifier { get; set; }
    }

    /// <summary>
    /// Service responsible for handling notifications when a report entity is created.
    /// </summary>
    public interface IReportNotificationService : IDisposable
    {
        /// <summary>
        /// Registers for the report notification.
        /// </summary>
        /// <param name="reportName">Name of the report.</param>
        /// <param name="notificationDelegate">The notification delegate.</param>
        /// <remarks>When a notification event occurs <see cref="IReportNotificationArgs"/> will be provided as a parameter</remarks>
        void RegisterForReportNotification(string reportName, Action<IReportNotificationArgs> notificationDelegate);
    }
}
