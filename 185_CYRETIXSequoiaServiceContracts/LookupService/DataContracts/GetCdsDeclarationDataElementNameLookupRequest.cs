/*
 * Request for the CDS declaration data element name lookup, usable with both
 * DataContractSerializer and protobuf-net.
 */
using CYRETIX.Sequoia.Service.Contracts.CommonDto;

using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.LookupService.DataContracts
{
    [System.Runtime.Serialization.DataContract]
    [ProtoContract]
    public class GetCdsDeclarationDataElementNameLookupRequest
    {
        /// <summary>
        /// Optional filter for the lookup, sent under protobuf tag 10, and null when the caller
        /// sets none.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        [ProtoMember(10)]
        public FilterCriteriaDto Query { get; set; }
    }
}
