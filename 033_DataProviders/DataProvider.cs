/*
 * Reads and writes data-warehouse tables through PetaPoco. It deletes a declaration's search rows,
 * and it keeps a criteria row that records whether PvaUsed has been set on declaration search
 * rows. A caller can check that record with IsRebuildDataWarehouseCriteriaValuePopulatedForPva,
 * set the flag on matching declarations with SetPvaUsedOnDeclarationSearch, and record the work
 * with UpdateRebuildDataWarehouseCriteriaSetPva. Each public method gets its own database from the
 * injected provider and disposes it. Any exception is logged and then rethrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.PetaPoco;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DataProviders.DataWarehouse.PetaPoco.Pocos;
using PetaPoco;
using CYRETIX.Common.DataAccess.PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.DataWarehouse.PetaPoco
{
    public class DataProvider : IDataWarehouseDataProvider
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// This is the source of a new database object for each call; no connection is kept between
        /// calls.
        /// </summary>
        private readonly IDatabaseProvider m_DatabaseProvider;

        public DataProvider(IDatabaseProvider databaseProvider)
        {
            m_DatabaseProvider = databaseProvider;
        }

        /// <summary>
        /// Delete declaration for the given declarationId
        /// </summary>
        /// <param name="declarationId"></param>
        public void DeleteDeclaration(Guid declarationId)
        {
            try
            {
                using (var database = m_DatabaseProvider.GetDatabase())
                {
                    Logger.Debug(x => x.Message("Invoking database provider to delete declaration with ID: [{0}]", declarationId));

                    // The WHERE clause is added to a DELETE on the table mapped by
                    // DeclarationSearchPoco, so every search row with this DeclarationID is
                    // removed. If no row matches, nothing is deleted and no error is raised.
                    database.Delete<DeclarationSearchPoco>("WHERE [DeclarationID] = @0", declarationId);
                }
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("An unexpected exception occured whilst deleting declaration with ID: [{0}]", declarationId)
                                   .Exception(ex));
                // A bare throw rethrows the same exception with its original stack trace after
                // logging.
                throw;
            }
        }

        public bool IsRebuildDataWarehouseCriteriaValuePopulatedForPva()
        {
            try
            {
                using (var database = m_DatabaseProvider.GetDatabase())
                {
                    Logger.Debug(x => x.Message("About to see the Declaration Search has had the PVA Used flag set."));

                    // If the criteria table does not exist, the method returns false instead of
                    // letting the query fail.
                    if (DoesDatabaseContainRebuildDataWarehouseCriteriaTable(database) == false)
                    {
                        return false;
                    }

                    // Returns true only when a criteria row exists and its PvaPopulated is set.
                    return HasDataAlreadyBeenSet(database, "PVA");
                }
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("An unexpected error occurred when determining if the PVA Populated flag set. See error logs").Exception(ex));

                throw;
            }
        }

        public void SetPvaUsedOnDeclarationSearch()
        {
            IEnumerable<List<Guid>> groupedDeclarationIds;
            try
            {
                // The IDs are fetched on a separate database object, which is disposed before the
                // one used for the updates is opened.
                groupedDeclarationIds = FetchAllDeclarationIdsWhereDeclarationUsesPva();

                if(groupedDeclarationIds == null ) return;

                using (var database = m_DatabaseProvider.GetDatabase())
                using (database.Enlist())
                {
                    foreach (var item in groupedDeclarationIds)
                    {
                        Logger.Debug(x => x.Message("Updating {0} Declaration Search records and set PvaUsed to true", item.Count));
                        // PetaPoco expands the list argument into one parameter per ID, so each
                        // chunk becomes one UPDATE. If the fetch finds nothing, there are no
                        // chunks and no update runs.
                        database.Execute("UPDATE [Declaration].[DeclarationSearch] SET [PvaUsed] = @0 WHERE [DeclarationID] IN (@1)", true, item);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("An unexpected error occurred while updating declaration search. See error logs for more details").Exception(ex));

                throw;
            }
        }

        private IEnumerable<List<Guid>> FetchAllDeclarationIdsWhereDeclarationUsesPva()
        {
            using (var database = m_DatabaseProvider.GetDatabase())
            using (database.Enlist())
            {
                // A fixed cutoff: only declarations created on or after this value are selected.
                var date = new DateTime(2021, 1, 1);

                // DISTINCT is needed because a declaration with several items or tax lines appears
                // once per joined row. Only non-deleted declarations with a tax line whose payment
                // method code is 'G' qualify.
                string sql = @"
                SELECT DISTINCT [D].[DeclarationID]
                FROM [Declaration].[Declaration] [D]
                INNER JOIN Declaration.SadHeader [SH] on [SH].DeclarationID = [D].DeclarationID
                INNER JOIN Declaration.Item [I] on [I].SadHeaderID = [SH].SadHeaderID
                INNER JOIN Declaration.Taxline [TL] ON [I].ItemID = [TL].ItemID
                INNER JOIN Declaration.TaxPaymentMethod [TMP] ON [TMP].TaxPaymentMethodID = [TL].PaymentMethodID
                WHERE CreatedOn >= @0 and IsDeleted = 0  AND [TMP].Code = 'G'";

                // ToList runs the chunking at once, so the returned lists are complete before the
                // database is disposed.
                return database
                    .Fetch<Guid>(sql, date)
                    .GroupIdsIntoChunksOf2000()
                    .ToList();
            }

        }

        /// <summary>
        /// Unlike the check method, this method does not first test whether the criteria table
        /// exists.
        /// </summary>
        public void UpdateRebuildDataWarehouseCriteriaSetPva()
        {
            try
            {
                using (var database = m_DatabaseProvider.GetDatabase())
                {
                    UpdateSearchCriteria("PVA", database);
                }
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("An unexpected error occurred updating the RebuildDataWarehouseCriteria table. See error logs for more details").Exception(ex));

                throw;
            }
        }

        private void UpdateSearchCriteria(string type, IDatabase database)
        {
            // The existing row is read first so the upsert can choose between update and insert.
            var dataWarehouseCriteriaPoco = GetDataWarehouseCriteria(database);

            if (type.Equals("PVA", StringComparison.CurrentCultureIgnoreCase))
            {
                UpsertDataWarehouseCriteria(dataWarehouseCriteriaPoco, database, "PVA");
            }
        }

        private void UpsertDataWarehouseCriteria(RebuildDataWarehouseCriteriaPoco dataWarehouseCriteriaPoco, IDatabase database, string criteriaType)
        {
            // If a row exists, its flag is set and the row is updated in place. Otherwise a new
            // row is inserted with a generated ID, and its other columns keep their defaults.
            if (dataWarehouseCriteriaPoco != null)
            {
                DeterminePropertyToUpdate(dataWarehouseCriteriaPoco, criteriaType);

                database.Update(dataWarehouseCriteriaPoco);
            }
            else
            {
                var request = new RebuildDataWarehouseCriteriaPoco { RebuildDataWarehouseCriteriaId = GuidComb.NewComb() };
                DeterminePropertyToUpdate(request, criteriaType);

                database.Insert(request);
            }
        }

        private void DeterminePropertyToUpdate(RebuildDataWarehouseCriteriaPoco dataWarehouseCriteriaPoco, string criteriaType)
        {
            if (criteriaType == "PVA")
            {
                dataWarehouseCriteriaPoco.PvaPopulated = true;
            }
            else
            {
                // Only the exact string "PVA" is recognised; any other type throws.
                throw new InvalidOperationException("Unable to determine type to criteria to update");
            }
        }

        private static RebuildDataWarehouseCriteriaPoco GetDataWarehouseCriteria(IDatabase database)
        {
            var sql = Sql.Builder.Select("*").From("[Declaration].[RebuildDataWarehouseCriteria]");

            // SingleOrDefault returns null when the table is empty and throws when it has more
            // than one row, so the table is treated as holding at most one row.
            return database.SingleOrDefault<RebuildDataWarehouseCriteriaPoco>(sql);
        }

        private static bool HasDataAlreadyBeenSet(IDatabase database, string type)
        {
            Logger.Debug(x => x.Message("Looking to see if the PVA flag is already set."));

            var dataWarehouseCriteria = GetDataWarehouseCriteria(database);

            // The && stops before the flag is read when no row exists.
            return dataWarehouseCriteria != null && CheckIfValueSetInDatabase(dataWarehouseCriteria, type);
        }

        private static bool CheckIfValueSetInDatabase(RebuildDataWarehouseCriteriaPoco dataWarehouseCriteriaPoco, string type)
        {
            if (type.Equals("PVA", StringComparison.InvariantCultureIgnoreCase))
            {
                Logger.Debug(x => x.Message("PVA Populated flag set"));
                return dataWarehouseCriteriaPoco.PvaPopulated;
            }

            Logger.Debug(x => x.Message("PVA Populated flag set"));
            // Any type other than PVA counts as not set.
            return false;
        }

        /// <summary>
        /// Checks whether the database has the RebuildDataWarehouseCriteria table
        /// </summary>
        /// <param name="database"></param>
        /// <returns></returns>
        private static bool DoesDatabaseContainRebuildDataWarehouseCriteriaTable(IDatabase database)
        {
            // The lookup is by table name only, so a table with this name in any schema counts as
            // present.
            var sql = Sql.Builder
                .Append("SELECT  object_id AS TableId FROM sys.tables")
                .Where("name = @0", "RebuildDataWarehouseCriteria");

            if (!database.Fetch<int>(sql).Any())
            {
                Logger.Warn(x => x.Message("The table matching name RebuildDataWarehouseCriteria cannot be found, nothing to do."));

                return false;
            }

            return true;
        }
    }
}
