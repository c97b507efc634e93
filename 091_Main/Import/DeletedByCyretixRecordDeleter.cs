/*
 * Removes destination records that the source flags in a DeletedByCyretix column. It reads the
 * source table and marks every row whose flag is null or false as deleted in memory. It then
 * matches destination rows to source rows by record-match hash and collects the destination
 * primary keys. Rows with those keys in an adapter-backed destination table are deleted and
 * written through DatabaseUpdater in one transaction, with self-referencing foreign keys and
 * triggers disabled for the write. Row outcome events from DatabaseUpdater are passed on through
 * this class's own events.
 */
namespace CYRETIX.Sequoia.ReferenceDataDeploy.Import
{
    using System.Data;
    using System.Linq;

    public class DeletedByCyretixRecordDeleter : CYRETIX.Sequoia.ReferenceDataDeploy.Import.DatabaseTableReader, IRecordDeleter
    {
        /// <summary>
        /// Supplies the connection, the updatable query and the commit.
        /// </summary>
        private readonly DatabaseHelper m_DatabaseHelper = new DatabaseHelper();

        private static readonly CYRETIX.Common.Logging.ILoggingService m_Logger =
            new CYRETIX.Common.Logging.LoggerFactory().GetLoggingService(
                System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        public event System.EventHandler<RowDeletedEventArgs> RowDeleted;

        public event System.EventHandler<RowChangesRejectedEventArgs> RowChangesRejected;

        /// <summary>
        /// When the source has no flag column or no rows, it returns before any destination
        /// connection is opened.
        /// </summary>
        public void DeleteRecords(ImportInfo importInfo)
        {
            this.ValidateImportInfo(importInfo);
            var dataTable = ReadSourceDataTable(importInfo, false);

            // Without the flag column no row can be flagged, so the table is skipped and not
            // treated as an error.
            if (!dataTable.Columns.Contains("DeletedByCyretix"))
            {
                m_Logger.DebugFormat(
                    "Column [{0}] not found on the source table. No deletions will be performed for table:[{1}]",
                    "DeletedByCyretix",
                    importInfo.Table.QualifiedTableName);
                return;
            }
            
            dataTable.Rows.Cast<System.Data.DataRow>().ToList().ForEach(
                row =>
                    {
                        var deletedByCyretixColumnValue = row["DeletedByCyretix"];

                        // Rows with a null or false flag are marked deleted, so only rows flagged
                        // true remain as candidates; for example, flags true, null and false leave
                        // only the first row.
                        if (deletedByCyretixColumnValue == System.DBNull.Value ||
                            (deletedByCyretixColumnValue != System.DBNull.Value && !row.Field<bool>("DeletedByCyretix")))
                        {
                            row.Delete();
                        }
                    });

            if (dataTable.Rows.Count == 0)
            {
                m_Logger.DebugFormat("No rows have been flagged for deletion on table: [{0}]", importInfo.Table.QualifiedTableName);
                return;
            }

            // Both tables are read before SetDataHashes so that the same call gives them
            // comparable hashes; ref lets that call replace either table.
            var destinationDataTable = ReadComparableDestinationTable(importInfo);

            SetDataHashes(ref dataTable, ref destinationDataTable, importInfo);

            var recordMatchHashEqualityComparer = new RecordMatchHashEqualityComparer();

            using (var dbConnection = m_DatabaseHelper.GetDbConnection(importInfo))
            {
                // One transaction covers the adapter's deletes and the constraint and trigger
                // changes, so they are committed together.
                var dbTransaction = dbConnection.BeginTransaction();

                var updateQuery = m_DatabaseHelper.GetUpdatableTableQuery(importInfo).Query;

                // The adapter is built on the same connection and transaction, so its commands run
                // inside that transaction.
                using (var dataAdapter = this.AdapterFactory.CreateAdapter(
                    dbConnection,
                    dbTransaction,
                    updateQuery))
                {
                    var updatableDestinationTable = ReadUpdatableDestinationTable(importInfo, dataAdapter);

                    // Intersect keeps each destination row whose record-match hash equals a source
                    // row's, each distinct match once; the key text is parsed as a Guid, so a key
                    // that is not GUID text throws FormatException.
                    var deletedPrimaryKeys = destinationDataTable.AsEnumerable()
                        .Intersect(dataTable.AsEnumerable(), recordMatchHashEqualityComparer)
                        .Select(row => new System.Guid(row[importInfo.Table.PrimaryKeyName].ToString()))
                        .ToList();
                    
                    this.UpdateDestinationTable(importInfo, dataAdapter, dbTransaction, deletedPrimaryKeys, updatableDestinationTable);

                    // The commit comes after UpdateDestinationTable has returned, so constraints
                    // and triggers are already re-enabled inside the transaction; an exception
                    // before this point skips the commit.
                    m_DatabaseHelper.CommitTransaction(dbTransaction, importInfo.Table.QualifiedTableName);
                }
            }
        }

        private void UpdateDestinationTable(ImportInfo importInfo, System.Data.Common.DbDataAdapter adapter, System.Data.Common.DbTransaction transaction, System.Collections.Generic.List<System.Guid> deletedPrimaryKeys, System.Data.DataTable updatableDestinationTable)
        {
            // Rows are taken from the adapter-backed table, whose deletions the adapter can write,
            // by matching each row's key against the collected list.
            var deletedRows = updatableDestinationTable.Rows.Cast<System.Data.DataRow>().ToList()
                .Where(row => deletedPrimaryKeys.Contains(new System.Guid(row[importInfo.Table.PrimaryKeyName].ToString())))
                .ToList();

            // Returning here means constraints and triggers are not touched when nothing matches.
            if (deletedRows.Count == 0)
            {
                return;
            }

            // Delete only marks the rows; the adapter writes them.
            deletedRows.ForEach(row => row.Delete());

            // The disablers are disposed in reverse order, so triggers are restored first and then
            // the foreign keys are re-enabled with checking.
            using (new SelfReferencingForeignKeyDisabler(importInfo.Table, transaction))
            {
                using (new TriggerDisabler(importInfo, transaction))
                {
                    var databaseUpdater = new DatabaseUpdater();
                    // Events are passed on with the DatabaseUpdater as sender; if this class has
                    // no subscribers, they are dropped.
                    databaseUpdater.RowChangesRejected += (sender, e) =>
                    {
                        if (RowChangesRejected != null)
                        {
                            RowChangesRejected(sender, e);
                        }
                    };
                    databaseUpdater.RowDeleted += (sender, e) =>
                    {
                        if (RowDeleted != null)
                        {
                            RowDeleted(sender, e);
                        }
                    };
                    databaseUpdater.UpdateDatabase(adapter, deletedRows, importInfo);
                }
            }
        }

        /// <summary>
        /// Each check throws when a value is missing, before any data is read.
        /// </summary>
        private void ValidateImportInfo(ImportInfo importInfo)
        {
            CYRETIX.Common.Guard.Check.ArgumentNotNull(importInfo, "importInfo");
            CYRETIX.Common.Guard.Check.PropertyNotNullString(importInfo.ConnectionString, "ConnectionString");
            CYRETIX.Common.Guard.Check.PropertyNotNull(importInfo.Table, "Table");
            CYRETIX.Common.Guard.Check.PropertyNotNull(importInfo.NaturalKeys, "NaturalKeys");
            CYRETIX.Common.Guard.Check.PropertyNotNull(importInfo.TableMappings, "TableMappings");
            CYRETIX.Common.Guard.Check.PropertyNotNull(importInfo.RecordMatchingRule, "RecordMatchingRuleBuilder");
            CYRETIX.Common.Guard.Check.PropertyNotNull(importInfo.DbProviderFactory, "DbProviderFactory");
            CYRETIX.Common.Guard.Check.PropertyNotNull(importInfo.SourceDataProvider, "SourceDataProvider");
        }
    }
}
