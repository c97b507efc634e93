/*
 * Handles identifiers whose EntityType names IShipment, as the base class checks, and pairs the
 * identifier's Id with the BusinessObjectModel Shipment type to form the summary.
 */
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Common.Domain.Entities.Shipment;
using CYRETIX.Sequoia.Common.Domain.Events;

namespace CYRETIX.Sequoia.OrchestrationEngine.Common.EntityIdentification.EntityToSummary
{
  public class ShipmentBusinessObjectSummaryProvider : BusinessObjectSummaryProviderBase<IShipment>
  {
    protected override BusinessObjectSummary DoGetBusinessObjectSummary(IEntityIdentifier entityIdentifier)
    {
      return BusinessObjectSummary.Create(entityIdentifier.Id, typeof (CYRETIX.Sequoia.BusinessObjectModel.Shipment));
    }
  }
}
