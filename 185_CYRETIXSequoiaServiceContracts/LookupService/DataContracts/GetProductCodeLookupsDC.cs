/*
 * Product code lookups: the request passes filter criteria as field 10, and the response returns
 * codes at field 1. Both use data-contract and protobuf attributes.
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
    public class GetProductCodeLookupsRequest
    {
        [DataMember()]
        [ProtoMember(10)]
        public FilterCriteriaDto Query { get; set; }

    }

    [DataContract()]
    [ProtoContract()]
    public class GetProductCodeLookupsResponse
    {
        /// <summary>
        /// Null unless the service assigns a list.
        /// </summary>
        [DataMember()]
        [ProtoMember(1)]
        public IList<ProductCodeLookupDto> ProductCodes { get; set; }
    }
}
