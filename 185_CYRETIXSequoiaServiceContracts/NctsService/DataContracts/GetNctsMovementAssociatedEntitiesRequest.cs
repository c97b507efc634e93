/*
 * Request contract that carries the entity identifier of one movement.
 */
namespace CYRETIX.Sequoia.Service.Contracts.NctsService.DataContracts
{
    using System.Runtime.Serialization;
    using Events.Dto;
    using ProtoBuf;

    [DataContract]
    [ProtoContract]
    public class GetNctsMovementAssociatedEntitiesRequest
    {
        [DataMember]
        [ProtoMember(10)]
        public EntityIdentifierDto NctsMovementIdentifier { get; set; }
    }
}
