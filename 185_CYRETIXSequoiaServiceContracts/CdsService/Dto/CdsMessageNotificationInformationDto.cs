/*
 * Pairs an integer message log id with one notification. The notification's own
 * MessageLogIdentifier is a Guid, so the two ids are of different kinds.
 */
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.CdsService.Dto
{
    [DataContract, ProtoContract]
    public class CdsMessageNotificationInformationDto
    {
        [DataMember, ProtoMember(10)]
        public int MessageLogId { get; set; }

        [DataMember, ProtoMember(20)]
        public CdsMessageNotificationDto CdsMessageNotification { get; set; }
    }
}
