/*
 * A status record with status text, a location string and a StatusDate. StatusDate is not
 * nullable, so an unset date reads DateTime.MinValue.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Shipment;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Shipment
{
    public class ShipmentFallbackStatus : IShipmentFallbackStatus
    {
        public Guid Id { get; set; }

        public ISequoiaEntity Parent { get; set; }

        public string StatusText { get; set; }

        public DateTime StatusDate { get; set; }

        public string Location { get; set; }
    }
}
