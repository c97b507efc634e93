/*
 * Reads and writes the links between consolidations, their task status rows and ICS declarations
 * through PetaPoco, opening a new database from the injected provider for each public call and
 * disposing it when the call ends. Lookups go from a declaration to its consolidation through the
 * task status link table, and from a consolidation to its task rows through a view whose rows are
 * mapped to contract data. Linking reuses an ICS customs-action task that has no declaration, or
 * inserts a new one after the last position, and then inserts the link row. Unlinking deletes link
 * rows only.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Common;
using CYRETIX.Common.DataAccess.PetaPoco;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.DataProviders.ConsolidationAssociation.PetaPoco.Domain;
using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.ConsolidationAssociation.PetaPoco
{
	/// <summary>
    /// This implementation of Data Provider contract uses PetaPoco and database queries to
	/// service Data Provider Contract's methods.
	/// </summary>
	public class DataProvider : IConsolidationAssociationDataProvider
    {
        /// <summary>
        /// One logger shared by all instances, named after the declaring type found by reflection.
        /// </summary>
        private static readonly ILoggingService Logger =
            new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Source of a fresh database object for each call; every public method disposes it through
        /// a using block.
        /// </summary>
        private readonly IDatabaseProvider m_DatabaseProvider;

        /// <summary>
        /// Creates the data provider.
        /// </summary>
        /// <param name="databaseProvider">Used to get database connection.</param>
        public DataProvider(IDatabaseProvider databaseProvider)
        {
            m_DatabaseProvider = databaseProvider;
        }

        /// <summary>
        /// Returns the ConsolidationID from the first matching row, or null when the declaration is
        /// linked to no task status.
        /// </summary>
        public Guid? GetConsolidationLinkedToIcsDeclaration(Guid icsDeclarationId)
        {
            try
            {
                using (var database = m_DatabaseProvider.GetDatabase())
                {
                    Logger.Debug(x =>
                        x.Message(string.Format(
                            "About to query database to get Consolidation of ICS declaration ID [{0}]", icsDeclarationId)));

                    // The join reaches the consolidation through the link table, because the
                    // declaration ID is stored only on the link row and not on the task status.
                    var sql = Sql.Builder
                        .Select("[ConsolidationID]")
                        .From("[Consolidation].[ConsolidationTaskStatus]")
                        .InnerJoin("[Consolidation].[ConsolidationTaskStatusIcsDeclaration]")
                        .On("[ConsolidationTaskStatusIcsDeclaration].[ConsolidationTaskStatusID] = [ConsolidationTaskStatus].[ConsolidationTaskStatusID]")
                        .Where("[IcsDeclarationID] = @0", icsDeclarationId);

                    return database.FirstOrDefault<Guid?>(sql);
                }
            }
            catch (Exception ex)
            {
                // The error is logged with the exception and rethrown with a bare throw, so
                // callers get the original stack trace.
                Logger.Error(x => x.Message("Unexpected error occurred when attempting to get ICS declarations for Consolidation id:[0]", icsDeclarationId).Exception(ex));
                throw;
            }
        }

        public IList<IConsolidationTaskData> GetConsolidationTasks(Guid consolidationId)
        {
            Logger.Debug(
                        x => x.Message("Querying Database view Consolidation.ConsolidationTaskStatus for Consolidation with ID [{0}]", consolidationId));
            using (var database = m_DatabaseProvider.GetDatabase())
            {
                Logger.Debug(
                    x => x.Message("Querying Database view Consolidation.ConsolidationTaskStatus for Consolidation with ID [{0}]", consolidationId));

                return GetTasksAssociatedToConsolidation(consolidationId, database);
            }
        }

        /// <summary>
        /// Used by both GetConsolidationTasks and LinkIcsDeclarationToConsolidation so that reads
        /// run on the caller's open database; each view row is converted with ToData.
        /// </summary>
        private static IList<IConsolidationTaskData> GetTasksAssociatedToConsolidation(Guid consolidationId, IDatabase database)
        {
            var sql = Sql.Builder
                .Select("*")
                .From("[Consolidation].[ConsolidationTaskStatusView]")
                .Where("[ConsolidationTaskStatusView].[ConsolidationID] = @0",
                    consolidationId);

            var tasksAssociatedToConsolidation = database.Fetch<ConsolidationTaskStatusViewPoco>(sql);

            Logger.Debug(
                    x => x.Message("Mapping Poco to Data Consolidation Tasks for Consolidation with ID [{0}]", consolidationId));

            return tasksAssociatedToConsolidation.Select(x => x.ToData()).ToList();
        }

        public void LinkIcsDeclarationToConsolidation(Guid icsDeclarationId, Guid consolidationId)
        {
            using (var database = m_DatabaseProvider.GetDatabase())
            {
                var tasksAssociatedToConsolidation = GetTasksAssociatedToConsolidation(consolidationId, database);

                // The task type is found by its URI, and the same URI is matched at the next step
                // to pick out ICS tasks among the consolidation's tasks.
                var icsTaskTypeId = GetConsolidationTaskTypePoco("consolidationTask://exports.icsCustomsAction", database).TaskTypeId;
                // An ICS task whose view row has no declaration is reused, so linking fills a free
                // slot instead of adding another task; the type comparison ignores case.
                var existingIcsTask = tasksAssociatedToConsolidation != null
                    ? tasksAssociatedToConsolidation.FirstOrDefault(
                        x => "consolidationTask://exports.icsCustomsAction".Equals(x.TaskType, StringComparison.OrdinalIgnoreCase)
                        && x.IcsDeclarationId == null) : null;

                Guid consolidationTaskStatusId;
                if (existingIcsTask != null)
                {
                    Logger.Debug(x => x.Message("Found existing Consolidation Task Status with ID [{0}] for Consolidation ID [{1}]", existingIcsTask.ConsolidationTaskStatusId, consolidationId));
                    consolidationTaskStatusId = existingIcsTask.ConsolidationTaskStatusId;
                }
                else
                {
                    // New tasks go after the current last one. For example, positions 50 and 100
                    // give 150, and a consolidation with no tasks gives 50.
                    var position = tasksAssociatedToConsolidation != null && tasksAssociatedToConsolidation.Any()
                        ? tasksAssociatedToConsolidation.Max(x => x.Position) + 50
                        : 50;

                    // The ID is generated before the insert so that it can be logged and then
                    // written into the link row below.
                    var taskStatusToInsert = new ConsolidationTaskStatusPoco
                    {
                        ConsolidationTaskStatusId = GuidComb.NewComb(),
                        ConsolidationId = consolidationId,
                        TaskTypeId = icsTaskTypeId,
                        Position = position,
                        ShouldShowOnChildShipment = true
                    };

                    Logger.Debug(x => x.Message("Inserting new Consolidation Task Status with ID [{0}] for Consolidation ID [{1}]", taskStatusToInsert.ConsolidationTaskStatusId, consolidationId));
                    database.Insert(taskStatusToInsert);
                    consolidationTaskStatusId = taskStatusToInsert.ConsolidationTaskStatusId;
                }

                // This link row is the one that GetConsolidationLinkedToIcsDeclaration joins
                // through and that UnlinkIcsDeclarationFromConsolidation deletes.
                var taskStatus = new ConsolidationTaskStatusIcsDeclarationPoco
                {
                    ConsolidationTaskStatusId = consolidationTaskStatusId,
                    IcsDeclarationId = icsDeclarationId,
                    ConsolidationTaskStatusIcsDeclarationId = GuidComb.NewComb()
                };

                Logger.Debug(x => x.Message("Inserting new ICS Consolidation Task Status with ID [{0}] for Consolidation ID [{1}] with ICS declaration ID [{2}]",
                    consolidationTaskStatusId, consolidationId, icsDeclarationId));
                // The task status insert and this link insert share one database object but are
                // not wrapped in an explicit transaction here.
                database.Insert(taskStatus);
            }
        }

        /// <summary>
        /// Because the query text starts with WHERE, PetaPoco builds the SELECT from the table
        /// mapped to the POCO; it returns null when no type has this URI.
        /// </summary>
        private ConsolidationTaskTypePoco GetConsolidationTaskTypePoco(string consolidationTaskTypeKey, IDatabase database)
        {
            Logger.Debug(x => x.Message("Looking for ConsolidationTaskType with URI TaskKey [{0}]", consolidationTaskTypeKey));
            return database.FirstOrDefault<ConsolidationTaskTypePoco>("WHERE Uri = @0",
                       consolidationTaskTypeKey);
        }

        /// <summary>
        /// Deletes every link row for the declaration, whatever consolidation it belongs to; the
        /// task status rows are left in place.
        /// </summary>
        public void UnlinkIcsDeclarationFromConsolidation(Guid icsDeclarationId)
        {
            using (var database = m_DatabaseProvider.GetDatabase())
            {
                Logger.Debug(
                    x =>
                        x.Message(
                            string.Format("About to invoke database to delete link for ICS declaration ID: [{0}] to any associated Consolidation"
                                , icsDeclarationId)));

                var sql = new Sql("DELETE")
                    .From("[Consolidation].[ConsolidationTaskStatusIcsDeclaration]")
                    .Where("[IcsDeclarationID] = @0", icsDeclarationId);

                // Execute returns the number of affected rows, which is zero when the declaration
                // had no link; that case is only logged.
                var rows = database.Execute(sql);

                Logger.Debug(x => x.Message("Query [{0}] updated [{1}] results", sql.SQL, rows));
            }
        }
    }
}
