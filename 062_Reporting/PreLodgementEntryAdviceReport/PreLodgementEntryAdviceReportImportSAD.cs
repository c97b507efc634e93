/*
 * Import SAD variant that prints consignee details, blanks the status label and SOE tags, and
 * passes true to the package-total overload. It replaces the base entry value details with a value
 * build-up drawn from the SAD header and the acceptance response. Each charge (freight, invoice
 * discount, insurance, other charges, VAT adjustment, invoice total) has its own private method of
 * the same shape. That shape is a formatted amount only when present, the currency code always,
 * and an exchange rate only when present. Item lines get the same extra value and TaxTypeMop tags
 * as the C21 import variant.
 */
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Reporting.Common;
using System;
using System.Globalization;

namespace CYRETIX.Sequoia.Reporting.Reports.PreLodgementEntryAdviceReport
{
    [Serializable]
    public sealed class PreLodgementEntryAdviceReportImportSAD : PreLodgementEntryAdviceReportBase
    {
        protected override void SetConsigneeConsignorFieldTags()
        {
            SetConsigneeFieldTags();
        }

        /// <summary>
        /// There is no base call; six spaces and a single space leave the label and the SOE blank
        /// on the printed report.
        /// </summary>
        protected override void SetSOETag()
        {
            // Entry revenue SOE tag should not be printed for IMPORT_SAD
            Tags.StatusLabel = new string(' ', 6);
            Tags.Soe = " ";
        }

        protected override void SetTotPkgs()
        {
            SetTotPkgs(true);
        }

        /// <summary>
        /// This replaces the base entry value details entirely; each helper writes its own distinct
        /// tags, so the order only decides which are set first.
        /// </summary>
        protected override void SetEntryValueDetailsTags()
        {
            SetEntryValueDetailsHeaderTags();
            SetFrgtChgeTags();
            SetInvDamtTags();
            SetInsAmtTags();
            SetOcdTags();
            SetVatAdjtTags();
            SetInvTotTags();
        }

        private void SetEntryValueDetailsHeaderTags()
        {
            // Both ValueBuildup and AirportOfLoading are dereferenced here and in the next lines,
            // so both must be present on the SAD header.
            Tags.FarpCode = ((SadHeaderDataRow)Declaration.SadHeader).ValueBuildup.AirportOfLoading.IataPortCode;

            // The formatted cost is read from ResponseData only when the raw nullable has a value,
            // so an absent cost leaves AtrptCost unset by this method.
            if (((SadAcceptanceResponseDataRow)ResponseData).AirTransportCost.HasValue)
                Tags.AtrptCost = ResponseData.FormatedAirTransportCost;

            Tags.FrgtAprtCode = ((SadHeaderDataRow)Declaration.SadHeader).ValueBuildup.FreightApportionmentCode;
        }

