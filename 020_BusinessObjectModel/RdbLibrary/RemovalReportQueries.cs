/*
 * Builds a query for the removal reports of one removal, which can be limited by another report's
 * date.
 */
namespace CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary
{
   #region Usings

   using FensaFen.Persistence;
   using FensaFen.Persistence.Rdb;

   #endregion Usings

   /// <summary>
   /// Queries used to retrieve removal report records.
   /// </summary>
   public static class RemovalReportQueries
   {
      public static RdbQuery GetRemovalReportsByRemoval(Removal removal, RemovalReport removalReport)
      {
         RdbQuery query = new RdbQuery(typeof(RemovalReport), RemovalReportDataRow.RemovalIDEntityColumn,
                                       EntityQueryOp.EQ, removal.RemovalID);
         // ReportDate is nullable: when it has a value, only reports dated on or before it match;
         // otherwise every report for the removal does.
         if (removalReport.ReportDate != null)
         {
            query.AddClause(RemovalReportDataRow.ReportDateEntityColumn, EntityQueryOp.LE,
                            removalReport.ReportDate.Value);
         }
         
         return query;
      }
   }
}
