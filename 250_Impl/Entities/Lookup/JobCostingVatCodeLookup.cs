/*
 * Holds one VAT code with its Description, an accounts code and a validity period.
 */
#region CYRETIX.Sequoia.Common.Domain.Impl.Entities.Lookup.JobCostingVatCodeLookup.cs

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Lookup
{
  using System;

  using CYRETIX.Sequoia.Common.Domain.Entities;
  using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

  public class JobCostingVatCodeLookup : IJobCostingVatCodeLookup
  {
    public Guid Id { get; set; }

    public ISequoiaEntity Parent { get; set; }

    public string Code { get; set; }

    public string Description { get; set; }

    public string AccountsCode { get; set; }

    /// <summary>
    /// ValidFrom is required by its type, ValidTo is optional, and the class does not compare them,
    /// so an end before the start is accepted.
    /// </summary>
    public DateTime ValidFrom { get; set; }

    public DateTime? ValidTo { get; set; }
  }
}

#endregion
