/*
 * Request and response for consolidation category lookups. The response starts with an empty list,
 * so code that builds it can add items without a null check.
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
    public class GetConsolidationCategoryLookupsRequest
    {
        [DataMember()]
        [ProtoMember(10)]
        public FilterCriteriaDto Query { get; set; }
      
        
    }

    [DataContract()]
    [ProtoContract()]
    public class GetConsolidationCategoryLookupsResponse
    {
        /// <summary>
        /// DataContractSerializer skips constructors when deserializing, so a received instance can
        /// still hold null here.
        /// </summary>
        public GetConsolidationCategoryLookupsResponse()
        {
            ConsolidationCategoryLookups= new List<ConsolidationCategoryLookupDto>();
        }
        
        [DataMember()]
        [ProtoMember(10)]
        public IList<ConsolidationCategoryLookupDto> ConsolidationCategoryLookups { get; set; }
    }
}
