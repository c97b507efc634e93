/*
 * Plain settable implementation of ISalesItemForTransferData. It carries a sales invoice row
 * together with the invoicee's address details, currency, VAT, charge code and transfer batch
 * details. SaleToDomain reads a subset of these to build an ItemForTransfer. Several similarly
 * named members feed different targets there: the sale-level SaleId and SaleStatusId become ItemId
 * and StatusId, and the GBP figure becomes Value.
 */
using System;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;

namespace CYRETIX.Sequoia.JobCostingService.Model
{
    public class SalesItemForTransferData : ISalesItemForTransferData
    {
        public Guid SalesInvoiceId { get; set; }
        public Guid JobCostingHeaderId { get; set; }
        /// <summary>
        /// Invoice-level status. SaleToDomain takes StatusId from SaleStatusId instead.
        /// </summary>
        public Guid StatusId { get; set; }
        public Guid InvoiceeId { get; set; }
        public Guid TermsOfPaymentId { get; set; }
        public Guid InvoiceeCountryId { get; set; }
        public string InvoiceeName { get; set; }
        public string InvoiceeAddressLine1 { get; set; }
        public string InvoiceeAddressLine2 { get; set; }
        public string InvoiceeAddressLine3 { get; set; }
        public string InvoiceeCity { get; set; }
        public string InvoiceeState { get; set; }
        public string InvoiceePostCode { get; set; }
        public string InvoiceeVatNumber { get; set; }
        /// <summary>
        /// SaleToDomain copies this into both AccountCode and AccountReference of the transfer
        /// item.
        /// </summary>
        public string AccountCode { get; set; }
        /// <summary>
        /// Becomes the transfer item's TaxDate directly.
        /// </summary>
        public DateTime TaxDate { get; set; }
        public string Reference { get; set; }
        public string OtherInformation { get; set; }
        public decimal NetAmount { get; set; }
        public decimal VatAmount { get; set; }
        public decimal InvoiceTotal { get; set; }
        public string InvoiceNumber { get; set; }
        public decimal? ChargeableWeight { get; set; }
        public Guid AuthorisedBy { get; set; }
        public DateTime GeneratedOn { get; set; }
        public Guid CreatedBy { get; set; }
        public DateTime CreatedOn { get; set; }
        public Guid ModifiedBy { get; set; }
        public DateTime ModifiedOn { get; set; }
        public bool IsDeleted { get; set; }
        public Guid CurrencyId { get; set; }
        public decimal ExchangeRate { get; set; }
        public bool IsConsolidated { get; set; }
        public DateTime DateFrom { get; set; }
        public DateTime DateTo { get; set; }
        public Guid ChargeCodeId { get; set; }
        public Guid ParentChargeLineId { get; set; }
        public int DisplayOrder { get; set; }
        public bool IsGeneratedByServer { get; set; }
        public Guid SaleId { get; set; }
        public Guid SaleStatusId { get; set; }
        public Guid ChargeLineId { get; set; }
        public Guid VatCodeId { get; set; }
        public Guid TransferBatchId { get; set; }
        public decimal Amount { get; set; }
        /// <summary>
        /// Sale value in GBP. SaleToDomain uses it as the item's Value instead of Amount.
        /// </summary>
        public decimal SaleInGbp { get; set; }
        public string SalesInvoiceChargeDescription { get; set; }
        /// <summary>
        /// SaleToDomain puts this description into the item's TransferBatchStatus, rather than the
        /// TransferBatchStatus member below.
        /// </summary>
        public string SalesInvoiceStatusDescription { get; set; }
        public string TermsOfPaymentDescription { get; set; }
        public string CurrencyCode { get; set; }
        public string CountryName { get; set; }
        public string ChargeCode { get; set; }
        public string ChargeCodeDescription { get; set; }
        public string SaleNominalCode { get; set; }
        public string VatCode { get; set; }
        public string VatCodeDescription { get; set; }
        public string JobReference { get; set; }
        public string VatCodeAccountsCode { get; set; }
        /// <summary>
        /// Becomes the transfer item's AccountShortcode.
        /// </summary>
        public string InvoiceeShortCode { get; set; }
        public string TransferBatchStatus { get; set; }
    }
}
