/*
 * Finds job headers that may be archived up to a cut-off date. GetArchivableJobIds opens one
 * database from the stored provider, connection string and provider name, runs the eligibility
 * query and the NCTS-linked query on it, subtracts the second list from the first, and copies each
 * remaining row into an ArchiveIdentifierData. Each query is a QueryConstants text with a date
 * condition appended, the cut-off bound as @0.
 */
using CYRETIX.Archiving.DataProvider.Contracts;
using CYRETIX.Archiving.SequoiaDataProvider.Pocos;
using CYRETIX.Common.DataAccess.PetaPoco;
using CYRETIX.Common.Logging;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;
using Omu.ValueInjecter;
using PetaPoco;

namespace CYRETIX.Archiving.SequoiaDataProvider.GetArchivableJobIdsImplementation
{
    public class GetArchivableJobIdsImpl
    {
        private readonly IDatabaseProvider m_DatabaseProvider;
        private readonly string m_ConnectionString;
        private readonly string m_ProviderName;

        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        public GetArchivableJobIdsImpl(IDatabaseProvider databaseProvider, string connectionString,string providerName)
        {
            m_DatabaseProvider = databaseProvider;
            m_ConnectionString = connectionString;
            m_ProviderName = providerName;
        }

        public List<IArchiveIdentifier> GetArchivableJobIds(DateTime archiveDate)
        {
            try
            {
                using (var database = m_DatabaseProvider.GetDatabase(m_ConnectionString,m_ProviderName))
                {
                    // PetaPoco counts this in seconds, giving each query up to five minutes.
                    database.CommandTimeout = 300;
                    Logger.Debug($"Adbout to fetch all job IDs that can be archived up until {archiveDate}");
                    // Both Fetch calls return lists, so they run here; Except keeps distinct
                    // entries of the first list not found in the second under
                    // ArchiveIdentifierPoco's default equality.
                    var allJobIds = FetchAppropriateJobIds(archiveDate, database).Except(JobsLinkedToAnNctsInventoryRecord(archiveDate, database)).ToList();
                    var finalArchivableJobs = new List<IArchiveIdentifier>();

                    foreach (var archiveIdentifierPoco in allJobIds)
                    {
                        IArchiveIdentifier archiveIdentifierData = new ArchiveIdentifierData();
                        // InjectFrom copies only properties whose name and type match, so renaming
                        // EntityId or DecisionDate on either side leaves that value unset.
                        archiveIdentifierData.InjectFrom(archiveIdentifierPoco);
                        finalArchivableJobs.Add(archiveIdentifierData);
                    }
                    return finalArchivableJobs;
                }
            }
            catch (Exception ex)
            {
                Logger.Error((x) => x.Message("Unexpected exception occurred getting archivable Job IDs").Exception(ex));
                // Rethrowing with a bare throw keeps the original stack trace for the caller.
                throw;
            }
        }

        private List<ArchiveIdentifierPoco> FetchAppropriateJobIds(DateTime archiveDate, IDatabase database)
        {
            Logger.Debug("Fetching all required Guids for all entities (job, declaration, NCTS agent inventory)");
            return database.Fetch<ArchiveIdentifierPoco>(BuildInitalQuery(archiveDate), archiveDate);
        }

        private List<ArchiveIdentifierPoco> JobsLinkedToAnNctsInventoryRecord(DateTime archiveDate,IDatabase database)
        {
            Logger.Debug("Fetching all GUIDs where NCTS inventory ID is NULL. Currently the archiving tool does not archive NCTS invnetory records");
            return database.Fetch<ArchiveIdentifierPoco>(BuildNctsAgentInventoryQuery(archiveDate),archiveDate);
        }

        private string BuildInitalQuery(DateTime dateToArchive)
        {
            var stringBuilder = new StringBuilder();

            Logger.Debug($"Archive date [{dateToArchive}] specifed, fetching related guids until that date");
            stringBuilder.Append(QueryConstants.GetAllJobsAvailableForArchivingQuery);
            // The constant ends with GROUP BY ID, so HAVING filters whole jobs: dates on day 5 and
            // day 40 give a maximum of 40, which fails a day-30 cut-off.
            stringBuilder.Append(" HAVING MAX(decisionDate) <= @0");

            return stringBuilder.ToString();
        }

        private string BuildNctsAgentInventoryQuery(DateTime dateToArchive)
        {
            var stringBuilder = new StringBuilder();

            Logger.Debug($"Archive date [{dateToArchive}] specifed, fetching all ncts agent inventory guids until that date");
            stringBuilder.Append(QueryConstants.GetAllJobsLinkedToAnNctsInventoryRecordQuery);
            // The NCTS constant ends in a WHERE clause, so this condition is ANDed onto it.
            stringBuilder.Append(" AND (CCUKAI.CreatedOn <= @0)");

            return stringBuilder.ToString();
        }
    }
}
