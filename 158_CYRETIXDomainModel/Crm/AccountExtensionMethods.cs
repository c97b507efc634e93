/*
 * Turns an account, or an existing CDS party, into the party entities used by CDS, CTC and
 * safety-and-security declarations. Each converter creates its entity through the entities
 * provider and copies the EORI and name. It then takes street, city, post code and country from
 * the account's primary address. Text fields are cut to fixed maximum lengths by SafeTrimString,
 * and post codes first lose every character that is not a letter or digit. One overload lets the
 * caller override the name and street limits.
 */
namespace CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions.Crm
{
  using System.Linq;
  using System.Text;

  using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
  using CYRETIX.Sequoia.Common.Domain.Entities.Cds.SafetyAndSecurity;
  using CYRETIX.Sequoia.Common.Domain.Entities.Crm;
  using CYRETIX.Sequoia.Common.Domain.Entities.Ctc;
  using CYRETIX.Sequoia.Common.Domain.Factories;

  public static class AccountExtensionMethods
  {
    /// <summary>
    /// These are character limits for party fields. The post code limit applies after
    /// non-alphanumeric characters are removed.
    /// </summary>
    private const int MaximumCdsPartyNameLength = 70;
    private const int MaximumCdsPartyCityLength = 35;
    private const int MaximumCdsPartyStreetLength = 70;
    private const int MaximumCdsPartyPostCodeLength = 9;

    public static ICdsDeclarationParty ConvertToDeclarationParty(
      this IAccount account,
      IDomainEntitiesProvider domainEntitiesProvider)
    {
      // The account id is passed to the provider here and in ConvertToCtcParty, but not in the
      // safety-and-security converters.
      var declarationParty = domainEntitiesProvider.CreateSequoiaEntity<ICdsDeclarationParty>(account.Id);

      declarationParty.AssociatedAccountId = account.Id;
      declarationParty.IdentificationNumber = account.Eori;
      declarationParty.Name = SafeTrimString(account.Name, MaximumCdsPartyNameLength);
      // First throws InvalidOperationException when no address is marked primary. If several are
      // marked, the first one in the list is used.
      var primaryAddress = account.Addresses.First(x => x.IsPrimaryAddress);
      declarationParty.City = SafeTrimString(primaryAddress.City, MaximumCdsPartyCityLength);
      declarationParty.Street = SafeTrimString(primaryAddress.Street1, MaximumCdsPartyStreetLength);
      // The post code is set only when present, so a null or empty one leaves the entity's
      // default. For example, "AB12 3CD" becomes "AB123CD", seven characters, within the limit of
      // 9.
      if (!string.IsNullOrEmpty(primaryAddress.PostCode))
        declarationParty.PostCode = SafeTrimString(RemoveNonAlphaNumericCharacters(primaryAddress.PostCode), MaximumCdsPartyPostCodeLength);
      declarationParty.Country = primaryAddress.CountryCode;


      return declarationParty;
    }

    /// <summary>
    /// Same mapping as the overload above, except that the name and street limits can come from
    /// partyFieldLengthArgs. City and post code keep their fixed limits.
    /// </summary>
    public static ICdsDeclarationParty ConvertToDeclarationParty(
      this IAccount account,
      IDomainEntitiesProvider domainEntitiesProvider,
      CdsPartyFieldLengthArgs partyFieldLengthArgs)
    {
      var declarationParty = domainEntitiesProvider.CreateSequoiaEntity<ICdsDeclarationParty>(account.Id);

      declarationParty.AssociatedAccountId = account.Id;
      declarationParty.IdentificationNumber = account.Eori;
      // A custom limit is used only when the args object is non-null and the value is set and not
      // zero. With NameLength 35, a 50-character name keeps its first 35 characters; with null or
      // 0 it falls back to 70.
      if (partyFieldLengthArgs == null || !partyFieldLengthArgs.NameLength.HasValue || partyFieldLengthArgs.NameLength == 0)
        declarationParty.Name = SafeTrimString(account.Name, MaximumCdsPartyNameLength);
      else
        declarationParty.Name = SafeTrimString(account.Name, partyFieldLengthArgs.NameLength.Value);

      var primaryAddress = account.Addresses.First(x => x.IsPrimaryAddress);
      declarationParty.City = SafeTrimString(primaryAddress.City, MaximumCdsPartyCityLength);
      if (partyFieldLengthArgs == null || !partyFieldLengthArgs.StreetLength.HasValue || partyFieldLengthArgs.StreetLength == 0)
        declarationParty.Street = SafeTrimString(primaryAddress.Street1, MaximumCdsPartyStreetLength);
      else
        declarationParty.Street = SafeTrimString(primaryAddress.Street1, partyFieldLengthArgs.StreetLength.Value);

      if (!string.IsNullOrEmpty(primaryAddress.PostCode))
        declarationParty.PostCode = SafeTrimString(RemoveNonAlphaNumericCharacters(primaryAddress.PostCode), MaximumCdsPartyPostCodeLength);
      declarationParty.Country = primaryAddress.CountryCode;

      return declarationParty;
    }

