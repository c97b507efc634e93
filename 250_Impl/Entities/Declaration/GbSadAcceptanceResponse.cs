/*
 * Models the acceptance part of a GbSad response: timing, entry identity, a currency and
 * exchange-rate pair for each charge, revenue and paid totals, and nested amendment, item, taxline
 * and rejection lists. GbSadResponse holds one of these through SadAcceptanceResponse. The class
 * only stores values; it computes no totals and checks no figures against each other, so a revenue
 * total is never reconciled with duty plus VAT here.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Audit;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Declaration
{
    [Auditable]
    public class GbSadAcceptanceResponse : IGbSadAcceptanceResponse
    {
        public Guid Id { get; set; }
        public ISequoiaEntity Parent { get; set; }
        public string AcceptanceEpuNumber { get; set; }
        public DateTime? ArrivalTime { get; set; }
        public DateTime? AcceptanceTime { get; set; }
        public string DeclarantTraderIdentity { get; set; }
        public ICurrencyLookup DeclarationCurrency { get; set; }
        /// <summary>
        /// Each currency lookup is paired with a nullable exchange rate, and either can be null on
        /// its own, so conversion code must handle a rate without a currency and the reverse.
        /// </summary>
        public decimal? DeclarationExchangeRate { get; set; }
        public DateTime? DepartureTime { get; set; }
        public string InventoryConsignmentRef { get; set; }
        /// <summary>
        /// This rate pairs with InvoiceDiscountCurrency further down, because members are not
        /// grouped by pair.
        /// </summary>
        public decimal? InvoiceDiscountExchangeRate { get; set; }
        public DateTime? EntryTime { get; set; }
        public string EntryNumber { get; set; }
        public string EntryType { get; set; }
        public string EntryEpuNumber { get; set; }
        public string EntryVersionNumber { get; set; }
        public ICurrencyLookup FreightChargeCurrency { get; set; }
        public decimal? FreightChargeExchangeRate { get; set; }
        /// <summary>
        /// The goods location is split over a shed lookup, a UN location lookup and a raw string,
        /// each set separately, and nothing keeps them consistent.
        /// </summary>
        public IShedLookup GoodsLocationCode { get; set; }
        public IUnLocationLookup GoodsLocationPort { get; set; }
        public string GoodsLocationEpuNumber { get; set; }
        public ICurrencyLookup InsuranceCurrency { get; set; }
        public decimal? InsuranceExchangeRate { get; set; }
        public ICurrencyLookup InvoiceCurrency { get; set; }
        public decimal? InvoiceExchangeRate { get; set; }
        public decimal? InvoiceDiscount { get; set; }
        public ICurrencyLookup InvoiceDiscountCurrency { get; set; }
        public string MovementReference { get; set; }
        public string Mrn { get; set; }
        public decimal? OtherCharges { get; set; }
        public ICurrencyLookup OtherChargesCurrency { get; set; }
        public decimal? OtherChargesExchangeRate { get; set; }
        public ICurrencyLookup ResponseCurrency { get; set; }
        public decimal? RevenuePayable { get; set; }
        public IEntryRouteLookup EntryRoute { get; set; }
        public IStatusOfExportEntryLookup StatusOfExportEntry { get; set; }
        public decimal? CustomsValueForDuty { get; set; }
        /// <summary>
        /// DeferedRevenue, ImmediateRevenue and RevenuePayable are stored as received, and nothing
        /// ties them together here.
        /// </summary>
        public decimal? DeferedRevenue { get; set; }
        public decimal? CustomsDutyPayable { get; set; }
        public decimal? ImmediateRevenue { get; set; }
        public decimal? VatPayable { get; set; }
        public decimal? VatValueForDuty { get; set; }
        public decimal? VatAdjustment { get; set; }
        public ICurrencyLookup VatAdjustmentCurrency { get; set; }
        public decimal? VatAdjustmentExchangeRate { get; set; }
        /// <summary>
        /// The paid amounts are kept apart from the payable ones above; all are nullable, so null
        /// means not reported rather than zero.
        /// </summary>
        public decimal? DutyPaid { get; set; }
        public decimal? VatPaid { get; set; }
        public decimal? OtherRevenuePaid { get; set; }
        public decimal? RevenuePaid { get; set; }
        public string IcsCode { get; set; }
        public decimal? AirTransportCost { get; set; }
        public decimal? FreightCharge { get; set; }
        public decimal? Insurance { get; set; }
        public decimal? InvoiceTotal { get; set; }
        public DateTime? LatestPresentationTime { get; set; }
        public DateTime? ProgressPermissionTime { get; set; }
        public string SubmittingTurn { get; set; }
        public string EntryIdentifier { get; set; }
        public string UserReference { get; set; }
        public string Reason { get; set; }
        public string ReportTypeCode { get; set; }
        public string ReportTypeDescription { get; set; }
        /// <summary>
        /// This is a single nested warehousing response, while the children below are lists; the
        /// class creates none of them, so each is null until set.
        /// </summary>
        public IGbDeclarationWarehousingResponse DeclarationWarhousingResponse { get; set; }
        public IList<IGbAmendmentResponse> AmendmentResponses { get; set; }
        public IList<IGbItemResponse> ItemResponses { get; set; }
        public IList<IGbTaxlineResponse> TaxlineResponses { get; set; }
        public IList<IGbAccountingRejection> AccountingRejections { get; set; }
    }
}
