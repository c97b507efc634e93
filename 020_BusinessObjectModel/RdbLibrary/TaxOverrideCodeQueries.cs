/*
 * Provides TaxOverrideCode queries: one with no clause, which returns every row, and one that
 * matches the code column against a supplied value.
 */
namespace CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary
{
  #region Start
  using FensaFen.Persistence;
  using FensaFen.Persistence.Rdb;
  #endregion

  public static class TaxOverrideCodeQueries
  {
    public static RdbQuery TaxOverrideCodeLookupQuery()
    {
      return new RdbQuery(typeof(TaxOverrideCode));
    }

    public static RdbQuery TaxOverrideByCode(string code)
    {
      return new RdbQuery(typeof (TaxOverrideCode), TaxOverrideCodeDataRow.CodeEntityColumn, EntityQueryOp.EQ, code);
    }
  }
}
