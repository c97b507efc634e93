/*
 * Declares a contract that resolves parent entity data from the identifier of a CDS declaration, a
 * job header or a shipment.
 */
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Server.Client;

namespace CYRETIX.Sequoia.CtcBuilderService
{
    public interface IAssociatedEntitiesProvider
    {
        ParentEntityData GetDataFromCdsDeclaration(IEntityIdentifier cdsDeclarationIdentifier);
        ParentEntityData GetDataFromJob(IEntityIdentifier jobHeaderIdentifier);
        ParentEntityData GetDataFromShipment(IEntityIdentifier shipmentIdentifier);
    }
}
