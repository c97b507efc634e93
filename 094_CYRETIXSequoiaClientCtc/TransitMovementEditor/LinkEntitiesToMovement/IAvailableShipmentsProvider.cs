/*
 * Provider contract that returns shipments for a CTC movement, with SetRecordsToIgnore taking the
 * identifiers of shipments to ignore.
 */
namespace CYRETIX.Sequoia.Client.Ctc.TransitMovementEditor.LinkEntitiesToMovement
{
    using System.Collections.Generic;

    using CYRETIX.Sequoia.Common.Domain.Events;
    using CYRETIX.Sequoia.Server.Client.Shipment;

    public interface IAvailableShipmentsProvider
    {
        void SetRecordsToIgnore(IEnumerable<IEntityIdentifier> shipmentIdentifiersToIgnore);

        IList<ShipmentForCtcMovement> GetShipments();
    }
}
