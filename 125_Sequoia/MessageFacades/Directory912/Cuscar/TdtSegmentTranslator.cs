/*
 * Fills an AgentInventory's flight date, air carrier and flight number from one CUSCAR
 * transport-details segment, and looks the carrier up by code through the inventory's own
 * persistence manager.
 */
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
using CYRETIX.Sequoia.EdiMessages.Edifact.Directory912.Cuscar;

namespace CYRETIX.Sequoia.EdiMessages.Translators.MessageFacades.Directory912.Cuscar
{
    internal static class TdtSegmentTranslator
    {
        internal static void TranslateFlightDetails(AgentInventory agentInventory, CuscarTdtDetailsOfTransportSegment segment)
        {
            // A missing arrival date marks the inventory as pre-arrival and leaves FlightDate
            // untouched. A present date is read as year-month-day with no century digits.
            if (string.IsNullOrEmpty(segment.ArrivalDate))
            {
                agentInventory.IsPreArrival = true;
            }
            else
            {
                agentInventory.FlightDate = EdiMessageDateTimeConverter.GetDateTime(segment.ArrivalDate, DateTimeFormat.YearMonthDay);
            }

            // Carrier lookup and flight number are each skipped when empty, so earlier values on
            // the inventory survive a segment without them.
            if (!string.IsNullOrEmpty(segment.CarrierCode))
            {
                agentInventory.AirCarrier = GetAirCarrierFromCode(segment.CarrierCode, agentInventory.PersistenceManager);
            }
            if (!string.IsNullOrEmpty(segment.FlightNumber))
            {
                agentInventory.FlightNumber = segment.FlightNumber;
            }
        }

        private static AirCarrier GetAirCarrierFromCode(string code, FensaFen.Persistence.PersistenceManager persistenceManager)
        {
            var query = RdbQueryLibrary.GetAirCarrierFromCode(code);
            return persistenceManager.GetEntity<AirCarrier>(query);
        }
    }
}
