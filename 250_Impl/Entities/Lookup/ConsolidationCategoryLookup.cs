/*
 * Holds one consolidation category with a Description and two mode flags.
 */
#region CYRETIX.Sequoia.Common.Domain.Impl.Entities.Lookup.ConsolidationCategoryLookup.cs

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Lookup
{
  using System;

  using CYRETIX.Sequoia.Common.Domain.Entities;
  using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

  public class ConsolidationCategoryLookup : IConsolidationCategoryLookup
  {
    public Guid Id { get; set; }

    public ISequoiaEntity Parent { get; set; }

    public string Description { get; set; }

    /// <summary>
    /// IsAir and IsOcean are separate booleans, so a category can set both or neither; both default
    /// to false.
    /// </summary>
    public bool IsAir { get; set; }

    public bool IsOcean { get; set; }
  }
}

#endregion
