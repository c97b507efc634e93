/*
 * Wire shape of an ICS consignment task: its own id, the declaration it belongs to, movement and
 * local reference numbers, and a text status with an optional timestamp, all copied field by field
 * by IcsConsignmentTaskDtoMapper.
 */
namespace CYRETIX.Sequoia.Service.Contracts.ConsolidationService.Dto
{
    using ProtoBuf;
    using System;
    using System.Runtime.Serialization;
        
    [DataContract]
    [ProtoContract]
    public class IcsConsignmentTaskDto
    {
        [DataMember]
        [ProtoMember(10)]
        public Guid IcsConsignmentTaskId { get; set; }

        [DataMember]
        [ProtoMember(20)]
        public Guid IcsDeclarationId { get; set; }

        [DataMember]
        [ProtoMember(30)]
        public string MovementReferenceNumber { get; set; }

        [DataMember]
        [ProtoMember(40)]
        public string LocalReferenceNumber { get; set; }

        [DataMember]
        [ProtoMember(50)]
        public string Status { get; set; }

        /// <summary>
        /// Nullable, so a task with no status time yet stays null rather than taking the DateTime
        /// default.
        /// </summary>
        [DataMember]
        [ProtoMember(60)]
        public DateTime? StatusDateTime { get; set; }
    }
}
