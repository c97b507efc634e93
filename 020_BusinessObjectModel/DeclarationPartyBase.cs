/*
 * Builds display strings for a declaration party row by reading its fields through
 * IDeclarationParty. If the row is not an IDeclarationParty or is a null entity, both strings are
 * empty. GetKeyInformation, also exposed as KeyInformation, joins the short code, the traders
 * identity number and the name. ToString joins the non-empty address parts with ", ".
 */
using System;
using System.Data;
using System.Linq;
using System.Text;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
  [Serializable]
  public abstract class DeclarationPartyBase : DeclarationPartyBaseDataRow
  {
    protected DeclarationPartyBase(DataRowBuilder pRowBuilder)
      : base(pRowBuilder)
    {
    }

    public string KeyInformation
    {
      get
      {
        return GetKeyInformation();
      }
    }

    public string GetKeyInformation()
    {
      var builder = new StringBuilder();
      var party = this as IDeclarationParty;
      if (party != null && !party.IsNullEntity)
      {
        GetKeyInformationShortCode(party, builder);
        // The returned flag tells the name step whether to put ", " first. For example, short code
        // "AB", number "X1" and name "Co" give "[AB] - X1, Co", while a missing number gives "[AB]
        // - Co".
        bool addedEori = GetKeyInformationEori(party, builder);
        GetKeyInformationName(party, builder, addedEori);
      }
      return builder.ToString();
    }

    private static void GetKeyInformationName(IDeclarationParty party, StringBuilder builder, 
      bool eoriAdded)
    {
      if (string.IsNullOrEmpty(party.Name))
      {
        return;
      }

      if (eoriAdded)
      {
        builder.Append(", ");
      }

      builder.Append(party.Name);
    }

    private static bool GetKeyInformationEori(IDeclarationParty party, StringBuilder builder)
    {
      if (string.IsNullOrEmpty(party.TradersIdentityNumber))
      {
        return false;
      }

      builder.Append(party.TradersIdentityNumber);
      return true;
    }

    private static void GetKeyInformationShortCode(IDeclarationParty party, StringBuilder builder)
    {
      if (string.IsNullOrEmpty(party.ShortCode))
      {
        return;
      }

      builder.Append("[");
      builder.Append(party.ShortCode);
      // The "] - " separator is written even when nothing follows, so a party with only a short
      // code yields "[AB] - ".
      builder.Append("] - ");
    }

    public override string ToString()
    {
      var party = this as IDeclarationParty;
      if (party == null || party.IsNullEntity )
      {
        return string.Empty;
      }

      var addressBuilder = new StringBuilder();
      BuildAddressString(addressBuilder, party.Street);
      BuildAddressString(addressBuilder, party.City);
      BuildAddressString(addressBuilder, party.PostCode);
      BuildAddressString(addressBuilder, party.Country.CountryName);

      var address = addressBuilder.ToString();
      // Every present component ends with ", ", so cutting the last two characters drops the final
      // separator: "Main St, Paris, " becomes "Main St, Paris".
      return address.Length > 0 ? address.Substring(0, address.Length - 2) : string.Empty;
    }

    private static void BuildAddressString(StringBuilder builder, string addressComponent)
    {
      if (string.IsNullOrEmpty(addressComponent))
      {
        builder.Append(string.Empty);
        return;
      }

      builder.Append(addressComponent);
      builder.Append(", ");
    }
  }
}
