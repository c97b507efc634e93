/*
 * One group of query lines, joined to its neighbouring groups by an operator. The constructor
 * starts the line list empty, so lines can be added without a null check.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.CommonDto.Dto
{
    [DataContract]
    [ProtoContract]
    public class QueryGroupDto
    {
        [DataMember]
        [ProtoMember(10)]
        public QueryOperatorDto QueryOperatorDto { get; set; }

        [DataMember]
        [ProtoMember(20)]
        public List<QueryLineDto> QueryLineDtos { get; set; }

        public QueryGroupDto()
        {
            QueryLineDtos = new List<QueryLineDto>();
        }
    }
}
