/*
 * Flat, mutable row for a worksheet report that combines line data with entry, valuation,
 * transport, party and payment figures. Every member is an independent auto-property with no
 * validation or length attribute, so any consistency between related values (totals, rates,
 * currencies) depends entirely on whoever fills the row. Amounts and dates are nullable, so a
 * missing figure stays null instead of showing as zero or DateTime.MinValue.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Worksheet;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Worksheet
{
    public class WorksheetReportRow : IWorksheetReportRow
    {
        public Guid Id { get; set; }
        public ISequoiaEntity Parent { get; set; }
        /// <summary>
        /// Work sheet name
        /// </summary>
        public string WorksheetReference { get; set; }
        public string InvoiceNumber { get; set; }
        public string OrderNumber { get; set; }
        public string IncoTerm { get; set; }
        public string IncoTermLocation { get; set; }
        /// <summary>
        /// LineNumber, like ItemNumber below, is a plain int, so a row that never sets it reports 0
        /// rather than null, unlike the nullable amounts.
        /// </summary>
        public int LineNumber { get; set; }
        public string LineOrderNumber { get; set; }
        public string ProductCode { get; set; }
        public string Sku { get; set; }
        public string Type { get; set; }
        public string Epu { get; set; }
        public string EntryNumber { get; set; }
        /// <summary>
        /// Both entry dates are nullable, so a row without an entry can leave them empty instead of
        /// carrying DateTime.MinValue.
        /// </summary>
        public DateTime? DateOfEntry { get; set; }
        public DateTime? AcceptanceDateAndTime { get; set; }
        public string EntryRoute { get; set; }
        public string StatusOfExportEntry { get; set; }
        /// <summary>
        /// Quantity, UnitPrice and Value are stored separately and nothing here derives one from
        /// the others. For example, Quantity 3 and UnitPrice 2.50 do not force Value to 7.50; it
        /// holds whatever the producer assigns.
        /// </summary>
        public decimal? Quantity { get; set; }
        public decimal? UnitPrice { get; set; }
        public decimal? Value { get; set; }
        /// <summary>
        /// The invoice amount has its own currency and exchange rate fields, and no conversion
        /// happens in this class.
        /// </summary>
        public string InvoiceCurrency { get; set; }
        public decimal? InvoiceAmount { get; set; }
        public decimal? InvoiceExchangeRate { get; set; }
        public decimal? CustomsValue { get; set; }
        public decimal? LicenceValue { get; set; }
        public decimal? ValueForVat { get; set; }
        public decimal? Duty { get; set; }
        /// <summary>
        /// DutyRate and VatRate are decimal? here, while TransitionalData holds rates as strings of
        /// up to 7 characters, so moving a rate between the two types needs parsing or formatting.
        /// </summary>
        public decimal? DutyRate { get; set; }
        public decimal? Vat { get; set; }
        public decimal? VatRate { get; set; }
        public decimal? OtherRevenue { get; set; }
        public int ItemNumber { get; set; }
        public string CpcCode { get; set; }
        public string CommodityCode { get; set; }
        public decimal? SupplUnits { get; set; }
        public string OriginCountry { get; set; }
        public string Preference { get; set; }
        public string Quota { get; set; }
        public decimal? ItemPrice { get; set; }
        public decimal? StatValue { get; set; }
        public decimal? NetMass { get; set; }
        public string Representation { get; set; }
        public string DeclarationUniqueConsignmentReference { get; set; }
        public string TraderRef { get; set; }
        public string FirstDefermentNumber { get; set; }
        public string SecondDefermentNumber { get; set; }
        public string Warehouse { get; set; }
        public string TransportIdentification { get; set; }
        public string TransportCountry { get; set; }
        public string TransportMode { get; set; }
        public string DispatchCountry { get; set; }
        public string DestinationCountry { get; set; }
        public string OfficeOfExit { get; set; }
        public string MovementReferenceNumber { get; set; }
        public string LoadingAirport { get; set; }
        public decimal? AirTransportCosts { get; set; }
        /// <summary>
        /// Freight, discount, insurance, other and VAT adjustment each follow the same currency,
        /// amount and exchange-rate pattern, with discount also carrying a percent. All of them are
        /// optional and unconverted.
        /// </summary>
        public string FreightChargesCurrency { get; set; }
        public decimal? FreightCharges { get; set; }
        public decimal? FreightChargesExchangeRate { get; set; }
        public string FreightApportionment { get; set; }
        public string DiscountCurrency { get; set; }
        public decimal? DiscountAmount { get; set; }
        public decimal? DiscountExchangeRate { get; set; }
        public decimal? DiscountPercent { get; set; }
        public string InsuranceCurrency { get; set; }
        public decimal? InsuranceAmount { get; set; }
        public decimal? InsuranceExchangeRate { get; set; }
        public string OtherCurrency { get; set; }
        public decimal? OtherAmount { get; set; }
        public decimal? OtherExchangeRate { get; set; }
        public string VatAdjustmentCurrency { get; set; }
        public decimal? VatAdjustmentAmount { get; set; }
        public decimal? VatAdjustmentExchangeRate { get; set; }
        /// <summary>
        /// UnDangerousGoods is an unrestricted string here, whereas TransitionalData limits
        /// UnDangerousGoodsCode to 2 characters.
        /// </summary>
        public string UnDangerousGoods { get; set; }
        public string Description { get; set; }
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
        /// <summary>
        /// The five code and text pairs are fixed slots matching TransitionalData's AiStatementCode
        /// to AiStatementCode5. A sixth statement has no place in the row, and unused slots stay
        /// null.
        /// </summary>
        public string AiStatementCode { get; set; }
        public string AiStatementText { get; set; }
        public string AiStatementCode2 { get; set; }
        public string AiStatementText2 { get; set; }
        public string AiStatementCode3 { get; set; }
        public string AiStatementText3 { get; set; }
        public string AiStatementCode4 { get; set; }
        public string AiStatementText4 { get; set; }
        public string AiStatementCode5 { get; set; }
        public string AiStatementText5 { get; set; }
        /// <summary>
        /// Each paid figure is stored on its own. RevenuePaid is not computed from DutyPaid,
        /// VatPaid and OtherRevenuePaid in this class.
        /// </summary>
        public decimal? DutyPaid { get; set; }
        public decimal? VatPaid { get; set; }
        public decimal? OtherRevenuePaid { get; set; }
        public decimal? RevenuePaid { get; set; }
        public string CustomerDefined1 { get; set; }
        public string CustomerDefined2 { get; set; }
        /// <summary>
        /// Three fixed previous-document slots, each made of a class, a type and a reference
        /// string. Slots a row does not use remain null.
        /// </summary>
        public string PreviousDocument1Class { get; set; }
        public string PreviousDocument1Type { get; set; }
        public string PreviousDocument1Reference { get; set; }
        public string PreviousDocument2Class { get; set; }
        public string PreviousDocument2Type { get; set; }
        public string PreviousDocument2Reference { get; set; }
        public string PreviousDocument3Class { get; set; }
        public string PreviousDocument3Type { get; set; }
        public string PreviousDocument3Reference { get; set; }
    }
}