    /// <summary>
    /// The CTC party also gets the short code, and its EORI goes into TradersIdentityNumber. No
    /// associated account id is set.
    /// </summary>
    public static ICtcParty ConvertToCtcParty(this IAccount account, IDomainEntitiesProvider domainEntitiesProvider)
    {
      var ctcParty = domainEntitiesProvider.CreateSequoiaEntity<ICtcParty>(account.Id);
      ctcParty.TradersIdentityNumber = account.Eori;
      ctcParty.Name = SafeTrimString(account.Name, MaximumCdsPartyNameLength);
      ctcParty.ShortCode = account.ShortCode;

      var primaryAddress = account.Addresses.First(x => x.IsPrimaryAddress);
      ctcParty.City = SafeTrimString(primaryAddress.City, MaximumCdsPartyCityLength);
      ctcParty.Street = SafeTrimString(primaryAddress.Street1, MaximumCdsPartyStreetLength);
      if (!string.IsNullOrEmpty(primaryAddress.PostCode))
        ctcParty.PostCode = SafeTrimString(RemoveNonAlphaNumericCharacters(primaryAddress.PostCode), MaximumCdsPartyPostCodeLength);
      ctcParty.Country = primaryAddress.CountryCode;

      return ctcParty;
    }

    /// <summary>
    /// Uses the same fields and limits as the CDS conversion, plus the short code.
    /// </summary>
    public static ISafetyAndSecurityParty ConvertToSafetyAndSecurityDeclarationParty(this IAccount account, IDomainEntitiesProvider domainEntitiesProvider)
    {
      var declarationParty = domainEntitiesProvider.CreateSequoiaEntity<ISafetyAndSecurityParty>();

      declarationParty.AssociatedAccountId = account.Id;
      declarationParty.IdentificationNumber = account.Eori;
      declarationParty.ShortCode = account.ShortCode;
      declarationParty.Name = SafeTrimString(account.Name, MaximumCdsPartyNameLength);

      var primaryAddress = account.Addresses.First(x => x.IsPrimaryAddress);
      declarationParty.Street = SafeTrimString(primaryAddress.Street1, MaximumCdsPartyStreetLength);
      declarationParty.City = SafeTrimString(primaryAddress.City, MaximumCdsPartyCityLength);
      if (!string.IsNullOrEmpty(primaryAddress.PostCode))
        declarationParty.PostCode = SafeTrimString(RemoveNonAlphaNumericCharacters(primaryAddress.PostCode), MaximumCdsPartyPostCodeLength);
      declarationParty.Country = primaryAddress.CountryCode;

      return declarationParty;
    }

    /// <summary>
    /// Applies the default limits and the post code cleanup again to a CDS party's values. A party
    /// built with a longer custom name or street limit is cut back to 70 characters here.
    /// </summary>
    public static ISafetyAndSecurityParty ConvertToSafetyAndSecurityDeclarationParty(this ICdsDeclarationParty cdsParty, IDomainEntitiesProvider domainEntitiesProvider)
    {
      var securityParty = domainEntitiesProvider.CreateSequoiaEntity<ISafetyAndSecurityParty>();
      securityParty.AssociatedAccountId = cdsParty.AssociatedAccountId;
      securityParty.IdentificationNumber = cdsParty.IdentificationNumber;
      securityParty.Name = SafeTrimString(cdsParty.Name, MaximumCdsPartyNameLength);
      securityParty.Street = SafeTrimString(cdsParty.Street, MaximumCdsPartyStreetLength);
      securityParty.City = SafeTrimString(cdsParty.City, MaximumCdsPartyCityLength);
      if (!string.IsNullOrEmpty(cdsParty.PostCode))
        securityParty.PostCode = SafeTrimString(RemoveNonAlphaNumericCharacters(cdsParty.PostCode), MaximumCdsPartyPostCodeLength);
      securityParty.Country = cdsParty.Country;
      return securityParty;
    }

    /// <summary>
    /// Keeps only the characters for which char.IsLetterOrDigit is true, which includes non-ASCII
    /// letters and digits. Callers check for null or empty first, because foreach over null would
    /// throw.
    /// </summary>
    private static string RemoveNonAlphaNumericCharacters(string stringToManipulate)
    {
      var sb = new StringBuilder();
      foreach (var c in stringToManipulate)
        if (char.IsLetterOrDigit(c))
          sb.Append(c);

      return sb.ToString();
    }
    
    /// <summary>
    /// Null or empty input is returned as it is; otherwise the string is cut to at most
    /// lengthToTrim characters. A 70-character name with limit 70 goes through Substring(0, 70) and
    /// comes back unchanged, while a 75-character one loses its last 5.
    /// </summary>
    private static string SafeTrimString(string stringToTrim, int lengthToTrim)
    {
      if (string.IsNullOrEmpty(stringToTrim))
        return stringToTrim;

      if (stringToTrim.Length < lengthToTrim)
        return stringToTrim;

      return stringToTrim.Substring(0, lengthToTrim);
    }
  }
}
