/*
 * Request naming, by entity identifier, the imported removal row whose hold status is toggled; the
 * identifier is protobuf field 10.
 */
namespace CYRETIX.Sequoia.Service.Contracts.CustomsWarehousingService.DataContracts
{
    using System.Runtime.Serialization;

    using CYRETIX.Sequoia.Service.Contracts.Events.Dto;

    using global::ProtoBuf;

    [DataContract]
    [ProtoContract]
    public class ToggleImportedRemovalRowHoldStatusRequest
    {
        [DataMember]
        [ProtoMember(10)]
        public EntityIdentifierDto RowIdentifier { get; set; }
    }
}
