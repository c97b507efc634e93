/*
 * Holds one measure type as a Code plus Description, with no behaviour beyond storing them.
 */
#region CYRETIX.Sequoia.Common.Domain.Impl.Entities.Lookup.CpcMeasureTypeLookup.cs

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Lookup
{
  using System;

  using CYRETIX.Sequoia.Common.Domain.Entities;
  using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

  /// <summary>
  ///   The measure class.
  /// </summary>
  public class CpcMeasureTypeLookup : ICpcMeasureTypeLookup
  {
    public Guid Id { get; set; }

    public ISequoiaEntity Parent { get; set; }

    public string Code { get; set; }

    public string Description { get; set; }
  }
}

#endregion
