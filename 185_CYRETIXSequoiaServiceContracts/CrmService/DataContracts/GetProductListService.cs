/*
 * Request and response pair for listing CRM products. The request carries a query DTO and a Key
 * string, and the response returns product summaries, both serializable through data contracts and
 * protobuf-net.
 */
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.CommonDto.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.CrmService.DataContracts
{
    using System.Collections.Generic;
    using Dto;

    [DataContract]
    [ProtoContract]
    public class GetProductListRequest
    {
        [ProtoMember(10)]
        [DataMember]
        public SequoiaQueryDto SequoiaQueryDto { get; set; }

        [ProtoMember(20)]
        [DataMember]
        public string Key { get; set; }
    }

    [DataContract]
    [ProtoContract]
    public class GetProductListResponse
    {
        [DataMember]
        [ProtoMember(10)]
        public List<CrmProductSummaryDto> Results { get; set; }
        /// <summary>
        /// Initializes Results to an empty list so a new response with no products has zero
        /// entries, not null.
        /// </summary>
        public GetProductListResponse()
        {
            Results = new List<CrmProductSummaryDto>();
        }
    }
}
