/*
 * Holds one worksheet item line in flat form: worksheet reference and type, line and item numbers,
 * product, country, commodity, mass, value, valuation, tax, package, document, party and statement
 * fields. Countries, codes and rates are kept as plain strings, and quantities and amounts as
 * nullable numbers. The class does no checking or conversion; it only stores what is assigned and
 * exposes itself through Self.
 */
#region Using Directives


#endregion

namespace CYRETIX.Sequoia.Client.Worksheet.DataModel
{
    public class TransitionalDataItem
    {
        #region Public Properties

        public string WorksheetReference { get; set; }

        public string WorksheetType { get; set; }

        public int LineNumber { get; set; }

        public int ItemNumber { get; set; }

        public string OrderNumber { get; set; }

        public string ProductCode { get; set; }

        public string Sku { get; set; }

        /// <summary>
        /// Countries are held as strings here, unlike on DeclarationItem, where they are business
        /// objects.
        /// </summary>
        public string DestinationCountry { get; set; }

        public string DispatchCountry { get; set; }

        public string OriginCountry { get; set; }

        public string GoodsDescription { get; set; }

        public string CommodityCode { get; set; }

        /// <summary>
        /// Numeric fields are nullable, so a missing mass, quantity or value stays null instead of
        /// turning into zero.
        /// </summary>
        public decimal? ItemGrossMass { get; set; }

        public string PreferenceCode { get; set; }

        public string CustomsProcedureCode { get; set; }

        public decimal? ItemNetMass { get; set; }

        public string QuotaOrderNumber { get; set; }

        public decimal? Quantity { get; set; }

        public string Currency { get; set; }

        public decimal? UnitPrice { get; set; }

        public decimal? TotalValue { get; set; }

        public string ValuationMethodCode { get; set; }

        public decimal? ItemThirdQuantity { get; set; }

        public string ValuationAdjustmentCode { get; set; }

        public decimal? ValuationAdjustmentPercentage { get; set; }

        public decimal? ItemStatisticalValue { get; set; }

        public string UnDangerousGoodsCode { get; set; }

        /// <summary>
        /// Duty type and both rates are strings, so any parsing into numbers happens wherever they
        /// are read.
        /// </summary>
        public string DutyType { get; set; }

        public string DutyRate { get; set; }

        public string VatRate { get; set; }

        /// <summary>
        /// Nullable integer: null means no package count was supplied, which is kept apart from an
        /// explicit zero.
        /// </summary>
        public int? PackagesNumberOf { get; set; }

        public string PackageKind { get; set; }

        public string PackagesMarksAndNumbers { get; set; }

        public string DocumentCode { get; set; }

        public string DocumentReference { get; set; }

        public string DocumentStatus { get; set; }

        /// <summary>
        /// Each party is split into identity number, name, street, city, post code and country. The
        /// identity number and name match the two party fields RowMatcherConfigurator checks.
        /// </summary>
        public string ConsignorTid { get; set; }

        public string ConsignorName { get; set; }

        public string ConsignorStreet { get; set; }

        public string ConsignorCity { get; set; }

        public string ConsignorPostCode { get; set; }

        public string ConsignorCountry { get; set; }

        public string ConsigneeTid { get; set; }

        public string ConsigneeName { get; set; }

        public string ConsigneeStreet { get; set; }

        public string ConsigneeCity { get; set; }

        public string ConsigneePostCode { get; set; }

        public string ConsigneeCountry { get; set; }

        public string AiStatementCode { get; set; }

        public string AiStatementText { get; set; }

        /// <summary>
        /// Returns this same instance, not a copy, so anything reading Self gets the whole item
        /// object.
        /// </summary>
        public TransitionalDataItem Self => this;

        #endregion
    }
}
