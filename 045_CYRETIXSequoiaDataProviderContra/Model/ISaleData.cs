/*
 * Describes one sale tied to a charge line, currency and Vat code, with optional links to a sales
 * invoice and a transfer batch, plus audit fields.
 */
#region

using System;

#endregion

namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    public interface ISaleData
    {
        Guid SaleId { get; set; }

        Guid SaleStatusId { get; set; }

        Guid ChargeLineId { get; set; }

        Guid CurrencyId { get; set; }

        /// <summary>
        /// Nullable, so a sale can exist without an invoice or batch link;
        /// ISalesItemForTransferData declares both links as plain Guid.
        /// </summary>
        Nullable<Guid> SalesInvoiceId { get; set; }

        Nullable<Guid> TransferBatchId { get; set; }

        decimal Amount { get; set; }

        decimal ExchangeRate { get; set; }

        decimal SaleInGbp { get; set; }

        string SalesInvoiceChargeDescription { get; set; }

        Nullable<decimal> VatAmount { get; set; }

        Guid VatCodeId { get; set; }

        Guid CreatedBy { get; set; }

        DateTime CreatedOn { get; set; }

        Nullable<Guid> ModifiedBy { get; set; }

        Nullable<DateTime> ModifiedOn { get; set; }

        bool IsDeleted { get; set; }
    }
}
