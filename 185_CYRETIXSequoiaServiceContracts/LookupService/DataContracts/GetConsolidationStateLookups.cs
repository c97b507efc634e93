/*
 * Filtered request and list response for consolidation state lookups. The response constructor
 * seeds an empty list, and each type puts its single member at protobuf field 10.
 */
using CYRETIX.Sequoia.Service.Contracts.CommonDto;
using ProtoBuf;
using System.Collections.Generic;
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;

namespace CYRETIX.Sequoia.Service.Contracts.LookupService.DataContracts
{
    [DataContract()]
    [ProtoContract()]
    public class GetConsolidationStateLookupsRequest
    {
        [DataMember()]
        [ProtoMember(10)]
        public FilterCriteriaDto Query { get; set; }


    }

    [DataContract()]
    [ProtoContract()]
    public class GetConsolidationStateLookupsResponse
    {
        [DataMember()]
        [ProtoMember(10)]
        public IList<ConsolidationStateLookupDto> ConsolidationStateLookups { get; set; }

        /// <summary>
        /// A response built in code never exposes a null list, but DataContractSerializer bypasses
        /// this constructor when reading.
        /// </summary>
        public GetConsolidationStateLookupsResponse()
        {
            ConsolidationStateLookups = new List<ConsolidationStateLookupDto>();
        }
    }
}
