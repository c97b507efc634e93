/*
 * Turns one agent inventory record into display-ready text for a job costing summary. The
 * constructor reads the record once and fills every property; the private setters keep the values
 * fixed after that. Missing optional values become empty strings instead of nulls. Two helpers
 * format the origin and destination ports and the flight.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.AgentInventory;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using DevExpress.Utils;

namespace CYRETIX.Sequoia.Client.JobCosting.JobCostingEditor.AgentInventorySummary
{
    public class JobCostingAgentInventoryEntitySummaryViewObject
    {
        public string Location { get; private set; }
        
        public string Master { get; private set; }

        public string House { get; private set; }

        public string Split { get; private set; }

        public string Origin { get; private set; }

        public string Destination { get; private set; }

        public string Packages { get; private set; }

        public string GrossWeight { get; private set; }

        public string Flight { get; private set; }

        public JobCostingAgentInventoryEntitySummaryViewObject(IAgentInventory agentInventory)
        {
            // Shed and Airport are read without a null check, so both must be set on the record.
            Location = string.Format("{0} {1}", agentInventory.Shed.Code, agentInventory.Airport.IataPortCode);

            // For example, prefix "020" and master "12345675" give "020-12345675".
            Master = string.Format("{0}-{1}", agentInventory.AirWaybillPrefix, agentInventory.AirWaybillMaster);

            House = agentInventory.AirWaybillHouse;

            Split = agentInventory.AirWaybillSplitReference;

            Packages = agentInventory.PiecesExpected.HasValue
                           ? agentInventory.PiecesExpected.Value.ToString()
                           : string.Empty;

            // "F1" keeps one decimal place, so 12.34 shows as "12.3", using the current culture's
            // decimal separator.
            GrossWeight = agentInventory.GrossWeight.HasValue
                              ? agentInventory.GrossWeight.Value.ToString("F1")
                              : string.Empty;

            Origin = GetFormattedLocation(agentInventory.Origin);

            Destination = GetFormattedLocation(agentInventory.Destination);

            Flight = GetFormattedTransportDetails(agentInventory);
        }

        /// <summary>
        /// Gives an empty string for a missing location. Otherwise it gives the port code followed
        /// by the name in brackets, such as "ABC [Name]".
        /// </summary>
        private string GetFormattedLocation(IUnLocationLookup unLocation)
        {
            if (unLocation == null)
            {
                return string.Empty;
            }

            return string.Format("{0} [{1}]", unLocation.IataPortCode, unLocation.Name);
        }

        private string GetFormattedTransportDetails(IAgentInventory agentInventory)
        {
            // The carrier, the flight number and the flight date must all be present. If any one
            // is missing, the whole flight text is empty.
            if (agentInventory.Carrier != null &&
                !string.IsNullOrEmpty(agentInventory.FlightNumber))
            {
                if (agentInventory.FlightDate.HasValue)
                {
                    // The carrier code is joined to the flight number with no space, then the
                    // short date follows, as in "XY123 " plus the date.
                    return string.Format(
                        "{0}{1} {2}",
                        agentInventory.Carrier.Code,
                        agentInventory.FlightNumber,
                        agentInventory.FlightDate.Value.ToString("d")
                        );
                }
            }

            return string.Empty;
        }
    }
}
