/*
 * A flattened report row that joins worksheet, invoice and line details with declaration entry
 * data. It also carries valuation, revenue, transport, cost adjustments, parties, statements and
 * previous documents. Every money, rate and quantity value is a nullable decimal, so a missing
 * figure stays null rather than becoming zero. Repeating groups are fixed sets of numbered
 * properties, and the interface computes nothing.
 */
using System;

namespace CYRETIX.Sequoia.Common.Domain.Entities.Worksheet
{
    public interface IWorksheetReportRow : ISequoiaEntity, IUniqueIdentifier
    {
        string WorksheetReference { get; set; }

        string InvoiceNumber { get; set; }

        string OrderNumber { get; set; }

        string IncoTerm { get; set; }

        string IncoTermLocation { get; set; }

        /// <summary>
        /// The line number is a separate int from the item number further down, with no link
        /// declared between them.
        /// </summary>
        int LineNumber { get; set; }

        string LineOrderNumber { get; set; }

        string ProductCode { get; set; }

        string Sku { get; set; }

        string Type { get; set; }

        string Epu { get; set; }

        string EntryNumber { get; set; }

        /// <summary>
        /// Two nullable times, so a row can be reported before an entry date or acceptance time
        /// exists.
        /// </summary>
        DateTime? DateOfEntry { get; set; }

        DateTime? AcceptanceDateAndTime { get; set; }

        string EntryRoute { get; set; }

        string StatusOfExportEntry { get; set; }

        /// <summary>
        /// Quantity, unit price and value are stored independently, so a row with 4 at 10 may still
        /// hold any value.
        /// </summary>
        decimal? Quantity { get; set; }

        decimal? UnitPrice { get; set; }

        decimal? Value { get; set; }

        /// <summary>
        /// Invoice currency, amount and rate form the first currency triple. The same pattern
        /// repeats below for freight, discount, insurance, other and VAT adjustment.
        /// </summary>
        string InvoiceCurrency { get; set; }

        decimal? InvoiceAmount { get; set; }

        decimal? InvoiceExchangeRate { get; set; }

        decimal? CustomsValue { get; set; }

        decimal? LicenceValue { get; set; }
        
        decimal? ValueForVat { get; set; }

        /// <summary>
        /// Assessed duty, VAT and other revenue are separate from the paid figures near the end, so
        /// the two sets can differ.
        /// </summary>
        decimal? Duty { get; set; }

        /// <summary>
        /// Rates are nullable decimals here but strings on transitional data.
        /// </summary>
        decimal? DutyRate { get; set; }

        decimal? Vat { get; set; }

        decimal? VatRate { get; set; }

        decimal? OtherRevenue { get; set; }

        int ItemNumber { get; set; }

        string CpcCode { get; set; }

        string CommodityCode { get; set; }

        decimal? SupplUnits { get; set; }

        string OriginCountry { get; set; }

        string Preference { get; set; }

        string Quota { get; set; }
        
        decimal? ItemPrice { get; set; }

        decimal? StatValue { get; set; }

        decimal? NetMass { get; set; }

        string Representation { get; set; }

        string DeclarationUniqueConsignmentReference { get; set; }

        string TraderRef { get; set; }

        string FirstDefermentNumber { get; set; }

        string SecondDefermentNumber { get; set; }

        string Warehouse { get; set; }

        string TransportIdentification { get; set; }

        string TransportCountry { get; set; }

        string TransportMode { get; set; }

        string DispatchCountry { get; set; }

        string DestinationCountry { get; set; }

        string OfficeOfExit { get; set; }

        string MovementReferenceNumber { get; set; }

        string LoadingAirport { get; set; }

        /// <summary>
        /// Air transport costs have no currency or rate field of their own, unlike the freight
        /// charges that follow.
        /// </summary>
        decimal? AirTransportCosts { get; set; }

        string FreightChargesCurrency { get; set; }

        decimal? FreightCharges { get; set; }

        decimal? FreightChargesExchangeRate { get; set; }

        /// <summary>
        /// Apportionment is held as text, not as a number.
        /// </summary>
        string FreightApportionment { get; set; }

        string DiscountCurrency { get; set; }

        decimal? DiscountAmount { get; set; }

        decimal? DiscountExchangeRate { get; set; }

        /// <summary>
        /// Discount has both an amount and a percent, and nothing here ties them together.
        /// </summary>
        decimal? DiscountPercent { get; set; }

        string InsuranceCurrency { get; set; }

        decimal? InsuranceAmount { get; set; }

        decimal? InsuranceExchangeRate { get; set; }

        string OtherCurrency { get; set; }

        decimal? OtherAmount { get; set; }

        decimal? OtherExchangeRate { get; set; }

        string VatAdjustmentCurrency { get; set; }

        decimal? VatAdjustmentAmount { get; set; }

        decimal? VatAdjustmentExchangeRate { get; set; }

        string UnDangerousGoods { get; set; }

        string Description { get; set; }

        /// <summary>
        /// The consignor and consignee blocks follow the same six-field layout as transitional
        /// data.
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
        /// Five statement code and text pairs, as on transitional data.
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

        decimal? DutyPaid { get; set; }

        decimal? VatPaid { get; set; }

        decimal? OtherRevenuePaid { get; set; }

        /// <summary>
        /// RevenuePaid is a field of its own, not a sum: paid duty of 10, VAT of 20 and other
        /// revenue of 5 need not give 35 here.
        /// </summary>
        decimal? RevenuePaid { get; set; }

        /// <summary>
        /// Two free customer fields with no declared meaning.
        /// </summary>
        string CustomerDefined1 { get; set; }

        string CustomerDefined2 { get; set; }

        /// <summary>
        /// Previous documents come as three fixed class, type and reference triples, so a fourth
        /// has no place.
        /// </summary>
        string PreviousDocument1Class { get; set; }

        string PreviousDocument1Type { get; set; }

        string PreviousDocument1Reference { get; set; }

        string PreviousDocument2Class { get; set; }

        string PreviousDocument2Type { get; set; }

        string PreviousDocument2Reference { get; set; }

        string PreviousDocument3Class { get; set; }

        string PreviousDocument3Type { get; set; }

        string PreviousDocument3Reference { get; set; }
    }
}
