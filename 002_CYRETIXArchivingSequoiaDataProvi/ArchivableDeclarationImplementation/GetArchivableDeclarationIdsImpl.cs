/*
 * Gathers the IDs and decision dates of declarations whose latest relevant date is on or before a
 * given archive date. GetArchivableDeclarationIds opens one database connection through the
 * injected provider. It runs three SQL queries in turn, for sad-header, offline import and offline
 * export declarations, each with the archive date as its only parameter, and appends their rows
 * into one list. Any failure is logged and rethrown, so callers get either the whole list or an
 * exception. The rows are then copied into a private IArchiveIdentifier type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;
using CYRETIX.Archiving.DataProvider.Contracts;
using CYRETIX.Archiving.SequoiaDataProvider.Pocos;
using CYRETIX.Common.DataAccess.PetaPoco;
using PetaPoco;
using CYRETIX.Common.Logging;

namespace CYRETIX.Archiving.SequoiaDataProvider.ArchivableDeclarationImplementation
{
    internal class GetArchivableDeclarationIdsImpl
    {
        /// <summary>
        /// MethodInfo.GetCurrentMethod() runs inside the static initializer here, so its
        /// DeclaringType is this class and the logger is named after it.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodInfo.GetCurrentMethod().DeclaringType);

        private readonly IDatabaseProvider m_DatabaseProvider;
        private readonly string m_ConnectionString;
        private readonly string m_ProviderName;

        /// <summary>
        /// Only stores the connection settings; no database is opened until
        /// GetArchivableDeclarationIds is called.
        /// </summary>
        public GetArchivableDeclarationIdsImpl(IDatabaseProvider databaseProvider, string connectionString, string providerName)
        {
            m_DatabaseProvider = databaseProvider;
            m_ConnectionString = connectionString;
            m_ProviderName = providerName;
        }

        public IList<IArchiveIdentifier> GetArchivableDeclarationIds(DateTime archiveDate)
        {
            var archiveIdentifierList = new List<ArchiveIdentifierPoco>();

            try
            {
                using (var databaseWrapper = m_DatabaseProvider.GetDatabase(m_ConnectionString, m_ProviderName))
                {
                    // Set before any Fetch so that all three queries run with the 300 second
                    // limit.
                    databaseWrapper.CommandTimeout = 300;
                    // The archive date binds to @0 in each query. Results are appended without
                    // removing duplicates, so a declaration returned by more than one query
                    // appears more than once.
                    archiveIdentifierList.AddRange(databaseWrapper.Fetch<ArchiveIdentifierPoco>(BuildGbDeclarationIdsQuery(), archiveDate));

                    archiveIdentifierList.AddRange(databaseWrapper.Fetch<ArchiveIdentifierPoco>(BuildOfflineImportDeclarationIdsQuery(), archiveDate));

                    archiveIdentifierList.AddRange(databaseWrapper.Fetch<ArchiveIdentifierPoco>(BuildOfflineExportDeclarationIdsQuery(), archiveDate));
                }
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("Error occurred getting archivable Declaration IDs").Exception(ex));
                // A bare throw keeps the original stack trace after logging.
                throw;
            }

            // Runs only after the connection is disposed, turning the fetched pocos into the
            // interface type the caller receives.
            return archiveIdentifierList.Select(poco => new ArchiveIdentifier(poco)).Cast<IArchiveIdentifier>().ToList();
        }

        private string BuildGbDeclarationIdsQuery()
        {
            // Drops deleted declarations and those linked to a job task status, a job declaration,
            // a stock removal or an NCTS consignment through an agent inventory. UNPIVOT turns the
            // three date columns into rows and skips NULLs, so MAX takes the latest non-null date.
            // For example, acceptance on day 10, no entry time and creation on day 2 give a
            // DecisionDate of day 10. That declaration is kept only if day 10 is on or before the
            // archive date. GROUP BY merges repeated rows from the joins into one per declaration.
            var query = new StringBuilder(@"SELECT [DeclarationID] AS EntityID, MAX(DecisionDate) AS DecisionDate
FROM
(
	SELECT [DECL].[DeclarationID],
		[AS].[AcceptanceTime],
		[AS].[EntryTime],
		[DECL].[CreatedOn]
    FROM [Declaration].[Declaration] [DECL]
    INNER JOIN [Declaration].[SadHeader] [SH] ON [SH].[DeclarationID] = [DECL].[DeclarationID]
    LEFT JOIN [Declaration].[AcceptanceSummary] [AS] ON [AS].[SadheaderID] = [SH].[SadHeaderID]
    LEFT JOIN [Job].[JobTaskStatusDeclaration] [JTSD] ON [JTSD].[DeclarationID] = [DECL].[DeclarationID] AND [JTSD].[IsDeleted] = 0
	LEFT JOIN [System].[JobDeclaration] [JD] ON [JD].[DeclarationID] = [DECL].[DeclarationID] AND [JD].[IsDeleted] = 0
    LEFT JOIN [CustomsWarehouse].[StockRemoval] [SR] ON [SR].[DeclarationID] = [DECL].[DeclarationID] 
    LEFT JOIN [System].[AgentInventoryDeclaration] [INVLINK] ON [INVLINK].[DeclarationID] = [DECL].[DeclarationID]
    LEFT JOIN [Ncts].[NctsShipmentConsignment] [NCTSAILINK] ON [NCTSAILINK].[AgentInventoryID] = [INVLINK].[AgentInventoryID]
    WHERE [DECL].[IsDeleted] = 0 AND 
		[NCTSAILINK].[NctsShipmentConsignmentID] IS NULL AND 
		[JTSD].[JobTaskStatusDeclarationID] IS NULL AND 
		[JD].[JobDeclarationID] IS NULL AND 
		[SR].[StockRemovalID] IS NULL
) src
UNPIVOT (DecisionDate
	FOR dates IN 
    (
		[AcceptanceTime],
        [EntryTime],
        [CreatedOn]
    )) unpvt
GROUP BY [DeclarationID]
HAVING MAX(DecisionDate) <= @0");

            return query.ToString();
        }

        private string BuildOfflineImportDeclarationIdsQuery()
        {
            // Same shape as the sad-header query, but the acceptance and entry times come from the
            // offline import row. There is no NCTS exclusion, and the inner join keeps only
            // declarations that have an offline import.
            var query = new StringBuilder(@"SELECT [DeclarationID] AS EntityID, MAX(DecisionDate) AS DecisionDate
FROM
(
	SELECT [DECL].[DeclarationID],
		[OLI].[AcceptanceTime],
		[OLI].[EntryTime],
		[DECL].[CreatedOn]
    FROM [Declaration].[Declaration] [DECL]
    INNER JOIN [Declaration].[OfflineImport] [OLI] ON [OLI].[DeclarationID] = [DECL].[DeclarationID]
    LEFT JOIN [Job].[JobTaskStatusDeclaration] [JTSD] ON [JTSD].[DeclarationID] = [DECL].[DeclarationID] AND [JTSD].[IsDeleted] = 0
	LEFT JOIN [System].[JobDeclaration] [JD] ON [JD].[DeclarationID] = [DECL].[DeclarationID] AND [JD].[IsDeleted] = 0
    LEFT JOIN [CustomsWarehouse].[StockRemoval] [SR] ON [SR].[DeclarationID] = [DECL].[DeclarationID] 
    WHERE [DECL].[IsDeleted] = 0 AND 
		[JTSD].[JobTaskStatusDeclarationID] IS NULL AND 
		[JD].[JobDeclarationID] IS NULL AND 
		[SR].[StockRemovalID] IS NULL
) src
UNPIVOT (DecisionDate
	FOR dates IN 
    (
		[AcceptanceTime],
        [EntryTime],
        [CreatedOn]
    )) unpvt
GROUP BY [DeclarationID]
HAVING MAX(DecisionDate) <= @0");

            return query.ToString();
        }

        private string BuildOfflineExportDeclarationIdsQuery()
        {
            // Uses CreatedOn alone as the decision date, with no stock-removal exclusion and no
            // grouping. A declaration with several offline entry rows is returned once per row.
            var query = new StringBuilder(@"SELECT [DECL].[DeclarationID] AS EntityID, [DECL].[CreatedOn] AS DecisionDate
FROM [Declaration].[Declaration] [DECL]
INNER JOIN [Declaration].[OfflineEntry] [OLE] ON [OLE].[DeclarationID] = [DECL].[DeclarationID]
LEFT JOIN [Job].[JobTaskStatusDeclaration] [JTSD] ON [JTSD].[DeclarationID] = [DECL].[DeclarationID] AND [JTSD].[IsDeleted] = 0
LEFT JOIN [System].[JobDeclaration] [JD] ON [JD].[DeclarationID] = [DECL].[DeclarationID] AND [JD].[IsDeleted] = 0
WHERE [DECL].[IsDeleted] = 0 AND [JTSD].[JobTaskStatusDeclarationID] IS NULL AND [JD].[JobDeclarationID] IS NULL AND [DECL].[CreatedOn] <= @0");
            return query.ToString();
        }

        /// <summary>
        /// Holds copies of the poco's two values, so the returned list does not expose the poco
        /// type.
        /// </summary>
        private class ArchiveIdentifier : IArchiveIdentifier
        {
            public Guid EntityId { get; set; }
            public DateTime DecisionDate { get; set; }

            public ArchiveIdentifier(ArchiveIdentifierPoco poco)
            {
                EntityId = poco.EntityId;
                DecisionDate = poco.DecisionDate;
            }
        }
    }
}
