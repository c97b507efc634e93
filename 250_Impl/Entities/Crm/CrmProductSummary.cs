/*
 * Flattened, display-ready counterpart of CrmProduct. Where the product holds Guid keys for
 * customer, supplier, currency, VAT rate and valuation entries, this type holds their codes, names
 * and descriptions as strings. It also carries the same product, price, weight, status and audit
 * fields, and has no logic of its own.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Crm;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Crm
{
    public class CrmProductSummary : ICrmProductSummary
    {
        public Guid Id { get; set; }
        public ISequoiaEntity Parent { get; set; }
        /// <summary>
        /// These strings take the place of the product's Guid references. Nothing in this class
        /// fills them, so each stays null until it is set.
        /// </summary>
        public string CustomerShortCode { get; set; }        
        public string CustomerName { get; set; }
        public string SupplierShortCode { get; set; }        
        public string SupplierName { get; set; }        
        public string CurrencyCode { get; set; }
        public string VatRateCode { get; set; }
        public string VatRateDescription { get; set; }
        public string ValuationAdjustmentCode { get; set; }
        public string ValuationAdjustmentDescription { get; set; }
        public string ValuationMethodCode { get; set; }
        public string ValuationMethodDescription { get; set; }
        public string ProductCode { get; set; }
        public string Description { get; set; }
        public string CommodityCode { get; set; }
        public string CommodityAdditionalCode { get; set; }
        /// <summary>
        /// Nullable decimals, matching CrmProduct, so an unset price or weight is not read as zero.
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
