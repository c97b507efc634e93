/*
 * Describes a product tied to a required CustomerId. It refers to supplier, currency, VAT rate and
 * valuation settings by optional Guid ids, and adds prices, weights and audit fields.
 */
namespace CYRETIX.Sequoia.Common.Domain.Entities.Crm
{
  using System;

  public interface ICrmProduct : ISequoiaEntity, IUniqueIdentifier
  {
    Guid CustomerId { get; set; }

    Guid? SupplierId { get; set; }

    Guid? CurrencyId { get; set; }

    Guid? VatRateId { get; set; }

    Guid? ValuationAdjustmentId { get; set; }

    Guid? ValuationMethodId { get; set; }

    string ProductCode { get; set; }

    string Description { get; set; }

    string CommodityCode { get; set; }

    string CommodityAdditionalCode { get; set; }

    /// <summary>
    /// Price and weights are nullable decimals, so missing values read as null, not zero.
    /// </summary>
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
