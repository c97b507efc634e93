/*
 * Converts a transfer item between ItemForTransferDto and ItemForTransfer. Each method builds a
 * new object in one initializer and copies all twenty-six mapped values one to one, so mapping to
 * the domain and back returns the same values for those properties. The only name that differs is
 * the description: the DTO's ChargeDescription becomes InvoiceChargeDescription on the client
 * class, and the reverse mapping turns it back.
 */
using CYRETIX.Sequoia.Service.Contracts.JobCostingService.Dto;

namespace CYRETIX.Sequoia.Server.Client.JobCostingService.TransferInvoice
{
    public static class ItemForTransferDtoMapper
    {
        /// <summary>
        /// Expects a non-null dto, since reading a property of null throws NullReferenceException.
        /// A null BatchTransferId is copied as-is, so it stays null.
        /// </summary>
        public static ItemForTransfer ToDomain(this ItemForTransferDto dto)
        {
            // Reads dto.ChargeDescription into InvoiceChargeDescription; any property added later
            // must be set both here and in ToDto, or the round trip drops it.
            return new ItemForTransfer
            {
                AccountCode = dto.AccountCode,
                Account = dto.Account,
                InvoiceId = dto.InvoiceId,
                ChargeLineId = dto.ChargeLineId,
                JobReference = dto.JobReference,
                AccountId = dto.AccountId,
                ChargeCode = dto.ChargeCode,
                NominatedCode = dto.NominatedCode,
                TaxDate = dto.TaxDate,
                InvoiceNumber = dto.InvoiceNumber,
                InvoiceChargeDescription = dto.ChargeDescription,
                TaxCode = dto.TaxCode,
                VatCodeId = dto.VatCodeId,
                VatValue = dto.VatValue,
                StatusId = dto.StatusId,
                TransferBatchStatus = dto.TransferBatchStatus,
                Value = dto.Value,
                BatchTransferId = dto.BatchTransferId,
                ChargeCodeId = dto.ChargeCodeId,
                ChargeCodeDescription = dto.ChargeCodeDescription,
                CreatedOn = dto.CreatedOn,
                GeneratedOn = dto.GeneratedOn,
                ItemTransferType = dto.ItemTransferType,
                ItemId = dto.ItemId,
                AccountShortcode = dto.AccountShortcode,
                AccountReference = dto.AccountReference,              
            };
        }

        public static ItemForTransferDto ToDto(this ItemForTransfer domain)
        {
            // Returns a new DTO on each call; the domain object is only read, never changed.
            return new ItemForTransferDto
                       {
                           AccountCode = domain.AccountCode,
                           Account = domain.Account,
                           InvoiceId = domain.InvoiceId,
                           ChargeLineId = domain.ChargeLineId,
                           JobReference = domain.JobReference,
                           AccountId = domain.AccountId,
                           ChargeCode = domain.ChargeCode,
                           NominatedCode = domain.NominatedCode,
                           TaxDate = domain.TaxDate,
                           InvoiceNumber = domain.InvoiceNumber,
                           ChargeDescription = domain.InvoiceChargeDescription,
                           TaxCode = domain.TaxCode,
                           VatCodeId = domain.VatCodeId,
                           VatValue = domain.VatValue,
                           StatusId = domain.StatusId,
                           TransferBatchStatus = domain.TransferBatchStatus,
                           Value = domain.Value,
                           BatchTransferId = domain.BatchTransferId,
                           ChargeCodeId = domain.ChargeCodeId,
                           ChargeCodeDescription = domain.ChargeCodeDescription,
                           CreatedOn = domain.CreatedOn,
                           GeneratedOn = domain.GeneratedOn,
                           ItemTransferType = domain.ItemTransferType,
                           ItemId = domain.ItemId,
                           AccountShortcode = domain.AccountShortcode,
                           AccountReference = domain.AccountReference,                           
                       };
        }
    }
}
