/*
 * Pairs a Code with a Description as one relief-allowed row; both are plain settable strings with
 * no length or format check.
 */
#region CYRETIX.Sequoia.Common.Domain.Impl.Entities.Lookup.CpcMeasureReliefAllowedLookup.cs

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Lookup
{
  using System;

  using CYRETIX.Sequoia.Common.Domain.Entities;
  using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

  /// <summary>
  ///   The cpc measure relief allowed lookup.
  /// </summary>
  public class CpcMeasureReliefAllowedLookup : ICpcMeasureReliefAllowedLookup
  {
    public Guid Id { get; set; }

    public ISequoiaEntity Parent { get; set; }

    /// <summary>
    /// Code and Description are unrelated in this class, so either can be changed without the
    /// other.
    /// </summary>
    public string Code { get; set; }

    public string Description { get; set; }
  }
}

#endregion
