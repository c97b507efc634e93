/*
 * Pairs an integer message log id with one CDS message notification object.
 */
namespace CYRETIX.Sequoia.Server.Client.CdsService
{
    using CYRETIX.Sequoia.Common.Domain.Entities.Cds;

    public class CdsMessageNotificationInformation
    {
        public int MessageLogId { get; set; }

        public ICdsMessageNotification CdsMessageNotification { get; set; }
    }
}
