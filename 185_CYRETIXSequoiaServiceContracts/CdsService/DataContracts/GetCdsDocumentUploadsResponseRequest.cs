/*
 * Request naming one declaration by entity identifier, for looking up its document uploads.
 */
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts
{
    [ProtoContract]
    [DataContract]
    public class GetCdsDocumentUploadsResponseRequest
    {
        [DataMember]
        [ProtoMember(10)]
        public EntityIdentifierDto DeclarationIdentifier { get; set; }
    }
}
