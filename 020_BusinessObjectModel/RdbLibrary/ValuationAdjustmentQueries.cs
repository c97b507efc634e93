/*
 * Builds persistence queries over ValuationAdjustment entities, either unfiltered or filtered by
 * code.
 */
namespace CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary
{
  #region Start

  using FensaFen.Persistence;
  using FensaFen.Persistence.Rdb;

  #endregion

  public static class ValuationAdjustmentQueries
  {
    public static RdbQuery GetValuationAdjustments()
    {
      // Given only the entity type, the query has no filter condition.
      return new RdbQuery(typeof(ValuationAdjustment));
    }

    public static RdbQuery GetValuationAdjustmentByCode(string valueToQuery)
    {
      // Names the Code property through its descriptor and matches values equal to valueToQuery.
      return new RdbQuery(typeof(ValuationAdjustment), EntityPropertyDescriptors.ValuationAdjustment.Code.Name,
                          EntityQueryOp.EQ, valueToQuery);
    }
  }
}
