/*
 * Request and response pair for fetching account lookups. Both are marked for
 * DataContractSerializer and protobuf-net, so either wire format can carry them.
 */
using ProtoBuf;
using System.Collections.Generic;
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.CommonDto;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;

namespace CYRETIX.Sequoia.Service.Contracts.LookupService.DataContracts
{
    [DataContract()]
    [ProtoContract()]
    public class GetAccountLookupsResponse
    {
        /// <summary>
        /// Protobuf field 1. It stays null unless the service assigns a list.
        /// </summary>
        [DataMember()]
        [ProtoMember(1)]
        public IList<AccountLookupDto> Accounts { get; set; }
    }

    [DataContract()]
    [ProtoContract()]
    public class GetAccountLookupsRequest
    {
        [DataMember()]
        [ProtoMember(10)]
        public FilterCriteriaDto Query { get; set; }
    }
}
