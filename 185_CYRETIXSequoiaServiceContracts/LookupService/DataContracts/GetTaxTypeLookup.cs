/*
 * Carries filter criteria for tax type lookups and the list of types found, with attributes for
 * both DataContractSerializer and protobuf-net.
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
    public class GetTaxTypeLookupsRequest
    {
        [DataMember()]
        [ProtoMember(10)]
        public FilterCriteriaDto Query { get; set; }
    }

    [DataContract()]
    [ProtoContract()]
    public class GetTaxTypeLookupsResponse
    {
        /// <summary>
        /// Protobuf field 1. The list starts null, so readers must check it.
        /// </summary>
        [DataMember()]
        [ProtoMember(1)]
        public IList<TaxTypeLookupDto> TaxTypes { get; set; }
    }
}
