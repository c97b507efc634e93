/*
 * Builds a lookup query that fetches InventoryReturnCode entities whose Code property equals the
 * given string.
 */
namespace CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary
{
  #region Start
  using FensaFen.Persistence;
  using FensaFen.Persistence.Rdb;
  #endregion

  public static class InventoryReturnCodeQueries
  {
    public static RdbQuery GetInventoryReturnCodeByCode(string code)
    {
      return new RdbQuery(typeof(InventoryReturnCode), EntityPropertyDescriptors.InventoryReturnCode.Code.Name, EntityQueryOp.EQ, code);
    }
  }
}
