/*
 * Holds one prefix row, keeping the prefix itself in Value with a Description.
 */
#region CYRETIX.Sequoia.Common.Domain.Impl.Entities.Lookup.DaNPrefixLookup.cs

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Lookup
{
  using System;

  using CYRETIX.Sequoia.Common.Domain.Entities;
  using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

  public class DanPrefixLookup : IDanPrefixLookup
  {
    public Guid Id { get; set; }

    public ISequoiaEntity Parent { get; set; }

    /// <summary>
    /// Value is a free string; nothing here limits its length or characters.
    /// </summary>
    public string Value { get; set; }

    public string Description { get; set; }
  }
}

#endregion
