/*
 * Builds queries for UnassignedDeclaration rows that suit a job type, optionally narrowed by
 * badge. The one-argument overload adds spans from each declaration to its type, status, SAD
 * header, parties, responses and entry route. It then filters by transport mode and by the job
 * type's import and export flags. The badge overload calls it and appends badge clauses to the
 * same query.
 */
namespace CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary
{
  #region Start

  using System;
  using System.Linq;
  using FensaFen.Persistence;
  using FensaFen.Persistence.Rdb;

  #endregion

  public static class UnassignedDeclarationQueries
  {
    public static RdbQuery GetUnassignedDeclarationsByJobType(JobType jobType)
    {
      var query = new RdbQuery(typeof(UnassignedDeclaration));

      // Every span path starts at UnassignedDeclaration_Declaration, and the longer paths reach
      // the consignee and consignor party types through SadHeader_SadHeaderParty.
      query
        .AddSpan(EntityRelations.UnassignedDeclaration_Declaration, EntityRelations.DeclarationType_Declaration);
      query
        .AddSpan(EntityRelations.UnassignedDeclaration_Declaration, EntityRelations.Declaration_DeclarationStatus);
      query
        .AddSpan(EntityRelations.UnassignedDeclaration_Declaration
                 , EntityRelations.Declaration_SadHeader
                 );
      query.AddSpan(EntityRelations.UnassignedDeclaration_Declaration,
                    EntityRelations.Declaration_SadHeader,
                    EntityRelations.SadHeader_SadHeaderParty,
                    EntityRelations.ConsigneeParty_SadHeaderParty,
                    EntityRelations.PartyType_ConsigneeParty);
      query.AddSpan(EntityRelations.UnassignedDeclaration_Declaration,
                    EntityRelations.Declaration_SadHeader,
                    EntityRelations.SadHeader_SadHeaderParty,
                    EntityRelations.ConsignorParty_SadHeaderParty,
                    EntityRelations.PartyType_ConsignorParty);
      query.AddSpan(EntityRelations.UnassignedDeclaration_Declaration,
                    EntityRelations.Declaration_SadHeader,
                    EntityRelations.SadHeader_SadResponse);
      query.AddSpan(EntityRelations.UnassignedDeclaration_Declaration,
                                      EntityRelations.Declaration_SadHeader,
                                      EntityRelations.SadHeader_SadResponse,
                                      EntityRelations.SadResponse_SadAcceptanceResponse);
      query.AddSpan(EntityRelations.UnassignedDeclaration_Declaration,
                                        EntityRelations.Declaration_SadHeader,
                                        EntityRelations.SadHeader_SadResponse,
                                        EntityRelations.SadResponse_SadAcceptanceResponse,
                                        EntityRelations.EntryRoute_SadAcceptanceResponse);
      //for "Air Import" and "Air Export"
      if ((jobType == JobTypeDataRow.AirImport(jobType.PersistenceManager)) || (jobType == JobTypeDataRow.AirExport(jobType.PersistenceManager)))
      {
        query.AddClause(UnassignedDeclarationDataRow.TransportModeIDEntityColumn, EntityQueryOp.EQ,
                        new Guid("e3770a3f-e1d1-4786-8c54-9b1c00e4f15a"));

      }
      else
      {
        // Job types that are neither air nor ocean fall to the else branch, which accepts either
        // of two transport mode ids joined by Or.
        if ((jobType == JobTypeDataRow.OceanImport(jobType.PersistenceManager)) || (jobType == JobTypeDataRow.OceanExport(jobType.PersistenceManager)))
        {
          query.AddClause(UnassignedDeclarationDataRow.TransportModeIDEntityColumn, EntityQueryOp.EQ,
                          new Guid("f309f713-f0fa-40d3-9ce8-9d2c00ee0dd8"));

        }
        else
        {
          query.AddClause(UnassignedDeclarationDataRow.TransportModeIDEntityColumn, EntityQueryOp.EQ,
                          new Guid("576b41f5-3cc3-45e3-95f4-9b1c00e94df8"));
          query.AddClause(UnassignedDeclarationDataRow.TransportModeIDEntityColumn, EntityQueryOp.EQ,
                          new Guid("359b467d-62a2-4C7a-abcf-a9f200e73ba0"));
          query.AddOperator(EntityBooleanOp.Or);
        }
      }
      // The Or lets declarations with no transport mode pass alongside the mode chosen above, and
      // the And then requires IsImport to equal the job type's IsImport.
      query.AddClause(UnassignedDeclarationDataRow.TransportModeIDEntityColumn, EntityQueryOp.IsNull);
      query.AddOperator(EntityBooleanOp.Or);
      query.AddClause(UnassignedDeclarationDataRow.IsImportEntityColumn, EntityQueryOp.EQ, jobType.IsImport);
      query.AddOperator(EntityBooleanOp.And);
      // The IsExport clause is the last one this overload appends, and the badge overload's first
      // And follows it directly.
      query.AddClause(UnassignedDeclarationDataRow.IsExportEntityColumn, EntityQueryOp.EQ, jobType.IsExport);

      return query;
    }

    /// <summary>
    /// ToArray reads declarationBadges once, so it must be non-null, and an empty sequence returns
    /// the job-type query unchanged. With badges b1 and b2 the tail reads IsNull, b1, Or, b2, Or,
    /// which means no badge, b1 or b2.
    /// </summary>
    public static RdbQuery GetUnassignedDeclarationsByJobType(JobType jobType, System.Collections.Generic.IEnumerable<Badge> declarationBadges)
    {
      var query = GetUnassignedDeclarationsByJobType(jobType);
      var badges = declarationBadges.ToArray();
      if (badges.Length == 0)
        return query;

      query.AddOperator(EntityBooleanOp.And);
      query.AddClause(UnassignedDeclarationDataRow.BadgeIDEntityColumn, EntityQueryOp.IsNull);
      for (int i = 0; i < badges.Length; i++)
      {
        query.AddClause(UnassignedDeclarationDataRow.BadgeIDEntityColumn, EntityQueryOp.EQ, badges[i].BadgeID);
        query.AddOperator(EntityBooleanOp.Or);
      }

      return query;
    }
  }
}
