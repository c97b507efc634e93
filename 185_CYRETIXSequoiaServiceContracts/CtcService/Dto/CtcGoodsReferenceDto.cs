/*
 * Points at a declared goods item by number. Both numbers are nullable, so a missing value stays
 * distinct from zero.
 */
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.CtcService.Dto
{
    [DataContract]
    [ProtoContract]
    public class CtcGoodsReferenceDto
    {
        [DataMember]
        [ProtoMember(100)]
        public int? SequenceNumber { get; set; }

        [DataMember]
        [ProtoMember(200)]
        public int? DeclarationGoodsItemNumber { get; set; }
    }
}
