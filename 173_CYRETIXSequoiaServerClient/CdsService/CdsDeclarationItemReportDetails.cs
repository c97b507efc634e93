/*
 * Holds one line item of a customs declaration report as a flat record with no behaviour. Codes
 * and countries are strings, and amounts, masses and rates are nullable decimals. The item's
 * parties are separate EORI, name and short-code strings. CdsDeclarationReportDetails holds a list
 * of these records in its ItemsDetails property.
 */
namespace CYRETIX.Sequoia.Server.Client.CdsService
{
    public class CdsDeclarationItemReportDetails
    {
        /// <summary>
        /// Not nullable, so an item whose number was never set reads 0 rather than null.
        /// </summary>
        public int ItemNumber { get; set; }

        public string CommodityCode { get; set; }

        public string AdditionalCommodityCode { get; set; }

        /// <summary>
        /// Held as a single string next to the singular AdditionalCommodityCode, so any several
        /// codes have to share this one value.
        /// </summary>
        public string AdditionalCommodityCodes { get; set; }

        public string Description { get; set; }

        public string Preference { get; set; }

        public string OriginCountry { get; set; }

        public string Procedure { get; set; }

        public string AdditionalProcedureCodes { get; set; }

        /// <summary>
        /// Null means no mass was given, which is distinct from a mass of zero; the same holds for
        /// every decimal? amount on this item.
        /// </summary>
        public decimal? NetMass { get; set; }

        public string Quota { get; set; }

        public decimal? ItemPrice { get; set; }

        public string PreviousDocuments { get; set; }

        public string AdditionalInformation { get; set; }

        public string Documents { get; set; }

        public string Containers { get; set; }

        public decimal? StatisticalValue { get; set; }

        public decimal? ItemCustomsValue { get; set; }

        public decimal? ItemValueForVat { get; set; }

        public decimal? ItemDuty { get; set; }

        public decimal? ItemDutyRate { get; set; }

        public decimal? ItemVat { get; set; }

        public decimal? ItemVatRate { get; set; }

        public decimal? ItemOtherRevenue { get; set; }

        public string ItemDispatchCountry { get; set; }

        public string ItemDestinationCountry { get; set; }

        public string PreferentialOriginCountry { get; set; }

        public decimal? SupplementaryUnits { get; set;}

        public string ValuationMethod { get; set; }

        public string ValuationIndicators { get; set; }

        /// <summary>
        /// Tax lines are carried as one string per item, not as child records, and so are Packages,
        /// Documents and Containers.
        /// </summary>
        public string Taxlines { get; set; }
     
        public decimal? GrossMass { get; set; }
      
        public string Packages { get; set; }

        public string FiscalReferences { get; set; }

        #region Item Supply Chain Parties

        /// <summary>
        /// Each item-level party is stored as three loose strings (EORI, name, short code), and
        /// nothing in this class keeps the three in step.
        /// </summary>
        public string ItemExporterEori { get; set; }

        public string ItemExporterName { get; set; }

        public string ItemExporterShortCode { get; set; }

        public string ItemSellerEori { get; set; }

        public string ItemSellerName { get; set; }

        public string ItemSellerShortCode { get; set; }

        public string ItemBuyerEori { get; set; }

        public string ItemBuyerName { get; set; }

        public string ItemBuyerShortCode { get; set; }

        public string ItemConsignorEori { get; set; }

        public string ItemConsignorName { get; set; }

        public string ItemConsignorShortCode { get; set; }

        public string ItemConsigneeEori { get; set; }

        public string ItemConsigneeName { get; set; }

        public string ItemConsigneeShortCode { get; set; }

        #endregion
    }
}
