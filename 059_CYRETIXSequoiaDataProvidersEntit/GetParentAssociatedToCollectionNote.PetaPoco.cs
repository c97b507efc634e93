/*
 * Finds the id of the parent record a collection note is linked to, with one method per parent
 * kind: job header, agent inventory or Quanebex inventory. Each method builds a PetaPoco query
 * over the matching link table, binding the note id as parameter @0, and passes it to
 * GetParentIdFromLinkTable, which logs and runs it. No state is shared beyond the provider and
 * logger.
 */
using CYRETIX.Common.DataAccess.PetaPoco;
using CYRETIX.Common.Logging;
using PetaPoco;
using System;
using System.Reflection;

namespace CYRETIX.Sequoia.DataProviders.EntityLinking.PetaPoco
{
    internal class GetParentAssociatedToCollectionNoteImpl
    {
        private readonly IDatabaseProvider m_DatabaseProvider;
        /// <summary>
        /// Inside this initializer the current method is the constructor, so the logger is named
        /// after this class.
        /// </summary>
        private readonly ILoggingService m_Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        public GetParentAssociatedToCollectionNoteImpl(IDatabaseProvider databaseProvider)
        {
            m_DatabaseProvider = databaseProvider;
        }

        internal Guid? GetJobHeaderAssociatedToCollectionNote(Guid collectionNoteId)
        {
            // The job header id is stored on the task status row, so the link row is joined to it.
            // A link without a matching status row gives null.
            return GetParentIdFromLinkTable(Sql.Builder
                           .Select("[JTS].[JobHeaderID]")
                           .From("[Job].[JobTaskStatusCollectionNote] [JTSCN]")
                           .InnerJoin("[Job].[JobTaskStatus] [JTS]").On("[JTSCN].[JobTaskStatusID] = [JTS].[JobTaskStatusID]")
                           .Where("[JTSCN].[CollectionNoteID] = @0", collectionNoteId));
        }

        internal Guid? GetAgentInventoryAssociatedToCollectionNote(Guid collectionNoteId)
        {
            return GetParentIdFromLinkTable(Sql.Builder
                 .Select("[AICN].[AgentInventoryID]")
                 .From("[System].[AgentInventoryCollectionNote] [AICN]")
                 .Where("[AICN].[CollectionNoteID] = @0", collectionNoteId));
        }

        internal Guid? GetQuanebexInventoryAssociatedToCollectionNote(Guid collectionNoteId)
        {
            return GetParentIdFromLinkTable(Sql.Builder
                .Select("[EICN].[QuanebexInventoryID]")
                .From("[System].[QuanebexInventoryCollectionNote] [EICN]")
                .Where("[EICN].[CollectionNoteID] = @0", collectionNoteId));
        }

        private Guid? GetParentIdFromLinkTable(Sql query)
        {
            m_Logger.Debug(x => x.Message("Executing 'FirstOrDefault': {0} arguments: [{1}]", query.SQL, string.Join(", ", query.Arguments)));

            using (var db = m_DatabaseProvider.GetDatabase())
                return db.FirstOrDefault<Guid?>(query);
        }
    }
}
