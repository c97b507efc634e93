/*
 * Computes a hash of a favourite declaration item's fields, so that two favourites with equal
 * values get the same number even when their additional code lists are in a different order. It
 * relies on string.GetHashCode, which is not guaranteed to be stable across processes or runtime
 * versions.
 */
namespace CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions.Crm
{
  using System.Linq;

  using CYRETIX.Sequoia.Common.Domain.Entities.Crm;

  public static class CdsDeclarationItemFavouriteExtensions
  {
    public static int GenerateHash(this ICdsDeclarationItemFavourite dataToHash)
    {
      unchecked
      {
        // Starts at 17 and, for each field, multiplies by 23 and adds that field's hash. The
        // unchecked block lets overflow wrap instead of throwing, and field order matters:
        // swapping two fields changes the result.
        var hash = 17;
        hash = (hash * 23) + GenerateHash(dataToHash.CommodityCode);
        hash = (hash * 23) + GenerateHash(dataToHash.CountryOfPreferentialOrigin);
        hash = (hash * 23) + GenerateHash(dataToHash.DestinationCountry);
        hash = (hash * 23) + GenerateHash(dataToHash.DispatchCountry);
        // Trimming makes leading or trailing whitespace in the description irrelevant.
        hash = (hash * 23) + GenerateHash(dataToHash.GoodsDescription?.Trim());
        hash = (hash * 23) + GenerateHash(dataToHash.OriginCountry);
        hash = (hash * 23) + GenerateHash(dataToHash.Preference);
        hash = (hash * 23) + GenerateHash(dataToHash.ProcedureCode);
        if (dataToHash.ProcedureAdditionalCodes != null)
        {
          // Sorting makes the order of the codes irrelevant: B,A and A,B both join to "AB". A null
          // list skips this step, while an empty one mixes in the empty-string hash.
          var orderedProcedureAdditionCodes = dataToHash.ProcedureAdditionalCodes.OrderBy(x => x);
          var procedureAdditionalCodes = string.Join(string.Empty, orderedProcedureAdditionCodes);
          hash = (hash * 23) + GenerateHash(procedureAdditionalCodes);
        }
        if (dataToHash.CommodityAdditionalCodes != null)
        {
          var orderedCommodityAdditionalCodes = dataToHash.CommodityAdditionalCodes.OrderBy(x => x);
          var commodityAdditionalCodes = string.Join(string.Empty, orderedCommodityAdditionalCodes);
          hash = (hash * 23) + GenerateHash(commodityAdditionalCodes);
        }
        return hash;
      }
    }

    /// <summary>
    /// Null is hashed as an empty string, so a null field and an empty one contribute the same
    /// value.
    /// </summary>
    private static int GenerateHash(string value)
    {
      return value != null ? value.GetHashCode() : string.Empty.GetHashCode();
    }
  }
}
