/*
 * Copies the collect charge summary of an inbound FWB message onto the air waybill's Charges
 * entity. It follows the same steps as the prepaid mapper but writes the Collect properties
 * instead. Nothing changes when the message has no collect summary. Charges is created only if
 * absent, so prepaid amounts already stored on the same object survive, whichever mapper runs
 * first. Each Collect property is set only when its summary element has a chargeAmount; otherwise
 * it keeps its existing value.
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

    public class Segment15CollectChargeSummaryFwbMapper : IAirWaybillHeaderFwbMapper
    {
        /// <summary>
        /// Used only to create Charges when the waybill has none yet.
        /// </summary>
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        /// <summary>
        /// Serializes the collect summary to XML purely for the debug log line.
        /// </summary>
        private readonly IXmlSerialization m_XmlSerialization;

        public Segment15CollectChargeSummaryFwbMapper(IDomainEntitiesProvider domainEntitiesProvider, IXmlSerialization xmlSerialization)
        {
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_XmlSerialization = xmlSerialization;
        }

        public void MapFwbData(IAirWaybillHeader airWaybill, fwbMessage fwbMessageDetails)
        {
            var chargeSummary = fwbMessageDetails.collectChargeSummary;

            if (chargeSummary == null)
            {
                Logger.Debug(x => x.Message("No otherCharges data available to map from"));
                return;
            }

            Logger.Debug(x => x.Message("Mapping Fwb data from Segment15 CollectChargeSummaryFwbMapper " + string.Format("with payload : [{0}]", m_XmlSerialization.SerializeObjectToXml(chargeSummary))));

            // Creating Charges lazily here instead of assigning a fresh one avoids wiping the
            // Prepaid fields written on the same entity.
            if (airWaybill.Charges == null)
            {
                airWaybill.Charges = m_DomainEntitiesProvider.CreateSequoiaEntity<ICharges>();
            }

            // Only chargeAmount is null-checked; for example, a collect totalWeightCharge amount
            // of 80 becomes CollectWeightCharge 80m, while a missing element leaves the property
            // untouched.
            if (chargeSummary.totalWeightCharge?.chargeAmount != null)
            {
                airWaybill.Charges.CollectWeightCharge = Convert.ToDecimal(chargeSummary.totalWeightCharge?.chargeAmount.amount);
            }

            if (chargeSummary.valuationCharge?.chargeAmount != null)
            {
                airWaybill.Charges.CollectValuationCharge = Convert.ToDecimal(chargeSummary.valuationCharge?.chargeAmount.amount);
            }

            if (chargeSummary.taxes?.chargeAmount != null)
            {
                airWaybill.Charges.CollectTax = Convert.ToDecimal(chargeSummary.taxes?.chargeAmount.amount);
            }

            if (chargeSummary.totalOtherChargesDueCarrier?.chargeAmount != null)
            {
                airWaybill.Charges.CollectTotalOtherChargesDueCarrier = Convert.ToDecimal(chargeSummary.totalOtherChargesDueCarrier?.chargeAmount.amount);
            }

            if (chargeSummary.totalOtherChargesDueAgent?.chargeAmount != null)
            {
                airWaybill.Charges.CollectTotalOtherChargesDueAgent = Convert.ToDecimal(chargeSummary.totalOtherChargesDueAgent?.chargeAmount.amount);
            }

            if (chargeSummary.chargeSummaryTotal?.chargeAmount != null)
            {
                // TotalCollect is taken directly from chargeSummaryTotal rather than computed from
                // the individual Collect amounts.
                airWaybill.Charges.TotalCollect = Convert.ToDecimal(chargeSummary.chargeSummaryTotal?.chargeAmount.amount);
            }

            Logger.Debug(x => x.Message("Completed Mapping Fwb data from Segment15 CollectChargeSummaryFwbMapper"));
        }
        /// <summary>
        /// In a field initializer, the current method is the static constructor, whose declaring
        /// type is this class, giving a logger named for it.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodInfo.GetCurrentMethod().DeclaringType);
    }
}
