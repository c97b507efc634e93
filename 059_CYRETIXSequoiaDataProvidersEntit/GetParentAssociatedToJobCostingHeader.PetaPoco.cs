/*
 * Finds the id of the parent record a job costing header is linked to: a job header, a shipment, a
 * consolidation or a Quanebex inventory. Every method filters one link table on JobCostingHeaderID
 * through parameter @0 and hands the query to GetParentIdFromLinkTable. That method logs the
 * query, runs it against a new database object and returns the first value, or null if nothing
 * matches. Nothing is cached, so each call reads the current links.
 */
using CYRETIX.Common.DataAccess.PetaPoco;
using CYRETIX.Common.Logging;
using PetaPoco;
using System;
using System.Reflection;

namespace CYRETIX.Sequoia.DataProviders.EntityLinking.PetaPoco
{
    internal class GetParentAssociatedToJobCostingHeaderImpl
    {
        private readonly IDatabaseProvider m_DatabaseProvider;
        private readonly ILoggingService m_Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        public GetParentAssociatedToJobCostingHeaderImpl(IDatabaseProvider databaseProvider)
        {
            m_DatabaseProvider = databaseProvider;
        }

        internal Guid? GetJobHeaderAssociatedToJobCostingHeader(Guid jobCostingHeaderId)
        {
            // Only this lookup joins through task status, because the job header id is held there
            // rather than in the costing link row. If no status row matches, the result is null.
            return GetParentIdFromLinkTable(Sql.Builder
                   .Select("[JTS].[JobHeaderID]")
                   .From("[Job].[JobTaskStatusJobCosting] [JTSJC]")
                   .InnerJoin("[Job].[JobTaskStatus] [JTS]").On("[JTSJC].[JobTaskStatusID] = [JTS].[JobTaskStatusID]")
                   .Where("[JTSJC].[JobCostingHeaderID] = @0", jobCostingHeaderId));
        }

        internal Guid? GetShipmentAssociatedToJobCostingHeader(Guid jobCostingHeaderId)
        {
            return GetParentIdFromLinkTable(Sql.Builder
                  .Select("[SJC].[ShipmentID]")
                  .From("[System].[ShipmentJobCosting] [SJC]")
                  .Where("[SJC].[JobCostingHeaderID] = @0", jobCostingHeaderId));
        }

        internal Guid? GetConsolidationAssociatedToJobCostingHeader(Guid jobCostingHeaderId)
        {
            return GetParentIdFromLinkTable(Sql.Builder
                       .Select("[CJC].[ConsolidationID]")
                       .From("[System].[ConsolidationJobCosting] [CJC]")
                       .Where("[CJC].[JobCostingHeaderID] = @0", jobCostingHeaderId));
        }

        internal Guid? GetQuanebexInventoryAssociatedToJobCostingHeader(Guid jobCostingHeaderId)
        {
            return GetParentIdFromLinkTable(Sql.Builder
                       .Select("[EIJC].[ErtsInventoryID]")
                       .From("[System].[QuanebexInventoryJobCosting] [EIJC]")
                       .Where("[EIJC].[JobCostingHeaderID] = @0", jobCostingHeaderId));
        }

        private Guid? GetParentIdFromLinkTable(Sql query)
        {
            m_Logger.Debug(x => x.Message("Executing 'FirstOrDefault': {0} arguments: [{1}]", query.SQL, string.Join(", ", query.Arguments)));

            // With no matching row, FirstOrDefault returns the default of Guid?, which is null,
            // rather than throwing.
            using (var db = m_DatabaseProvider.GetDatabase())
                return db.FirstOrDefault<Guid?>(query);
        }
    }
}
