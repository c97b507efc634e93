/*
 * Maps the shipment reference section of an FWB message onto the waybill's Routing entity. If the
 * section is missing, the method returns without touching the waybill. Otherwise it creates
 * Routing when absent and always sets ReferenceNumber. It then copies at most the first two
 * supplementary shipment information entries into OptionalShippingInformation1 and 2. Any later
 * entries are dropped.
 */
using System.Linq;
using CYRETIX.Common.Logging;
using CYRETIX.Common.Xml;
using CYRETIX.Sequoia.Api.Common.Domain.Fwb;
using CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill;
using CYRETIX.Sequoia.Common.Domain.Factories;
using System.Diagnostics;
using System.Reflection;

namespace CYRETIX.Sequoia.Api.Mapping.FwbMessageAirWaybillMappers
{
    public class Segment27ShipmentReferenceInformationFwbMapper : IAirWaybillHeaderFwbMapper
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private readonly IXmlSerialization m_XmlSerialization;

        public Segment27ShipmentReferenceInformationFwbMapper(IDomainEntitiesProvider domainEntitiesProvider,
                                                              IXmlSerialization xmlSerialization)
        {
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_XmlSerialization = xmlSerialization;
        }

        public void MapFwbData(IAirWaybillHeader airWaybill, fwbMessage fwbMessageDetails)
        {
            Logger.Debug(x => x.Message("Mapping data for segment 27 (Shipment Reference Information)"));

            if (fwbMessageDetails.shipmentReferenceInformation == null)
            {
                Logger.Debug(x => x.Message("No data to map..."));
                return;
            }

            Logger.Debug(x => x.Message(string.Format("Mapping from [{0}]", m_XmlSerialization.SerializeObjectToXml(fwbMessageDetails.shipmentReferenceInformation))));

            // Routing may already hold data from other mappers, so it is created only when missing
            // and never replaced.
            if (airWaybill.Routing == null)
            {
                airWaybill.Routing = m_DomainEntitiesProvider.CreateSequoiaEntity<IRouting>();
            }

            // This runs before the supplementary check, so the reference number is stored even
            // when no supplementary entries follow.
            airWaybill.Routing.ReferenceNumber = fwbMessageDetails.shipmentReferenceInformation.referenceNumber;

            // A null or empty supplementary array ends mapping here. OptionalShippingInformation1
            // and 2 keep whatever values they already had.
            if (fwbMessageDetails.shipmentReferenceInformation.supplementaryShipmentInformation == null
                || !fwbMessageDetails.shipmentReferenceInformation.supplementaryShipmentInformation.Any())
            {
                Logger.Debug(x => x.Message("Completed mapping data for segment 27 (Shipment Reference Information)"));
                return;
            }

            // Example: entries ["A","B","C"] give Info1 = "A" and Info2 = "B", and "C" is ignored.
            // With a single entry ["A"], only Info1 is set and Info2 is left unchanged.
            airWaybill.Routing.OptionalShippingInformation1 = fwbMessageDetails.shipmentReferenceInformation.supplementaryShipmentInformation[0];

            if (fwbMessageDetails.shipmentReferenceInformation.supplementaryShipmentInformation.Length > 1)
            {
                airWaybill.Routing.OptionalShippingInformation2 = fwbMessageDetails.shipmentReferenceInformation.supplementaryShipmentInformation[1];
            }

            Logger.Debug(x => x.Message("Completed mapping data for segment 27 (Shipment Reference Information)"));
        }
    }
}
