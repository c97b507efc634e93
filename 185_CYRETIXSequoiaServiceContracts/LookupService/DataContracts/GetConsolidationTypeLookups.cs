/*
 * Consolidation type lookups travel through this pair. A query goes in as protobuf field 10, and
 * the matching items come back in a list, also at field 10.
 */
using CYRETIX.Sequoia.Service.Contracts.CommonDto;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;
using ProtoBuf;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace CYRETIX.Sequoia.Service.Contracts.LookupService.DataContracts
{
    [DataContract()]
    [ProtoContract()]
    public class GetConsolidationTypeLookupsRequest
    {
        [DataMember()]
        [ProtoMember(10)]
        public FilterCriteriaDto Query { get; set; }


    }

    [DataContract()]
    [ProtoContract()]
    public class GetConsolidationTypeLookupsResponse
    {
        [DataMember()]
        [ProtoMember(10)]
        public IList<ConsolidationTypeLookupDto> ConsolidationTypeLookups { get; set; }

        /// <summary>
        /// Starts the list empty so the server can append results directly.
        /// </summary>
        public GetConsolidationTypeLookupsResponse()
        {
            ConsolidationTypeLookups = new List<ConsolidationTypeLookupDto>();
        }
    }
}
