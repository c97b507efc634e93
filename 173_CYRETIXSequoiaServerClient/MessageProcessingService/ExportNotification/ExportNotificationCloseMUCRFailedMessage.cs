/*
 * Plain data holders describing a failed MUCR closure notification. The message records its
 * identifier, MUCR, response type and receipt time, plus a query response and a negative
 * acknowledgement.
 */
using System;
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Server.Client.MessageProcessingService.ExportNotification
{
    public class ExportNotificationCloseMucrFailedMessage
    {
        public Guid MessageIdentifier { get; set; }
        public string Mucr { get; set; }
        public string ResponseType { get; set; }
        public DateTime ReceivedUtc { get; set; }
        public ExportQueryResponse QueryResponse { get; set; }
        public ExportNotificationCloseMucrFailedMessageNegative Nack { get; set; }
    }

    /// <summary>
    /// Negative acknowledgement details, including its list of error texts and its codes.
    /// </summary>
    public class ExportNotificationCloseMucrFailedMessageNegative
    {
        public List<string> Errors { get; set; }
        public string MessageCode { get; set; }
        public string ActionCode { get; set; }
        public string OperationType { get; set; }
    }
}
