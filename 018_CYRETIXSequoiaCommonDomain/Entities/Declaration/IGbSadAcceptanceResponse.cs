using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

namespace CYRETIX.Sequoia.Common.Domain.Entities.Declaration
{
    /// <summary>
    /// SAD Acceptance Response interface
    /// </summary>
    public interface IGbSadAcceptanceResponse : ISequoiaEntity, IUniqueIdentifier
    {
        /// <summary>
        /// Get or Set the acceptance EPU number
        /// </summary>
        string AcceptanceEpuNumber { get; set; }

        /// <summary>
        /// Get or Set the Arrival Time
        /// </summary>
        DateTime? ArrivalTime { get; set; }

        /// <summary>
        /// Get or Set the acceptance time
        /// </summary>
        DateTime? AcceptanceTime { get; set; }

        /// <summary>
        /// Get or Set the declarants trader ID
        /// </summary>
        string DeclarantTraderIdentity { get; set; }

        /// <summary>
        /// Get or Set the declaration currency
        /// </summary>
        ICurrencyLookup DeclarationCurrency { get; set; }

        /// <summary>
        /// Get or Set the declaration exchange rate
        /// </summary>
        decimal? DeclarationExchangeRate { get; set; }

        /// <summary>
        /// Get or Set the departure time
        /// </summary>
        DateTime? DepartureTime { get; set; }

        /// <summary>
        /// Get or Set the inventory consignment reference
        /// </summary>
        string InventoryConsignmentRef { get; set; }

        /// <summary>
        /// Get or Set the invoice discount exchange rate
        /// </summary>
        decimal? InvoiceDiscountExchangeRate { get; set; }

        /// <summary>
        /// Get or Set the entry time
        /// </summary>
        DateTime? EntryTime { get; set; }

        /// <summary>
        /// Get or Set the entry number
        /// </summary>
        string EntryNumber { get; set; }

        /// <summary>
        /// Get or Set the entry type
        /// </summary>
        string EntryType { get; set; }

        /// <summary>
        /// Get or Set the entry EPU number
        /// </summary>
        string EntryEpuNumber { get; set; }

        string EntryVersionNumber { get; set; }

        /// <summary>
        /// Get or Set the Freight Charge currency
        /// </summary>
        ICurrencyLookup FreightChargeCurrency { get; set; }

        /// <summary>
        /// Get or Set the freight Charge Exchange Rate
        /// </summary>
        decimal? FreightChargeExchangeRate { get; set; }

        /// <summary>
        /// Get or Set the goods location code
        /// </summary>
        IShedLookup GoodsLocationCode { get; set; }

        /// <summary>
        /// Get or Set the Goods Location Port
        /// </summary>
        IUnLocationLookup GoodsLocationPort { get; set; }

        /// <summary>
        /// Get or Set the goods location EPU number
        /// </summary>
        string GoodsLocationEpuNumber { get; set; }

        /// <summary>
        /// Get or Set the Insurance currency
        /// </summary>
        ICurrencyLookup InsuranceCurrency { get; set; }

        /// <summary>
        /// Get or Set the Insurance Exchange Rate
        /// </summary>
        decimal? InsuranceExchangeRate { get; set; }

        /// <summary>
        /// Get or Set the Invoice Currency
        /// </summary>
        ICurrencyLookup InvoiceCurrency { get; set; }

        /// <summary>
        /// Get or Set the Invoice Exchange Rate
        /// </summary>
        decimal? InvoiceExchangeRate { get; set; }

        /// <summary>
        /// Get or Set the Invoice Discount
        /// </summary>
        decimal? InvoiceDiscount { get; set; }

        /// <summary>
        /// Get or Set the Invoice Discount Currency
        /// </summary>
        ICurrencyLookup InvoiceDiscountCurrency { get; set; }

        /// <summary>
        /// Get or Set the movement reference
        /// </summary>
        string MovementReference { get; set; }

        /// <summary>
        /// Get or Set the mrn
        /// </summary>
        string Mrn { get; set; }

        /// <summary>
        /// Get or Set the other charges
        /// </summary>
        decimal? OtherCharges { get; set; }

        /// <summary>
        /// Get or Set the other charges currency
        /// </summary>
        ICurrencyLookup OtherChargesCurrency { get; set; }

        /// <summary>
        /// Get or Set the other charges exchange rate
        /// </summary>
        decimal? OtherChargesExchangeRate { get; set; }

        /// <summary>
        /// Get or Set the Response Currency
        /// </summary>
        ICurrencyLookup ResponseCurrency { get; set; }

