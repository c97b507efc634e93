/*
 * Builds read-only display strings for a consolidation summary, all computed once in the
 * constructor. The consolidation type description decides Air or Ocean, and that choice then
 * selects which port code is shown for origin and destination and which carrier is tried first for
 * the flight or vessel text. Missing numbers, locations and transport details become empty
 * strings, while Category, Master and House may stay null.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Consolidation;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

namespace CYRETIX.Sequoia.Client.JobCosting.JobCostingEditor.ConsolidationSummary
{
    public class JobCostingConsolidationEntitySummaryViewObject
    {
        public string Category
        {
            get;
        }

        public string Master
        {
            get;
        }

        public string House
        {
            get;
        }

        public string Origin
        {
            get;
        }

        public string Destination
        {
            get;
        }

        public string Packages
        {
            get;
        }

        public string GrossWeight
        {
            get;
        }

        public string FlightVessel
        {
            get;
        }

        public JobCostingConsolidationEntitySummaryViewObject(IConsolidation consolidation)
        {
            Category = consolidation.ConsolidationCategory?.Description;
            Master = consolidation.MasterDocument;
            House = consolidation.HouseDocument;
            // Missing totals give an empty string. F1 keeps one decimal, so a weight of 1234.56
            // shows as "1234.6" with the current culture's separator.
            Packages = consolidation.TotalShipmentPackages?.ToString() ?? string.Empty;
            GrossWeight = consolidation.TotalShipmentGrossWeight?.ToString("F1") ?? string.Empty;

            // Only these two exact descriptions count as Air, and any other description or a null
            // type is treated as Ocean.
            ConsolidationType consolidationType = (consolidation.ConsolidationType?.Description == "Air Export" || consolidation.ConsolidationType?.Description == "Air Import") ? ConsolidationType.Air : ConsolidationType.Ocean;

            Origin = GetFormattedLocation(consolidation.OriginUnLocation, consolidationType);
            Destination = GetFormattedLocation(consolidation.DestinationUnLocation, consolidationType);
            FlightVessel = GetFormattedTransportDetails(consolidation, consolidationType);
        }

        private string GetFormattedLocation(IUnLocationLookup unLocation, ConsolidationType consolidationType)
        {
            if (unLocation == null)
            {
                return string.Empty;
            }

            // For Air, a location with IATA code "LHR" and name "London" gives "LHR [London]", and
            // for Ocean the ocean port code is used in its place.
            return $"{(consolidationType == ConsolidationType.Air ? unLocation.IataPortCode : unLocation.OceanPortCode)} [{unLocation.Name}]";
        }

        /// <summary>
        /// Example: carrier code "BA", identity "117" and a departure date give "BA117" followed by
        /// the short date. A missing departure date gives an empty string.
        /// </summary>
        private string GetFormattedTransportDetails(IConsolidation consolidation, ConsolidationType consolidationType)
        {
            if(consolidationType == ConsolidationType.Air && consolidation.AirCarrier != null && !string.IsNullOrEmpty(consolidation.TransportIdentity))
            {
                if(consolidation.DepartureDate.HasValue)
                {
                    return $"{consolidation.AirCarrier.Code}{consolidation.TransportIdentity} {consolidation.DepartureDate.Value.ToString("d")}";
                }
            }

            // An Air consolidation that has no air carrier, or no departure date, still reaches
            // this branch, so an ocean carrier's code can be shown for it.
            if(consolidation.OceanCarrier != null && !string.IsNullOrEmpty(consolidation.TransportIdentity))
            {
                if(consolidation.DepartureDate.HasValue)
                {
                    return $"{consolidation.OceanCarrier.Code}{consolidation.TransportIdentity} {consolidation.DepartureDate.Value.ToString("d")}";
                }
            }

            return string.Empty;
        }

        private enum ConsolidationType
        {
            Air,
            Ocean
        }
    }
}
