/*
 * Carries one flattened reporting row that pairs an item id with its declaration id. Through
 * PetaPoco it reads item details, parties by EORI and name, routing and country codes, charges
 * with their currencies and exchange rates, customs and VAT figures, paid amounts, references, and
 * text columns for documents, statements, containers and taxlines. Money columns are decimal,
 * while weights, quantities, exchange rates and percentages are double, so combining the two kinds
 * needs an explicit conversion. Most columns are nullable, and C# lifted arithmetic returns null
 * when any operand is null.
 */
using System;

using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.Declaration.PetaPoco.Models
{
    /// <summary>
    /// The table name points at the report view. Each property's Column attribute, not the
    /// property's own name, decides which view column fills it.
    /// </summary>
    [TableName("[Declaration].[DeclarationReportView]")]
    [PrimaryKey("PrimaryKey", AutoIncrement = false)]

    public class DeclarationReportViewPoco
    {
        /// <summary>
        /// ItemId and DeclarationId are non-nullable Guids, so a missing value cannot show up as
        /// null in either of them.
        /// </summary>
        [Column("ItemID")]
        public Guid ItemId { get; set; }

        [Column("DeclarationId")]
        public Guid DeclarationId { get; set; }

        /// <summary>
        /// Deferment numbers are kept as strings, so any leading zeros or letters stay exactly as
        /// the view returned them.
        /// </summary>
        [Column("FirstDefermentNumber")]
        public string FirstDefermentNumber { get; set; }

        [Column("SecondDefermentNumber")]
        public string SecondDefermentNumber { get; set; }

        [Column("AcceptanceTime")]
        public DateTime? AcceptanceTime { get; set; }

        /// <summary>
        /// SupplementaryUnits uses double?, so null means the view returned no value, which is not
        /// the same as zero.
        /// </summary>
        [Column("SupplementaryUnits")]
        public double? SupplementaryUnits { get; set; }

        [Column("AirTransportCosts")]
        public decimal? AirTransportCosts { get; set; }

        [Column("TaricCommodityCode")]
        public string TaricCommodityCode { get; set; }

        /// <summary>
        /// Consignee is a text column separate from the ConsigneeEori and ConsigneeName pair.
        /// Nothing in this class checks that the three agree.
        /// </summary>
        [Column("Consignee")]
        public string Consignee { get; set; }

        [Column("ConsigneeEori")]
        public string ConsigneeEori { get; set; }

        [Column("ConsigneeName")]
        public string ConsigneeName { get; set; }

        [Column("ConsignorEori")]
        public string ConsignorEori { get; set; }

        [Column("ConsignorName")]
        public string ConsignorName { get; set; }

        [Column("DeclarantEori")]
        public string DeclarantEori { get; set; }

        [Column("DeclarantName")]
        public string DeclarantName { get; set; }

        [Column("CustomsProcedureCode")]
        public string CustomsProcedureCode { get; set; }

        /// <summary>
        /// DeclarationCreatedOn is a non-nullable DateTime, so an instance that was never filled
        /// holds DateTime.MinValue rather than null.
        /// </summary>
        [Column("DeclarationCreatedOn")]
        public DateTime DeclarationCreatedOn { get; set; }

        [Column("DeclarationType")]
        public string DeclarationType { get; set; }

        [Column("DeclarationRepresentation")]
        public string DeclarationRepresentation { get; set; }

        /// <summary>
        /// Origin and destination airports and ports are plain text. Separate header-level and
        /// item-level country codes come later, and the reader chooses which level to use.
        /// </summary>
        [Column("JobDestinationAirPort")]
        public string JobDestinationAirPort { get; set; }

        [Column("JobDestinationPort")]
        public string JobDestinationPort { get; set; }

        [Column("DestinationCountryCode")]
        public string DestinationCountryCode { get; set; }

        /// <summary>
        /// Discount, freight, insurance, other charges, invoice and VAT adjustment each store a
        /// decimal? amount, a currency string and a double? exchange rate. C# has no implicit
        /// conversion between decimal and double, so converting needs a cast: for example, 200m *
        /// (decimal)0.85 gives 170.00m, and the result is null if either value is null.
        /// </summary>
        [Column("DiscountAmount")]
        public decimal? DiscountAmount { get; set; }

        [Column("DiscountCurrency")]
        public string DiscountCurrency { get; set; }

        [Column("DiscountExchangeRate")]
        public double? DiscountExchangeRate { get; set; }

        /// <summary>
        /// DiscountPercent is stored next to DiscountAmount, but nothing in this class derives one
        /// from the other.
        /// </summary>
        [Column("DiscountPercent")]
        public double? DiscountPercent { get; set; }

        [Column("DispatchCountryCode")]
        public string DispatchCountryCode { get; set; }

        [Column("DeclarationUcr")]
        public string DeclarationUcr { get; set; }

        [Column("DeclarationUcrPartNumber")]
        public string DeclarationUcrPartNumber { get; set; }

        [Column("EntryEpuNumber")]
        public string EntryEpuNumber { get; set; }

        [Column("EntryNumber")]
        public string EntryNumber { get; set; }

        /// <summary>
        /// EntryTime is optional, unlike DeclarationCreatedOn, so a row can lack an entry time.
        /// </summary>
        [Column("EntryTime")]
        public DateTime? EntryTime { get; set; }

        [Column("EntryType")]
        public string EntryType { get; set; }

        [Column("ExitOfficeCode")]
        public string ExitOfficeCode { get; set; }

        [Column("FreightApportionmentCode")]
        public string FreightApportionmentCode { get; set; }

        [Column("FreightChargeAmount")]
        public decimal? FreightChargeAmount { get; set; }

        [Column("FreightChargeCurrency")]
        public string FreightChargeCurrency { get; set; }

        [Column("FreightChargeExchangeRate")]
        public double? FreightChargeExchangeRate { get; set; }

        /// <summary>
        /// GrossWeight here and NetMass further down are separate double? columns. Neither is
        /// computed from the other in this class.
        /// </summary>
        [Column("GrossWeight")]
        public double? GrossWeight { get; set; }

        [Column("InlandTransportMode")]
        public string InlandTransportMode { get; set; }

        [Column("InsuranceAmount")]
        public decimal? InsuranceAmount { get; set; }

        [Column("InsuranceCurrency")]
        public string InsuranceCurrency { get; set; }

        [Column("InsuranceExchangeRate")]
        public double? InsuranceExchangeRate { get; set; }

        [Column("InvoiceAmountCurrency")]
        public string InvoiceAmountCurrency { get; set; }

        [Column("InvoiceAmount")]
        public decimal? InvoiceAmount { get; set; }

        /// <summary>
        /// The customs duty rate is a decimal, unlike the double exchange rates, so it multiplies
        /// with ItemCustomsValue without a cast.
        /// </summary>
        [Column("ItemCustomsValue")]
        public decimal? ItemCustomsValue { get; set; }

        [Column("ItemCustomsDuty")]
        public decimal? ItemCustomsDuty { get; set; }

        [Column("ItemCustomsDutyRate")]
        public decimal? ItemCustomsDutyRate { get; set; }

        /// <summary>
        /// ItemNumber is a non-nullable int, so an unfilled instance reads 0.
        /// </summary>
        [Column("ItemNumber")]
        public int ItemNumber { get; set; }

        [Column("ItemLicenseValue")]
        public decimal? ItemLicenseValue { get; set; }

        [Column("ItemOtherRevenue")]
        public decimal? ItemOtherRevenue { get; set; }

        [Column("ItemPrice")]
        public decimal? ItemPrice { get; set; }

        [Column("ItemVat")]
        public decimal? ItemVat { get; set; }

        /// <summary>
        /// VatPayable sits between the item VAT amount and the VAT rate, and like them it is read
        /// as stored, not calculated here.
        /// </summary>
        [Column("VatPayable")]
        public decimal? VatPayable { get; set; }

        [Column("ItemVatRate")]
        public decimal? ItemVatRate { get; set; }

        [Column("JobReference")]
        public string JobReference { get; set; }

        [Column("AirportOfLoadingCode")]
        public string AirportOfLoadingCode { get; set; }

        [Column("Mode")]
        public string Mode { get; set; }

        [Column("NetMass")]
        public double? NetMass { get; set; }

        [Column("OriginCountryCode")]
        public string OriginCountryCode { get; set; }

        [Column("JobOriginAirPort")]
        public string JobOriginAirPort { get; set; }

        [Column("JobOriginPort")]
        public string JobOriginPort { get; set; }

        [Column("OtherChargesDeductionsCurrency")]
        public string OtherChargesDeductionsCurrency { get; set; }

        [Column("OtherChargesDeductionsAmount")]
        public decimal? OtherChargesDeductionsAmount { get; set; }

        [Column("OtherChargesExchangeRate")]
        public double? OtherChargesExchangeRate { get; set; }

        [Column("Packages")]
        public string Packages { get; set; }

        [Column("PreferenceCode")]
        public string PreferenceCode { get; set; }

        [Column("QuotaOrderNumber")]
        public string QuotaOrderNumber { get; set; }

        [Column("RevenuePayable")]
        public decimal? RevenuePayable { get; set; }

        [Column("EntryRoute")]
        public string EntryRoute { get; set; }

        [Column("Shipper")]
        public string Shipper { get; set; }

        /// <summary>
        /// StatisticalValue is a double?, unlike the decimal value columns around it, so adding it
        /// to a decimal total needs a cast.
        /// </summary>
        [Column("StatisticalValue")]
        public double? StatisticalValue { get; set; }

        [Column("ThirdQuantity")]
        public double? ThirdQuantity { get; set; }

        /// <summary>
        /// Totals are read from the view as stored; nothing here sums the item columns into them.
        /// </summary>
        [Column("TotalCustomsValue")]
        public decimal? TotalCustomsValue { get; set; }

        [Column("TotalDeferedRevenue")]
        public decimal? TotalDeferedRevenue { get; set; }

        [Column("TotalDuty")]
        public decimal? TotalDuty { get; set; }

        [Column("TotalImmediateRevenue")]
        public decimal? TotalImmediateRevenue { get; set; }

        [Column("TotalVat")]
        public decimal? TotalVat { get; set; }

        [Column("TotalVatValue")]
        public decimal? TotalVatValue { get; set; }

        /// <summary>
        /// Adding paid columns uses lifted operators: DutyPaid 50m + VatPaid null gives null.
        /// Calling GetValueOrDefault() on each gives 50m instead.
        /// </summary>
        [Column("DutyPaid")]
        public decimal? DutyPaid { get; set; }

        [Column("VatPaid")]
        public decimal? VatPaid { get; set; }

        [Column("OtherRevenuePaid")]
        public decimal? OtherRevenuePaid { get; set; }

        [Column("RevenuePaid")]
        public decimal? RevenuePaid { get; set; }

        [Column("TraderReference")]
        public string TraderReference { get; set; }

        [Column("TransportMode")]
        public string TransportMode { get; set; }

        [Column("Type")]
        public string Type { get; set; }

        [Column("VatValueAdjustmentAmount")]
        public decimal? VatValueAdjustmentAmount { get; set; }

        [Column("VatValueAdjustmentCurrency")]
        public string VatValueAdjustmentCurrency { get; set; }

        /// <summary>
        /// The property name matches the VatAdjustmentExchangeRate column, while the amount and
        /// currency carry the VatValueAdjustment prefix.
        /// </summary>
        [Column("VatAdjustmentExchangeRate")]
        public double? VatAdjustmentExchangeRate { get; set; }

        [Column("UnDangerousGoods")]
        public string UnDangerousGoods { get; set; }

        [Column("AdditionalCode")]
        public string AdditionalCode { get; set; }

        [Column("AdditionalCode2")]
        public string AdditionalCode2 { get; set; }

        /// <summary>
        /// InvoiceExchangeRate belongs with InvoiceAmount and InvoiceAmountCurrency above, even
        /// though it is declared apart from them.
        /// </summary>
        [Column("InvoiceExchangeRate")]
        public double? InvoiceExchangeRate { get; set; }

        [Column("Description")]
        public string Description { get; set; }

        [Column("MasterUcr")]
        public string MasterUcr { get; set; }

        [Column("UserName")]
        public string UserName { get; set; }

        [Column("WarehouseId")]
        public string WarehouseId { get; set; }

        [Column("ModifiedOn")]
        public DateTime? ModifiedOn { get; set; }

        /// <summary>
        /// ModifiedBy is a string here, whereas the table models type their ModifiedBy as Guid?.
        /// </summary>
        [Column("ModifiedBy")]
        public string ModifiedBy { get; set; }

        /// <summary>
        /// These item-level country codes are separate columns from the header-level dispatch,
        /// destination and origin codes above.
        /// </summary>
        [Column("ItemDispatchCountryCode")]
        public string ItemDispatchCountryCode { get; set; }

        [Column("ItemDestinationCountryCode")]
        public string ItemDestinationCountryCode { get; set; }

        [Column("ItemOriginCountryCode")]
        public string ItemOriginCountryCode { get; set; }

        /// <summary>
        /// CreatedOn is a non-nullable DateTime, read separately from DeclarationCreatedOn.
        /// </summary>
        [Column("CreatedOn")]
        public DateTime CreatedOn { get; set; }

        /// <summary>
        /// Statements, documents, previous documents, containers and taxlines each arrive as a
        /// single string column. This class does not split or parse them.
        /// </summary>
        [Column("HeaderAiStatements")]
        public string HeaderAiStatements { get; set; }

        [Column("HeaderDocuments")]
        public string HeaderDocuments { get; set; }

        [Column("ItemAiStatements")]
        public string ItemAiStatements { get; set; }

        [Column("ItemDocuments")]
        public string ItemDocuments { get; set; }

        [Column("ItemPreviousDocuments")]
        public string ItemPreviousDocuments { get; set; }

        [Column("Master")]
        public string Master { get; set; }

        [Column("House")]
        public string House { get; set; }

        [Column("SplitReference")]
        public string SplitReference { get; set; }

        [Column("GoodsLocation")]
        public string GoodsLocation { get; set; }

        /// <summary>
        /// The property is spelled TaxPointDate but the attribute maps it to the TaxpointDate
        /// column, so renaming the property does not change the mapping.
        /// </summary>
        [Column("TaxpointDate")]
        public DateTime? TaxPointDate { get; set; }

        [Column("ItemContainers")]
        public string ItemContainers { get; set; }

        [Column("ItemTaxlines")]
        public string ItemTaxlines { get; set; }

        /// <summary>
        /// Customer and Status are plain text columns, not ids.
        /// </summary>
        [Column("Customer")]
        public string Customer { get; set; }

        [Column("Status")]
        public string Status { get; set; }
    }
}
