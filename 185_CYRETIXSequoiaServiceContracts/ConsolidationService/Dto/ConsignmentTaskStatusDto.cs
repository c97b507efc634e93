/*
 * Wire shape of one consignment task's status, serializable through both WCF data contracts and
 * protobuf-net. It carries the task type, its position and an optional ICS consignment task, which
 * ConsignmentTaskStatusDtoMapper converts to and from the domain entity.
 */
namespace CYRETIX.Sequoia.Service.Contracts.ConsolidationService.Dto
{
    using ProtoBuf;
    using System;
    using System.Runtime.Serialization;

    [DataContract]
    [ProtoContract]
    public class ConsignmentTaskStatusDto
    {
        [DataMember]
        [ProtoMember(10)]
        public Guid ConsignmentTaskStatusId { get; set; }

        [DataMember]
        [ProtoMember(20)]
        public string TaskType { get; set; }

        [DataMember]
        [ProtoMember(30)]
        public int Position { get; set; }

        [DataMember]
        [ProtoMember(40)]
        public IcsConsignmentTaskDto IcsConsignment { get; set; }
    }
}
