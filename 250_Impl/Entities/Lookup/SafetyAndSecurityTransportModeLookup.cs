/*
 * Holds one transport mode as a number plus Description.
 */
#region CYRETIX.Sequoia.Common.Domain.Impl.Entities.Lookup.SafetyAndSecurityTransportModeLookup.cs

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Lookup
{
  using System;

  using CYRETIX.Sequoia.Common.Domain.Entities;
  using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

  public class SafetyAndSecurityTransportModeLookup : ISafetyAndSecurityTransportModeLookup
  {
    public Guid Id { get; set; }

    public ISequoiaEntity Parent { get; set; }

    /// <summary>
    /// Mode is an int rather than a string code, so an unset row reads as 0.
    /// </summary>
    public int Mode { get; set; }

    public string Description { get; set; }
  }
}

#endregion
