/*
 * Copies the Segment18 other-service-information lines of an FWB message into the air waybill
 * header's FWB free-text block. MapFwbData returns early when the array is null or empty.
 * Otherwise it creates the FwbData container and its OtherServiceInformationFwbData child through
 * the domain entities provider only when they are missing, so blocks already filled on the same
 * header are kept. Up to three lines are then copied in order into FreeText1 to FreeText3.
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

    public class Segment18OtherServiceInformationFwbMapper : IAirWaybillHeaderFwbMapper
    {
        #region Private Fields.

        /// <summary>
        /// Inside a static field initializer the current method is the type's static constructor,
        /// so DeclaringType resolves to this class and the logger is named after it.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private readonly IXmlSerialization m_XmlSerialization;
        #endregion

        #region Constructors

        public Segment18OtherServiceInformationFwbMapper(IDomainEntitiesProvider domainEntitiesProvider, IXmlSerialization xmlSerialization)
        {
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_XmlSerialization = xmlSerialization;
        }
        #endregion

        #region Public Methods

        public void MapFwbData(IAirWaybillHeader airWaybill, fwbMessage fwbMessageDetails)
        {
            var osiDetails = fwbMessageDetails.osiDetails;
            // Stopping here leaves FwbData untouched, so a message without OSI lines never creates
            // an empty FWB block.
            if (osiDetails == null || !osiDetails.Any())
            {
                Logger.Debug(x => x.Message("No otherServiceInformation available to map from"));
                return;
            }

            Logger.Debug(x => x.Message("Mapping Fwb data from Segment18 osiDetails " + string.Format("with payload : [{0}]", m_XmlSerialization.SerializeObjectToXml(osiDetails))));

            if (airWaybill.FwbData == null)
            {
                airWaybill.FwbData = m_DomainEntitiesProvider.CreateSequoiaEntity<IFwbData>();
            }

            if (airWaybill.FwbData.OtherServiceInformationFwbData == null)
            {
                airWaybill.FwbData.OtherServiceInformationFwbData = m_DomainEntitiesProvider.CreateSequoiaEntity<IFwbFreeText>();
            }
            
            // Index 0 is safe because the empty case returned above. Entries after the third are
            // not copied. When fewer than three exist, FreeText2 and FreeText3 keep whatever they
            // held before; for example, a two-line array sets FreeText1 and FreeText2 only.
            airWaybill.FwbData.OtherServiceInformationFwbData.FreeText1 = osiDetails[0];
            if (osiDetails.Length > 1)
            {
                airWaybill.FwbData.OtherServiceInformationFwbData.FreeText2 = osiDetails[1];
            }
            
            if (osiDetails.Length > 2)
            {
                airWaybill.FwbData.OtherServiceInformationFwbData.FreeText3 = osiDetails[2];
            }

            Logger.Debug(x => x.Message("Completed Mapping Fwb data from Segment18 osiDetails"));
        }
        #endregion
    }
}
