/*
 * Holds one account record as a flat set of settable properties with no logic or validation, so
 * each value is just what the loader or caller last assigned. Strings left unset stay null and
 * flags stay false.
 */
#region CYRETIX.Sequoia.Common.Domain.Impl.Entities.Lookup.AccountLookup.cs

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Lookup
{
  using System;

  using CYRETIX.Sequoia.Common.Domain.Entities;
  using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

  public class AccountLookup : IAccountLookup
  {
    public Guid Id { get; set; }

    /// <summary>
    /// Typed as the shared entity interface, so any entity may be assigned; nothing here checks it
    /// or ties it to Id.
    /// </summary>
    public ISequoiaEntity Parent { get; set; }

    public string ShortCode { get; set; }

    public string AccountNumber { get; set; }

    public string Name { get; set; }

    public string Eori { get; set; }

    public bool IsActive { get; set; }

    public bool IsCfspAuthorised { get; set; }

    public string Street { get; set; }

    public string Street2 { get; set; }

    public string Street3 { get; set; }

    public string City { get; set; }

    public string State { get; set; }

    public string PostCode { get; set; }

    /// <summary>
    /// Code and name are stored separately, and nothing in the class keeps them consistent with
    /// each other.
    /// </summary>
    public string CountryCode { get; set; }

    public string CountryName { get; set; }

    public bool RequiresFsd { get; set; }

    public bool IsInvoicee { get; set; }
    
    public string DefaultCurrencyCode { get; set; }

    public string ExternalId { get; set; }

    public bool IsCdsCfspAuthorised { get; set; }

    public bool HasCdsBranchReferences { get; set; }

    public string Telephone { get; set; }

    public string Email { get; set; }

    public string SecondaryEori { get; set; }
  }
}

#endregion
