/*
 * Fills EDIFACT CUSDEC MOA segments with money amounts taken from a declaration header, its value
 * build-up or a single declaration item. Each method reads one nullable amount and writes it as
 * text with exactly two decimals. When the amount has no value it writes an empty string, so these
 * methods never leave the field null. CusdecMoaSegment targets also get a currency code,
 * CusdecMoaValueSegment targets carry only the value, and CusdecMoaCurrencySegment targets only a
 * currency. The methods share no state, can be called in any order, and each one overwrites only
 * the fields it sets.
 */
using System;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.EdiMessages.Edifact.Directory04A.Cusdec;

namespace CYRETIX.Sequoia.EdiMessages.Populators.Edifact.Directory04A.Cusdec.Segments {
    internal static class CusdecMoaPopulator {
        internal static void PopulateTransportCostMoaSegment(CusdecMoaValueSegment segment, Declaration declaration) {
            // The format "{0:f2}" gives fixed-point text with two decimals and no group
            // separators, so 1234.5 becomes "1234.50". No format provider is passed, so the
            // decimal separator is the current culture's.
            segment.Value = declaration.SadHeader.ValueBuildup.AirTransportCosts.HasValue
                                ? String.Format("{0:f2}", declaration.SadHeader.ValueBuildup.AirTransportCosts.Value)
                                : String.Empty;
        }

        internal static void PopulateFreightChargeMoaSegment(CusdecMoaSegment segment, Declaration declaration) {
            segment.Amount = declaration.SadHeader.ValueBuildup.FreightChargeAmount.HasValue
                                 ? String.Format("{0:f2}",
                                                 declaration.SadHeader.ValueBuildup.FreightChargeAmount.Value)
                                 : String.Empty;
            // Currency is copied from the currency object's code whether or not an amount was
            // present, so an empty Amount can sit beside a filled Currency.
            segment.Currency = declaration.SadHeader.ValueBuildup.FreightChargeCurr.Code;
        }

        internal static void PopulateInsuranceMoaSegment(CusdecMoaSegment segment, Declaration declaration) {
            segment.Amount = declaration.SadHeader.ValueBuildup.InsuranceAmount.HasValue
                                 ? String.Format("{0:f2}",
                                                 declaration.SadHeader.ValueBuildup.InsuranceAmount.Value)
                                 : String.Empty;
            segment.Currency = declaration.SadHeader.ValueBuildup.InsuranceCurr.Code;
        }

        /// <summary>
        /// The invoice total is read straight from SadHeader, not from the value build-up like the
        /// other header amounts.
        /// </summary>
        internal static void PopulateInvoiceTotalMoaSegment(CusdecMoaSegment segment, Declaration declaration) {
            segment.Amount = declaration.SadHeader.InvoiceAmount.HasValue
                                 ? String.Format("{0:f2}", declaration.SadHeader.InvoiceAmount.Value)
                                 : String.Empty;
            segment.Currency = declaration.SadHeader.InvoiceAmountCurrency.Code;
        }

        internal static void PopulateVatAdjustmentMoaSegment(CusdecMoaSegment segment, Declaration declaration) {
            segment.Amount = declaration.SadHeader.ValueBuildup.VatValueAdjustmentAmount.HasValue
                                 ? String.Format("{0:f2}",
                                                 declaration.SadHeader.ValueBuildup.VatValueAdjustmentAmount.Value)
                                 : String.Empty;
            segment.Currency = declaration.SadHeader.ValueBuildup.VatValueAdjustmentCurr.Code;
        }

        internal static void PopulateInvoiceDiscountMoaSegment(CusdecMoaSegment segment, Declaration declaration) {
            segment.Amount = declaration.SadHeader.ValueBuildup.DiscountAmount.HasValue
                                 ? String.Format("{0:f2}",
                                                 declaration.SadHeader.ValueBuildup.DiscountAmount.Value)
                                 : String.Empty;
            segment.Currency = declaration.SadHeader.ValueBuildup.DiscountCurr.Code;
        }

        /// <summary>
        /// This item-level variant reads from a DeclarationItem instead of the header and sets only
        /// Value, with the same rule: two decimals, or empty.
        /// </summary>
        internal static void PopulateStatisticalValueMoaSegment(
            CusdecMoaValueSegment segment, DeclarationItem declarationItem) {
            segment.Value = declarationItem.StatisticalValue.HasValue
                                ? String.Format("{0:f2}", declarationItem.StatisticalValue.Value)
                                : String.Empty;
        }

        internal static void PopulateItemPriceMoaSegment(
            CusdecMoaValueSegment segment, DeclarationItem declarationItem) {
            segment.Value = declarationItem.ItemPrice.HasValue
                                ? String.Format("{0:f2}", declarationItem.ItemPrice.Value)
                                : String.Empty;
        }

        internal static void PopulateOtherChargesMoaSegment(CusdecMoaSegment segment, Declaration declaration) {
            segment.Amount = declaration.SadHeader.ValueBuildup.OtherChargesDeductionsAmount.HasValue
                                 ? String.Format("{0:f2}",
                                                 declaration.SadHeader.ValueBuildup.
                                                     OtherChargesDeductionsAmount.Value)
                                 : String.Empty;
            segment.Currency = declaration.SadHeader.ValueBuildup.OtherChargesCurr.Code;
        }

        /// <summary>
        /// This method sets only the currency. When BusinessObjectFunctions reports the invoice
        /// currency as a null business object, Currency is not cleared and keeps whatever value the
        /// segment already had.
        /// </summary>
        internal static void PopulateInvoiceCurrencySegmentFromDeclaration(
            CusdecMoaCurrencySegment moaInvoiceCurrency, Declaration declaration) {
            if (!BusinessObjectFunctions.IsBusinessObjectNull(declaration.SadHeader.InvoiceAmountCurrency))
                moaInvoiceCurrency.Currency = declaration.SadHeader.InvoiceAmountCurrency.Code;
        }
    }
}
