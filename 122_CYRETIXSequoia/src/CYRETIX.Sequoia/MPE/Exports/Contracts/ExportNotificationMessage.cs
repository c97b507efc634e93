using System;

namespace CYRETIX.Sequoia.Mpe.Exports.Contracts
{
    public class ExportNotificationMessage
    {
        public Guid MessageIdentifier { get; set; }
        public string Ucr { get; set; }
        public string UcrPart { get; set; }
        public string Mucr { get; set; }
        public string ResponseType { get; set; }
        public DateTime ReceivedUtc { get; set; } // DateTime the message was Sent from Legacy to Sequoia

        /// <summary>
        /// Optional information with a message (either response to a query or the status of an export movement)
        /// </summary>
        public ExportQueryResponse QueryResponse { get; set; }

        /// <summary>
        /// Positive Ack described in a GoodsReceivedNotification / GoodsLoadedNotification for an export movement 
        /// </summary>
        public ExportNotificationMessagePositive Ack { get; set; }

        /// <summary>
        /// Negative Ack described in a GoodsReceivedNotification / Failed GoodsLoadedNotification for an export movement 
        /// </summary>
        public ExportNotificationMessageNegative Nack { get; set; }
    }
}
