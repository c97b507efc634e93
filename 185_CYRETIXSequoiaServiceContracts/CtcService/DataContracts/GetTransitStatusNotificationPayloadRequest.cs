/*
 * Request for a transit status notification payload. It identifies the payload by local reference,
 * movement reference, trader reference, message id and message name, each under its own tag from
 * 10 to 50.
 */
using System;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.CtcService.DataContracts
{
    [DataContract, ProtoContract]
    public class GetTransitStatusNotificationPayloadRequest
    {
        [DataMember, ProtoMember(10)]
        public string LocalReferenceNumber { get; set; }

        [DataMember, ProtoMember(20)]
        public string MovementReferenceNumber { get; set; }

        [DataMember, ProtoMember(30)]
        public string TraderReferenceNumber { get; set; }

        [DataMember, ProtoMember(40)]
        public Guid MessageId { get; set; }

        [DataMember, ProtoMember(50)]
        public string MessageName { get; set; }
    }
}
