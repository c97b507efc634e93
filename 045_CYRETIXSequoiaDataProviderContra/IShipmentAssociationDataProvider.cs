using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;

namespace CYRETIX.Sequoia.DataProvider.Contracts
{
    /// <summary>
    /// Shipment Declaration and Declaration Cargo Service.
    /// </summary>
    public interface IShipmentAssociationDataProvider
    {
        /// <summary>
        /// Links the ics declaration to shipment.
        /// </summary>
        /// <param name="declarationId">The declaration id.</param>
        /// <param name="shipmentId">The shipment id.</param>
        void LinkIcsDeclarationToShipment(Guid declarationId, Guid shipmentId);

        /// <summary>
        /// Gets the shipment tasks.
        /// </summary>
        /// <param name="shipmentId">The shipment id.</param>
        /// <returns>List of type IShipmentTaskData.</returns>
        IList<IShipmentTaskData> GetShipmentTasks(Guid shipmentId);

        /// <summary>
        /// Gets the shipment linked to ics declaration.
        /// </summary>
        /// <param name="icsDeclarationId">The ics declaration id.</param>
        /// <returns>Shipment id or null.</returns>
        Guid? GetShipmentLinkedToIcsDeclaration(Guid icsDeclarationId);

        /// <summary>
        /// Unlinks the ics declaration from shipment.
        /// </summary>
        /// <param name="icsDeclarationId">The ics declaration id.</param>
        void UnlinkIcsDeclarationFromShipment(Guid icsDeclarationId);
    }
}
