/*
 * Holds one charge code with its nominal codes, invoice text and a validity period.
 */
#region CYRETIX.Sequoia.Common.Domain.Impl.Entities.Lookup.JobCostingChargeCodeLookup.cs

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Lookup
{
  using System;

  using CYRETIX.Sequoia.Common.Domain.Entities;
  using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

  public class JobCostingChargeCodeLookup : IJobCostingChargeCodeLookup
  {
    public Guid Id { get; set; }

    public ISequoiaEntity Parent { get; set; }

    public string Code { get; set; }

    public string Description { get; set; }

    public string CostNominalCode { get; set; }

    public string SaleNominalCode { get; set; }

    public string InvoiceDescription { get; set; }

    public bool IsExcludedFromProfitLoss { get; set; }

    /// <summary>
    /// ValidFrom cannot be null, so an unset value is DateTime.MinValue, while ValidTo may be null;
    /// nothing here checks that ValidTo falls after ValidFrom.
    /// </summary>
    public DateTime ValidFrom { get; set; }

    public DateTime? ValidTo { get; set; }

    /// <summary>
    /// Nullable, so a charge code can exist with no VAT code attached.
    /// </summary>
    public Guid? VatCodeId { get; set; }
  }
}

#endregion
