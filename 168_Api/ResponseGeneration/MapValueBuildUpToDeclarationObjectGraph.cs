/*
 * Fills an import declaration's value build-up from the business model's ValueBuildup. Each amount
 * that has a value is converted to double and its matching Specified flag is set, so the XML
 * serializer emits only the amounts that are present. Currencies, the freight apportionment code
 * and the airport of loading are copied only when present, so missing ones stay null. The new
 * valueBuildUp replaces whatever the declaration held before.
 */
using CYRETIX.Sequoia.Api.Common.Domain;
using CYRETIX.Sequoia.BusinessObjectModel;
using Convert = System.Convert;

namespace CYRETIX.Sequoia.Api.ResponseGeneration
{
    internal class MapValueBuildUpToDeclarationObjectGraph
    {
        /// <summary>
        /// The valueBuildup argument must be non-null, because its members are read without a
        /// check.
        /// </summary>
        internal static void MapValueBuildUp(importDeclaration importDeclaration, ValueBuildup valueBuildup)
        {
            var destValueBuildup = new valueBuildUp();

            if (valueBuildup.AirTransportCosts.HasValue)
            {
                destValueBuildup.airTransportCosts = Convert.ToDouble(valueBuildup.AirTransportCosts.Value);
                destValueBuildup.airTransportCostsSpecified = true;
            }

            // The airport of loading is written as an IATA port code. For example, an airport with
            // code LHR becomes portCode LHR with portType IATA.
            if (!BusinessObjectFunctions.IsBusinessObjectNull(valueBuildup.AirportOfLoading))
            {
                (destValueBuildup).airportOfLoading = new unLocation
                {
                    portCode = valueBuildup.AirportOfLoading.IataPortCode,
                    portType = PortType.IATA
                };
            }

            // An empty code is treated like an absent one and left unset.
            if (!string.IsNullOrEmpty(valueBuildup.FreightApportionmentCode))
            {
                (destValueBuildup).freightApportionmentCode = valueBuildup.FreightApportionmentCode;
            }

            if (!BusinessObjectFunctions.IsBusinessObjectNull(valueBuildup.FreightChargeCurr))
            {
                (destValueBuildup).freightChargeCurrency = new currency { currencyCode = valueBuildup.FreightChargeCurr.Code };
            }

            if (valueBuildup.FreightChargeAmount.HasValue)
            {
                destValueBuildup.freightChargeAmount = Convert.ToDouble(valueBuildup.FreightChargeAmount.Value);
                destValueBuildup.freightChargeAmountSpecified = true;
            }

            // Insurance and discount currencies are tested by their Code string rather than by
            // IsBusinessObjectNull. An object with an empty code therefore produces no currency
            // element.
            if (!string.IsNullOrEmpty(valueBuildup.InsuranceCurr.Code))
            {
                (destValueBuildup).insuranceCurrency = new currency { currencyCode = valueBuildup.InsuranceCurr.Code };
            }

            if (valueBuildup.InsuranceAmount.HasValue)
            {
                destValueBuildup.insuranceAmount = Convert.ToDouble(valueBuildup.InsuranceAmount.Value);
                destValueBuildup.insuranceAmountSpecified = true;
            }

            if (!string.IsNullOrEmpty(valueBuildup.DiscountCurr.Code))
            {
                (destValueBuildup).allowableDiscountCurrency = new currency { currencyCode = valueBuildup.DiscountCurr.Code };
            }

            // Amount takes priority over percent. With DiscountAmount 50 and DiscountPercent 10
            // both set, the output is allowableDiscount 50 of type Item, and the percent is
            // dropped.
            if (valueBuildup.DiscountAmount.HasValue)
            {
                destValueBuildup.allowableDiscountType = AllowableDiscountType.Item;
                destValueBuildup.allowableDiscount = Convert.ToDouble(valueBuildup.DiscountAmount.Value);
                destValueBuildup.allowableDiscountSpecified = true;
            }
            else if (valueBuildup.DiscountPercent.HasValue)
            {
                // This branch is reached only when no amount is set. For example, DiscountPercent
                // 10 gives allowableDiscount 10 of type Percent.
                destValueBuildup.allowableDiscountType = AllowableDiscountType.Percent;
                destValueBuildup.allowableDiscount = Convert.ToDouble(valueBuildup.DiscountPercent.Value);
                destValueBuildup.allowableDiscountSpecified = true;
            }

            if (!BusinessObjectFunctions.IsBusinessObjectNull(valueBuildup.OtherChargesCurr))
            {
                (destValueBuildup).otherChargesCurrency = new currency { currencyCode = valueBuildup.OtherChargesCurr.Code };
            }

            if (valueBuildup.OtherChargesDeductionsAmount.HasValue)
            {
                destValueBuildup.otherChargesAmount = Convert.ToDouble(valueBuildup.OtherChargesDeductionsAmount.Value);
                destValueBuildup.otherChargesAmountSpecified = true;
            }

            if (!BusinessObjectFunctions.IsBusinessObjectNull(valueBuildup.VatValueAdjustmentCurr))
            {
                (destValueBuildup).vatAdjustmentCurrency = new currency { currencyCode = valueBuildup.VatValueAdjustmentCurr.Code };
            }

            if (valueBuildup.VatValueAdjustmentAmount.HasValue)
            {
                destValueBuildup.vatAdjustmentAmount = Convert.ToDouble(valueBuildup.VatValueAdjustmentAmount.Value);
                destValueBuildup.vatAdjustmentAmountSpecified = true;
            }

            // The build-up is assigned only after it is complete, so the declaration never holds a
            // partly filled one.
            importDeclaration.valueBuildUp = destValueBuildup;
        }
    }
}
