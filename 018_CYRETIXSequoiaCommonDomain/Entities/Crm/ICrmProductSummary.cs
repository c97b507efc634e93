/*
 * Mirrors the product fields, but holds codes, names and descriptions for the customer, supplier,
 * currency, VAT rate and valuation settings where the product holds Guid ids.
 */
namespace CYRETIX.Sequoia.Common.Domain.Entities.Crm
{
  using System;

  public interface ICrmProductSummary : ISequoiaEntity, IUniqueIdentifier
  {
    /// <summary>
    /// No Guid ids are kept here, so a summary on its own cannot be used to find the related
    /// records.
    /// </summary>
    string CustomerShortCode { get; set; }

    string CustomerName { get; set; }

    string SupplierShortCode { get; set; }

    string SupplierName { get; set; }

    string CurrencyCode { get; set; }

    string VatRateCode { get; set; }

    string VatRateDescription { get; set; }

    string ValuationAdjustmentCode { get; set; }

    string ValuationAdjustmentDescription { get; set; }

    string ValuationMethodCode { get; set; }

    string ValuationMethodDescription { get; set; }

    string ProductCode { get; set; }

    string Description { get; set; }

    string CommodityCode { get; set; }

    string CommodityAdditionalCode { get; set; }

    decimal? UnitPrice { get; set; }

    decimal? NetWeight { get; set; }

    decimal? GrossWeight { get; set; }

    decimal? ValuationAdjustmentPercentage { get; set; }

    bool IsActive { get; set; }

    Guid CreatedBy { get; set; }

    DateTime CreatedOn { get; set; }

    Guid? ModifiedBy { get; set; }

    DateTime? ModifiedOn { get; set; }
  }
}
