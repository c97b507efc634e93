/*
 * Looks up TemplateType rows by comparing the supplied code with the description column, and
 * returns the query through the IEntityQuery interface.
 */
namespace CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary
{
  #region Start
  using FensaFen.Persistence;
  using FensaFen.Persistence.Rdb;
  #endregion

  public static class TemplateTypeQueries
  {
    public static IEntityQuery GetTemplateTypeByCode(string code)
    {
      return new RdbQuery(typeof (TemplateType), TemplateTypeDataRow.DescriptionEntityColumn, EntityQueryOp.EQ, code);
    }
  }
}
