/*
 * Top-level transport form of a named query. It holds the query's groups of lines plus a
 * QueryValue string, which SequoiaQueryDtoMapper copies through unchanged. The constructor starts
 * the group list empty rather than null.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.CommonDto.Dto
{
    [DataContract]
    [ProtoContract]
    public class SequoiaQueryDto
    {
        [DataMember]
        [ProtoMember(10)]
        public string Name { get; set; }

        [DataMember]
        [ProtoMember(20)]
        public List<QueryGroupDto> QueryGroupDtos { get; set; }

        [DataMember]
        [ProtoMember(30)]
        public string QueryValue { get; set; }

        public SequoiaQueryDto()
        {
            QueryGroupDtos = new List<QueryGroupDto>();
        }
    }
}
