/*
 * Holds one page of inventory records available for CTC movement, plus a flag telling callers
 * whether this is the last page.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.AgentInventory;
using CYRETIX.Sequoia.Common.Domain.Entities.Query;

namespace CYRETIX.Sequoia.Server.Client.AgentInventoryService
{
    public class GetAvailableAgentInventoryRecordsForCtcMovementResult
    {
        public bool IsLastPage { get; set; }

        public IList<AgentInventoryForCtcMovement> AvailableAgentInventoryRecords { get; set; }
    }
}
