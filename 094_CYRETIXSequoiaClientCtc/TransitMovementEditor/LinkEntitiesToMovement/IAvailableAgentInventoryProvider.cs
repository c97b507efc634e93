/*
 * Provider contract that returns agent inventories for a CTC movement, with SetRecordsToIgnore
 * taking the identifiers of records to ignore.
 */
namespace CYRETIX.Sequoia.Client.Ctc.TransitMovementEditor.LinkEntitiesToMovement
{
    using System.Collections.Generic;

    using Common.Domain.Events;
    using Server.Client.AgentInventoryService;

    public interface IAvailableAgentInventoryProvider
    {
        IList<AgentInventoryForCtcMovement> GetAgentInventories();

        void SetRecordsToIgnore(IEnumerable<IEntityIdentifier> agentInventoryIdentifiersToIgnore);
    }
}
