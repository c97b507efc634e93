/*
 * Turns the flight bookings of an FWB message into requested flight strings on the air waybill
 * routing, creating the routing entity if the waybill has none. Only the first two bookings are
 * used. Each becomes the carrier code and flight number followed by the day, joined in the
 * helper's format.
 */
using CYRETIX.Common.Logging;
using CYRETIX.Common.Xml;
using CYRETIX.Sequoia.Api.Common.Domain.Fwb;
using CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill;
using CYRETIX.Sequoia.Common.Domain.Factories;
using System.Linq;
using System.Reflection;

namespace CYRETIX.Sequoia.Api.Mapping.FwbMessageAirWaybillMappers
{
    public class Segment3FlightBookingsFwbMapper : IAirWaybillHeaderFwbMapper
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private readonly IXmlSerialization m_XmlSerialization;

        public Segment3FlightBookingsFwbMapper(IDomainEntitiesProvider domainEntitiesProvider, IXmlSerialization xmlSerialization)
        {
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_XmlSerialization = xmlSerialization;   
        }
        public void MapFwbData(IAirWaybillHeader airWaybill, fwbMessage fwbMessageDetails)
        {
            var flightBookings = fwbMessageDetails.flightBookings;

            // Null or empty bookings return before the routing entity is created, so the waybill
            // is left unchanged.
            if(flightBookings == null || !flightBookings.Any())
            {
                Logger.Debug(x => x.Message("No FlightBookings available to map from"));
                return;
            }

            Logger.Debug(x => x.Message("Mapping Fwb data from Segment3 FlightBookingsFwbMapper " + string.Format("with payload : [{0}]", m_XmlSerialization.SerializeObjectToXml(flightBookings))));

            if(airWaybill.Routing == null)
            {
                airWaybill.Routing = m_DomainEntitiesProvider.CreateSequoiaEntity<IRouting>();
            }

            airWaybill.Routing.RequestedFlight1 = CreateFlightBookingFromXmlData(flightBookings[0]);

            // A single booking sets only RequestedFlight1 and leaves RequestedFlight2 as it was;
            // bookings after the second are ignored.
            if (flightBookings.Length > 1)
            {
                airWaybill.Routing.RequestedFlight2 = CreateFlightBookingFromXmlData(flightBookings[1]);
            }
            Logger.Debug(x => x.Message("Completed Mapping Fwb data from Segment3 FlightBookingsFwbMapper"));
        }

        private string CreateFlightBookingFromXmlData(flightBookingsFlightIdentification flightBooking1)
        {
            // Carrier code and flight number are concatenated and the day follows a slash; for
            // example, carrierCode "XX", flightNumber "123" and day 5 give "XX123/5".
            return string.Format("{0}{1}/{2}", flightBooking1.carrierCode, flightBooking1.flightNumber, flightBooking1.day);
        }
    }
}
