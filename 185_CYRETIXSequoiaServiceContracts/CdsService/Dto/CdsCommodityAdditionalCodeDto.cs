/*
 * Holds one additional commodity code with its position in Order; the Guid key is Guid.Empty when
 * unset.
 */
using System;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.CdsService.Dto
{
    [DataContract, ProtoContract]
    public class CdsCommodityAdditionalCodeDto
    {
        [DataMember, ProtoMember(10)]
        public Guid CdsCommodityAdditionalCodeId { get; set; }

        [DataMember, ProtoMember(20)]
        public string Code { get; set; }

        [DataMember, ProtoMember(30)]
        public int Order { get; set; }
    }
}
