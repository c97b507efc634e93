/*
 * Turns a cost-side transfer row into the shared ItemForTransferDto. InjectFrom first copies the
 * properties whose names and types match. The explicit assignments then map supplier, actual-cost
 * and accrual fields onto the DTO's generic account, value, status and tax fields.
 */
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.Service.Contracts.JobCostingService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.JobCostingService.Model
{
    public static class CostItemForTransferExtensions
    {
        public static ItemForTransferDto ToDto(this ICostsItemForTransferData data)
        {
            var dto = new ItemForTransferDto();
            dto.InjectFrom(data);

            dto.InvoiceId = data.PurchaseInvoiceId;
            dto.AccountId = data.SupplierId;

            dto.AccountCode = data.SupplierAccountCode;
            dto.AccountShortcode = data.SupplierShortCode;
            dto.ChargeDescription = data.ChargeCodeDescription;
            // Value and VatValue come from the actual amounts, not the accrued ones.
            dto.Value = data.ActualAmount;
            dto.VatValue = data.ActualVatAmount;
            dto.StatusId = data.ActualCostStatusId;
            dto.BatchTransferId = data.TransferBatchId;
            dto.ItemId = data.ActualCostId;
            dto.AccountReference = data.AccountReference;
            dto.ChargeCodeDescription = data.ChargeCodeDescription;
            dto.TaxCode = data.AccrualVat;
            // CreatedOn takes the reconciliation date, while GeneratedOn and TaxDate below both
            // take the invoice date.
            dto.CreatedOn = data.ReconciledOn;
            dto.GeneratedOn = data.InvoiceDate;
            dto.NominatedCode = data.CostNominalCode;
            // Produces "name [shortcode]", for example "Alpha Freight [ALP01]".
            dto.Account = string.Format("{0} [{1}]", data.SupplierName, data.SupplierShortCode);
            dto.TaxDate = data.InvoiceDate;
            dto.TransferBatchStatus = data.TransferBatchStatus;
            return dto;
        }
    }
}
