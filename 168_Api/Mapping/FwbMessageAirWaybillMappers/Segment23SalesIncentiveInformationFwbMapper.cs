/*
 * Copies the sales incentive block of an FWB message onto an air waybill header's FWB data, as one
 * of the mappers implementing IAirWaybillHeaderFwbMapper. MapFwbData returns without changes when
 * the message has no sales incentive block. Otherwise it creates the FwbData container and its
 * sales incentive child only when they are missing, so data that other mappers already attached to
 * the same header is kept. It then writes the charge amount as a decimal and the CASS indicator.
 */
using System.Reflection;

using CYRETIX.Common.Xml;
using CYRETIX.Sequoia.Api.Common.Domain.Fwb;
using CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill;
using CYRETIX.Sequoia.Common.Domain.Factories;

namespace CYRETIX.Sequoia.Api.Mapping.FwbMessageAirWaybillMappers
{
    public class Segment23SalesIncentiveInformationFwbMapper : IAirWaybillHeaderFwbMapper
    {
        /// <summary>
        /// One logger is shared by every instance and keyed on this class, which reflection finds
        /// from the static initialiser.
        /// </summary>
        private static readonly CYRETIX.Common.Logging.ILoggingService Logger =
            new CYRETIX.Common.Logging.LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Creates the domain entities that MapFwbData attaches when the header lacks them.
        /// </summary>
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        /// <summary>
        /// Used only to render the incoming block as XML for the debug log.
        /// </summary>
        private readonly IXmlSerialization m_XmlSerialization;

        public Segment23SalesIncentiveInformationFwbMapper(IDomainEntitiesProvider domainEntitiesProvider,
                                                           IXmlSerialization xmlSerialization)
        {
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_XmlSerialization = xmlSerialization;
        }

        public void MapFwbData(IAirWaybillHeader airWaybill, fwbMessage fwbMessageDetails)
        {
            Logger.Debug(x => x.Message("Mapping data for segment 23 (Sales Incentive Information)"));

            if (fwbMessageDetails.salesIncentiveInformation == null)
            {
                Logger.Debug(x => x.Message("No data to map..."));
                return;
            }

            // Creation runs from the outer object inward, because the child is reached through
            // FwbData.
            if (airWaybill.FwbData == null)
            {
                airWaybill.FwbData = m_DomainEntitiesProvider.CreateSequoiaEntity<IFwbData>();
            }

            if (airWaybill.FwbData.SalesIncentiveInformationFwbData == null)
            {
                airWaybill.FwbData.SalesIncentiveInformationFwbData = m_DomainEntitiesProvider.CreateSequoiaEntity<IFwbSalesIncentiveInformation>();
            }

            Logger.Debug(x => x.Message(string.Format("Mapping from [{0}]", m_XmlSerialization.SerializeObjectToXml(fwbMessageDetails.salesIncentiveInformation))));

            // Both assignments overwrite whatever the header already held in these two fields.
            airWaybill.FwbData.SalesIncentiveInformationFwbData.SalesIncentiveDetail = System.Convert.ToDecimal(fwbMessageDetails.salesIncentiveInformation.chargeAmount);
            airWaybill.FwbData.SalesIncentiveInformationFwbData.SalesIncentiveIndication = fwbMessageDetails.salesIncentiveInformation.cassIndicator;

            Logger.Debug(x => x.Message("Completed mapping data for segment 23 (Sales Incentive Information)"));
        }
    }
}
