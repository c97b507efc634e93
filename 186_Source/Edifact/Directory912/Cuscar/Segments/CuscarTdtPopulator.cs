/*
 * Fills a CUSCAR TDT transport segment with carrier code, flight number and, sometimes, an arrival
 * date, taken from one of two inventory record types. Each populate method writes straight into
 * the segment the caller passes in. A matching private pre-arrival check per record type decides
 * whether the date is written: consignments in any of three pre-arrival categories get no arrival
 * date. The ERTS path can leave the segment untouched, while the agent path always writes carrier
 * and flight.
 */
namespace CYRETIX.Sequoia.EdiMessages.Populators.Edifact.Directory912.Cuscar.Segments
{
    using CYRETIX.Sequoia.BusinessObjectModel;
    using CYRETIX.Sequoia.EdiMessages.Edifact.Directory912.Cuscar;

    /// <summary>
    /// Populates the TDT segments of Cuscar messages
    /// </summary>
    internal static class CuscarTdtPopulator
    {
        #region Internal Methods

        /// <summary>
        /// Populates the tdt transport details from erts inventory.
        /// </summary>
        /// <param name="segment">The segment.</param>
        /// <param name="ertsInventory">The erts inventory.</param>
        internal static void PopulateTdtTransportDetailsFromErtsInventory(
            CuscarTdtDetailsOfTransportSegment segment, 
            ErtsInventory ertsInventory)
        {
            // Missing carrier code, missing flight number or exactly zero expected pieces means no
            // transport details are written, so the segment keeps whatever values it already held.
            if (string.IsNullOrEmpty(ertsInventory.CarrierCode) || 
                string.IsNullOrEmpty(ertsInventory.FlightNumber) ||
                ertsInventory.PiecesExpected == 0)
            {
                return;
            }

            // Only the carrier code is trimmed (" BA " becomes "BA"); the flight number is copied
            // unchanged.
            segment.CarrierCode = ertsInventory.CarrierCode.Trim();
            segment.FlightNumber = ertsInventory.FlightNumber;
            // For non-pre-arrival consignments the flight date is converted to an EDI date-only
            // value and used as the arrival date.
            if (!ConsignmentIsPreArrival(ertsInventory))
            {
                segment.ArrivalDate = EdiMessageDateTimeConverter.DateTimeToEdi(
                    ertsInventory.FlightDate, DateTimeFormat.DateOnly);
            }
        }

        /// <summary>
        /// Consignment is pre-arrival or not
        /// </summary>
        /// <param name="ertsInventory">erts inventory</param>
        /// <returns>Boolean</returns>
        private static bool ConsignmentIsPreArrival(ErtsInventory ertsInventory)
        {
            // The category is compared with three category lookups made through the record's own
            // PersistenceManager; the first match returns true and skips the remaining lookups.
            if (ertsInventory.ConsignmentCategory == ConsignmentCategory.PreArrivalBasicConsignment(ertsInventory.PersistenceManager))
            {
                return true;
            }

            if (ertsInventory.ConsignmentCategory == ConsignmentCategory.PreArrivalHouseConsignment(ertsInventory.PersistenceManager))
            {
                return true;
            }

            return ertsInventory.ConsignmentCategory == ConsignmentCategory.PreArrivalMasterConsignment(ertsInventory.PersistenceManager);
        }

        /// <summary>
        /// Populates the tdt transport details from agent inventory.
        /// </summary>
        /// <param name="segment">The segment.</param>
        /// <param name="agentInventory">The agent inventory.</param>
        internal static void PopulateTdtTransportDetailsFromAgentInventory(CuscarTdtDetailsOfTransportSegment segment,
                                                                           AgentInventory agentInventory)
        {
            segment.CarrierCode = agentInventory.AirCarrier.Code;
            // A null flight number becomes an empty string, so the segment never receives null
            // here.
            segment.FlightNumber = string.IsNullOrEmpty(agentInventory.FlightNumber)
                                       ? string.Empty
                                       : agentInventory.FlightNumber;
            // Same date rule as the ERTS path: pre-arrival consignments get no arrival date.
            if (!ConsignmentIsPreArrival(agentInventory))
            {
                segment.ArrivalDate = EdiMessageDateTimeConverter.DateTimeToEdi(agentInventory.FlightDate, 
                    DateTimeFormat.DateOnly);
            }
        }

        /// <summary>
        /// Consignment is pre-arrival or not
        /// </summary>
        /// <param name="agentInventory">agent inventory</param>
        /// <returns>Boolean</returns>
        private static bool ConsignmentIsPreArrival(AgentInventory agentInventory)
        {
            // Mirrors the ERTS check in the same order, using the agent record's category and
            // PersistenceManager.
            if (agentInventory.ConsignmentCategory == ConsignmentCategory.PreArrivalBasicConsignment(agentInventory.PersistenceManager))
            {
                return true;
            }

            if (agentInventory.ConsignmentCategory == ConsignmentCategory.PreArrivalHouseConsignment(agentInventory.PersistenceManager))
            {
                return true;
            }

            return agentInventory.ConsignmentCategory == ConsignmentCategory.PreArrivalMasterConsignment(agentInventory.PersistenceManager);
        }
        #endregion
    }
}
