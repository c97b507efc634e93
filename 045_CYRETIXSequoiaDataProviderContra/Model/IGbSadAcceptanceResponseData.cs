using System;
using System.Collections.Generic;

namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    /// <summary>
    /// Defines the gb sad acceptance response.
    /// </summary>
    public interface IGbSadAcceptanceResponseData
    {
        /// <summary>
        /// Gets or sets the sad acceptance response identifier.
        /// </summary>
        /// <value>The sad acceptance response identifier.</value>
        Guid SadAcceptanceResponseId { get; set; }
        /// <summary>
        /// Gets or sets the acceptance epu number.
        /// </summary>
        /// <value>The acceptance epu number.</value>
        string AcceptanceEpuNumber { get; set; }
        /// <summary>
        /// Gets or sets the arrival time.
        /// </summary>
        /// <value>The arrival time.</value>
        DateTime? ArrivalTime { get; set; }
        /// <summary>
        /// Gets or sets the acceptance time.
        /// </summary>
        /// <value>The acceptance time.</value>
        DateTime? AcceptanceTime { get; set; }
        /// <summary>
        /// Gets or sets the declarant trader identity.
        /// </summary>
        /// <value>The declarant trader identity.</value>
        string DeclarantTraderIdentity { get; set; }
        /// <summary>
        /// Gets or sets the declaration currency identifier.
        /// </summary>
        /// <value>The declaration currency identifier.</value>
        Guid? DeclarationCurrencyId { get; set; }
        /// <summary>
        /// Gets or sets the declaration exchange rate.
        /// </summary>
        /// <value>The declaration exchange rate.</value>
        decimal? DeclarationExchangeRate { get; set; }
        /// <summary>
        /// Gets or sets the departure time.
        /// </summary>
        /// <value>The departure time.</value>
        DateTime? DepartureTime { get; set; }
        /// <summary>
        /// Gets or sets the inventory consignment reference.
        /// </summary>
        /// <value>The inventory consignment reference.</value>
        string InventoryConsignmentRef { get; set; }
        /// <summary>
        /// Gets or sets the invoice discount exchange rate.
        /// </summary>
        /// <value>The invoice discount exchange rate.</value>
        decimal? InvoiceDiscountExchangeRate { get; set; }
        /// <summary>
        /// Gets or sets the entry time.
        /// </summary>
        /// <value>The entry time.</value>
        DateTime? EntryTime { get; set; }
        /// <summary>
        /// Gets or sets the entry number.
        /// </summary>
        /// <value>The entry number.</value>
        string EntryNumber { get; set; }
        /// <summary>
        /// Gets or sets the type of the entry.
        /// </summary>
        /// <value>The type of the entry.</value>
        string EntryType { get; set; }
        /// <summary>
        /// Gets or sets the entry epu number.
        /// </summary>
        /// <value>The entry epu number.</value>
        string EntryEpuNumber { get; set; }
        /// <summary>
        /// Gets or sets the entry version number.
        /// </summary>
        /// <value>The entry version number.</value>
        string EntryVersionNumber { get; set; }
        /// <summary>
        /// Gets or sets the freight charge currency identifier.
        /// </summary>
        /// <value>The freight charge currency identifier.</value>
        Guid? FreightChargeCurrencyId { get; set; }
        /// <summary>
        /// Gets or sets the freight charge exchange rate.
        /// </summary>
        /// <value>The freight charge exchange rate.</value>
        decimal? FreightChargeExchangeRate { get; set; }
        /// <summary>
        /// Gets or sets the goods location identifier.
        /// </summary>
        /// <value>The goods location identifier.</value>
        Guid? GoodsLocationId { get; set; }
        /// <summary>
        /// Gets or sets the goods location epu number.
        /// </summary>
        /// <value>The goods location epu number.</value>
        string GoodsLocationEpuNumber { get; set; }
        /// <summary>
        /// Gets or sets the insurance currency identifier.
        /// </summary>
        /// <value>The insurance currency identifier.</value>
        Guid? InsuranceCurrencyId { get; set; }
        /// <summary>
        /// Gets or sets the insurance exchange rate.
        /// </summary>
        /// <value>The insurance exchange rate.</value>
        decimal? InsuranceExchangeRate { get; set; }
        /// <summary>
        /// Gets or sets the invoice currency identifier.
        /// </summary>
        /// <value>The invoice currency identifier.</value>
        Guid? InvoiceCurrencyId { get; set; }
        /// <summary>
        /// Gets or sets the invoice exchange rate.
        /// </summary>
        /// <value>The invoice exchange rate.</value>
        decimal? InvoiceExchangeRate { get; set; }
        /// <summary>
        /// Gets or sets the invoice discount.
        /// </summary>
        /// <value>The invoice discount.</value>
        decimal? InvoiceDiscount { get; set; }
        /// <summary>
        /// Gets or sets the invoice discount currency identifier.
        /// </summary>
        /// <value>The invoice discount currency identifier.</value>
        Guid? InvoiceDiscountCurrencyId { get; set; }
        /// <summary>
        /// Gets or sets the movement reference.
        /// </summary>
        /// <value>The movement reference.</value>
        string MovementReference { get; set; }
        /// <summary>
        /// Gets or sets the MRN.
        /// </summary>
        /// <value>The MRN.</value>
        string Mrn { get; set; }
        /// <summary>
        /// Gets or sets the other charges.
        /// </summary>
        /// <value>The other charges.</value>
        decimal? OtherCharges { get; set; }
        /// <summary>
        /// Gets or sets the other charges currency identifier.
        /// </summary>
        /// <value>The other charges currency identifier.</value>
        Guid? OtherChargesCurrencyId { get; set; }
        /// <summary>
        /// Gets or sets the other charges exchange rate.
        /// </summary>
        /// <value>The other charges exchange rate.</value>
        decimal? OtherChargesExchangeRate { get; set; }
        /// <summary>
        /// Gets or sets the response currency identifier.
        /// </summary>
        /// <value>The response currency identifier.</value>
        Guid? ResponseCurrencyId { get; set; }
        /// <summary>
        /// Gets or sets the revenue payable.
        /// </summary>
        /// <value>The revenue payable.</value>
        decimal? RevenuePayable { get; set; }
        /// <summary>
        /// Gets or sets the entry route.
        /// </summary>
        /// <value>The entry route.</value>
        Guid? EntryRoute { get; set; }
        /// <summary>
        /// Gets or sets the status of export entry.
        /// </summary>
        /// <value>The status of export entry.</value>
        Guid? StatusOfExportEntry { get; set; }
        /// <summary>
        /// Gets or sets the customs value for duty.
        /// </summary>
        /// <value>The customs value for duty.</value>
        decimal? CustomsValueForDuty { get; set; }
        /// <summary>
        /// Gets or sets the defered revenue.
        /// </summary>
        /// <value>The defered revenue.</value>
        decimal? DeferedRevenue { get; set; }
        /// <summary>
        /// Gets or sets the customs duty payable.
        /// </summary>
        /// <value>The customs duty payable.</value>
        decimal? CustomsDutyPayable { get; set; }
        /// <summary>
        /// Gets or sets the immediate revenue.
        /// </summary>
        /// <value>The immediate revenue.</value>
        decimal? ImmediateRevenue { get; set; }
        /// <summary>
        /// Gets or sets the vat payable.
        /// </summary>
        /// <value>The vat payable.</value>
        decimal? VatPayable { get; set; }
        /// <summary>
        /// Gets or sets the vat value for duty.
        /// </summary>
        /// <value>The vat value for duty.</value>
        decimal? VatValueForDuty { get; set; }
        /// <summary>
        /// Gets or sets the vat adjustment.
        /// </summary>
        /// <value>The vat adjustment.</value>
        decimal? VatAdjustment { get; set; }
        /// <summary>
        /// Gets or sets the vat adjustment currency identifier.
        /// </summary>
        /// <value>The vat adjustment currency identifier.</value>
        Guid? VatAdjustmentCurrencyId { get; set; }
        /// <summary>
        /// Gets or sets the vat adjustment exchange rate.
        /// </summary>
        /// <value>The vat adjustment exchange rate.</value>
        decimal? VatAdjustmentExchangeRate { get; set; }
        /// <summary>
        /// Gets or sets the duty paid.
        /// </summary>
        /// <value>The duty paid.</value>
        decimal? DutyPaid { get; set; }
        /// <summary>
        /// Gets or sets the vat paid.
        /// </summary>
        /// <value>The vat paid.</value>
        decimal? VatPaid { get; set; }
        /// <summary>
        /// Gets or sets the other revenue paid.
        /// </summary>
        /// <value>The other revenue paid.</value>
        decimal? OtherRevenuePaid { get; set; }
        /// <summary>
        /// Gets or sets the revenue paid.
        /// </summary>
        /// <value>The revenue paid.</value>
        decimal? RevenuePaid { get; set; }
        /// <summary>
        /// Gets or sets the ICS code.
        /// </summary>
        /// <value>The ICS code.</value>
        string IcsCode { get; set; }
        /// <summary>
        /// Gets or sets the ics code identifier.
        /// </summary>
        /// <value>The ics code identifier.</value>
        Guid? IcsCodeId { get; set; }
        /// <summary>
        /// Gets or sets the air transport cost.
        /// </summary>
        /// <value>The air transport cost.</value>
        decimal? AirTransportCost { get; set; }
        /// <summary>
        /// Gets or sets the freight charge.
        /// </summary>
        /// <value>The freight charge.</value>
        decimal? FreightCharge { get; set; }
        /// <summary>
        /// Gets or sets the insurance.
        /// </summary>
        /// <value>The insurance.</value>
        decimal? Insurance { get; set; }
        /// <summary>
        /// Gets or sets the invoice total.
        /// </summary>
        /// <value>The invoice total.</value>
        decimal? InvoiceTotal { get; set; }
        /// <summary>
        /// Gets or sets the latest presentation time.
        /// </summary>
        /// <value>The latest presentation time.</value>
        DateTime? LatestPresentationTime { get; set; }
        /// <summary>
        /// Gets or sets the progress permission time.
        /// </summary>
        /// <value>The progress permission time.</value>
        DateTime? ProgressPermissionTime { get; set; }
        /// <summary>
        /// Gets or sets the submitting turn.
        /// </summary>
        /// <value>The submitting turn.</value>
        string SubmittingTurn { get; set; }
        /// <summary>
        /// Gets or sets the entry identifier.
        /// </summary>
        /// <value>The entry identifier.</value>
        string EntryIdentifier { get; set; }
        /// <summary>
        /// Gets or sets the user reference.
        /// </summary>
        /// <value>The user reference.</value>
        string UserReference { get; set; }
        /// <summary>
        /// Gets or sets the reason.
        /// </summary>
        /// <value>The reason.</value>
        string Reason { get; set; }
        /// <summary>
        /// Gets or sets the report type code.
        /// </summary>
        /// <value>The report type code.</value>
        string ReportTypeCode { get; set; }
        /// <summary>
        /// Gets or sets the report type description.
        /// </summary>
        /// <value>The report type description.</value>
        string ReportTypeDescription { get; set; }
        /// <summary>
        /// Gets or sets the warehousing response.
        /// </summary>
        /// <value>The warehousing response.</value>
        IGbDeclarationWarehousingResponseData WarehousingResponse { get; set; }
        /// <summary>
        /// Gets or sets the amendment responses.
        /// </summary>
        /// <value>The amendment responses.</value>
        IList<IGbAmendmentResponseData> AmendmentResponses { get; set; }
        /// <summary>
        /// Gets or sets the tax line responses.
        /// </summary>
        /// <value>The tax line responses.</value>
        IList<IGbTaxlineResponseData> TaxlineResponses { get; set; }
        /// <summary>
        /// Gets or sets the item responses.
        /// </summary>
        /// <value>The item responses.</value>
        IList<IGbItemResponseData> ItemResponses { get; set; }
        /// <summary>
        /// Gets or sets the accounting rejections.
        /// </summary>
        /// <value>The accounting rejections.</value>
        IList<IGbAccountingRejectionData> AccountingRejections { get; set; }
    }
}
