using System.Collections.Generic;

namespace CYRETIX.Sequoia.DataProvider.Contracts
{
    public interface IEntityLinkingDataProvider : ISequoiaDataProviderBase
    {
        void LinkCdsDeclarationToAgentInventory(System.Guid cdsDeclarationId, System.Guid agentInventoryId);
        void UnlinkCdsDeclarationFromAgentInventory(System.Guid cdsDeclarationId);

        void UnlinkShipmentFromConsolidation(System.Guid shipmentId, System.Guid consolidationId);

        System.Guid? GetQuanebexInventoryIdAssociatedToAgentInventory(System.Guid agentInventoryId);

        /// <summary>
        /// Find all the CDS declarations for a given job that were imported via offline import
        /// </summary>
        /// <param name="jobIdentifier">The job identifier.</param>
        List<System.Guid> GetOfflineCdsDeclarationsLinkedToJob(System.Guid jobIdentifier);
    }
}
