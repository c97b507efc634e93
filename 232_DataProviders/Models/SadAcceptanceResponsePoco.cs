/*
 * Maps [Declaration].[SadAcceptanceResponse], the acceptance detail of a SadResponse, to a
 * PetaPoco model keyed by a caller-assigned Guid. Each row hangs off a SadResponse row through
 * SadResponseId, and ItemResponse rows point back to it through their own SadAcceptanceResponseId.
 * Charges follow a repeated pattern of a decimal amount, a double exchange rate and a currency ID,
 * for freight, insurance, invoice discount, other charges and VAT adjustment. Entry identifiers,
 * times and revenue totals are all optional.
 */
using System;

using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.Declaration.PetaPoco.Models
{
	[TableName("[Declaration].[SadAcceptanceResponse]"), PrimaryKey("SadAcceptanceResponseId", autoIncrement = false)]
	public class SadAcceptanceResponsePoco
	{
		[Column("SadAcceptanceResponseID")]
		public Guid SadAcceptanceResponseId { get; set; }

		/// <summary>
		/// Required link to the parent SadResponse, and the only non-nullable Guid besides the key.
		/// </summary>
		[Column("SadResponseID")]
		public Guid SadResponseId { get; set; }

		[Column("ReportTypeID")]
		public Guid? ReportTypeId { get; set; }

		[Column("IcsCodeID")]
		public Guid? IcsCodeId { get; set; }

		[Column("EntryRouteID")]
		public Guid? EntryRouteId { get; set; }

		/// <summary>
		/// Held apart from EntryRouteId, so the current and the previous route IDs can both sit on
		/// the same row.
		/// </summary>
		[Column("PreviousEntryRouteID")]
		public Guid? PreviousEntryRouteId { get; set; }

		[Column("StatusOfExportEntryID")]
		public Guid? StatusOfExportEntryId { get; set; }

		/// <summary>
		/// The currency IDs sit apart from the amounts and rates they go with (VatAdjustment,
		/// OtherCharges, FreightCharge and so on further down), so changing one charge touches
		/// three separate properties.
		/// </summary>
		[Column("VatAdjustmentCurrencyID")]
		public Guid? VatAdjustmentCurrencyId { get; set; }

		[Column("OtherChargesCurrencyID")]
		public Guid? OtherChargesCurrencyId { get; set; }

		[Column("ResponseCurrencyID")]
		public Guid? ResponseCurrencyId { get; set; }

		[Column("InvoiceCurrencyID")]
		public Guid? InvoiceCurrencyId { get; set; }

		[Column("InvoiceDiscountCurrencyID")]
		public Guid? InvoiceDiscountCurrencyId { get; set; }

		[Column("FreightChargeCurrencyID")]
		public Guid? FreightChargeCurrencyId { get; set; }

		[Column("InsuranceCurrencyID")]
		public Guid? InsuranceCurrencyId { get; set; }

		[Column("DeclarationCurrencyID")]
		public Guid? DeclarationCurrencyId { get; set; }

		[Column("WarehousingResponseID")]
		public Guid? WarehousingResponseId { get; set; }

		[Column("InventoryReturnCodeID")]
		public Guid? InventoryReturnCodeId { get; set; }

		[Column("GoodsLocationID")]
		public Guid? GoodsLocationId { get; set; }

		[Column("EntryTime")]
		public DateTime? EntryTime { get; set; }

		[Column("LatestPresentationTime")]
		public DateTime? LatestPresentationTime { get; set; }

		[Column("AcceptanceTime")]
		public DateTime? AcceptanceTime { get; set; }

		[Column("GoodsLocationCode")]
		public string GoodsLocationCode { get; set; }

		[Column("AcceptanceEpuNumber")]
		public string AcceptanceEpuNumber { get; set; }

		[Column("EntryEpuNumber")]
		public string EntryEpuNumber { get; set; }

		[Column("EntryNumber")]
		public string EntryNumber { get; set; }

		[Column("EntryVersionNumber")]
		public string EntryVersionNumber { get; set; }

		[Column("Mrn")]
		public string Mrn { get; set; }

		/// <summary>
		/// The class only holds these revenue figures and derives none of them; totals such as
		/// TotalRevenuePaid are whatever the code filling the row writes.
		/// </summary>
		[Column("CustomsValueForDuty")]
		public Decimal? CustomsValueForDuty { get; set; }

		[Column("CustomsDutyPayable")]
		public Decimal? CustomsDutyPayable { get; set; }

		[Column("VatValueForDuty")]
		public Decimal? VatValueForDuty { get; set; }

		[Column("VatPayable")]
		public Decimal? VatPayable { get; set; }

		/// <summary>
		/// The property keeps the column's spelling; it can be renamed, but the Column string must
		/// stay exactly as the database has it.
		/// </summary>
		[Column("DeferedRevenue")]
		public Decimal? DeferedRevenue { get; set; }

		[Column("ImmediateRevenue")]
		public Decimal? ImmediateRevenue { get; set; }

		[Column("RevenuePayable")]
		public Decimal? RevenuePayable { get; set; }

		[Column("DutyPaid")]
		public Decimal? DutyPaid { get; set; }

		[Column("VatPaid")]
		public Decimal? VatPaid { get; set; }

		[Column("OtherRevenuePaid")]
		public Decimal? OtherRevenuePaid { get; set; }

		[Column("TotalRevenuePaid")]
		public Decimal? TotalRevenuePaid { get; set; }

		[Column("InvoiceTotal")]
		public Decimal? InvoiceTotal { get; set; }

		/// <summary>
		/// Exchange rates are doubles while amounts are decimals, and C# has no implicit conversion
		/// between the two, so applying a rate to an amount needs an explicit cast.
		/// </summary>
		[Column("InvoiceExchangeRate")]
		public Double? InvoiceExchangeRate { get; set; }

		[Column("DeclarationExchangeRate")]
		public Double? DeclarationExchangeRate { get; set; }

		[Column("AirTransportCost")]
		public Decimal? AirTransportCost { get; set; }

		[Column("FreightCharge")]
		public Decimal? FreightCharge { get; set; }

		[Column("FreightChargeExchangeRate")]
		public Double? FreightChargeExchangeRate { get; set; }

		[Column("InvoiceDiscount")]
		public Decimal? InvoiceDiscount { get; set; }

		[Column("InvoiceDiscountExchangeRate")]
		public Double? InvoiceDiscountExchangeRate { get; set; }

		[Column("Insurance")]
		public Decimal? Insurance { get; set; }

		[Column("InsuranceExchangeRate")]
		public Double? InsuranceExchangeRate { get; set; }

		[Column("OtherCharges")]
		public Decimal? OtherCharges { get; set; }

		[Column("OtherChargesExchangeRate")]
		public Double? OtherChargesExchangeRate { get; set; }

		[Column("VatAdjustment")]
		public Decimal? VatAdjustment { get; set; }

		[Column("VatAdjustmentExchangeRate")]
		public Double? VatAdjustmentExchangeRate { get; set; }

		[Column("InventorySystemIdentity")]
		public string InventorySystemIdentity { get; set; }

		[Column("SubmittingTurn")]
		public string SubmittingTurn { get; set; }

		[Column("DeclarantTradersIndentity")]
		public string DeclarantTradersIndentity { get; set; }

		[Column("ProgressPermissionTime")]
		public DateTime? ProgressPermissionTime { get; set; }

		[Column("Reason")]
		public string Reason { get; set; }

		[Column("GoodsLocationEpuNumber")]
		public string GoodsLocationEpuNumber { get; set; }

		[Column("EntryType")]
		public string EntryType { get; set; }

		[Column("EntryIdentifier")]
		public string EntryIdentifier { get; set; }

		[Column("MovementReference")]
		public string MovementReference { get; set; }

		/// <summary>
		/// ErrorMessage and Reason are free text on the acceptance row itself, separate from the
		/// per-segment rows in SadErrorResponse.
		/// </summary>
		[Column("ErrorMessage")]
		public string ErrorMessage { get; set; }

		[Column("UserReference")]
		public string UserReference { get; set; }

		[Column("InventoryConsignmentRef")]
		public string InventoryConsignmentRef { get; set; }

		[Column("ArrivalTime")]
		public DateTime? ArrivalTime { get; set; }

		[Column("DepartureTime")]
		public DateTime? DepartureTime { get; set; }

		/// <summary>
		/// Optional link to an amendment response; ItemResponsePoco carries the same nullable
		/// column.
		/// </summary>
		[Column("AmendmentResponseID")]
		public Guid? AmendmentResponseId { get; set; }

		/// <summary>
		/// Plain Column, so PetaPoco treats this as ordinary data with no optimistic-concurrency
		/// check.
		/// </summary>
		[Column("RowVersion")]
		public Int32 RowVersion { get; set; }
	}
}