        private void SetFrgtChgeTags()
        {
            if (((SadAcceptanceResponseDataRow)ResponseData).FreightCharge.HasValue)
                Tags.FrgtChge = ResponseData.FormatedFreightCharge;

            // The currency code is read whether or not a charge was given, so
            // FreightChargeCurrency has to be present.
            Tags.FrgtChgeCrrn = ((SadAcceptanceResponseDataRow)ResponseData).FreightChargeCurrency.Code;

            // The rate is written with the invariant culture, so 1.25 prints as 1.25 even where
            // the machine culture would give 1,25.
            if (((SadAcceptanceResponseDataRow)ResponseData).FreightChargeExchangeRate.HasValue)
                Tags.FrgtChgeExch = ((SadAcceptanceResponseDataRow)ResponseData).FreightChargeExchangeRate.Value.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// This has the same shape as the freight charge: an optional amount, a required currency
        /// code and an optional invariant-culture rate.
        /// </summary>
        private void SetInvDamtTags()
        {
            if (((SadAcceptanceResponseDataRow)ResponseData).InvoiceDiscount.HasValue)
                Tags.InvDamt = ResponseData.FormatedInvoiceDiscount;

            Tags.InvDamtCrrn = ((SadAcceptanceResponseDataRow)ResponseData).InvoiceDiscountCurrency.Code;

            if (((SadAcceptanceResponseDataRow)ResponseData).InvoiceDiscountExchangeRate.HasValue)
                Tags.InvDamtExch = ((SadAcceptanceResponseDataRow)ResponseData).InvoiceDiscountExchangeRate.Value.ToString(CultureInfo.InvariantCulture);
        }

        private void SetInsAmtTags()
        {
            if (((SadAcceptanceResponseDataRow)ResponseData).Insurance.HasValue)
                Tags.InsAmt = ResponseData.FormatedInsurance;

            Tags.InsAmtCrrn = ((SadAcceptanceResponseDataRow)ResponseData).InsuranceCurrency.Code;

            if (((SadAcceptanceResponseDataRow)ResponseData).InsuranceExchangeRate.HasValue)
                Tags.InsAmtExch = ((SadAcceptanceResponseDataRow)ResponseData).InsuranceExchangeRate.Value.ToString(CultureInfo.InvariantCulture);
        }

        private void SetOcdTags()
        {
            if (((SadAcceptanceResponseDataRow)ResponseData).OtherCharges.HasValue)
                Tags.Ocd = ResponseData.FormatedOtherCharges;

            Tags.OcdCrrn = ((SadAcceptanceResponseDataRow)ResponseData).OtherChargesCurrency.Code;

            if (((SadAcceptanceResponseDataRow)ResponseData).OtherChargesExchangeRate.HasValue)
                Tags.OcdExch = ((SadAcceptanceResponseDataRow)ResponseData).OtherChargesExchangeRate.Value.ToString(CultureInfo.InvariantCulture);
        }

        private void SetVatAdjtTags()
        {
            if (((SadAcceptanceResponseDataRow)ResponseData).VatAdjustment.HasValue)
                Tags.VatAdjt = ResponseData.FormatedVatAdjustment;

            Tags.VatAdjtCrrn = ((SadAcceptanceResponseDataRow)ResponseData).VatAdjustmentCurrency.Code;

            if (((SadAcceptanceResponseDataRow)ResponseData).VatAdjustmentExchangeRate.HasValue)
                Tags.VatAdjtExch = ((SadAcceptanceResponseDataRow)ResponseData).VatAdjustmentExchangeRate.Value.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// The same pattern writes InvCrrn and InvExch, whose names drop the Tot part.
        /// </summary>
        private void SetInvTotTags()
        {
            if (((SadAcceptanceResponseDataRow)ResponseData).InvoiceTotal.HasValue)
                Tags.InvTot = ResponseData.FormatedInvoiceTotal;

            Tags.InvCrrn = ((SadAcceptanceResponseDataRow)ResponseData).InvoiceCurrency.Code;

            if (((SadAcceptanceResponseDataRow)ResponseData).InvoiceExchangeRate.HasValue)
                Tags.InvExch = ((SadAcceptanceResponseDataRow)ResponseData).InvoiceExchangeRate.Value.ToString(CultureInfo.InvariantCulture);
        }

        protected override void SetItemDetailLineTags(
            DeclarationItem declarationItem
            , ItemResponse responseItem
            )
        {
            // Base item line tags come first, then the price from the declaration item and the
            // remaining value and TaxTypeMop tags from the response item.
            base.SetItemDetailLineTags(declarationItem, responseItem);
            SetItemPrcLineItemTag(declarationItem);
            SetItemCstmsValLineItemTag(responseItem);
            SetItemVatValLineItemTag(responseItem);
            SetItemStatValLineItemTag(responseItem);
            SetItemLcncValLineItemTag(responseItem);
            SetTaxTypeMopByLineItemTags(responseItem);
        }
    }
}
