/*
 * Turns a sales-side transfer row into the same ItemForTransferDto used for costs. InjectFrom
 * copies the matching properties, then invoicee, sale and VAT fields are mapped onto the generic
 * account, value, status and tax fields. Unlike the cost mapping, no dates are assigned explicitly
 * here.
 */
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.Service.Contracts.JobCostingService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.JobCostingService.Model
{
    public static class SalesItemForTransferExtensions
    {
        public static ItemForTransferDto ToDto(this ISalesItemForTransferData data)
        {
            var dto = new ItemForTransferDto();
            dto.InjectFrom(data);
            dto.InvoiceId = data.SalesInvoiceId;
            dto.AccountId = data.InvoiceeId;
            dto.AccountCode = data.AccountCode;
            dto.AccountShortcode = data.InvoiceeShortCode;
            dto.ChargeDescription = data.SalesInvoiceChargeDescription;
            // Value uses the sale amount in GBP.
            dto.Value = data.SaleInGbp;
            dto.VatValue = data.VatAmount;
            dto.StatusId = data.SaleStatusId;
            dto.BatchTransferId = data.TransferBatchId;
            dto.ItemId = data.SaleId;
            // AccountReference is filled from AccountCode, the same value as AccountCode above.
            dto.AccountReference = data.AccountCode;
            dto.ChargeCodeDescription = data.ChargeCodeDescription;
            dto.TaxCode = data.VatCode;
            dto.Account = string.Format("{0} [{1}]", data.InvoiceeName, data.InvoiceeShortCode);
            dto.NominatedCode = data.SaleNominalCode;
            dto.TransferBatchStatus = data.TransferBatchStatus;
            return dto;
        }
    }
}
