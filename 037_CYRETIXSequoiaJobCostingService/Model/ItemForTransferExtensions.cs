/*
 * Turns sale and cost rows read for accounts transfer into one shared ItemForTransfer shape, so
 * both kinds can be listed and batched together. ItemTransferType tells them apart. The two
 * mappers fill the same target fields from sources with different names: the invoicee stands in
 * for the account on sales, and the supplier stands in for it on costs. Both use plain object
 * initialisers with no checks, so a null receiver throws NullReferenceException.
 */
using CYRETIX.Sequoia.Common.Domain.Enum;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.Server.Client.JobCostingService.TransferInvoice;

namespace CYRETIX.Sequoia.JobCostingService.Model
{
    internal static class ItemForTransferExtensions
    {
        /// <summary>
        /// Maps a sale. AccountCode is written to both AccountCode and AccountReference. Value
        /// takes the GBP figure SaleInGbp, not the raw Amount. TransferBatchStatus takes
        /// SalesInvoiceStatusDescription. ItemId and StatusId come from the sale-level SaleId and
        /// SaleStatusId. InvoiceChargeDescription is set only here; CostToDomain leaves it at its
        /// default.
        /// </summary>
        internal static ItemForTransfer SaleToDomain(this ISalesItemForTransferData dataObject)
        {
            return new ItemForTransfer
                       {
                           AccountCode = dataObject.AccountCode,
                           Account = dataObject.InvoiceeName,
                           InvoiceId = dataObject.SalesInvoiceId,
                           ChargeLineId = dataObject.ChargeLineId,
                           JobReference = dataObject.JobReference,
                           AccountId = dataObject.InvoiceeId,
                           ChargeCode = dataObject.ChargeCode,
                           NominatedCode = dataObject.SaleNominalCode,
                           TaxDate = dataObject.TaxDate,
                           InvoiceNumber = dataObject.InvoiceNumber,
                           InvoiceChargeDescription = dataObject.SalesInvoiceChargeDescription,
                           TaxCode = dataObject.VatCodeAccountsCode,
                           VatCodeId = dataObject.VatCodeId,
                           VatValue = dataObject.VatAmount,
                           StatusId = dataObject.SaleStatusId,
                           TransferBatchStatus = dataObject.SalesInvoiceStatusDescription,
                           Value = dataObject.SaleInGbp,
                           BatchTransferId = dataObject.TransferBatchId,
                           ChargeCodeId = dataObject.ChargeCodeId,
                           CreatedOn = dataObject.CreatedOn,
                           GeneratedOn = dataObject.GeneratedOn,
                           ItemTransferType = ItemTransferType.Sale,
                           AccountShortcode = dataObject.InvoiceeShortCode,
                           ChargeCodeDescription = dataObject.ChargeCodeDescription,
                           ItemId = dataObject.SaleId,
                           AccountReference = dataObject.AccountCode
                       };
        }

        /// <summary>
        /// Maps a cost. The actual-cost fields supply the VAT code, VAT amount, status and GBP
        /// value. InvoiceDate fills both TaxDate and CreatedOn, and GeneratedOn takes ReconciledOn.
        /// AccountReference comes from its own source field, unlike the sale mapping, which reuses
        /// AccountCode for it.
        /// </summary>
        internal static ItemForTransfer CostToDomain(this ICostsItemForTransferData dataObject)
        {
            return new ItemForTransfer
                       {
                           AccountCode = dataObject.SupplierAccountCode,
                           Account = dataObject.SupplierName,
                           InvoiceId = dataObject.PurchaseInvoiceId,
                           ChargeLineId = dataObject.ChargeLineId,
                           JobReference = dataObject.JobReference,
                           AccountId = dataObject.SupplierId,
                           ChargeCode = dataObject.ChargeCode,
                           NominatedCode = dataObject.CostNominalCode,
                           TaxDate = dataObject.InvoiceDate,
                           InvoiceNumber = dataObject.InvoiceNumber,
                           TaxCode = dataObject.VatCodeAccountsCode,
                           VatCodeId = dataObject.ActualVatCodeId,
                           VatValue = dataObject.ActualVatAmount,
                           StatusId = dataObject.ActualCostStatusId,
                           TransferBatchStatus = dataObject.TransferBatchStatus,
                           Value = dataObject.ActualGbpAmount,
                           BatchTransferId = dataObject.TransferBatchId,
                           ChargeCodeId = dataObject.ChargeCodeId,
                           CreatedOn = dataObject.InvoiceDate,
                           GeneratedOn = dataObject.ReconciledOn,
                           ItemTransferType = ItemTransferType.Cost,
                           AccountShortcode = dataObject.SupplierShortCode,
                           AccountReference = dataObject.AccountReference,
                           ItemId = dataObject.ActualCostId,
                           ChargeCodeDescription = dataObject.ChargeCodeDescription
                       };
        }
    }
}
