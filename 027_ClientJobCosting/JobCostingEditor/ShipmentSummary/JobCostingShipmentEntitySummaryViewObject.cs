/*
 * Turns a shipment into display strings for the job-costing shipment summary, and all of them are
 * computed once in the constructor. The shipment type decides whether locations show IATA or ocean
 * port codes, and whether flight details are tried before voyage details. Missing values become
 * empty strings.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Shipment;

namespace CYRETIX.Sequoia.Client.JobCosting.JobCostingEditor.ShipmentSummary
{
    public class JobCostingShipmentEntitySummaryViewObject
    {
        private enum ShipmentType { Air, Ocean }

        public string Reference { get; private set; }
        public string Master { get; private set; }
        public string House { get; private set; }
        public string Origin { get; private set; }
        public string Destination { get; private set; }
        public string Packages { get; private set; }
        public string GrossWeight { get; private set; }
        public string FlightVoyage { get; private set; }
        public JobCostingShipmentEntitySummaryViewObject(IShipment shipment)
        {
            Reference = shipment.ShipmentReference;
            Master = shipment.Master;
            House = shipment.House;
            // Any type description starting with "Air" in any case, such as "AIR FREIGHT", counts
            // as air. A null type or a null description falls through to ocean.
            var type =
                shipment.ShipmentType?.Description?.StartsWith("Air", System.StringComparison.OrdinalIgnoreCase) == true
                    ? ShipmentType.Air
                    : ShipmentType.Ocean;
            Origin = GetFormattedLocation(shipment.Origin, type);
            Destination = GetFormattedLocation(shipment.Destination, type);
            Packages = shipment.Packages.HasValue ? shipment.Packages.ToString() : string.Empty;
            // A weight of zero or less shows as blank. F3 keeps three decimals, so 12.5 becomes
            // "12.500" with the current culture's separator.
            GrossWeight = shipment.GrossWeight > 0 ? shipment.GrossWeight.ToString("F3") : string.Empty;
            FlightVoyage = GetFormattedTransportDetails(shipment, type);
        }

        private string GetFormattedLocation(Common.Domain.Entities.Lookup.IUnLocationLookup unLocation, ShipmentType shipmentType)
        {
            if (unLocation == null)
                return string.Empty;
            // An air shipment gives its IATA code followed by the name in brackets, and an ocean
            // shipment gives its ocean port code in the same shape.
            return string.Format("{0} [{1}]", shipmentType == ShipmentType.Air ? unLocation.IataPortCode : unLocation.OceanPortCode, unLocation.Name);
        }

        private string GetFormattedTransportDetails(IShipment shipment, ShipmentType shipmentType)
        {
            // An air shipment that has a carrier and a flight number but no date falls through to
            // the voyage check below, as does any shipment that fails these checks.
            if (shipmentType == ShipmentType.Air && shipment.AirCarrier != null && !string.IsNullOrEmpty(shipment.FlightNumber))
            {
                // Display flight details.
                if (shipment.ShipmentDate != null)
                {
                    return string.Format("{0}{1} {2}", shipment.AirCarrier.Code, shipment.FlightNumber, shipment.ShipmentDate.Value.ToString("d"));
                }
            }
            if (shipment.OceanCarrier != null && !string.IsNullOrEmpty(shipment.Voyage))
            {
                // Display voyage details.
                if (shipment.ShipmentDate != null)
                {
                    // ToString("d") uses the current culture's short date pattern.
                    return string.Format("{0}{1} {2}", shipment.OceanCarrier.Code, shipment.Voyage, shipment.ShipmentDate.Value.ToString("d"));
                }
            }
            return string.Empty;
        }

    }

}
