/*
 * Flattens one worksheet line into a single record that ties worksheet ids to declaration ids. It
 * carries goods, value, tax, packaging, document, party and statement fields side by side.
 * Repeating groups are spelled out as numbered properties rather than collections, so the
 * interface fixes their count. The values are mostly strings or nullable numbers, and nothing here
 * checks or derives one field from another.
 */
using System;

namespace CYRETIX.Sequoia.Common.Domain.Entities.Worksheet
{
    public interface ITransitionalData : ISequoiaEntity, IUniqueIdentifier
    {
        /// <summary>
        /// Five non-nullable Guids link this record to its worksheet header, row and row item, and
        /// to a declaration and its item. None of them can be null, so null cannot mark a missing
        /// link.
        /// </summary>
        Guid WorksheetRowId { get; set; }

        Guid WorksheetHeaderId { get; set; }

        Guid WorksheetRowItemID { get; set; }

        Guid DeclarationItemID { get; set; }

        Guid DeclarationID { get; set; }

        string WorksheetType { get; set; }

        string WorksheetReference { get; set; }

        /// <summary>
        /// A plain int with no enum, as on the worksheet header, and the meaning of each number is
        /// not defined here.
        /// </summary>
        int WorksheetStatus { get; set; }

        int LineNumber { get; set; }

        int ItemNumber { get; set; }

        string OrderNumber { get; set; }

        string ProductCode { get; set; }

        string Sku { get; set; }

        string DestinationCountry { get; set; }

        string DispatchCountry { get; set; }

        string OriginCountry { get; set; }

        string GoodsDescription { get; set; }

        string CommodityCode { get; set; }

        decimal? ItemGrossMass { get; set; }

        string PreferenceCode { get; set; }

        string CustomsProcedureCode { get; set; }

        decimal? ItemNetMass { get; set; }

        string QuotaOrderNumber { get; set; }

        /// <summary>
        /// Quantity, unit price and total value are set separately. Nothing here makes 3 at a unit
        /// price of 2.50 hold a total of 7.50.
        /// </summary>
        decimal? Quantity { get; set; }

        string Currency { get; set; }

        decimal? UnitPrice { get; set; }

        decimal? TotalValue { get; set; }

        string ValuationMethodCode { get; set; }

        decimal? ItemThirdQuantity { get; set; }

        string ValuationAdjustmentCode { get; set; }

        decimal? ValuationAdjustmentPercentage { get; set; }

        decimal? ItemStatisticalValue { get; set; }

        string UnDangerousGoodsCode { get; set; }

        string DutyType { get; set; }

        /// <summary>
        /// Duty and VAT rates are strings here, while the report row declares its rates as nullable
        /// decimals, so moving values between the two needs parsing.
        /// </summary>
        string DutyRate { get; set; }

        string VatRate { get; set; }

        string TaxRateOverrideCode { get; set; }

        decimal? TaxAmount { get; set; }

        int? PackagesNumberOf { get; set; }

        string PackageKind { get; set; }

        string PackagesMarksAndNumbers { get; set; }

        /// <summary>
        /// Document slots run from this unsuffixed set through suffix 5, giving exactly five code,
        /// reference and status triples, so a sixth document has no place.
        /// </summary>
        string DocumentCode { get; set; }

        string DocumentReference { get; set; }

        string DocumentStatus { get; set; }

        string DocumentCode2 { get; set; }

        string DocumentReference2 { get; set; }

        string DocumentStatus2 { get; set; }

        string DocumentCode3 { get; set; }

        string DocumentReference3 { get; set; }

        string DocumentStatus3 { get; set; }

        string DocumentCode4 { get; set; }

        string DocumentReference4 { get; set; }

        string DocumentStatus4 { get; set; }

        string DocumentCode5 { get; set; }

        string DocumentReference5 { get; set; }

        string DocumentStatus5 { get; set; }

        /// <summary>
        /// Consignor and consignee each get the same six parallel fields, ending in country.
        /// </summary>
        string ConsignorTid { get; set; }

        string ConsignorName { get; set; }

        string ConsignorStreet { get; set; }

        string ConsignorCity { get; set; }

        string ConsignorPostCode { get; set; }

        string ConsignorCountry { get; set; }

        string ConsigneeTid { get; set; }

        string ConsigneeName { get; set; }

        string ConsigneeStreet { get; set; }

        string ConsigneeCity { get; set; }

        string ConsigneePostCode { get; set; }

        string ConsigneeCountry { get; set; }

        /// <summary>
        /// Statement codes and texts follow the same scheme: the unsuffixed pair plus suffixes 2 to
        /// 5, five pairs in all.
        /// </summary>
        string AiStatementCode { get; set; }

        string AiStatementText { get; set; }

        string AiStatementCode2 { get; set; }

        string AiStatementText2 { get; set; }

        string AiStatementCode3 { get; set; }

        string AiStatementText3 { get; set; }

        string AiStatementCode4 { get; set; }

        string AiStatementText4 { get; set; }

        string AiStatementCode5 { get; set; }

        string AiStatementText5 { get; set; }
    }
}
