/*
 * Payload identifying a guarantee report to download by its Guid.
 */
using System;

namespace CYRETIX.Sequoia.Client.Interface.Events
{
    public class DownloadCtGuaranteeReportEventPayload
    {
        public Guid ReportId
        {
            get; set;
        }

        /// <summary>
        /// Nullable, so a report request may carry no conversation identifier.
        /// </summary>
        public Guid? ConversationId
        {
            get; set;
        }
    }
}
