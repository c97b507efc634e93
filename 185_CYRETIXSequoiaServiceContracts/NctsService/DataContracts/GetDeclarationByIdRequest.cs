/*
 * Request contract that identifies one declaration by its entity identifier rather than by a
 * reference string.
 */
namespace CYRETIX.Sequoia.Service.Contracts.NctsService.DataContracts
{
    using System.Runtime.Serialization;
    using ProtoBuf;
    using Events.Dto;

    [DataContract]
    [ProtoContract]
    public class GetDeclarationByIdRequest
    {
        [DataMember]
        [ProtoMember(10)]
        public EntityIdentifierDto DeclarationIdentifier { get; set; }
    }
}
