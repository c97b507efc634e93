/*
 * Request for the CDS declaration item favourite lookup, carrying only an optional filter.
 */
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.CommonDto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.LookupService.DataContracts
{
    [DataContract]
    [ProtoContract]
    public class GetCdsDeclarationItemFavouriteLookupsRequest
    {
        /// <summary>
        /// Protobuf matches this field by tag 10, while DataContract matches it by the property
        /// name, so renaming it breaks only DataContract peers.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public FilterCriteriaDto Query { get; set; }
    }
}
