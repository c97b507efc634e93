/*
 * Fills the other-charges segment of an FWB message from an air waybill header, using one of two
 * sources. Structured other-charge items under FwbData are used whenever at least one exists.
 * Otherwise the eight fixed OtherCharge slots on the header's Charges are read. Both paths set the
 * prepaid or collect indicator and add one charge code per entry, with the payment method reduced
 * to a single upper-case letter.
 */
namespace CYRETIX.Sequoia.EdiMessages.Populators.Edifact.CargoImp.Cimfwb
{
    using System.Linq;

    using CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill;
    using CYRETIX.Sequoia.EdiMessages.CargoImp.Fwb;

    internal class FwbOthPopulator
    {
        internal void PopulateMessage(OtherChargesSegment segment, IAirWaybillHeader airWaybillHeader)
        {
            // The null-conditional chain treats a missing FwbData or OtherChargesFwbData the same
            // as an empty item list, which sends control to the fallback below.
            if (airWaybillHeader.FwbData?.OtherChargesFwbData?.OtherChargeItems != null && airWaybillHeader.FwbData.OtherChargesFwbData.OtherChargeItems.Any())
            {
                this.PopulateMessageFromFwbDataOtherCharges(segment, airWaybillHeader.FwbData.OtherChargesFwbData);
            }
            else
            {
                // In the fallback the indicator comes from the routing record, not from the
                // charges: true maps to Prepaid and false to Collect.
                segment.OtherChargesIndicator = airWaybillHeader.Routing.OtherChargesIndicator
                                                    ? ChargeIndicator.Prepaid
                                                    : ChargeIndicator.Collect;

                // A slot is added only when its amount has a value, so an empty slot leaves no gap
                // and later slots keep their relative order. Due must then hold at least one
                // character; its first letter, upper-cased, becomes the payment method, so a Due
                // of "abc" gives "A".
                if (airWaybillHeader.Charges.OtherCharge1.Amount.HasValue)
                {
                    string paymentMethod = airWaybillHeader.Charges.OtherCharge1.Due.Substring(0, 1).ToUpper();
                    segment.AddOtherChargeCode(airWaybillHeader.Charges.OtherCharge1.Iata, paymentMethod, airWaybillHeader.Charges.OtherCharge1.Amount.Value);
                }

                if (airWaybillHeader.Charges.OtherCharge2.Amount.HasValue)
                {
                    string paymentMethod = airWaybillHeader.Charges.OtherCharge2.Due.Substring(0, 1).ToUpper();
                    segment.AddOtherChargeCode(airWaybillHeader.Charges.OtherCharge2.Iata, paymentMethod, airWaybillHeader.Charges.OtherCharge2.Amount.Value);
                }

                if (airWaybillHeader.Charges.OtherCharge3.Amount.HasValue)
                {
                    string paymentMethod = airWaybillHeader.Charges.OtherCharge3.Due.Substring(0, 1).ToUpper();
                    segment.AddOtherChargeCode(airWaybillHeader.Charges.OtherCharge3.Iata, paymentMethod, airWaybillHeader.Charges.OtherCharge3.Amount.Value);
                }

                if (airWaybillHeader.Charges.OtherCharge4.Amount.HasValue)
                {
                    string paymentMethod = airWaybillHeader.Charges.OtherCharge4.Due.Substring(0, 1).ToUpper();
                    segment.AddOtherChargeCode(airWaybillHeader.Charges.OtherCharge4.Iata, paymentMethod, airWaybillHeader.Charges.OtherCharge4.Amount.Value);
                }

                if (airWaybillHeader.Charges.OtherCharge5.Amount.HasValue)
                {
                    string paymentMethod = airWaybillHeader.Charges.OtherCharge5.Due.Substring(0, 1).ToUpper();
                    segment.AddOtherChargeCode(airWaybillHeader.Charges.OtherCharge5.Iata, paymentMethod, airWaybillHeader.Charges.OtherCharge5.Amount.Value);
                }

                if (airWaybillHeader.Charges.OtherCharge6.Amount.HasValue)
                {
                    string paymentMethod = airWaybillHeader.Charges.OtherCharge6.Due.Substring(0, 1).ToUpper();
                    segment.AddOtherChargeCode(airWaybillHeader.Charges.OtherCharge6.Iata, paymentMethod, airWaybillHeader.Charges.OtherCharge6.Amount.Value);
                }

                if (airWaybillHeader.Charges.OtherCharge7.Amount.HasValue)
                {
                    string paymentMethod = airWaybillHeader.Charges.OtherCharge7.Due.Substring(0, 1).ToUpper();
                    segment.AddOtherChargeCode(airWaybillHeader.Charges.OtherCharge7.Iata, paymentMethod, airWaybillHeader.Charges.OtherCharge7.Amount.Value);
                }

                if (airWaybillHeader.Charges.OtherCharge8.Amount.HasValue)
                {
                    string paymentMethod = airWaybillHeader.Charges.OtherCharge8.Due.Substring(0, 1).ToUpper();
                    segment.AddOtherChargeCode(airWaybillHeader.Charges.OtherCharge8.Iata, paymentMethod, airWaybillHeader.Charges.OtherCharge8.Amount.Value);
                }
            }
        }

        /// <summary>
        /// Follows the same pattern as the fallback but reads the structured data. The indicator
        /// comes from the structured record itself, and every item is added in list order with the
        /// first character of its entitlement code, upper-cased, as the payment method. Items carry
        /// a plain amount, so none are skipped.
        /// </summary>
        private void PopulateMessageFromFwbDataOtherCharges(OtherChargesSegment segment, IFwbOtherCharge otherChargesFwbData)
        {
            segment.OtherChargesIndicator = otherChargesFwbData.OtherChargesIndicator
                                                ? ChargeIndicator.Prepaid
                                                : ChargeIndicator.Collect;

            foreach (var fwbOtherChargeItemData in otherChargesFwbData.OtherChargeItems)
            {
                segment.AddOtherChargeCode(
                    fwbOtherChargeItemData.OtherChargeCode,
                    fwbOtherChargeItemData.EntitlementCode.Substring(0, 1).ToUpper(),
                    fwbOtherChargeItemData.ChargeAmount);
            }
        }
    }
}
