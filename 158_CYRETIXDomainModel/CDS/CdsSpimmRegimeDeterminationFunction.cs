/*
 * Decides whether a declaration item falls under a special regime. Its commodity code must be 6 or
 * 8 characters long, and one of its additional procedure codes must be in a fixed list of nine.
 */
namespace CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions.CDS
{
  using System.Linq;

  using CYRETIX.Sequoia.Common.Domain.Entities.Cds;

  public static class CdsSpimmRegimeDeterminationFunction
  {
    public static bool IsSpimmDeclaration(this ICdsDeclarationItem cdsDeclarationItem)
    {
      // A null item, a null code list or no matching code each give null here, which the next line
      // counts as not matched.
      var specialFiscalCode = cdsDeclarationItem?.AdditionalProcedureCodes?.FirstOrDefault(x => SpimmDeclarationIdentieriers.Contains(x.Code))?.Code;
      var specialFiscalCodeIsOk = !string.IsNullOrEmpty(specialFiscalCode);
      return
        ((cdsDeclarationItem?.CommodityCode?.Length == 6) || (cdsDeclarationItem?.CommodityCode?.Length == 8)) && specialFiscalCodeIsOk;
    }

    private static readonly string[] SpimmDeclarationIdentieriers = { "1SG", "1LG", "1EN", "1EL", "61G", "62G", "63G", "71M", "24G" };
  }
}
