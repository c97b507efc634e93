/*
 * Plain property holder for an actual cost, exposed through IActualCostData, with no logic of its
 * own.
 */
using System;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;

namespace CYRETIX.Sequoia.DataProviders.JobCosting.PetaPoco.Domain
{
    internal class ActualCostData : IActualCostData
    {
        public Guid ActualCostId { get; set; }

        public Guid ActualCostStatusId { get; set; }
        /// <summary>
        /// PurchaseInvoiceId and TransferBatchId are nullable, so a cost can exist without either
        /// one set.
        /// </summary>
        public Guid? PurchaseInvoiceId { get; set; }

        public Guid AccrualId { get; set; }
        public Guid CurrencyId { get; set; }
        public Guid VatCodeId { get; set; }
        public Guid? TransferBatchId { get; set; }

        public decimal Amount { get; set; }
        public decimal VatAmount { get; set; }
        public decimal GbpAmount { get; set; }
    }
}
