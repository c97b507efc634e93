/*
 * Carries a 025 release response: movement reference, release time and flag, destination office
 * and trader, and the released house consignments, each a CtcResponse025HouseConsignmentDto with
 * its own items.
 */
namespace CYRETIX.Sequoia.Service.Contracts.CtcService.Dto.Notification
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    using CYRETIX.Sequoia.Service.Contracts.CtcService.Dto;
    using CYRETIX.Sequoia.Service.Contracts.CtcService.Dto.Declaration;
    using ProtoBuf;

    [DataContract]
    [ProtoContract]
    public class CtcResponse025Dto
    {
        [DataMember]
        [ProtoMember(100)]
        public string MovementReferenceNumber { get; set; }

        [DataMember]
        [ProtoMember(200)]
        public DateTime? ReleaseUtc { get; set; }

        [DataMember]
        [ProtoMember(300)]
        public bool? Released { get; set; }

        [DataMember]
        [ProtoMember(400)]
        public string DestinationCustomsOffice { get; set; }

        [DataMember]
        [ProtoMember(500)]
        public string TraderAtDestination { get; set; }

        /// <summary>
        /// Starts as an empty list; protobuf-net writes nothing for an empty list, so empty and
        /// absent read back the same.
        /// </summary>
        [DataMember]
        [ProtoMember(600)]
        public List<CtcResponse025HouseConsignmentDto> HouseConsignments { get; set; } = new List<CtcResponse025HouseConsignmentDto>();
    }
}
