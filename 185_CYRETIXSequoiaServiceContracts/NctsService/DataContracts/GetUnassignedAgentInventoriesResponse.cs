/*
 * Reply that holds a list of UnassignedAgentInventorySummaryDto entries, marked for both
 * DataContractSerializer and protobuf-net.
 */
namespace CYRETIX.Sequoia.Service.Contracts.NctsService.DataContracts
{
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    using CYRETIX.Sequoia.Service.Contracts.NctsService.Dto;
    using ProtoBuf;

    [DataContract]    
    [ProtoContract]
    public class GetUnassignedAgentInventoriesResponse
    {
        public GetUnassignedAgentInventoriesResponse()
        {
            // This gives new instances an empty list instead of null. DataContractSerializer skips
            // this constructor when it deserializes.
            AgentInventories = new List<UnassignedAgentInventorySummaryDto>();
        }

        [DataMember]    
        [ProtoMember(10)]
        public IList<UnassignedAgentInventorySummaryDto> AgentInventories { get; set; }
    }
}
