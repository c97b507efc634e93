/*
 * Carries one status change of a movement as a data contract for WCF and protobuf-net: the status
 * text, its details and the event time. NctsMovementId links the change back to its movement.
 */
using System;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.NctsService.Dto
{
    [DataContract]
    [ProtoContract]
    public class MovementStatusHistoryDto {

        [DataMember]
        [ProtoMember(10)]
        public System.Guid NctsMovementStatusHistoryId { get; set; }


        [DataMember]
        [ProtoMember(15)]
        public System.Guid NctsMovementId { get; set; }


        [DataMember]
        [ProtoMember(20)]
        public string Status { get; set; }


        [DataMember]
        [ProtoMember(30)]
        public string Details { get; set; }


        [DataMember]
        [ProtoMember(40)]
        public DateTime EventTime { get; set; }


	

	}
}
