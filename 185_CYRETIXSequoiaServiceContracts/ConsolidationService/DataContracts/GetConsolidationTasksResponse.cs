/*
 * Response listing consignment task statuses for a consolidation. The list is not initialised here
 * and may be null.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.ConsolidationService.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.ConsolidationService.DataContracts
{
    [ProtoContract]
    [DataContract]
    public class GetConsolidationTasksResponse
    {
        [DataMember(Order = 10)]
        [ProtoMember(10)]
        public IList<ConsignmentTaskStatusDto> ConsignmentTasks { get; set; }
    }
}
