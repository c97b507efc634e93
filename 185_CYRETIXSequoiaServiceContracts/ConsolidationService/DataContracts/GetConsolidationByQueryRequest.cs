/*
 * Request carrying a query DTO for a consolidation lookup, under data member order 10 and protobuf
 * tag 10.
 */
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.CommonDto.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.ConsolidationService.DataContracts
{
    [DataContract]
    [ProtoContract]
    public class GetConsolidationByQueryRequest
    {
        [DataMember(Order = 10)]
        [ProtoMember(10)]
        public SequoiaQueryDto Query { get; set; }
    }
}
