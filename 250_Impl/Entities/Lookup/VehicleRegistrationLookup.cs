#region CYRETIX.Sequoia.Common.Domain.Impl.Entities.Lookup.VehicleRegistrationLookup.cs

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Lookup
{
  using System;

  using CYRETIX.Sequoia.Common.Domain.Entities;
  using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

  public class VehicleRegistrationLookup : IVehicleRegistrationLookup
  {
    public Guid Id { get; set; }

    public ISequoiaEntity Parent { get; set; }

    /// <summary>
    /// The vehicle registration - e.g. AB12ZYX.
    /// </summary>
    public string Registration { get; set; }

    /// <summary>
    /// A description of the Vehicle.
    /// </summary>
    public string Description { get; set; }
  }
}

#endregion
