/*
 * Contract for lookup-and-link in either direction. One method takes a consolidation and returns
 * shipments, and the other takes a shipment and returns a consolidation. Both use the caller's
 * persistence controller.
 */
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Client.Core.ConsolidationEditor
{
    public interface IConsolidationShipmentLinkManager
    {
        IEnumerable<Shipment> LookupAndLink(Consolidation consolidation, IPersistenceController persistenceController);
        Consolidation LookupAndLinkShipment(Shipment shipment, IPersistenceController persistenceController);
    }
}
