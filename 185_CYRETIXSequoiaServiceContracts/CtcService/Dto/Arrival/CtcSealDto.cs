/*
 * One seal on a piece of transport equipment, kept in CtcTransportEquipmentDto.Seals with an
 * optional sequence number.
 */
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.CtcService.Dto.Arrival
{
    [DataContract]
    [ProtoContract]
    public class CtcSealDto
    {
        [DataMember]
        [ProtoMember(100)]
        public int? SequenceNumber { get; set; }

        [DataMember]
        [ProtoMember(200)]
        public string IdentificationNumber { get; set; }
    }
}
