/*
 * Request contract that carries the entity identifier of one movement, for the guarantee amount
 * lookup.
 */
namespace CYRETIX.Sequoia.Service.Contracts.NctsService.DataContracts
{
    using Events.Dto;
    using System.Runtime.Serialization;
    using ProtoBuf;
    [DataContract]
    [ProtoContract]
    public class GetPotentialGuaranteeAmountForNctsMovementRequest
    {
        [DataMember]
        [ProtoMember(10)]
        public EntityIdentifierDto NctsMovementIdentifier { get; set; }
    }
}
