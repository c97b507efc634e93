/*
 * Holds one exchange rate record with two validity periods and optional buying and selling rates.
 */
#region CYRETIX.Sequoia.Common.Domain.Impl.Entities.Lookup.JobCostingExchangeRateLookup.cs

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Lookup
{
  using System;

  using CYRETIX.Sequoia.Common.Domain.Entities;
  using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

  public class JobCostingExchangeRateLookup : IJobCostingExchangeRateLookup
  {
    public Guid Id { get; set; }

    public ISequoiaEntity Parent { get; set; }

    public string RateCode { get; set; }

    public string Description { get; set; }

    /// <summary>
    /// CurrencyId and CurrencyCode are stored side by side, and nothing keeps them in step.
    /// </summary>
    public Guid CurrencyId { get; set; }

    public string CurrencyCode { get; set; }

    public DateTime ValidFrom { get; set; }

    public DateTime? ValidTo { get; set; }

    public bool IsDefault { get; set; }

    /// <summary>
    /// A second period, separate from ValidFrom and ValidTo; the class does not require it to lie
    /// inside the first.
    /// </summary>
    public DateTime BuyingSellingValidFrom { get; set; }

    public DateTime? BuyingSellingValidTo { get; set; }

    /// <summary>
    /// Both rates are nullable decimals, so a record may carry either, both or neither.
    /// </summary>
    public decimal? BuyingRate { get; set; }

    public decimal? SellingRate { get; set; }
  }
}

#endregion
