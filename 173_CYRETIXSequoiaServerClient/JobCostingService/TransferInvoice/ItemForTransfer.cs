/*
 * Client-side record of a single item for an invoice transfer. It combines ids for the invoice,
 * charge line, account, VAT code, status and charge code with display text, amounts and dates, and
 * ItemForTransferDtoMapper copies it to and from ItemForTransferDto.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.Enum;

namespace CYRETIX.Sequoia.Server.Client.JobCostingService.TransferInvoice
{
    public class ItemForTransfer
    {
        /// <summary>
        /// The only nullable id, so an item can carry no batch value; null passes through both
        /// mapper directions unchanged.
        /// </summary>
        public Guid? BatchTransferId { get; set; }

        public ItemTransferType ItemTransferType { get; set; }

        public Guid ItemId { get; set; }

        public Guid InvoiceId { get; set; }

        public Guid ChargeLineId { get; set; }

        public string JobReference { get; set; }

        public string Account { get; set; }

        public string AccountCode { get; set; }

        public string AccountShortcode { get; set; }

        public string AccountReference { get; set; }

        public Guid AccountId { get; set; }

        public string ChargeCode { get; set; }

        public string NominatedCode { get; set; }

        public DateTime TaxDate { get; set; }

        public string InvoiceNumber { get; set; }

        public string InvoiceChargeDescription { get; set; }

        public string TaxCode { get; set; }

        public Guid VatCodeId { get; set; }

        /// <summary>
        /// Value and VatValue are separate decimals, and nothing here adds them together.
        /// </summary>
        public decimal Value { get; set; }

        public decimal VatValue { get; set; }

        public Guid StatusId { get; set; }

        public string TransferBatchStatus { get; set; }

        public Guid ChargeCodeId { get; set; }

        public DateTime CreatedOn { get; set; }

        public DateTime GeneratedOn { get; set; }

        public string ChargeCodeDescription { get; set; }
    }
}
