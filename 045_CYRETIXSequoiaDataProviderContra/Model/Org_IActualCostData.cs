/*
 * Declares a read-write contract for one actual cost, with Guid links to its status, accrual,
 * currency and VAT code, optional purchase invoice and transfer batch links, and amount, VAT and
 * GBP figures.
 */
using System;

namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    //** AMEND THIS FILE AS LITTLE AS POSSIBLE! **

    public interface IActualCostData
    {
        Guid ActualCostId { get; set; }
        Guid ActualCostStatusId { get; set; }
        Guid? PurchaseInvoiceId { get; set; }
        Guid AccrualId { get; set; }
        Guid CurrencyId { get; set; }
        Guid VatCodeId { get; set; }
        Guid? TransferBatchId { get; set; }

        decimal Amount { get; set; }
        decimal VatAmount { get; set; }
        decimal GbpAmount { get; set; }
    }
}
