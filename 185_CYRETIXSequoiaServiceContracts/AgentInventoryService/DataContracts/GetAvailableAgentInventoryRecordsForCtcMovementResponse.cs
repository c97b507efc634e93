/*
 * One page of records available for CTC movement, plus an IsLastPage flag for the caller's paging
 * loop.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.AgentInventoryService.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.AgentInventoryService.DataContracts
{
    [ProtoContract]
    [DataContract]
    public class GetAvailableAgentInventoryRecordsForCtcMovementResponse
    {
        public GetAvailableAgentInventoryRecordsForCtcMovementResponse()
        {
            // The empty list lets code that builds a response add rows at once;
            // DataContractSerializer skips constructors, so on that path the list comes from the
            // message.
            AvailableAgentInventoryRecords = new List<AgentInventoryForCtcMovementDto>();
        }

        [ProtoMember(10), DataMember]
        public bool IsLastPage { get; set; }

        [ProtoMember(20), DataMember]
        public IList<AgentInventoryForCtcMovementDto> AvailableAgentInventoryRecords { get; set; }
    }
}
