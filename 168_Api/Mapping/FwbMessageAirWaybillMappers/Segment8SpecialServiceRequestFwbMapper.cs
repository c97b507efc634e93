/*
 * Copies the Segment8 special service request lines of an FWB message into the header's FWB
 * special-service-request free-text block. It works as the Segment18 mapper does. A null or empty
 * array is skipped. FwbData and SpecialServiceRequestFwbData are created through the domain
 * entities provider only when missing, so existing blocks survive. Up to three lines are then
 * copied in order.
 */
namespace CYRETIX.Sequoia.Api.Mapping.FwbMessageAirWaybillMappers
{
    #region Using Directives.
    #region Microsoft Namespaces.
    using System.Linq;
    using System.Reflection;
    #endregion
    #region Sequoia Namespaces.
    using Common;
    using Sequoia.Common.Domain.Factories;
    using Common.Domain.Fwb;
    using CYRETIX.Common.Xml;
    using CYRETIX.Common.Logging;
    using Sequoia.Common.Domain.Entities.AirwayBill;
    #endregion
    #endregion

    public class Segment8SpecialServiceRequestFwbMapper : IAirWaybillHeaderFwbMapper
    {
        #region Private Fields.

        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private readonly IXmlSerialization m_XmlSerialization;
        #endregion

        #region Constructors

        public Segment8SpecialServiceRequestFwbMapper(IDomainEntitiesProvider domainEntitiesProvider, IXmlSerialization xmlSerialization)
        {
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_XmlSerialization = xmlSerialization;
        }
        #endregion

        #region Public Methods

        public void MapFwbData(IAirWaybillHeader airWaybill, fwbMessage fwbMessageDetails)
        {
            var specialServiceRequests = fwbMessageDetails.specialServiceRequests;
            // Returning before any entity is created leaves the header's FwbData exactly as it was
            // when no requests are present.
            if (specialServiceRequests == null || !specialServiceRequests.Any())
            {
                Logger.Debug(x => x.Message("No specialServiceRequests available to map from"));
                return;
            }

            // The array is serialized to XML inside the callback handed to the logger, only to
            // show the raw payload in the debug message.
            Logger.Debug(x => x.Message("Mapping Fwb data from Segment8 specialServiceRequests " + string.Format("with payload : [{0}]", m_XmlSerialization.SerializeObjectToXml(specialServiceRequests))));

            if (airWaybill.FwbData == null)
            {
                airWaybill.FwbData = m_DomainEntitiesProvider.CreateSequoiaEntity<IFwbData>();
            }

            if (airWaybill.FwbData.SpecialServiceRequestFwbData == null)
            {
                airWaybill.FwbData.SpecialServiceRequestFwbData = m_DomainEntitiesProvider.CreateSequoiaEntity<IFwbFreeText>();
            }

            // With three or more entries, FreeText1 to FreeText3 take the first three and the rest
            // are dropped. With one entry only FreeText1 is written, and FreeText2 and FreeText3
            // keep their previous values.
            airWaybill.FwbData.SpecialServiceRequestFwbData.FreeText1 = specialServiceRequests[0];
            if (specialServiceRequests.Length > 1)
            {
                airWaybill.FwbData.SpecialServiceRequestFwbData.FreeText2 = specialServiceRequests[1];
            }

            if (specialServiceRequests.Length > 2)
            {
                airWaybill.FwbData.SpecialServiceRequestFwbData.FreeText3 = specialServiceRequests[2];
            }

            Logger.Debug(x => x.Message("Completed Mapping Fwb data from Segment8 SpecialServiceRequest"));
        }
        #endregion
    }
}
