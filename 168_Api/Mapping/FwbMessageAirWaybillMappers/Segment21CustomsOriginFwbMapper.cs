/*
 * Copies the customs origin code from a parsed FWB message onto an air waybill header. It follows
 * the same steps as the other segment mappers shown here. It returns early when the segment is
 * absent and creates the shared FwbData parent and the customs-origin child only if they are
 * missing. It then logs the source segment as XML and assigns the single field.
 */
namespace CYRETIX.Sequoia.Api.Mapping.FwbMessageAirWaybillMappers
{
    using System.Reflection;

    using CYRETIX.Common.Logging;
    using CYRETIX.Common.Xml;
    using CYRETIX.Sequoia.Api.Common.Domain.Fwb;
    using CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill;
    using CYRETIX.Sequoia.Common.Domain.Factories;

    public class Segment21CustomsOriginFwbMapper : IAirWaybillHeaderFwbMapper
    {
        #region Fields

        /// <summary>
        /// Supplies the FwbData and customs-origin entities when the header has none.
        /// </summary>
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;

        /// <summary>
        /// Serializes the source segment for the debug message only.
        /// </summary>
        private readonly IXmlSerialization m_XmlSerialization;

        private static readonly ILoggingService Logger =
            new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        #endregion

        #region Constructors and Destructors

        public Segment21CustomsOriginFwbMapper(IDomainEntitiesProvider domainEntitiesProvider, IXmlSerialization xmlSerialization)
        {
            this.m_DomainEntitiesProvider = domainEntitiesProvider;
            this.m_XmlSerialization = xmlSerialization;
        }

        #endregion

        #region Interface Implementations

        #region IAirWaybillHeaderFwbMapper

        /// <summary>
        /// Both arguments must be non-null. An absent customsOrigin leaves the header unchanged.
        /// </summary>
        public void MapFwbData(IAirWaybillHeader airWaybill, fwbMessage fwbMessageDetails)
        {
            Logger.Debug(x => x.Message("Mapping data for segment 21 (Customs Origin)"));

            if (fwbMessageDetails.customsOrigin == null)
            {
                Logger.Debug(x => x.Message("No data to map..."));

                return;
            }

            // There is data and it's needed see "13.22 Customs Origin FWB\21-Customs Origin Sample fwb16.txt"):

            if (airWaybill.FwbData == null)
            {
                // A parent Data object (of type IFwbData) must be created

                airWaybill.FwbData = this.m_DomainEntitiesProvider.CreateSequoiaEntity<IFwbData>();
            }

            // An existing child is reused, so only CustomsOriginCode is replaced on it.
            if (airWaybill.FwbData.CustomsOriginFwbData == null)
            {
                // A child Data object (of type IFwbCustomsOriginData) must be created

                airWaybill.FwbData.CustomsOriginFwbData =
                    this.m_DomainEntitiesProvider.CreateSequoiaEntity<IFwbCustomsOriginData>();
            }

            // Perform the mapping

            Logger.Debug(
                x =>
                x.Message(
                    string.Format("Mapping from [{0}]", this.m_XmlSerialization.SerializeObjectToXml(fwbMessageDetails.customsOrigin)))
                );

            // Copied as-is with no lookup or conversion, so a null code overwrites an earlier
            // value.
            airWaybill.FwbData.CustomsOriginFwbData.CustomsOriginCode = fwbMessageDetails.customsOrigin.code;

            Logger.Debug(x => x.Message("Completed mapping data for segment 21 (Customs Origin)"));
        }

        #endregion

        #endregion
    }
}
