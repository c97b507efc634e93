using System;
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Archiving.DataProvider.Contracts;
using CYRETIX.Archiving.SequoiaDataProvider.ArchivableDeclarationImplementation;
using CYRETIX.Archiving.SequoiaDataProvider.ArchivableShipmentImplementation;
using CYRETIX.Archiving.SequoiaDataProvider.GetArchivableJobIdsImplementation;
using CYRETIX.Archiving.SequoiaDataProvider.Pocos;
using CYRETIX.Common.DataAccess.PetaPoco;
using CYRETIX.Common.Logging;
using Omu.ValueInjecter;
using PetaPoco;

namespace CYRETIX.Archiving.SequoiaDataProvider
{
    public partial class DataProvider : ISequoiaDataProvider
    {
        private readonly IDatabaseProvider m_DatabaseProvider;
        private const string ProviderName = "System.Data.SqlClient";
        public string ConnectionString { get; set; }
        private readonly Guid m_CancelledCdsDeclarationStatusId = new Guid("5ED83065-CAF0-40ED-8ED9-A8F00101A8A5");
        public DataProvider(IDatabaseProvider databaseProvider)
        {
            m_DatabaseProvider = databaseProvider;
        }
        
        /// <summary>
        /// When this method is called, it will proceed to get and return a
        /// list of distinct consolidation identifiers that can be archived.
        /// </summary>
        /// <param name="archiveDate">The date before which any consolidation must have its [departure date] before</param>
        /// <returns>The distinct list of consolidation identifiers that were retrieved from the database</returns>
        public IList<IArchiveIdentifier> GetArchivableConsolidationIds(DateTime archiveDate)
        {
            Logger.Debug(x=>x.Message("Request received to GetArchivableConsolidationIds for archive date: [{0}]", archiveDate));

            try
            {

                using (var database = m_DatabaseProvider.GetDatabase(ConnectionString, ProviderName))
                {
                    // Create some space for the timeout
                    database.CommandTimeout = 300;


                    // Append the WHERE onto the base query. 
                    var sql = Sql.Builder.Append(InitialConsolidationQuery());

                    sql.Append(" WHERE [V].[DecisionDate] <= @0", archiveDate);
                    var consolidationIds = database.Fetch<ArchiveIdentifierPoco>(sql);


                    Logger.Debug(x => x.Message("Database returned {0} ConsolidationIDs", consolidationIds.Count));

                    var consolidationIdsForReturn = new List<IArchiveIdentifier>();

                    foreach (var consolidationId in consolidationIds)
                    {
                        var id = new ArchiveIdentifierData();
                        id.InjectFrom(consolidationId);
                        consolidationIdsForReturn.Add(id);
                    }

                    return consolidationIdsForReturn;
                }
            }
            catch (Exception e)
            {
                Logger.Error(x => x.Message("An unexpected exception occured when GetArchivableConsolidationIds invoked").Exception(e));
                throw;
            }
        }

        /// <summary>
        /// This is the base set of identifiers to achrive
        /// </summary>
        private static string InitialConsolidationQuery()
        {
            return @"SELECT [V].[EntityID], [V].[DecisionDate] FROM
                    ( 
                    SELECT [U].[ConsolidationID] AS [EntityID], MAX([U].[dDate]) AS [DecisionDate] 
                    FROM   
                    (
                    SELECT Distinct [C].[ConsolidationId], [C].[DepartureDate], [C].[CreatedOn] 
                    FROM Consolidation.Consolidation [C] 
                    LEFT OUTER JOIN [Shipment].[Shipment] [S] ON [C].ConsolidationID = [S].ConsolidationID
                    LEFT OUTER JOIN [Ncts].[NctsShipmentConsignment] [NSC] ON [S].[ShipmentID] = [NSC].[ShipmentID]
                    WHERE [NSC].[ShipmentID] IS NULL AND [C].[IsDeleted] = 0
                    ) [A]
                    UNPIVOT ( dDate FOR nDate IN (DepartureDate, CreatedOn)) [U]
                    GROUP BY [U].[ConsolidationID]
                    ) [V]";
        }
        /// <summary>
        /// When this method is called, it will proceed to execute the defined
        /// query, parse the returned rows, create a representative list of return
        /// objects and populate it, then return it to the caller.
        /// </summary>
        /// <param name="archiveDate">The date before which any shipment must have its final decision changed</param>
        public IList<IArchiveIdentifier> GetArchivableShipmentIds(DateTime archiveDate)
        {
            Logger.Debug(x => x.Message("Request received to GetArchivableShipmentIds for archive date: [{0}]", archiveDate));

            var getArchivableShipmentIdsImpl = new GetArchivableShipmentIdsImpl(m_DatabaseProvider, ConnectionString, ProviderName);

            return getArchivableShipmentIdsImpl.GetArchivableShipmentIds(archiveDate);
        }


