/*
 * Reads and writes links between customs stock removals, declarations, agent inventory records,
 * jobs and stock headers, as part of the DataProvider partial class. Each method gets a PetaPoco
 * database from m_DatabaseProvider, keeps the scope returned by db.Enlist() open while it works,
 * and logs through m_Logger. The two writing methods log any exception and rethrow it. Lookups
 * return null when no row matches. Job-to-shipment linking is handed to a separate
 * JobToShipmentLinker.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using PetaPoco;
using CYRETIX.Common.DataAccess.PetaPoco;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.DataProviders.EntityLinking.PetaPoco.Models;
using CYRETIX.Sequoia.DataProvider.Contracts;

namespace CYRETIX.Sequoia.DataProviders.EntityLinking.PetaPoco
{
    public partial class DataProvider: IEntityLinkingDataProvider
    {
        public void LinkDeclarationItemToRemovals(Guid declarationId, Guid declarationItemId, IList<Guid> removalIds)
        {
            try
            {
                using (IDatabase db = m_DatabaseProvider.GetDatabase())
                using (db.Enlist())
                {
                    int rowsAffected;
                    // The Guids are cast to an object array so that PetaPoco expands
                    // @removalIdentities into one parameter per id inside the IN list. The other
                    // values bind by name from this anonymous object.
                    var updateParameters = new { declarationId = declarationId, declarationItemId = declarationItemId, modifiedOn = DateTime.Now, removalIdentities = removalIds.Cast<object>().ToArray() };
                    m_Logger.Debug(x => x.Message("About to update [CustomsWarehouse].[StockRemoval] with DeclarationID: [{0}], DeclarationItemID: [{1}] where StockRemovalID: [{2}]", declarationId, declarationItemId, string.Join(", ", removalIds)));

                    var declarationItemUsageQuery = Sql.Builder.Append(@"UPDATE [CustomsWarehouse].[StockRemoval]
                                                     SET [DeclarationID] = @declarationId,
                                                         [DeclarationItemID] = @declarationItemId,
                                                         [ModifiedOn] = @modifiedOn
                                                   WHERE [StockRemovalID] in (@removalIdentities)", updateParameters);
                    // The affected-row count is only logged, never checked. Ids with no matching
                    // StockRemoval row are skipped without any error.
                    rowsAffected = db.Execute(declarationItemUsageQuery);
                    m_Logger.Debug(x => x.Message("{0} rows were affected in [CustomsWarehouse].[StockRemoval]", rowsAffected));
                }
            }
            catch (Exception ex)
            {
                m_Logger.Error(x => x.Message("Unexpected error occurred when attempting to LinkDeclarationItemToRemovals").Exception(ex));
                // A bare throw keeps the original stack trace after the error has been logged.
                throw;
            }
        }

        public Guid? GetAgentInventoryIdLinkedToDeclaration(Guid declarationId)
        {
            Guid? result = null;

            using (IDatabase db = m_DatabaseProvider.GetDatabase())
            using (db.Enlist())
            {
                // The open db is passed to the helper so the lookup runs on this same connection
                // and scope.
                var agentInventoryDeclarationRecord = GetAgentInventoryDeclarationLinkFromDeclarationId(db, declarationId);
                if (agentInventoryDeclarationRecord != null)
                    result = agentInventoryDeclarationRecord.AgentInventoryId;
            }

            return result;
        }

        public void LinkJobToShipment(string jobReference, string shipmentReference, Guid userId)
        {
            // A new linker is built on each call, and all the linking work is delegated to it.
            var linker = new JobToShipmentLinker(m_DatabaseProvider);
            linker.LinkJobToShipment(jobReference, shipmentReference, userId);
        }

        public void UpdateAgentInventoryModifiedOn(Guid agentInventoryId, DateTime modifiedOn)
        {
            try
            {
                m_Logger.Debug(x => x.Message("Updating AgentInventory ModifiedOn for AgentInventory Id [{0}] with modifiedon [{1}]", agentInventoryId, modifiedOn));

                using (var db = m_DatabaseProvider.GetDatabase())
                using (var scope = db.Enlist())
                {
                    // SingleOrDefault throws if more than one row shares the id. If no row is
                    // found, nothing is updated and no error is raised.
                    var agentInventory = db.SingleOrDefault<AgentInventoryModifiedPoco>("WHERE AgentInventoryID = @0", agentInventoryId);

                    if (agentInventory != null)
                    {
                        agentInventory.ModifiedOn = modifiedOn;
                        db.Update(agentInventory);
                    }
                }
            }
            catch (Exception ex)
            {
                m_Logger.Error(x => x
                    .Message("Unexpected error occurred when attempting to Updating AgentInventory ModifiedOn for AgentInventory Id [{0}] with modifiedon [{1}]", agentInventoryId, modifiedOn)
                    .Exception(ex));
                throw;
            }
        }

        public string GetJobReferenceLinkedToAgentInventory(string nominatedAgentCode, string shedCode, string airportCode, string prefix, string master, string house, string splitReference)
        {
            // The placeholders @0 to @4 bind by position to the five values in sqlParameters, so
            // the two must stay in the same order.
            var whereClause = new StringBuilder("[AgentCode] = @0 AND [ShedCode] = @1 AND [PortOfArrival] = @2 AND [AirWaybillPrefix] = @3 AND [AirWaybillMaster] = @4");
            var sqlParameters = new List<string> { nominatedAgentCode, shedCode, airportCode, prefix, master };

            // A null or empty house is matched with IS NULL, because comparing a column to a NULL
            // parameter with = never matches.
            if (string.IsNullOrEmpty(house))
                whereClause.Append(" AND [AirWaybillHouse] Is Null");
            else
            {
                // Count is read before the value is added, so each placeholder number equals that
                // value's index. For example, with both house and split present they become @5 and
                // @6; with no house, the split becomes @5.
                whereClause.Append(string.Format(" AND [AirWaybillHouse] = @{0}", sqlParameters.Count));
                sqlParameters.Add(house);
            }
            if (string.IsNullOrEmpty(splitReference))
                whereClause.Append(" AND [AirWaybillSplitReference] Is Null");
            else
            {
                whereClause.Append(string.Format(" AND [AirWaybillSplitReference] = @{0}", sqlParameters.Count));
                sqlParameters.Add(splitReference);
            }

            m_Logger.Debug(x => x.Message("Querying ListAgentInventoryView with {0} and parameters [{1}]", whereClause.ToString(), string.Join(", ", sqlParameters.ToArray())));

            using (IDatabase db = m_DatabaseProvider.GetDatabase())
            using (db.Enlist())
            {
                Sql query = Sql.Builder
                    .Select("*")
                    .From("[Ccsuk].[ListAgentInventoryView]")
                    .Where(whereClause.ToString(),sqlParameters.Cast<object>().ToArray());

                // Throws if more than one view row matches. No match gives null rather than a job
                // reference.
                var result = db.SingleOrDefault<ListAgentInventoryViewPoco>(query);
                return result == null ? null : result.JobReference;
            }
        }


        public Nullable<Guid> GetAgentInventoryIdLinkedToJob(string jobReference)
        {
            m_Logger.Debug(x => x.Message("Looking for agent inventory record by job reference {0}", jobReference));

            ListAgentInventoryViewPoco result;
            using (IDatabase db = m_DatabaseProvider.GetDatabase())
            using (db.Enlist())
            {
                Sql query = Sql.Builder
                    .Select("*")
                    .From("[Ccsuk].[ListAgentInventoryView]")
                    .Where("JobReference = @0", jobReference);

                // The result is kept outside the using block so the connection is released before
                // the outcome is logged.
                result = db.SingleOrDefault<ListAgentInventoryViewPoco>(query);
            }

            if (result == null)
            {
                m_Logger.Debug(x => x.Message("Could not find an agent inventory record linked to job with a job reference {0}", jobReference));
                return null;
            }

            m_Logger.Debug(x => x.Message("Agent inventory ID linked to job reference {0} is {1}", jobReference, result.AgentInventoryId));
            return result.AgentInventoryId;
        }


        public Guid? GetJobLinkedToStockHeader(Guid stockHeaderId)
        {
            m_Logger.Debug(x => x.Message("Looking for Job Header record associated with Stock Header ID {0}", stockHeaderId));

            Guid? result = null;

            using (IDatabase db = m_DatabaseProvider.GetDatabase())
            using (db.Enlist())
            {
                // Stock headers are tied to a job through JobTaskStatusStockHeader. The join lets
                // the stock header id select the JobTaskStatus row that carries the JobHeaderId.
                Sql query = Sql.Builder
                    .Select("*")
                    .From("[Job].[JobTaskStatus]")
                    .InnerJoin("[Job].[JobTaskStatusStockHeader]")
                    .On("[Job].[JobTaskStatusStockHeader].JobTaskStatusID = [Job].[JobTaskStatus].JobTaskStatusID")
                    .Where("[Job].[JobTaskStatusStockHeader].[StockHeaderID] = @0", stockHeaderId);
                // Throws if the stock header is linked to more than one JobTaskStatus row. With no
                // link, result stays null.
                var resultPoco = db.SingleOrDefault<JobTaskStatusPoco>(query);

                if (resultPoco != null)
                    result = resultPoco.JobHeaderId;
            }

            return result;
        }
    }
}
