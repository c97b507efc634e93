/*
 * Carries the operator that joins query lines or groups as an integer id: 0 for NotSet, 1 for And,
 * 2 for Or.
 */
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.CommonDto.Dto
{
    [DataContract]
    [ProtoContract]
    public class QueryOperatorDto
    {
        [DataMember]
        [ProtoMember(10)]
        public int QueryOperatorId { get; set; }
    }
}