        /// <summary>
        /// Determines all the jobs that can be archived based
        /// on their final decision date being older than the passed
        /// in archive date.
        /// </summary>
        /// <param name="archiveDate">The date before which any job must have its final decision changed</param>
        /// <returns>A list of jobs IDs that can be archived</returns>
        public IList<IArchiveIdentifier> GetArchivableJobIds(DateTime archiveDate)
        {
            Logger.Debug(x => x.Message("Request received to GetArchivableJobIds for archive date: [{0}]", archiveDate));

            var getArchivableJobIdsImpl = new GetArchivableJobIdsImpl(m_DatabaseProvider, ConnectionString, ProviderName);

            return getArchivableJobIdsImpl.GetArchivableJobIds(archiveDate);
        }

        

        public IList<IArchiveIdentifier> GetArchivableDeclarationIds(DateTime archiveDate)
        {
            Logger.Debug(x => x.Message("Request received to get archivable Declaration IDs for archive date: [{0:d}]", archiveDate));

            var getArchivableDeclarationIdsImpl = new GetArchivableDeclarationIdsImpl(m_DatabaseProvider, ConnectionString, ProviderName);

            return getArchivableDeclarationIdsImpl.GetArchivableDeclarationIds(archiveDate);
        }

        public IList<IArchiveIdentifier> GetArchivableNctsMovementIds(DateTime archiveDate)
        {
            Logger.Debug(string.Format("About to fetch all IDs for NctsMovements that can be archived up until {0}", archiveDate));
            var sql = PetaPoco.Sql.Builder
                .Select("[NM].[NctsMovementID] as [EntityID], [NM].[StatusDateTime] as [DecisionDate]")
                .From("[Ncts].[NctsMovement] [NM]")
                .Where("[NM].[IsDeleted] = @0", false);
            
                sql.Append("AND (([NM].[StatusDateTime] <= @0 AND [NM].[NctsStatusID] IN (@1) ))", archiveDate, NctsStatus.GoodsReleasedFromTransit);

            try
            {
                using (var database = m_DatabaseProvider.GetDatabase(ConnectionString, ProviderName))
                {
                    database.CommandTimeout = 300;
                    var movementIds = database.Fetch<ArchiveIdentifierPoco>(sql);
                    var archivableMovementIds = new List<IArchiveIdentifier>();
                    foreach (var movementId in movementIds)
                    {
                        var id = new ArchiveIdentifierData();
                        id.InjectFrom(movementId);
                        archivableMovementIds.Add(id);
                    }
                    return archivableMovementIds;
                }
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("An unexpected exception occured when getting archivable NCTS Movement IDs").Exception(ex));
                throw;
            }
        }

        public Guid? GetDeclarationIdLinkedToAgentInventory(Guid agentInventoryId)
        {
            Logger.Debug(string.Format("About to fetch declaraion ID for agent inventory record with ID [{0}]", agentInventoryId));

            var sql = PetaPoco.Sql.Builder
                .Select("[DeclarationID]")
                .From("[System].[AgentInventoryDeclaration] [AI]")
                .Where("[AI].[AgentInventoryID]=@0 AND [IsDeleted]=0", agentInventoryId);
            try
            {
                using (var database = m_DatabaseProvider.GetDatabase(ConnectionString, ProviderName))
                {
                    database.CommandTimeout = 300;
                    return database.FirstOrDefault<Guid?>(sql);
                }
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("An unexpected exception occured when getting Declaration ID linked to AgentInventory ID").Exception(ex));
                throw;
            }
        }
    }
}
