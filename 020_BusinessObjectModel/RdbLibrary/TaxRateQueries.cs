/*
 * Provides TaxRate queries: an unfiltered one that returns every rate, and one that matches the
 * Code property against the supplied string.
 */
namespace CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary
{
  #region Start

  using FensaFen.Persistence;
  using FensaFen.Persistence.Rdb;

  #endregion

  public static class TaxRateQueries
  {
    public static RdbQuery TaxRateLookupQuery()
    {
      return new RdbQuery(typeof(TaxRate));
    }

    public static RdbQuery TaxRateByCode(string taxRate)
    {
      return new RdbQuery(typeof(TaxRate), EntityPropertyDescriptors.TaxRate.Code.Name,
                          EntityQueryOp.EQ, taxRate);
    }
  }
}
