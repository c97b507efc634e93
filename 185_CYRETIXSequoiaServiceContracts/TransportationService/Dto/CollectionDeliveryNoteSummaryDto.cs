/*
 * Summarises a collection or delivery note for transfer. It is keyed by an entity identifier
 * object rather than a bare Guid, and keeps the collect-from and deliver-to points as plain
 * strings alongside the creation stamp.
 */
using System;
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.TransportationService.Dto
{
    [DataContract]
    [ProtoContract]
    public class CollectionDeliveryNoteSummaryDto
    {
        [DataMember]
        [ProtoMember(10)]
        public EntityIdentifierDto CollectionDeliveryNoteIdentifier { get; set; }

        [DataMember]
        [ProtoMember(20)]
        public string Reference { get; set; }

        [DataMember]
        [ProtoMember(30)]
        public string CollectFrom { get; set; }

        [DataMember]
        [ProtoMember(40)]
        public string DeliverTo { get; set; }

        /// <summary>
        /// The protobuf tags 10 to 60 identify each field on the wire, so renumbering one breaks
        /// reading data serialized earlier.
        /// </summary>
        [DataMember]
        [ProtoMember(50)]
        public DateTime CreatedOn { get; set; }

        [DataMember]
        [ProtoMember(60)]
        public string CreatedBy { get; set; }
    }
}
