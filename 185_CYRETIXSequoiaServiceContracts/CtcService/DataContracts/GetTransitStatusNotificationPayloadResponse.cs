/*
 * Response wrapping the transit status notification payload DTO asked for by the matching request.
 */
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.CtcService.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.CtcService.DataContracts
{
    [DataContract, ProtoContract]
    public class GetTransitStatusNotificationPayloadResponse
    {
        [DataMember, ProtoMember(10)]
        public TransitStatusNotificationPayloadDto TransitStatusNotification { get; set; }
    }
}
