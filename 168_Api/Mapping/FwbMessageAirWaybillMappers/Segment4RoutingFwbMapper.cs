/*
 * Maps the routing section of an FWB message onto the air waybill routing entity, creating that
 * entity if the waybill has none. Once routing is mapped, the first destination carrier and port
 * are always written. Up to two onward carriers with their ports then fill the first and second
 * onward fields in message order.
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
    public class Segment4RoutingFwbMapper : IAirWaybillHeaderFwbMapper
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private readonly IXmlSerialization m_XmlSerialization;

        public Segment4RoutingFwbMapper(IDomainEntitiesProvider domainEntitiesProvider, IXmlSerialization xmlSerialization)
        {
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_XmlSerialization = xmlSerialization;   
        }

        public void MapFwbData(IAirWaybillHeader airWaybill, fwbMessage fwbMessageDetails)
        {
            var routing = fwbMessageDetails.routing;

            // The null-conditional check skips mapping both when routing is absent and when it has
            // no first destination carrier, leaving the waybill unchanged.
            if(routing?.firstDestinationCarrier == null)
            {
                Logger.Debug(x => x.Message("No routing available to map from"));
                return;
            }

            Logger.Debug(x => x.Message("Mapping Fwb data from Segment4 RoutingFwbMapper " + string.Format("with payload : [{0}]", m_XmlSerialization.SerializeObjectToXml(routing))));

            // An existing routing entity, which the flight bookings mapper in this document also
            // fills, is reused so its values are kept.
            if(airWaybill.Routing == null)
            {
                airWaybill.Routing = m_DomainEntitiesProvider.CreateSequoiaEntity<IRouting>();
            }

            airWaybill.Routing.FirstCarrier = routing.firstDestinationCarrier.carrierCode;
            airWaybill.Routing.FirstDestinationPort = routing.firstDestinationCarrier.airportCityCode;

            // Without onward carriers, the method returns after setting only the first carrier and
            // port; onward fields holding earlier values are not cleared.
            if(routing.onwardDestinationCarrier == null || !routing.onwardDestinationCarrier.Any())
            {
                Logger.Debug(x => x.Message("No OnwardDestinationCarrier information was available to be mapped"));
                Logger.Debug(x => x.Message("Completed Mapping Fwb data from Segment4 RoutingFwbMapper"));
                return;
            }

            airWaybill.Routing.FirstOnwardDestinationCarrier = routing.onwardDestinationCarrier[0].carrierCode;
            airWaybill.Routing.FirstOnwardDestinationPort = routing.onwardDestinationCarrier[0].airportCityCode;

            // With one onward entry, the second onward fields keep their prior values; a third or
            // later entry is never mapped.
            if(routing.onwardDestinationCarrier.Length > 1)
            {
                airWaybill.Routing.SecondOnwardDestinationCarrier = routing.onwardDestinationCarrier[1].carrierCode;
                airWaybill.Routing.SecondOnwardDestinationPort = routing.onwardDestinationCarrier[1].airportCityCode;
            }

            Logger.Debug(x => x.Message("Completed Mapping Fwb data from Segment4 RoutingFwbMapper"));
        }
    }
}
