/*
 * Request for CTC transport document type lookups, with one optional filter serialized by both
 * DataContract and protobuf.
 */
using ProtoBuf;

using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.CommonDto;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;

namespace CYRETIX.Sequoia.Service.Contracts.LookupService.DataContracts
{
    [DataContract]
    [ProtoContract]
    public class GetCtcTransportDocumentTypeLookupsRequest
    {
        /// <summary>
        /// Filter under tag 10; keep the tag fixed, since protobuf peers match fields by number.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public FilterCriteriaDto Query { get; set; }
    }
}
