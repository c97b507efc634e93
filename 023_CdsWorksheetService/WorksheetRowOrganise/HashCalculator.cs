/*
 * Computes integer fingerprints of customs worksheet rows and declaration items so the two can be
 * compared. Both public methods fold the same sequence of fields into one accumulator with the
 * 17/23 multiply-and-add scheme, so a row and an item holding equal values yield equal hashes.
 * Additional commodity and procedure codes are sorted before hashing, so their order in the
 * collection does not matter. Declaration items with no content short-circuit to 0 via
 * IsDeclarationItemEmpty.
 */
using System.Linq;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Entities.CdsWorksheet;

namespace CYRETIX.Sequoia.CdsWorksheetService.WorksheetRowOrganise
{
  public class HashCalculator
  {
    /// <summary>
    /// Field order here must stay aligned with GetDeclarationItemHash, otherwise matching rows and
    /// items stop producing equal hashes.
    /// </summary>
    public int GetWorksheetRowHash(ICdsWorksheetRow row)
    {
      // Each step is hash * 23 + fieldHash. After the first field this gives 17 * 23 + h = 391 +
      // h, and any overflow wraps in an unchecked context.
      var hash = 17;

      hash = hash * 23 + GenerateHash(row.CommodityCode);

      // Sorting by Code means codes {B, A} and {A, B} give the same hash. Duplicate codes are each
      // hashed, so they change the result.
      foreach (string code in row.CommodityAdditionalCodes.OrderBy(x => x.Code).Select(x => x.Code))
      {
        hash = hash * 23 + GenerateHash(code);
      }

      hash = hash * 23 + GenerateHash(row.ProcedureCode);

      foreach (string code in row.AdditionalProcedureCodes.OrderBy(x => x.Code).Select(x => x.Code))
      {
        hash = hash * 23 + GenerateHash(code);
      }

      // OriginCountry and Currency are paired with the item's CountryOfOrigin and
      // ItemPriceCurrency at the same positions.
      hash = hash * 23 + GenerateHash(row.OriginCountry);
      hash = hash * 23 + GenerateHash(row.CountryPreferentialOrigin);
      hash = hash * 23 + GenerateHash(row.Preference);
      hash = hash * 23 + GenerateHash(row.Quota);
      hash = hash * 23 + GenerateHash(row.Currency);
      hash = hash * 23 + GenerateHash(row.ValuationMethod);
      hash = hash * 23 + GenerateHash(row.ValuationIndicators);
      hash = hash * 23 + GenerateHash(row.DispatchCountry);
      hash = hash * 23 + GenerateHash(row.NatureOfTransaction);
      // A missing party yields null, which GenerateHash treats like an empty string.
      hash = hash * 23 + GenerateHash(row.Consignor?.IdentificationNumber);
      hash = hash * 23 + GenerateHash(row.Consignor?.Name);
      hash = hash * 23 + GenerateHash(row.Consignee?.IdentificationNumber);
      hash = hash * 23 + GenerateHash(row.Consignee?.Name);
      hash = hash * 23 + GenerateHash(row.Exporter?.IdentificationNumber);
      hash = hash * 23 + GenerateHash(row.Exporter?.Name);
      hash = hash * 23 + GenerateHash(row.Seller?.IdentificationNumber);
      hash = hash * 23 + GenerateHash(row.Seller?.Name);
      hash = hash * 23 + GenerateHash(row.Buyer?.IdentificationNumber);
      hash = hash * 23 + GenerateHash(row.Buyer?.Name);
     
      return hash;
    }

    public int GetDeclarationItemHash(ICdsDeclarationItem item)
    {
      // Only items are mapped to 0 when blank. An all-empty row is still hashed in full.
      if(IsDeclarationItemEmpty(item))
        return 0;

      var hash = 17;

      hash = hash * 23 + GenerateHash(item.CommodityCode);

      foreach (string code in item.CommodityAdditionalCodes.OrderBy(x => x.Code).Select(x => x.Code))
      {
        hash = hash * 23 + GenerateHash(code);
      }

      hash = hash * 23 + GenerateHash(item.ProcedureCode);

      foreach (string code in item.AdditionalProcedureCodes.OrderBy(x => x.Code).Select(x => x.Code))
      {
        hash = hash * 23 + GenerateHash(code);
      }

      hash = hash * 23 + GenerateHash(item.CountryOfOrigin);
      hash = hash * 23 + GenerateHash(item.CountryPreferentialOrigin);
      hash = hash * 23 + GenerateHash(item.Preference);
      hash = hash * 23 + GenerateHash(item.Quota);
      hash = hash * 23 + GenerateHash(item.ItemPriceCurrency);
      hash = hash * 23 + GenerateHash(item.ValuationMethod);
      hash = hash * 23 + GenerateHash(item.ValuationIndicators);
      hash = hash * 23 + GenerateHash(item.DispatchCountry);
      hash = hash * 23 + GenerateHash(item.NatureOfTransaction);
      hash = hash * 23 + GenerateHash(item.Consignor?.IdentificationNumber);
      hash = hash * 23 + GenerateHash(item.Consignor?.Name);
      hash = hash * 23 + GenerateHash(item.Consignee?.IdentificationNumber);
      hash = hash * 23 + GenerateHash(item.Consignee?.Name);
      hash = hash * 23 + GenerateHash(item.Exporter?.IdentificationNumber);
      hash = hash * 23 + GenerateHash(item.Exporter?.Name);
      hash = hash * 23 + GenerateHash(item.Seller?.IdentificationNumber);
      hash = hash * 23 + GenerateHash(item.Seller?.Name);
      hash = hash * 23 + GenerateHash(item.Buyer?.IdentificationNumber);
      hash = hash * 23 + GenerateHash(item.Buyer?.Name);

      return hash;
    }

    /// <summary>
    /// An item counts as empty only when every code and every listed field is null or empty. A
    /// missing party contributes null values and so counts as empty.
    /// </summary>
    private bool IsDeclarationItemEmpty(ICdsDeclarationItem item)
    {
      // Code entries whose Code is null or empty are ignored, so an item holding only blank code
      // entries is still empty.
      if(item.CommodityAdditionalCodes.Any(x => !string.IsNullOrEmpty(x.Code)))
        return false;

      if(item.AdditionalProcedureCodes.Any(x => !string.IsNullOrEmpty(x.Code)))
        return false;

      if(new [] {
        item.CommodityCode,
        item.ProcedureCode,
        item.CountryOfOrigin,
        item.CountryPreferentialOrigin,
        item.Preference,
        item.Quota,
        item.ItemPriceCurrency,
        item.ValuationMethod,
        item.ValuationIndicators,
        item.DispatchCountry,
        item.NatureOfTransaction,
        item.Exporter?.IdentificationNumber,
        item.Exporter?.Name,
        item.Seller?.IdentificationNumber,
        item.Seller?.Name,
        item.Buyer?.IdentificationNumber,
        item.Buyer?.Name,
        item.Consignee?.IdentificationNumber,
        item.Consignee?.Name,
        item.Consignor?.IdentificationNumber,
        item.Consignor?.Name
        }.All(string.IsNullOrEmpty))
        return true;

      return false;
    }

    /// <summary>
    /// Null and empty strings hash identically, so a null field and an empty field do not change
    /// the result differently.
    /// </summary>
    private int GenerateHash(string value)
    {
      if (value == null)
        return string.Empty.GetHashCode();

      return value.GetHashCode();
    }
  }
}
