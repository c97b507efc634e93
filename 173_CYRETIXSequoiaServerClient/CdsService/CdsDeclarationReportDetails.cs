/*
 * Holds a whole customs declaration report as one flat record, with the per-item records in
 * ItemsDetails. It covers job and shipment data, declaration references and dates, party
 * identities, currency amounts with their exchange rates, declared totals and audit fields. It
 * does no calculation: each total and each currency amount is whatever the filling code set, and
 * nothing here checks the totals against the items. Nullable<T> here means the same as T? in
 * CdsDeclarationItemReportDetails.
 */
namespace CYRETIX.Sequoia.Server.Client.CdsService
{
    using System;
    using System.Collections.Generic;

    public class CdsDeclarationReportDetails
    {
        public string JobReference { get; set; }

        public string JobType { get; set; }

        public string JobMode { get; set; }

        /// <summary>
        /// Nullable, so a missing creation time reads null; compare CreationDate further down,
        /// which cannot be null.
        /// </summary>
        public Nullable<DateTime> JobCreatedOn { get; set; }

        public string JobOrigin { get; set; }

        public string JobDestination { get; set; }

        /// <summary>
        /// Nullable&lt;int&gt;, so an unknown package count reads null instead of 0.
        /// </summary>
        public Nullable<int> JobPackages { get; set; }

        public Nullable<decimal> JobGrossWeight { get; set; }

        public string JobCustomer { get; set; }

        public string JobCustomerShortCode { get; set; }

        public string JobShipper { get; set; }

        public string JobShipperShortCode { get; set; }

        public string JobConsignee { get; set; }

        public string JobConsigneeShortCode { get; set; }

        public string Master { get; set; }

        public string House { get; set; }

        public string SplitReferenceNumber { get; set; }

        public string EntryType { get; set; }

        public string LocalReferenceNumber { get; set; }

        public string MovementReferenceNumber { get; set; }

        public Nullable<DateTime> DeclarationAcceptanceDate { get; set; }

        public Nullable<DateTime> TaxPointDate { get; set; }

        public string DeclarationType { get; set; }

        public string TraderReference { get; set; }

        public string ExporterEori { get; set; }

        public string ExporterName { get; set; }

        public string ExporterShortCode { get; set; }

        public string ImporterEori { get; set; }

        public string ImporterName { get; set; }

        public string ImporterShortCode { get; set; }

        public string DeclarantEori { get; set; }

        public string DeclarantName { get; set; }

        public string DeclarantShortCode { get; set; }

        /// <summary>
        /// The representative has a name and a short code but, unlike the other parties in this
        /// class, no EORI property.
        /// </summary>
        public string RepresentativeName { get; set; }

        public string RepresentativeShortCode { get; set; }

        public string SellerEori { get; set; }

        public string SellerName { get; set; }

        public string SellerShortCode { get; set; }

        public string BuyerEori { get; set; }

        public string BuyerName { get; set; }

        public string BuyerShortCode { get; set; }

        public string DeclarationRepresentation { get; set; }

        public string DispatchCountry { get; set; }

        public string DestinationCountry { get; set; }

        /// <summary>
        /// Invoice, freight, discount, insurance, other and VAT adjustment charges each come as a
        /// currency string, an amount and an exchange rate held in separate properties. Nothing
        /// here links an amount to its rate or converts it, so a caller must pair each amount with
        /// its own rate.
        /// </summary>
        public string InvoiceCurrency { get; set; }

        public Nullable<decimal> InvoiceTotal { get; set; }

        public Nullable<decimal> InvoiceExchangeRate { get; set; }

        public string TransportMode { get; set; }

        public string InlandTransportMode { get; set; }

        public string GoodsLocation { get; set; }

        public string ExitOffice { get; set; }

        public string DeclarationUcr { get; set; }

        public string DeclarationUcrPart { get; set; }

        public string MasterUcr { get; set; }

        public string WarehouseIdentity { get; set; }

        public string Containers { get; set; }

        public string FirstDeferment { get; set; }

        public string SecondDeferment { get; set; }

        public string AirportOfLoading { get; set; }

        public Nullable<decimal> AirTransportCosts { get; set; }

        public string FreightChargesCurrency { get; set; }

        public Nullable<decimal> FreightCharges { get; set; }

        public Nullable<decimal> FreightChargesExchangeRate { get; set; }

        public string FreightApportionment { get; set; }

        public string DiscountCurrency { get; set; }

        public Nullable<decimal> DiscountAmount { get; set; }

        public Nullable<decimal> DiscountExchangeRate { get; set; }

        /// <summary>
        /// A discount can be given both as an amount and as a percentage; both are nullable and
        /// independent, and nothing here derives one from the other.
        /// </summary>
        public Nullable<decimal> DiscountPercentage { get; set; }

        public string InsuranceCurrency { get; set; }

        public Nullable<decimal> InsuranceAmount { get; set; }

        public Nullable<decimal> InsuranceExchangeRate { get; set; }

        public string OtherCurrency { get; set; }

        public Nullable<decimal> OtherAmount { get; set; }

        public Nullable<decimal> OtherExchangeRate { get; set; }

        public string VatAdjustmentCurrency { get; set; }

        public Nullable<decimal> VatAdjustmentAmount { get; set; }

        public Nullable<decimal> VatAdjustmentExchangeRate { get; set; }

        public string OtherAdditionsAndDeductions { get; set; }

        /// <summary>
        /// The totals are stored values, not sums over ItemsDetails, so they keep whatever was set
        /// even if items are added or removed.
        /// </summary>
        public Nullable<decimal> TotalCustomsValue { get; set; }

        public Nullable<decimal> TotalVatValue { get; set; }

        public Nullable<decimal> TotalDuty { get; set; }

        public Nullable<decimal> TotalVat { get; set; }

        public Nullable<decimal> TotalOther { get; set; }

        public Nullable<decimal> TotalDutyPaid { get; set; }

        public Nullable<decimal> TotalVatPaid { get; set; }

        public Nullable<decimal> TotalOtherPaid { get; set; }

        /// <summary>
        /// No initializer, so this list is null until a caller assigns one; code that iterates it
        /// has to allow for null.
        /// </summary>
        public IList<CdsDeclarationItemReportDetails> ItemsDetails { get; set; }

        public string ModifiedBy { get; set; }

        public Nullable<DateTime> ModifiedDate { get; set; }

        public string CreatedBy { get; set; }

        /// <summary>
        /// Plain DateTime, so if never set it holds DateTime.MinValue rather than null.
        /// ModifiedDate, by contrast, reads null when unset.
        /// </summary>
        public DateTime CreationDate { get; set; }

        public string DeclarationStatus { get; set; }
       
        public string ArrivalTransportType { get; set; }

        public string ArrivalTransportIdentity { get; set; }

        public string DeliveryTerms { get; set; }

        public string DeliveryTermsUnLocation { get; set; }

        public string PreviousDocuments { get; set; }

        public string AdditionalFiscalReferences { get; set; }
    }
}
