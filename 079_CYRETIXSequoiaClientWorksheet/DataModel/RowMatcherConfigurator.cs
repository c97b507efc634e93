/*
 * Turns one DeclarationItem into a set of yes-or-no switches, one per declaration field, each true
 * only when that item actually carries a value for the field. All switches are worked out once, in
 * the constructor, from the item alone. They stay settable afterwards, so a caller may change any
 * of them after construction.
 */
#region Using Directives

using System.Linq;

using CYRETIX.Sequoia.BusinessObjectModel;

#endregion

namespace CYRETIX.Sequoia.Client.Worksheet.DataModel
{
    public class RowMatcherConfigurator
    {
        #region Construction and Finalization

        /// <summary>
        /// The item must be non-null and must have non-null ConsigneeParty, ConsignorParty,
        /// SadHeader and Taxlines, because MakeConfigurator reads through each of them.
        /// </summary>
        public RowMatcherConfigurator(DeclarationItem item)
        {
            MakeConfigurator(item);
        }

        #endregion

        #region Public Properties

        public bool UseDestinationCountry { get; set; }

        public bool UseDispatchCountry { get; set; }

        public bool UseCommodityCode { get; set; }

        public bool UseOriginCountry { get; set; }

        public bool UsePreference { get; set; }

        public bool UseCustomsProcedureCode { get; set; }

        public bool UseQuotaOrderNumber { get; set; }

        public bool UseCurrency { get; set; }

        public bool UseValuationMethodCode { get; set; }

        public bool UseValuationAdjustmentCode { get; set; }

        public bool UseValuationAdjustmentPercentage { get; set; }

        public bool UseUnDangerousGoodsCode { get; set; }

        public bool UseVatRate { get; set; }

        public bool UseDutyRate { get; set; }

        public bool UseConsignor { get; set; }

        public bool UseConsignee { get; set; }

        public bool UseCommodityAdditionalCode { get; set; }

        #endregion

        #region Private Methods

        /// <summary>
        /// Text fields count as present when neither null nor empty. Object fields count as present
        /// when IsBusinessObjectNull reports false. The valuation percentage counts as present when
        /// the nullable holds a value.
        /// </summary>
        private void MakeConfigurator(DeclarationItem item)
        {
            UseCommodityCode = !string.IsNullOrEmpty(item.TaricCommodityCode);
            // Either identifier is enough: a party with a name but a blank trader identity number
            // still turns the switch on.
            UseConsignee = !string.IsNullOrEmpty(item.ConsigneeParty.TraderIdentityNumber) ||
                           !string.IsNullOrEmpty(item.ConsigneeParty.Name);
            UseConsignor = !string.IsNullOrEmpty(item.ConsignorParty.TraderIdentityNumber) ||
                           !string.IsNullOrEmpty(item.ConsignorParty.Name);
            // Currency is read from the item's SadHeader, not from the item itself.
            UseCurrency = !item.SadHeader.InvoiceAmountCurrency.IsBusinessObjectNull();
            UseCustomsProcedureCode = !string.IsNullOrEmpty(item.CustomsProcedureCode);
            UseDestinationCountry = !item.DestinationCountry.IsBusinessObjectNull();
            UseDispatchCountry = !item.DispatchCountry.IsBusinessObjectNull();

            // Picks the first tax line whose tax type code equals the literal and treats it as the
            // VAT line. Every other tax line is a duty candidate.
            var vatTaxType = item.Taxlines.FirstOrDefault(x => x.TaxType.Code == "B00");
            // Duty is the first tax line other than the chosen VAT line. Example: lines [A, B00]
            // give VAT = B00 and duty = A. A single B00 line gives no duty. With no B00 line,
            // vatTaxType is null, so duty becomes the first line, if any.
            var duty = item.Taxlines.FirstOrDefault(x => x != vatTaxType);
            UseDutyRate = !duty.IsBusinessObjectNull();
            UseVatRate = !vatTaxType.IsBusinessObjectNull();
            UseOriginCountry = !item.OriginCountry.IsBusinessObjectNull();
            UsePreference = !item.PreferenceCode.IsBusinessObjectNull();
            UseQuotaOrderNumber = !string.IsNullOrEmpty(item.QuotaOrderNumber);
            UseUnDangerousGoodsCode = !string.IsNullOrEmpty(item.UNDangerousGoods);
            UseValuationAdjustmentCode = !item.ValuationAdjustment.IsBusinessObjectNull();
            // A percentage of zero still has a value, so it turns the switch on.
            UseValuationAdjustmentPercentage = item.ValuationAdjustmentPercent.HasValue;
            UseValuationMethodCode = !item.ValuationMethod.IsBusinessObjectNull();
            UseCommodityAdditionalCode = !string.IsNullOrEmpty(item.FirstAdditionalCode);
        }
        #endregion
    }
}
