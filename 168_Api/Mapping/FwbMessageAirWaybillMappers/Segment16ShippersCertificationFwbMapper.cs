/*
 * Writes the shipper's certification signature from an FWB message into the air waybill's
 * signature details. When the segment is missing nothing changes. Otherwise a SignatureDetails
 * object is created if absent and its CompanyName is set. The segment 17 mapper fills the same
 * object with Place, Date and SignedBy, so the two can run in either order without overwriting
 * each other's fields.
 */
#region

using System.Reflection;
using CYRETIX.Common.Logging;
using CYRETIX.Common.Xml;
using CYRETIX.Sequoia.Api.Common.Domain.Fwb;
using CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill;
using CYRETIX.Sequoia.Common.Domain.Factories;

#endregion

namespace CYRETIX.Sequoia.Api.Mapping.FwbMessageAirWaybillMappers
{
    public class Segment16ShippersCertificationFwbMapper : IAirWaybillHeaderFwbMapper
    {
        #region Fields

        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private readonly IXmlSerialization m_XmlSerialization;
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodInfo.GetCurrentMethod().DeclaringType);
        #endregion

        #region Constructor

        public Segment16ShippersCertificationFwbMapper(IDomainEntitiesProvider domainEntitiesProvider, IXmlSerialization xmlSerialization)
        {
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_XmlSerialization = xmlSerialization;
        }

        #endregion

        #region IAirWaybillHeaderFwbMapper Implementation

        public void MapFwbData(IAirWaybillHeader airWaybill, fwbMessage fwbMessageDetails)
        {
            var shippersCertification = fwbMessageDetails.shippersCertification;

            if (shippersCertification == null)
            {
                Logger.Debug(x => x.Message("No shippersCertification data available to map from"));
                return;
            }

            Logger.Debug(x => x.Message("Mapping Fwb data from Segment16 ShippersCertificationFwbMapper " + string.Format("with payload : [{0}]", m_XmlSerialization.SerializeObjectToXml(shippersCertification))));

            // Create only when null, so values already set by Segment17CarriersExecutionFwbMapper
            // survive.
            if (airWaybill.SignatureDetails == null)
            {
                airWaybill.SignatureDetails = m_DomainEntitiesProvider.CreateSequoiaEntity<ISignatureDetail>();
            }

            // The signature text is stored as CompanyName, not SignedBy; SignedBy comes from the
            // carrier's authorisation in segment 17. A null signature overwrites any earlier
            // CompanyName.
            airWaybill.SignatureDetails.CompanyName = shippersCertification.signature;

            Logger.Debug(x => x.Message("Completed Mapping Fwb data from Segment16 ShippersCertificationFwbMapper"));
        }
        #endregion
    }
}
