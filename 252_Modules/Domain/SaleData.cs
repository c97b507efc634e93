/*
 * Plain property holder for a sale made against a charge line, exposed through ISaleData, with no
 * logic of its own.
 */
using System;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;

namespace CYRETIX.Sequoia.DataProviders.JobCosting.PetaPoco.Domain
{
    internal class SaleData : ISaleData
    {
        public Guid SaleId { get; set; }
        public Guid SaleStatusId { get; set; }

        public Guid ChargeLineId { get; set; }

        public Guid CurrencyId { get; set; }
        public Guid? SalesInvoiceId { get; set; }
        public Guid? TransferBatchId { get; set; }

        /// <summary>
        /// Amount, ExchangeRate and SaleInGbp are separate stored values; nothing here derives one
        /// from the others.
        /// </summary>
        public decimal Amount { get; set; }
        public decimal ExchangeRate { get; set; }
        public decimal SaleInGbp { get; set; }
        public string SalesInvoiceChargeDescription { get; set; }

        public Guid VatCodeId { get; set; }

        /// <summary>
        /// Unlike VatCodeId, this is nullable, so a sale can carry a VAT code with no VAT amount
        /// recorded.
        /// </summary>
        public decimal? VatAmount { get; set; }

        public Guid CreatedBy { get; set; }
        public DateTime CreatedOn { get; set; }
        public Guid? ModifiedBy { get; set; }
        public DateTime? ModifiedOn { get; set; }

        public bool IsDeleted { get; set; }
    }
}
