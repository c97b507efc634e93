/*
 * Finds shipments that are ready to archive and returns each one's ID and decision date. One SQL
 * query selects the candidates and filters them by the requested cutoff. PetaPoco reads the rows
 * into ArchiveIdentifierPoco objects, and ValueInjecter copies them into private ArchiveIdentifier
 * objects. Each call opens its own database connection and disposes of it when done.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using CYRETIX.Archiving.DataProvider.Contracts;
using CYRETIX.Archiving.SequoiaDataProvider.Pocos;
using CYRETIX.Common.DataAccess.PetaPoco;
using CYRETIX.Common.Logging;
using Omu.ValueInjecter;
using PetaPoco;

namespace CYRETIX.Archiving.SequoiaDataProvider.ArchivableShipmentImplementation
{
    internal class GetArchivableShipmentIdsImpl
    {
        /// <summary>
        /// A private implementation that only this class creates, so callers see only
        /// IArchiveIdentifier. InjectFrom fills its two properties by matching property names.
        /// </summary>
        private class ArchiveIdentifier : IArchiveIdentifier
        {
            public Guid EntityId { get; set; }
            
            public DateTime DecisionDate { get; set; }
        }
        
        /// <summary>
        /// A static logger shared by all instances, named after the declaring type.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Supplies a new database per call from the connection string and provider name held
        /// below.
        /// </summary>
        private readonly IDatabaseProvider m_DatabaseProvider;
        private readonly string m_ConnectionString;
        private readonly string m_ProviderName;
        
        public GetArchivableShipmentIdsImpl(
            IDatabaseProvider databaseProvider,
            string connectionString,
            string providerName)
        {
            m_DatabaseProvider = databaseProvider;
            m_ConnectionString = connectionString;
            m_ProviderName = providerName;
        }

        /// <summary>
        /// Returns one identifier per shipment whose decision date is on or before archiveDate, so
        /// the cutoff is inclusive. An empty result gives an empty list, not null.
        /// </summary>
        public IList<IArchiveIdentifier> GetArchivableShipmentIds(DateTime archiveDate)
        {
            Logger.Debug($"About to fetch all IDs for Shipment that can be archived up until {archiveDate}");

            var shipmentIdsSql = Sql.Builder
                .Append(InitialQuery());

            // This WHERE comes after the derived table [V], so it filters on the aggregated
            // DecisionDate, not on the raw shipment dates; @0 binds archiveDate as a parameter.
            shipmentIdsSql.Append(" WHERE [V].[DecisionDate] <= @0", archiveDate);

            try
            {
                using (var database = m_DatabaseProvider.GetDatabase(m_ConnectionString, m_ProviderName))
                {
                    // PetaPoco counts this timeout in seconds, so the query may run for five
                    // minutes, which allows for the large scan plus UNPIVOT.
                    database.CommandTimeout = 300;
                    var shipmentIds = database.Fetch<ArchiveIdentifierPoco>(shipmentIdsSql);

                    Logger.Debug(x => x.Message(string.Format("Database returned {0} Shipment IDs", shipmentIds.Count)));

                    var returnList = new List<IArchiveIdentifier>();
                    foreach (var shipmentId in shipmentIds)
                    {
                        var archiveIdentifier = new ArchiveIdentifier();
                        // Copies same-named properties from the fetched row; a property with no
                        // matching name on the row keeps its default.
                        archiveIdentifier.InjectFrom(shipmentId);
                        returnList.Add(archiveIdentifier);
                    }

                    return returnList;
                }
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("Unexpected exception occurred getting finalisable Shipment IDs").Exception(ex));
                // Rethrows after logging, keeping the original stack trace, so callers still see
                // the failure.
                throw;
            }
        }

        private static string InitialQuery()
        {
            // The left join with the IS NULL test keeps only shipments with no NCTS consignment
            // row, and the query also drops consolidated and soft-deleted shipments. UNPIVOT turns
            // ShipmentDate and CreatedOn into rows, skipping NULLs, and MAX picks the later one.
            // For example, ShipmentDate day 10 and CreatedOn day 3 give DecisionDate day 10, so a
            // cutoff of day 5 excludes the shipment.
            return @"SELECT [V].[EntityID], [V].[DecisionDate] FROM
                    ( 
                    SELECT [U].[ShipmentID] AS [EntityID], MAX([U].[dDate]) AS [DecisionDate] 
                    FROM   
                    (
                    SELECT [SHIP].[ShipmentID], [SHIP].[ShipmentDate], [SHIP].[CreatedOn] FROM [Shipment].[Shipment] [SHIP]
                    LEFT OUTER JOIN [Ncts].[NctsShipmentConsignment] [NCS] ON [NCS].[ShipmentID] = [SHIP].[ShipmentID]
                    WHERE [SHIP].[ConsolidationID] IS NULL AND [SHIP].[IsDeleted] = 0
                    AND [NCS].[ShipmentID] IS NULL) [A]
                    UNPIVOT ( dDate FOR nDate IN ([ShipmentDate], [CreatedOn])) [U]
                    GROUP BY [U].[ShipmentID]
                    ) [V]";
        }
    }
}
