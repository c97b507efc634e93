/*
 * Links one Ucr string to the Guid of the message that queried it.
 */
using System;

namespace CYRETIX.Sequoia.Server.Client.MessageProcessingService.ExportNotification
{
    public class ExportQueryCorrelation
    {
        public string Ucr { get; set; }
        public Guid MessageId { get; set; }
    }
}
