/*
 * Builds TaxType queries that pick import or export types by their boolean flags, plus an exact
 * lookup by code.
 */
namespace CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary
{
  #region Start
  using FensaFen.Persistence;
  using FensaFen.Persistence.Rdb;
  #endregion

  public static class TaxTypeQueries
  {
    public static RdbQuery ImportTaxTypeLookupQuery()
    {
      // Each flag query tests only its own flag, so a type marked both import and export is
      // returned by both lookups.
      return new RdbQuery(typeof(TaxType), EntityPropertyDescriptors.TaxType.IsImport.Name, EntityQueryOp.EQ, true);
    }

    public static RdbQuery ExportTaxTypeLookupQuery()
    {
      return new RdbQuery(typeof(TaxType), EntityPropertyDescriptors.TaxType.IsExport.Name, EntityQueryOp.EQ, true);
    }

    public static RdbQuery TaxTypeByCode(string taxType)
    {
      return new RdbQuery(typeof(TaxType), EntityPropertyDescriptors.TaxOverrideCode.Code.Name,
                          EntityQueryOp.EQ, taxType);
    }

  }
}
