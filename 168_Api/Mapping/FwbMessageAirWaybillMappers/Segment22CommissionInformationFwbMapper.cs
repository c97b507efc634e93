/*
 * Copies the commission information segment of a parsed FWB message onto an air waybill header.
 * After the early return for a missing segment, it makes sure the shared FwbData parent and its
 * commission child exist, reusing them if present. It then writes the no-commission indication
 * directly and converts the optional amount and percentage to decimal. Optional numeric values
 * that are absent are skipped rather than cleared.
 */
namespace CYRETIX.Sequoia.Api.Mapping.FwbMessageAirWaybillMappers
{
    using System;
    using System.Reflection;

    using CYRETIX.Common.Logging;
    using CYRETIX.Common.Xml;
    using CYRETIX.Sequoia.Api.Common.Domain.Fwb;
    using CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill;
    using CYRETIX.Sequoia.Common.Domain.Factories;

    public class Segment22CommissionInformationFwbMapper : IAirWaybillHeaderFwbMapper
    {
        #region Fields

        /// <summary>
        /// Creates the FwbData parent and the commission child when they are missing.
        /// </summary>
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;

        /// <summary>
        /// Used only for the debug rendering of the source segment.
        /// </summary>
        private readonly IXmlSerialization m_XmlSerialization;

        private static readonly ILoggingService Logger =
            new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        #endregion

        #region Constructors and Destructors

        public Segment22CommissionInformationFwbMapper(IDomainEntitiesProvider domainEntitiesProvider, IXmlSerialization xmlSerialization)
        {
            this.m_DomainEntitiesProvider = domainEntitiesProvider;
            this.m_XmlSerialization = xmlSerialization;
        }

        #endregion

        #region Interface Implementations

        #region IAirWaybillHeaderFwbMapper

        /// <summary>
        /// Both arguments must be non-null. When commissionInformation is absent, nothing is
        /// written.
        /// </summary>
        public void MapFwbData(IAirWaybillHeader airWaybill, fwbMessage fwbMessageDetails)
        {
            Logger.Debug(x => x.Message("Mapping data for segment 22 (Commission Information)"));

            if (fwbMessageDetails.commissionInformation == null)
            {
                Logger.Debug(x => x.Message("No data to map..."));

                return;
            }

            // There is data and it's needed see "13.25 Commission Information FWB\22-Commission Information Sample fwb16.txt"):

            if (airWaybill.FwbData == null)
            {
                // A parent Data object (of type IFwbData) must be created

                airWaybill.FwbData = this.m_DomainEntitiesProvider.CreateSequoiaEntity<IFwbData>();
            }

            // Because an existing child is reused, an absent amount or percentage keeps the value
            // it had from an earlier run.
            if (airWaybill.FwbData.CommissionInformationFwbData == null)
            {
                // A child Data object (of type IFwbCommissionInformation) must be created

                airWaybill.FwbData.CommissionInformationFwbData =
                    this.m_DomainEntitiesProvider.CreateSequoiaEntity<IFwbCommissionInformation>();
            }

            // Perform the mapping

            Logger.Debug(
                x =>
                x.Message(
                    string.Format("Mapping from [{0}]", this.m_XmlSerialization.SerializeObjectToXml(fwbMessageDetails.commissionInformation)))
                );

            // The no-commission indication is stored in CassIndicator and assigned
            // unconditionally, unlike the two numeric fields below.
            airWaybill.FwbData.CommissionInformationFwbData.CassIndicator = fwbMessageDetails.commissionInformation.noCommissionIndication;

            // The amount is stored as CassSettlementFactor. The null check guards the Value
            // access, so a missing amount is skipped rather than converted.
            if (fwbMessageDetails.commissionInformation.commissionAmount != null)
            {
                airWaybill.FwbData.CommissionInformationFwbData.CassSettlementFactor =
                    Convert.ToDecimal(fwbMessageDetails.commissionInformation.commissionAmount.Value);
            }

            // Uses the same guard for the percentage. For example, a percentage of 7.5 is stored
            // as the decimal 7.5.
            if (fwbMessageDetails.commissionInformation.commissionPercentage != null)
            {
                airWaybill.FwbData.CommissionInformationFwbData.CommissionPercentage =
                    Convert.ToDecimal(fwbMessageDetails.commissionInformation.commissionPercentage.Value);
            }

            Logger.Debug(x => x.Message("Completed mapping data for segment 22 (Commission Information)"));
        }

        #endregion

        #endregion
    }
}
