/*
 * Request for warehouse premises lookups that carries only filter criteria, sent as protobuf field
 * 10 and as a data-contract member.
 */
using CYRETIX.Sequoia.Service.Contracts.CommonDto;
using ProtoBuf;

using System.Runtime.Serialization;

namespace CYRETIX.Sequoia.Service.Contracts.LookupService.DataContracts
{
    [DataContract()]
    [ProtoContract()]
    public class GetWarehousePremisesLookupsRequest
    {
        [DataMember()]
        [ProtoMember(10)]
        public FilterCriteriaDto Query { get; set; }

    }
}
