/*
 * Request message that carries only the identifier of a declaration, as data member and protobuf
 * tag 10.
 */
namespace CYRETIX.Sequoia.Service.Contracts.NctsService.DataContracts
{
    using System.Runtime.Serialization;
    using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
    using ProtoBuf;

    [DataContract]    
    [ProtoContract]
    public class AfterDeclarationSavedRequest
    {
        [DataMember]    
        [ProtoMember(10)]
        public EntityIdentifierDto NctsDeclarationIdentifier { get; set; }
    }
}
