/*
 * Product record made only of auto-properties. It refers to customer, supplier, currency, VAT rate
 * and valuation entries by Guid key rather than by object, and keeps price, weight and audit
 * fields.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Crm;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Crm
{
    public class CrmProduct : ICrmProduct
    {
        public Guid Id { get; set; }
        public ISequoiaEntity Parent { get; set; }
        /// <summary>
        /// CustomerId is a non-nullable Guid, so an unset one is Guid.Empty. The other references
        /// are nullable and can be null.
        /// </summary>
        public Guid CustomerId { get; set; }
        public Guid? SupplierId { get; set; }
        public Guid? CurrencyId { get; set; }
        public Guid? VatRateId { get; set; }
        public Guid? ValuationAdjustmentId { get; set; }
        public Guid? ValuationMethodId { get; set; }
        public string ProductCode { get; set; }
        public string Description { get; set; }
        public string CommodityCode { get; set; }
        public string CommodityAdditionalCode { get; set; }
        /// <summary>
        /// Price, weights and the valuation adjustment percentage are nullable decimals, so an
        /// unset value stays distinct from zero.
        /// </summary>
        public decimal? UnitPrice { get; set; }
        public decimal? NetWeight { get; set; }
        public decimal? GrossWeight { get; set; }
        public bool IsActive { get; set; }
        public Guid CreatedBy { get; set; }
        public DateTime CreatedOn { get; set; }
        public Guid? ModifiedBy { get; set; }
        public DateTime? ModifiedOn { get; set; }
        public decimal? ValuationAdjustmentPercentage { get; set; }
    }

}
