/*
 * Holds one export notification. It has identifying references, a response type and receipt time,
 * plus optional query, positive and negative payloads.
 */
using System;

namespace CYRETIX.Sequoia.Server.Client.MessageProcessingService.ExportNotification
{
    public class ExportNotificationMessage
    {
        public Guid MessageIdentifier { get; set; }
        public string Ucr { get; set; }
        public string UcrPart { get; set; }
        public string Mucr { get; set; }
        public string ResponseType { get; set; }
        public DateTime ReceivedUtc { get; set; }

        /// <summary>
        /// Set for query replies. Its parts are described in ExportQueryResponse.
        /// </summary>
        public ExportQueryResponse QueryResponse { get; set; }

        /// <summary>
        /// Ack and Nack are separate properties. Nothing in this class stops both from being set or
        /// both from being null.
        /// </summary>
        public ExportNotificationMessagePositive Ack { get; set; }
        public ExportNotificationMessageNegative Nack { get; set; }
    }
}
