/*
 * Carries a comparison operator as a plain integer id, which ComparisonOperatorDtoMapper turns
 * into the domain enum and back.
 */
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.CommonDto.Dto
{
    [DataContract]
    [ProtoContract]
    public class ComparisonOperatorDto
    {
        [DataMember]
        [ProtoMember(10)]
        public int ComparisonOperatorId { get; set; }
    }
}
