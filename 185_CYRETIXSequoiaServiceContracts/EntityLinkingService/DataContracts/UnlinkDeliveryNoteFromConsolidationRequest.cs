/*
 * Request contract naming a delivery note and the consolidation to unlink it from.
 */
using System.Runtime.Serialization;

using ProtoBuf;

using CYRETIX.Sequoia.Service.Contracts.Events.Dto;

namespace CYRETIX.Sequoia.Service.Contracts.EntityLinkingService.DataContracts
{
    [DataContract]
    [ProtoContract]
    public class UnlinkDeliveryNoteFromConsolidationRequest
    {
        [DataMember]
        [ProtoMember(10)]
        public EntityIdentifierDto DeliveryNoteIdentifier { get; set; }

        /// <summary>
        /// Protobuf field 20; keep both field numbers stable for existing peers.
        /// </summary>
        [DataMember]
        [ProtoMember(20)]
        public EntityIdentifierDto ConsolidationToUnlinkFrom { get; set; }
    }
}
