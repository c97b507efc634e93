/*
 * Resolves a list of related entity identifiers to the associated job header, CDS declaration,
 * shipment or agent inventory, with one method for each kind of entity.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.AgentInventory;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Entities.Job;
using CYRETIX.Sequoia.Common.Domain.Entities.Shipment;
using CYRETIX.Sequoia.Common.Domain.Events;

namespace CYRETIX.Sequoia.CdsDeclarationBuilderService.SafetyAndSecurityDeclaration
{
    public interface ISafetyAndSecurityDeclarationRelatedEntitiesProvider
    {
        /// <summary>
        /// Each method takes the whole identifier list, so picking the matching identifier is left
        /// to the implementation.
        /// </summary>
        IJobHeader GetAssociatedJobHeader(IList<IEntityIdentifier> relatedEntities);

        ICdsDeclaration GetAssociatedCdsDeclaration(IList<IEntityIdentifier> relatedEntities);

        IShipment GetAssociatedShipment(IList<IEntityIdentifier> relatedEntities);

        IAgentInventory GetAssociatedAgentInventory(IList<IEntityIdentifier> relatedEntities);
    }
}
