/*
 * One incident reported on an arrival, held in CtcArrivalDto.Incidents. It carries the incident
 * code and text and the endorsement details. It can also hold a location, a list of transport
 * equipment and a transhipment, each defined by the other arrival DTOs. The nullable numbers and
 * the endorsement date stay null when they are not supplied.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.CtcService.Dto.Arrival
{
    [DataContract]
    [ProtoContract]
    public class CtcArrivalIncidentDto
    {
        [DataMember]
        [ProtoMember(100)]
        public int? SequenceNumber { get; set; }

        [DataMember]
        [ProtoMember(200)]
        public int? Code { get; set; }

        [DataMember]
        [ProtoMember(300)]
        public string Text { get; set; }

        [DataMember]
        [ProtoMember(400)]
        public DateTime? EndorsementDate { get; set; }

        [DataMember]
        [ProtoMember(500)]
        public string EndorsementAuthority { get; set; }

        [DataMember]
        [ProtoMember(600)]
        public string EndorsementPlace { get; set; }

        [DataMember]
        [ProtoMember(700)]
        public string EndorsementCountry { get; set; }

        [DataMember]
        [ProtoMember(800)]
        public CtcIncidentGoodsLocationDto GoodsLocation { get; set; }

        /// <summary>
        /// The list starts empty, while GoodsLocation and Transhipment stay null when that part is
        /// not sent.
        /// </summary>
        [DataMember]
        [ProtoMember(900)]
        public List<CtcTransportEquipmentDto> TransportEquipment { get; set; } = new List<CtcTransportEquipmentDto>();

        [DataMember]
        [ProtoMember(1000)]
        public CtcArrivalTranshipmentDto Transhipment { get; set; }
    }
}
