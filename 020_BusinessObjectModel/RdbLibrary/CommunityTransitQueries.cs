using System;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;

namespace CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary
{
  /// <summary>
  /// A list of entity queries for CommunityTransits
  /// </summary>
  public static class CommunityTransitQueries
  {
    /// <summary>
    /// Get all current and future community transit statuses
    /// </summary>
    public static RdbQuery GetCommunityTransitStatuses()
    {
      RdbQuery query = new RdbQuery(typeof(CommunityTransit));
      query.AddClause(CommunityTransitDataRow.ActiveToEntityColumn, EntityQueryOp.IsNull);
      var now = DateTime.Now;
      query.AddClause(CommunityTransitDataRow.ActiveToEntityColumn, EntityQueryOp.GT, now);
      query.AddOperator(EntityBooleanOp.Or);
      return query;
    }
  }
}
