/*
 * Builds TaxPaymentMethod queries: two filter on a boolean flag being true, splitting methods into
 * import and export lists, and one matches the Code property exactly.
 */
namespace CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary
{
  #region Start

  using FensaFen.Persistence;
  using FensaFen.Persistence.Rdb;

  #endregion

  public static class TaxPaymentMethodQueries
  {
    public static RdbQuery ImportTaxPaymentMethodLookupQuery()
    {
      // Each flag query tests only its own flag, so a method marked both import and export appears
      // in both lookups.
      return new RdbQuery(typeof(TaxPaymentMethod), EntityPropertyDescriptors.TaxPaymentMethod.IsImport.Name, EntityQueryOp.EQ, true);
    }

    public static RdbQuery ExportTaxPaymentMethodLookupQuery()
    {
      return new RdbQuery(typeof(TaxPaymentMethod), EntityPropertyDescriptors.TaxPaymentMethod.IsExport.Name, EntityQueryOp.EQ, true);
    }

    public static RdbQuery TaxPaymentMethodByCode(string paymentMethod)
    {
      return new RdbQuery(typeof(TaxPaymentMethod), EntityPropertyDescriptors.TaxPaymentMethod.Code.Name,
                          EntityQueryOp.EQ, paymentMethod);
    }

  }
}