        /// <summary>
        /// Get or Set the Revenue Payable
        /// </summary>
        decimal? RevenuePayable { get; set; }

        /// <summary>
        /// Get or Set the Entry Route
        /// </summary>
        IEntryRouteLookup EntryRoute { get; set; }

        /// <summary>
        /// Get or Set the status of export entry
        /// </summary>
        IStatusOfExportEntryLookup StatusOfExportEntry { get; set; }

        /// <summary>
        /// Get or Set the customs value for Duty
        /// </summary>
        decimal? CustomsValueForDuty { get; set; }

        /// <summary>
        /// Get or Set the defered revenue
        /// </summary>
        decimal? DeferedRevenue { get; set; }

        /// <summary>
        /// Get or Set the customs duty payable
        /// </summary>
        decimal? CustomsDutyPayable { get; set; }

        /// <summary>
        /// Get or Set the immediate revenue
        /// </summary>
        decimal? ImmediateRevenue { get; set; }

        /// <summary>
        /// Get or Set the vat payable
        /// </summary>
        decimal? VatPayable { get; set; }

        /// <summary>
        /// Get or Set the Vat Value for Duty
        /// </summary>
        decimal? VatValueForDuty { get; set; }

        /// <summary>
        /// Get or Set the Vat Adjustment
        /// </summary>
        decimal? VatAdjustment { get; set; }

        /// <summary>
        /// Get or Set the Vat Adjustment Currency
        /// </summary>
        ICurrencyLookup VatAdjustmentCurrency { get; set; }

        /// <summary>
        /// Get or Set the Vat Adjustment Exchange Rate
        /// </summary>
        decimal? VatAdjustmentExchangeRate { get; set; }

        /// <summary>
        /// Get or Set DutyPaid
        /// </summary>
        decimal? DutyPaid { get; set; }

        /// <summary>
        /// Get or Set VatPaid
        /// </summary>
        decimal? VatPaid { get; set; }

        /// <summary>
        /// Get or Set Other Revenue Paid
        /// </summary>
        decimal? OtherRevenuePaid { get; set; }

        /// <summary>
        /// Get or Set Revenue Paid
        /// </summary>
        decimal? RevenuePaid { get; set; }

        /// <summary>
        /// Get or Set ICS Code
        /// </summary>
        string IcsCode { get; set; }

        /// <summary>
        /// Get or Set Air Transport Cost
        /// </summary>
        decimal? AirTransportCost { get; set; }

        /// <summary>
        /// Get or Set Freight Charge
        /// </summary>
        decimal? FreightCharge { get; set; }

        /// <summary>
        /// Get or Set Insurance
        /// </summary>
        decimal? Insurance { get; set; }

        /// <summary>
        /// Get or Set Invoice Total
        /// </summary>
        decimal? InvoiceTotal { get; set; }

        /// <summary>
        /// Get or Set Latest Presentation Time
        /// </summary>
        DateTime? LatestPresentationTime { get; set; }

        /// <summary>
        /// Get or Set Progress Permission Time
        /// </summary>
        DateTime? ProgressPermissionTime { get; set; }

        /// <summary>
        /// Get or Set Submitting Turn
        /// </summary>
        string SubmittingTurn { get; set; }

        /// <summary>
        /// Get or Set Entry Identifier
        /// </summary>
        string EntryIdentifier { get; set; }

        /// <summary>
        /// Get or Set User Reference
        /// </summary>
        string UserReference { get; set; }

        /// <summary>
        /// Get or Set Reason
        /// </summary>
        string Reason { get; set; }

        /// <summary>
        /// Get or Set Report Type Code
        /// </summary>
        string ReportTypeCode { get; set; }

        /// <summary>
        /// Get or Set Report Type Description
        /// </summary>
        string ReportTypeDescription { get; set; }

        /// <summary>
        /// Get or Set Declaration Warehouse response
        /// </summary>
        IGbDeclarationWarehousingResponse DeclarationWarhousingResponse { get; set; }

        /// <summary>
        /// Get or Set Amendment Response
        /// </summary>
        IList<IGbAmendmentResponse> AmendmentResponses { get; set; }

        /// <summary>
        /// Get or Set Item response
        /// </summary>
        IList<IGbItemResponse> ItemResponses { get; set; }

        IList<IGbTaxlineResponse> TaxlineResponses { get; set; }

        IList<IGbAccountingRejection> AccountingRejections { get; set; }
    }
}
