using System.Collections.Generic;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.AgentInventoryService.Dto
{
    /// <summary>
    /// This class represents the data transfer object for wrapper output of FindAgentInventoriesNotLinkedToJob object.
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class FindAgentInventoriesNotLinkedToJobResultDto
    {
        /// <summary>
        /// Gets or sets a value indicating whether this instance is last page.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public bool IsLastPage { get; set; }

        /// <summary>
        /// Gets or sets the unassigned agent inventories
        /// </summary>
        [DataMember]
        [ProtoMember(20)]
        public IList<UnassignedAgentInventoryDto> UnassignedAgentInventories { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="FindAgentInventoriesNotLinkedToJobResultDto"/> class.
        /// </summary>
        public FindAgentInventoriesNotLinkedToJobResultDto()
        {
            UnassignedAgentInventories = new List<UnassignedAgentInventoryDto>();
        }
    }
}
