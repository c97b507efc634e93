/*
 * Holds one supervising office with its country, name and a short address.
 */
#region CYRETIX.Sequoia.Common.Domain.Impl.Entities.Lookup.QuasalixSupervisingOffice.cs

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Lookup
{
  using System;

  using CYRETIX.Sequoia.Common.Domain.Entities;
  using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

  public class QuasalixSupervisingOffice : IQuasalixSupervisingOfficeLookup
  {
    public Guid Id { get; set; }

    public ISequoiaEntity Parent { get; set; }

    /// <summary>
    /// Each row holds its own flag, and nothing in this class stops several rows from being marked
    /// default.
    /// </summary>
    public bool IsDefault { get; set; }

    public string CountryIsoCode { get; set; }

    public string Name { get; set; }

    public string Street { get; set; }

    public string City { get; set; }

    public string PostCode { get; set; }
  }
}

#endregion
