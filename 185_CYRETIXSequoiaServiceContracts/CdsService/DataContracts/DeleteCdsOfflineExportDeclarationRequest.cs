/*
 * Request naming, by entity identifier, the offline export declaration to delete; marked for
 * DataContract and protobuf-net serialization.
 */
using ProtoBuf;
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.Events.Dto;

namespace CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts
{
    [DataContract]
    [ProtoContract]
    public class DeleteCdsOfflineExportDeclarationRequest
    {
        [DataMember]
        [ProtoMember(10)]
        public EntityIdentifierDto CdsOfflineExportDeclarationIdentifier {get; set; }
    }
}
