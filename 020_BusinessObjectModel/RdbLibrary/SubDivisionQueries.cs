/*
 * Builds SubDivision queries that all compare the sub-division column: against a fixed literal,
 * against a supplied code, or against a declaration sub-type code that must also be allowed for a
 * declaration type.
 */
namespace CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary
{
  #region Start
  using FensaFen.Persistence;
  using FensaFen.Persistence.Rdb;
  #endregion

  public static class SubDivisionQueries
  {
    public static RdbQuery GetImdSubDivisionQuery()
    {
      return new RdbQuery(typeof(SubDivision), SubDivisionDataRow.SubDivisionEntityColumn, EntityQueryOp.EQ, "IMD");
    }

    public static RdbQuery GetSubDivisionbyCode(string code)
    {
      return new RdbQuery(typeof(SubDivision), SubDivisionDataRow.SubDivisionEntityColumn, EntityQueryOp.EQ, code);
    }

    public static RdbQuery GetValidSubDivisionForDeclaration(string declarationTypeCode, string declarationSubTypeCode)
    {
      RdbQuery query = new RdbQuery(typeof(SubDivision), SubDivisionDataRow.SubDivisionEntityColumn, EntityQueryOp.EQ, declarationSubTypeCode);
      // Walks SubDivision_AllowedSubDivision and then DeclarationType_AllowedSubDivision, so only
      // sub-divisions linked to a declaration type whose code equals declarationTypeCode qualify.
      query.AddSubquery(EntityRelations.SubDivision_AllowedSubDivision).AddSubquery(EntityRelations.DeclarationType_AllowedSubDivision).AddClause(DeclarationTypeDataRow.CodeEntityColumn, EntityQueryOp.EQ, declarationTypeCode);
      return query;
    }
  }
}
