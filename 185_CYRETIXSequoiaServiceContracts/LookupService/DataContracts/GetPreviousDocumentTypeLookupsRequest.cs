/*
 * Request for previous document type lookups whose only member is the filter query, written as
 * protobuf field 10 and as a data-contract member.
 */
using CYRETIX.Sequoia.Service.Contracts.CommonDto;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.LookupService.DataContracts
{
    [DataContract()]
    [ProtoContract()]
    public class GetPreviousDocumentTypeLookupsRequest
    {
        [DataMember()]
        [ProtoMember(10)]
        public FilterCriteriaDto Query { get; set; }
    }
}
