/*
 * Requests one document by its entity identifier under tag 10; the identifier is null unless the
 * sender sets it.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.DocumentStoreService.DataContracts
{
    [DataContract]
    [ProtoContract]
    public class GetDocumentRequest
    {
        [DataMember]
        [ProtoMember(10)]
        public EntityIdentifierDto DocumentIdentifier { get; set; }
    }
}
