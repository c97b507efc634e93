/*
 * Describes a sale amount with its status, currency, exchange rate, GBP value and VAT code, linked
 * to a sales invoice and to a transfer batch through IEntityIdentifier.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

namespace CYRETIX.Sequoia.Common.Domain.Entities.JobCosting
{
    public interface ISale : ISequoiaEntity, IUniqueIdentifier
    {
        ISaleStatusLookup SaleStatus { get; set; }
        ICurrencyLookup Currency { get; set; }
        decimal? Amount { get; set; }
        decimal? ExchangeRate { get; set; }
        /// <summary>
        /// SaleInGbp is stored as its own nullable value alongside Amount and ExchangeRate, not
        /// computed from them here.
        /// </summary>
        decimal? SaleInGbp { get; set; }
        IJobCostingVatCodeLookup VatCode { get; set; }
        IEntityIdentifier SalesInvoiceIdentifier { get; set; }

        IEntityIdentifier TransferBatchIdentifier { get; set; }
        string SalesInvoiceChargeDescription { get; set; }
        decimal? VatAmount { get; set; }

        Guid CreatedBy { get; set; }

        DateTime CreatedOn { get; set; }

        Guid? ModifiedBy { get; set; }

        DateTime? ModifiedOn { get; set; }
    }
}
