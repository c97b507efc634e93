/*
 * Describes one container together with its seals and the goods it holds. The goods are given as
 * references to declared goods item numbers rather than as copies of the items.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.CtcService.Dto
{
    [DataContract]
    [ProtoContract]
    public class CtcTransportEquipmentDto
    {
        [DataMember]
        [ProtoMember(100)]
        public int? SequenceNumber { get; set; }

        [DataMember]
        [ProtoMember(200)]
        public string ContainerIdentificationNumber { get; set; }

        /// <summary>
        /// Starts as an empty list, so callers can add seals or references without a null check.
        /// </summary>
        [DataMember]
        [ProtoMember(300)]
        public List<CtcSealDto> Seals { get; set; } = new List<CtcSealDto>();

        [DataMember]
        [ProtoMember(400)]
        public List<CtcGoodsReferenceDto> GoodsReferences { get; set; } = new List<CtcGoodsReferenceDto>();
    }
}
