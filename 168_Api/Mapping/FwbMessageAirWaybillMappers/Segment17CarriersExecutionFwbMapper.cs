/*
 * Fills the air waybill's signature details from the carrier's execution segment of an FWB
 * message. MapFwbData returns early when the segment is null. Otherwise it ensures FwbData and
 * SignatureDetails exist and hands the segment to MapSignatureDetailFromCarriersExecution. That
 * method sets the issue place and date and, when authorisation is present, the signer.
 * SignatureDetails is shared with the segment 16 mapper, which writes only CompanyName.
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
    /// <summary>
    /// Segment17CarriersExecutionFwbMapper
    /// </summary>
    public class Segment17CarriersExecutionFwbMapper : IAirWaybillHeaderFwbMapper
    {
        #region Fields

        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private readonly IXmlSerialization m_XmlSerialization;
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodInfo.GetCurrentMethod().DeclaringType);
        #endregion

        #region Constructor

        public Segment17CarriersExecutionFwbMapper(IDomainEntitiesProvider domainEntitiesProvider, IXmlSerialization xmlSerialization)
        {
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_XmlSerialization = xmlSerialization;
        }

        #endregion

        #region IAirWaybillHeaderFwbMapper Implementation

        public void MapFwbData(IAirWaybillHeader airWaybill, fwbMessage fwbMessageDetails)
        {
            // Logged before the null check, so this line appears even when the segment is absent.
            Logger.Debug(x => x.Message("Mapping data for segment 17 (Carriers Execution)"));

            if (fwbMessageDetails.carriersExecution == null)
            {
                Logger.Debug(x => x.Message("No data to map..."));
                return;
            }

            // FwbData is created here as well, the same way the other segment mappers create it
            // when it is missing.
            if (airWaybill.FwbData == null)
            {
                airWaybill.FwbData = m_DomainEntitiesProvider.CreateSequoiaEntity<IFwbData>();
            }

            // Created only when missing, which keeps any CompanyName set by the segment 16 mapper.
            if (airWaybill.SignatureDetails == null)
            {
                airWaybill.SignatureDetails = m_DomainEntitiesProvider.CreateSequoiaEntity<ISignatureDetail>();
            }

            Logger.Debug(x => x.Message(string.Format("Mapping from [{0}]", m_XmlSerialization.SerializeObjectToXml(fwbMessageDetails.carriersExecution))));

            // map out the SignatureDetail object from the carriersExecution object. Only the place and date are exclusive to this
            // type
            MapSignatureDetailFromCarriersExecution(airWaybill.SignatureDetails, fwbMessageDetails.carriersExecution);

            Logger.Debug(x => x.Message("Completed mapping data for segment 17 (Carriers Execution)"));
        }

        /// <summary>
        /// Maps the out signature detail.
        /// </summary>
        /// <param name="signatureDetail">The signature detail to fill.</param>
        /// <param name="carriersExecution">The carriers execution segment.</param>
        private void MapSignatureDetailFromCarriersExecution(ISignatureDetail signatureDetail, carriersExecution carriersExecution)
        {
            // awbIssueDetails must be non-null here; only authorisation is checked before use.
            signatureDetail.Place = carriersExecution.awbIssueDetails.Item;
            // The year gets a literal "20" prefix, so a two-digit year is assumed: day "05", month
            // "MAR" and year "24" give "05 MAR 2024".
            signatureDetail.Date = string.Format("{0} {1} 20{2}", carriersExecution.awbIssueDetails.day, carriersExecution.awbIssueDetails.month, carriersExecution.awbIssueDetails.year);

            // Without authorisation, SignedBy keeps whatever value it already had.
            if (carriersExecution.authorisation != null)
            {
                signatureDetail.SignedBy = carriersExecution.authorisation.signature;
            }
        }

        #endregion
    }
}
