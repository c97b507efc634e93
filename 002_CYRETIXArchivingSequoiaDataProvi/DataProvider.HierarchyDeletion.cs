/*
 * Deletes the record hierarchies of NCTS movements, consolidations, shipments, jobs and
 * declarations, and looks up the links between them. Each public delete method logs the request
 * and passes the entity ID and a delete routine, taken from a fresh delete object, to
 * DeleteHierarchy. DeleteHierarchy opens a database from m_DatabaseProvider with ConnectionString
 * and ProviderName, runs the routine, and logs and rethrows any failure. The lookup methods open
 * their own database per call, return the first fetched value, and return null when no row
 * matches.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Archiving.DataProvider.Contracts;
using CYRETIX.Archiving.DataProvider.Contracts.Model;
using CYRETIX.Archiving.SequoiaDataProvider.ArchivableNctsMovementImplementation;
using CYRETIX.Archiving.SequoiaDataProvider.DeleteImplementation;
using CYRETIX.Archiving.SequoiaDataProvider.Pocos;
using CYRETIX.Archiving.ServiceModel.Types;
using CYRETIX.Common.DataAccess.PetaPoco;
using CYRETIX.Common.Logging;
using PetaPoco;

namespace CYRETIX.Archiving.SequoiaDataProvider
{
    public partial class DataProvider : ISequoiaDataProvider
    {
        /// <summary>
        /// Returns null, not an empty list, when no document matches, so callers must check for
        /// null before enumerating.
        /// </summary>
        private IList<DocumentMetaData> GetAssociatedDocuments(IDatabase database, IList<Guid> keys)
        {
            var query = Sql.Builder
                .From(@"[System].[Document]")
                .Where(@"[Key] in (@0)", keys);

            // The logging lambda only runs if debug logging is enabled, so the key list is only
            // joined into a string when it will be logged.
            Logger.Debug(x => x.Message(@"Querying database for Documents with the following query: [{0}] for Keys: [{1}]", query.SQL, string.Join(@", ", keys)));
            var documents = database.Fetch<DocumentSummaryPoco>(query);

            // Both a null result and an empty result are treated as "no documents".
            if (documents == null || !documents.Any())
            {
                Logger.Debug(x => x.Message(@"No documents found related to any of the entities..."));
                return null;
            }

            Logger.Debug(x => x.Message(@"Database returned [{0}] associated documents", documents.Count));

            // Each row is copied into a new DocumentMetaData that carries only the ID, name and
            // relative file name. Other columns of the fetched summary are dropped.
            return documents
                .Select(x => new DocumentMetaData
                {
                    DocumentId = x.DocumentId,
                    Name = x.Name,
                    RelativeFileName = x.RelativeFileName
                })
                .ToList();
        }

        public void DeleteNctsMovementHierarchy(Guid nctsMovementId)
        {
            Logger.Debug(x => x.Message(@"Processing request to delete NCTS Movement hierarchy for NctsMovement ID [{0}]", nctsMovementId));

            // A new DeleteNctsMovement is created for each request, and its method is passed as
            // the delete routine. The other delete methods follow the same pattern with their own
            // delete classes.
            DeleteHierarchy(nctsMovementId, DeleteContext.NctsMovement, new DeleteNctsMovement().DeleteNctsMovementHierarchy);
        }

        public void DeleteConsolidationHierarchy(Guid consolidationId)
        {
            Logger.Debug(x => x.Message(@"Processing request to delete Consolidation hierarchy for Consolidation ID [{0}]", consolidationId));

            DeleteHierarchy(consolidationId, DeleteContext.Consolidation, new DeleteConsolidation().DeleteConsolidationHierarchy);
        }

        public void DeleteShipmentHierarchy(Guid shipmentId)
        {
            Logger.Debug(x => x.Message(@"Processing request to delete Shipment hierarchy for Shipment ID [{0}]", shipmentId));

            DeleteHierarchy(shipmentId, DeleteContext.Shipment, new DeleteShipment().DeleteShipmentHierarchy);
        }

        public void DeleteJobHierarchy(Guid jobHeaderId)
        {
            Logger.Debug(x => x.Message(@"Processing request to delete Job hierarchy for JobHeader ID [{0}]", jobHeaderId));

            DeleteHierarchy(jobHeaderId, DeleteContext.Job, new DeleteJob().DeleteJobHierarchy);
        }

        public void DeleteDeclarationHierarchy(Guid declarationId)
        {
            Logger.Debug(x => x.Message(@"Processing request to delete Declaration hierarchy for Declaration ID [{0}]", declarationId));

            DeleteHierarchy(declarationId, DeleteContext.Declaration, new DeleteDeclaration().DeleteDeclarationHierarchy);
        }

        /// <summary>
        /// The deleteContext value is only used in the error log. Which rows are deleted is decided
        /// entirely by deleteAction.
        /// </summary>
        private void DeleteHierarchy(Guid entityId, DeleteContext deleteContext, Action<IDatabase, Guid> deleteAction)
        {
            // The using block disposes the database after the routine, including when the routine
            // throws.
            using (var database = m_DatabaseProvider.GetDatabase(ConnectionString, ProviderName))
            {
                try
                {
                    // The routine receives this open database and the entity ID. Any transaction
                    // handling is left to the routine.
                    deleteAction.Invoke(database, entityId);
                }
                catch (Exception ex)
                {
                    Logger.Error(x => x.Message(@"Exception occurred when attempting to delete {0} hierarchy for {1} ID: [{2}]", deleteContext, deleteContext, entityId)
                        .Exception(ex));
                    // A bare throw rethrows the original exception with its stack trace after it
                    // has been logged.
                    throw;
                }
            }
        }

        /// <summary>
        /// Returns null when no shipment row exists, and also when the row's ConsolidationID is
        /// NULL, because rows are read as Guid?.
        /// </summary>
        public Guid? GetConsolidationIdLinkedToShipment(Guid shipmentId)
        {
            try
            {
                using (var database = m_DatabaseProvider.GetDatabase(ConnectionString, ProviderName))
                {
                    var query = Sql.Builder
                                   .Select("ConsolidationID")
                                   .From("[Shipment].[Shipment]")
                                   .Where("ShipmentID = @0", shipmentId);

                    Logger.Debug(x => x.Message($"About to get consolidation id linked to shipment id [{shipmentId}]"));

                    // No ORDER BY is set, so if several rows matched, the value returned by First
                    // would depend on the database's row order.
                    var results = database.Fetch<Guid?>(query);
                    if (results == null || !results.Any())
                    {
                        Logger.Debug(x => x.Message($"No consolidation linked to shipment id [{shipmentId}]"));
                        return null;
                    }

                    Logger.Debug(x => x.Message($"Retrieved consolidation id [{results.First()}] linked to shipment id [{shipmentId}]"));
                    return results.First();
                }
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("An unexpected exception occured when deleting Consolidation linked to Shipment").Exception(ex));
                throw;
            }
        }

        /// <summary>
        /// The work is delegated to a new GetArchivableNctsMovementImpl built with this provider's
        /// connection settings. No state is kept between calls.
        /// </summary>
        public INctsMovementArchiveData GetArchivableNctsMovement(Guid nctsMovementId)
        {
            var getArchivableNctsMovement = new GetArchivableNctsMovementImpl(m_DatabaseProvider, ConnectionString, ProviderName);
            return getArchivableNctsMovement.GetArchivableNctsMovement(nctsMovementId);
        }

        /// <summary>
        /// Returns null only when no JobAgentInventory row exists for the agent inventory ID.
        /// </summary>
        public Guid? GetJobIdLinkedToAgentInventory(Guid agentInventoryId)
        {
            try
            {
                using (var database = m_DatabaseProvider.GetDatabase(ConnectionString, ProviderName))
                {
                    var query = Sql.Builder
                                   .Select("JobHeaderID")
                                   .From("[System].[JobAgentInventory]")
                                   .Where("AgentInventoryID = @0", agentInventoryId);

                    Logger.Debug(x => x.Message($"About to get jobheader id linked to agentinventory id [{agentInventoryId}]"));

                    // The values are read as non-nullable Guid. When several job headers are
                    // linked, the first row returned is used, and no ordering is applied.
                    var results = database.Fetch<Guid>(query);
                    if (results == null || !results.Any())
                    {
                        Logger.Debug(x => x.Message($"No job header linked to agentinventory id [{agentInventoryId}]"));
                        return null;
                    }

                    Logger.Debug(x => x.Message($"Retrieved job header id [{results.First()}] linked to agentinventory id [{agentInventoryId}]"));
                    return results.First();
                }
            }
            catch (Exception ex)
            {
                // The exception is logged and then rethrown unchanged, so callers still see the
                // original failure.
                Logger.Error(x => x.Message("An unexpected exception occured when getting Job linked to AgentInventory").Exception(ex));
                throw;
            }
        }
    }
}
