/*
 * Sets the manual clearance flag on one declaration; IsCleared defaults to false, so an unset
 * field asks for not cleared.
 */
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.DeclarationService.DataContracts
{
    [DataContract]
    [ProtoContract]
    public class SetManualClearanceStateRequest
    {
        [DataMember]
        [ProtoMember(10)]
        public EntityIdentifierDto DeclarationIdentifier { get; set; }

        [DataMember]
        [ProtoMember(20)]
        public bool IsCleared { get; set; }
    }
}
