/*
 * Request contract that names a declaration by identifier, together with the lock type the toggle
 * applies to.
 */
namespace CYRETIX.Sequoia.Service.Contracts.NctsService.DataContracts
{
    using Common.Domain.Enum;
    using System.Runtime.Serialization;
    using Events.Dto;
    using ProtoBuf;

    [DataContract]
    [ProtoContract]
    public class ToggleNctsDeclarationLockStateRequest
    {
        [DataMember]
        [ProtoMember(10)]
        public EntityIdentifierDto NctsDeclarationIdentifier { get; set; }

        /// <summary>
        /// protobuf-net writes an enum as its numeric value, so renumbering members of the enum
        /// changes what sent requests mean.
        /// </summary>
        [DataMember]
        [ProtoMember(20)]
        public NctsDeclarationLockType NctsDeclarationLockType { get; set; }
    }
}
