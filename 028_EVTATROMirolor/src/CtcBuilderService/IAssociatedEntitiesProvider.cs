using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.ShipmentData;
using CYRETIX.Sequoia.Common.ServiceClient;
using CYRETIX.Sequoia.Service.Contracts.CommonTypes.FaultExceptions;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Service.Contracts.ShipmentService.DataContracts.ShipmentMaintenance;
using CYRETIX.Sequoia.Service.Contracts.ShipmentService.DataContracts.ShipmentMaintenance.ShipmentServiceData;

namespace CYRETIX.Sequoia.CtcBuilderService
{
    public interface IAssociatedEntitiesProvider
    {
        ParentEntityData GetDataFromCdsDeclaration(IEntityIdentifier cdsDeclarationIdentifier);
        ParentEntityData GetDataFromJob(IEntityIdentifier jobHeaderIdentifier);
        ParentEntityData GetDataFromShipment(IEntityIdentifier shipmentIdentifier);
    }
}
