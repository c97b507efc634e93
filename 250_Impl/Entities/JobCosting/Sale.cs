/*
 * Records one sale: status, currency, amount, exchange rate, a GBP value, VAT code and amount, a
 * charge description, links to a sales invoice and a transfer batch, and audit fields. The class
 * only stores values and computes nothing.
 */
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.JobCosting;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Events;
using System;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.JobCosting
{
    public class Sale : ISale
    {
        #region ISequoiaEntity

        public Guid Id { get; set; }

        public ISequoiaEntity Parent { get; set; }

        #endregion

        #region ISale

        #region Properties

        public ISaleStatusLookup SaleStatus { get; set; }

        public ICurrencyLookup Currency { get; set; }

        /// <summary>
        /// Amount, ExchangeRate, SaleInGbp and VatAmount are nullable decimals, so null means not
        /// set and is distinct from zero.
        /// </summary>
        public decimal? Amount { get; set; }

        public decimal? ExchangeRate { get; set; }

        /// <summary>
        /// SaleInGbp is stored, not computed from Amount and ExchangeRate, so a change to either
        /// leaves it as it was unless a caller updates it.
        /// </summary>
        public decimal? SaleInGbp { get; set; }

        public IJobCostingVatCodeLookup VatCode { get; set; }

        /// <summary>
        /// SalesInvoiceIdentifier and TransferBatchIdentifier are references that stay null until
        /// assigned.
        /// </summary>
        public IEntityIdentifier SalesInvoiceIdentifier { get; set; }

        public IEntityIdentifier TransferBatchIdentifier { get; set; }

        public string SalesInvoiceChargeDescription { get; set; }

        public decimal? VatAmount { get; set; }

        public Guid CreatedBy { get; set; }

        public DateTime CreatedOn { get; set; }

        /// <summary>
        /// CreatedBy and CreatedOn are non-nullable, while ModifiedBy and ModifiedOn are nullable
        /// and can stay null.
        /// </summary>
        public Guid? ModifiedBy { get; set; }

        public DateTime? ModifiedOn { get; set; }
        #endregion

        #endregion
    }
}
