/*
 * Flattens a sales invoice, one of its sales and looked-up display text into a single transfer
 * row. The first block repeats ISalesInvoiceData fields, the block from SaleId repeats ISaleData
 * fields, and the trailing strings carry codes and descriptions beside those ids. Every id and
 * date here is non-nullable, unlike several of the matching members in those two contracts, so
 * none of them can hold null.
 */
#region

using System;

#endregion

namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    /// <summary>
    ///     Data interface used to transport data about a sale item to be transferred.
    /// </summary>
    public interface ISalesItemForTransferData
    {
        Guid SalesInvoiceId { get; set; }

        Guid JobCostingHeaderId { get; set; }

        /// <summary>
        /// Named StatusId here but SalesInvoiceStatusId in ISalesInvoiceData, so any mapping
        /// between the two has to pair them explicitly.
        /// </summary>
        Guid StatusId { get; set; }

        Guid InvoiceeId { get; set; }

        Guid TermsOfPaymentId { get; set; }

        Guid InvoiceeCountryId { get; set; }

        string InvoiceeName { get; set; }

        /// <summary>
        /// Address lines are named InvoiceeAddressLineN here but InvoiceeLineN in
        /// ISalesInvoiceData.
        /// </summary>
        string InvoiceeAddressLine1 { get; set; }

        string InvoiceeAddressLine2 { get; set; }

        string InvoiceeAddressLine3 { get; set; }

        string InvoiceeCity { get; set; }

        string InvoiceeState { get; set; }

        string InvoiceePostCode { get; set; }

        string InvoiceeVatNumber { get; set; }

        string AccountCode { get; set; }

        DateTime TaxDate { get; set; }

        string Reference { get; set; }

        string OtherInformation { get; set; }

        decimal NetAmount { get; set; }

        decimal VatAmount { get; set; }

        decimal InvoiceTotal { get; set; }

        string InvoiceNumber { get; set; }

        Nullable<decimal> ChargeableWeight { get; set; }

        /// <summary>
        /// AuthorisedBy, GeneratedOn, ModifiedBy and ModifiedOn are nullable in ISalesInvoiceData
        /// but plain values here.
        /// </summary>
        Guid AuthorisedBy { get; set; }

        DateTime GeneratedOn { get; set; }

        Guid CreatedBy { get; set; }

        DateTime CreatedOn { get; set; }

        Guid ModifiedBy { get; set; }

        DateTime ModifiedOn { get; set; }

        bool IsDeleted { get; set; }

        Guid CurrencyId { get; set; }

        decimal ExchangeRate { get; set; }

        bool IsConsolidated { get; set; }
        /// <summary>
        /// Stands beside the nullable SalesCreatedFrom and SalesCreatedTo of ISalesInvoiceData, yet
        /// cannot be null even when IsConsolidated is false.
        /// </summary>
        DateTime DateFrom { get; set; }
        DateTime DateTo { get; set; }
        Guid ChargeCodeId { get; set; }
        Guid ParentChargeLineId { get; set; }
        int DisplayOrder { get; set; }
        bool IsGeneratedByServer { get; set; }

        Guid SaleId { get; set; }
        Guid SaleStatusId { get; set; }
        Guid ChargeLineId { get; set; }
        Guid VatCodeId { get; set; }
        /// <summary>
        /// Nullable in ISaleData but a plain Guid here.
        /// </summary>
        Guid TransferBatchId { get; set; }
        decimal Amount { get; set; }
        decimal SaleInGbp { get; set; }
        string SalesInvoiceChargeDescription { get; set; }
        string SalesInvoiceStatusDescription { get; set; }
        string TermsOfPaymentDescription { get; set; }
        string CurrencyCode { get; set; }
        string CountryName { get; set; }
        string ChargeCode { get; set; }
        string ChargeCodeDescription { get; set; }
        string SaleNominalCode { get; set; }
        string VatCode { get; set; }
        string VatCodeDescription { get; set; }
        string JobReference { get; set; }
        string VatCodeAccountsCode { get; set; }
        string InvoiceeShortCode { get; set; }
        string TransferBatchStatus { get; set; }
    }
}
