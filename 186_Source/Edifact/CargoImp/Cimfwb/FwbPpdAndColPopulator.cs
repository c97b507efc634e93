/*
 * Fills a charge summary segment from FWB charges. One method uses the prepaid amounts and the
 * other uses the collect amounts, and both fill the same six segment fields. Each amount present
 * is written with exactly two decimals in invariant culture. Each missing amount leaves its field
 * as it was, so the caller picks which segment instance gets which side.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill;
using CYRETIX.Sequoia.EdiMessages.CargoImp.Fwb;
using System.Globalization;


namespace CYRETIX.Sequoia.EdiMessages.Populators.Edifact.CargoImp.Cimfwb
{
    /// <summary>
    /// Charge Summary And Total
    /// </summary>
    internal class FwbPpdAndColPopulator
    {
        /// <summary>
        /// Populates all the data for the message for prepaid charge.
        /// </summary>
        /// <param name="prepaidChargeSummarySegment">The Edifact PPD/Chs segment.</param>
        /// <param name="charges">The Charges details from FWB.</param>
        internal void PopulatePrepaidChargeSummary(ChargeSummarySegment prepaidChargeSummarySegment, ICharges charges)
        {
            // "0.00" always gives two decimals with a dot, so 1234.5 becomes "1234.50" in any
            // locale. The charges object must not be null because it is read without a check.
            if (charges.PrepaidWeightCharge != null)
            {
                prepaidChargeSummarySegment.TotalWeightCharge = charges.PrepaidWeightCharge.Value.ToString("0.00", CultureInfo.InvariantCulture);
            }

            if (charges.PrepaidValuationCharge != null)
            {
                prepaidChargeSummarySegment.ValuationCharge = charges.PrepaidValuationCharge.Value.ToString("0.00", CultureInfo.InvariantCulture);
            }

            if (charges.PrepaidTax != null)
            {
                prepaidChargeSummarySegment.Tax = charges.PrepaidTax.Value.ToString("0.00", CultureInfo.InvariantCulture);
            }

            if (charges.PrepaidTotalOtherChargesDueAgent != null)
            {
                prepaidChargeSummarySegment.TotalOtherChargesDueAgent = charges.PrepaidTotalOtherChargesDueAgent.Value.ToString("0.00", CultureInfo.InvariantCulture);
            }

            if (charges.PrepaidTotalOtherChargesDueCarrier != null)
            {
                prepaidChargeSummarySegment.TotalOtherChargesDueCarrier = charges.PrepaidTotalOtherChargesDueCarrier.Value.ToString("0.00", CultureInfo.InvariantCulture);
            }

            // The total is copied as given and is not summed from the fields above, so it can
            // disagree with them.
            if (charges.TotalPrepaid != null)
            {
                prepaidChargeSummarySegment.ChargeSummaryTotal = charges.TotalPrepaid.Value.ToString("0.00", CultureInfo.InvariantCulture);
            }
        }

        /// <summary>
        /// Populates all the data for the message for collect charges.
        /// </summary>
        /// <param name="collectChargeSummarySegment">The Edifact COL/CHS segment.</param>
        /// <param name="charges">The  Charges details from FWB.</param>
        internal void PopulateCollectChargeSummary(ChargeSummarySegment collectChargeSummarySegment, ICharges charges)
        {
            // This mirrors the prepaid method field for field, reading the collect amounts
            // instead. A change to one method's formatting must be made in the other too.
            if (charges.CollectWeightCharge != null)
            {
                collectChargeSummarySegment.TotalWeightCharge = charges.CollectWeightCharge.Value.ToString("0.00", CultureInfo.InvariantCulture);
            }

            if (charges.CollectValuationCharge != null)
            {
                collectChargeSummarySegment.ValuationCharge = charges.CollectValuationCharge.Value.ToString("0.00", CultureInfo.InvariantCulture);
            }

            if (charges.CollectTax != null)
            {
                collectChargeSummarySegment.Tax = charges.CollectTax.Value.ToString("0.00", CultureInfo.InvariantCulture);
            }

            if (charges.CollectTotalOtherChargesDueAgent != null)
            {
                collectChargeSummarySegment.TotalOtherChargesDueAgent = charges.CollectTotalOtherChargesDueAgent.Value.ToString("0.00", CultureInfo.InvariantCulture);
            }

            if (charges.CollectTotalOtherChargesDueCarrier != null)
            {
                collectChargeSummarySegment.TotalOtherChargesDueCarrier = charges.CollectTotalOtherChargesDueCarrier.Value.ToString("0.00", CultureInfo.InvariantCulture);
            }

            // A missing collect total leaves ChargeSummaryTotal unset even when the other collect
            // amounts are present.
            if (charges.TotalCollect != null)
            {
                collectChargeSummarySegment.ChargeSummaryTotal = charges.TotalCollect.Value.ToString("0.00", CultureInfo.InvariantCulture);
            }
        }
    }
}
