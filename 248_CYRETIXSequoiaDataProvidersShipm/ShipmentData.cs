/*
 * Holds one fallback status entry for a shipment, with its own id, the shipment it belongs to, a
 * location, status text and date.
 */
using System;
using CYRETIX.Common.DataAccess.PetaPoco;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;

namespace CYRETIX.Sequoia.DataProviders.Shipment.PetaPoco
{
    internal class ShipmentFallbackStatusData : IShipmentFallbackStatusData
    {
        public Guid ShipmentFallbackStatusDataId { get; set;}
        /// <summary>
        /// Links this entry to a shipment by id only.
        /// </summary>
        public Guid ShipmentIdentifier { get; set; }
        public string Location { get; set;}
        public string StatusText { get; set; }
        public DateTime StatusDate { get; set; }
    }
}
