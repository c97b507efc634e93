/*
 * Carries one transitional row as a flat set of settable properties with no logic of its own. It
 * holds the row's identifiers and position, goods and value data, five party blocks and a set of
 * repeating groups. Each repeating group is a single string, not a collection.
 */
using System;

namespace CYRETIX.Sequoia.Client.CdsWorksheet.TransitionalData
{
    public class TransitionalRowViewObject
    {
        /// <summary>
        /// Unset Guid properties stay Guid.Empty, and unset int properties stay 0.
        /// </summary>
        public Guid TransitionalRowId { get; set; }
        public Guid WorksheetRowId { get; set; }
        public int LineNumber { get; set; }
        public int ItemNumber { get; set; }
        /// <summary>
        /// From here on, the string properties are null until they are set.
        /// </summary>
        public string WorksheetReference { get; set; }
        public string OrderNumber { get; set; }
        public string ProductCode { get; set; }
        public string Sku { get; set; }
        public string DestinationCountry { get; set; }
        public string DispatchCountry { get; set; }
        public string GoodsDescription { get; set; }
        public string CusCode { get; set; }
        public string CommodityCode { get; set; }
        public string OriginCountry { get; set; }
        /// <summary>
        /// The mass, quantity and value fields are nullable decimals, so null marks a value that
        /// was not supplied, as opposed to zero.
        /// </summary>
        public decimal? GrossMass { get; set; }
        public string ProcedureCode { get; set; }
        public decimal? NetMass { get; set; }
        public decimal? Quantity { get; set; }
        public string Currency { get; set; }
        public decimal? UnitPrice { get; set; }
        public decimal? StatisticalValue { get; set; }
        public decimal? TotalValue { get; set; }
        /// <summary>
        /// Each party block here and below has the same six strings: Id, Name, Street, City,
        /// PostCode and Country.
        /// </summary>
        public string ExporterId { get; set; }
        public string ExporterName { get; set; }
        public string ExporterStreet { get; set; }
        public string ExporterCity { get; set; }
        public string ExporterPostCode { get; set; }
        public string ExporterCountry { get; set; }
        public string SellerId { get; set; }
        public string SellerName { get; set; }
        public string SellerStreet { get; set; }
        public string SellerCity { get; set; }
        public string SellerPostCode { get; set; }
        public string SellerCountry { get; set; }
        public string BuyerId { get; set; }
        public string BuyerName { get; set; }
        public string BuyerStreet { get; set; }
        public string BuyerCity { get; set; }
        public string BuyerPostCode { get; set; }
        public string BuyerCountry { get; set; }
        /// <summary>
        /// From here to Containers, each repeating group of the row is held as one string rather
        /// than a list.
        /// </summary>
        public string AdditionalCommodityCodes { get; set; }
        public string AdditionalProcedureCodes { get; set; }
        public string Documents { get; set; }
        public string AdditionalInformationStatements { get; set; }
        public string Taxlines { get; set; }
        public string PreviousDocuments { get; set; }
        public string AdditionsDeductions { get; set; }        
        public string Packages { get; set; }
        public string AdditionalFiscalReferences { get; set; }
        public string AdditionalSupplyChainActors { get; set; }
        public string Containers { get; set; }

        /// <summary>
        /// The consignor and consignee blocks follow the same six-field layout as exporter, seller
        /// and buyer.
        /// </summary>
        public string ConsignorId { get; set; }
        public string ConsignorName { get; set; }
        public string ConsignorStreet { get; set; }
        public string ConsignorCity { get; set; }
        public string ConsignorPostCode { get; set; }
        public string ConsignorCountry { get; set; }
        public string ConsigneeId { get; set; }
        public string ConsigneeName { get; set; }
        public string ConsigneeStreet { get; set; }
        public string ConsigneeCity { get; set; }
        public string ConsigneePostCode { get; set; }
        public string ConsigneeCountry { get; set; }
    }
}
