/*
 * Imports one table's source rows into its destination table. Source rows whose record-match hash
 * equals that of a destination row become updates; the rest become inserts. Both tables are read
 * and hashed first. Then a transaction is opened, the updatable table is loaded through an adapter
 * bound to it, and DataTableImportActions applies the changes while its events are passed on to
 * this importer's subscribers. Changed rows are written inside SelfReferencingForeignKeyDisabler
 * and TriggerDisabler scopes, and the transaction is committed afterwards.
 */
using System;
using System.Data;
using System.Linq;
using System.Reflection;
using CYRETIX.Common.Logging;
using static CYRETIX.Common.Guard;

namespace CYRETIX.Sequoia.ReferenceDataDeploy.Import
{
    /// <summary>
    /// Imports the source rows of one table: rows matching a destination record (same RecordMatchHash) update it where
    /// their data differs, the others are added; the changes are written in one transaction
    /// </summary>
    internal class DataTableImporter : DatabaseTableReader, ITableImporter
    {
        private static readonly ILoggingService m_Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        private readonly DatabaseHelper m_DatabaseHelper = new DatabaseHelper();

        public event EventHandler<RecordStatusChangedEventArgs> RecordStatusChanged;

        public event EventHandler<RecordAddErrorEventArgs> RecordAddError;

        public event EventHandler<ColumnUpdateErrorEventArgs> ColumnUpdateError;

        public event EventHandler<RowChangesRejectedEventArgs> RowChangesRejected;

        public void Import(ImportInfo importInfo)
        {
            Check.ArgumentNotNull(importInfo, "importInfo");
            Check.PropertyNotNullString(importInfo.ConnectionString, "ConnectionString");
            Check.PropertyNotNull(importInfo.Table, "Table");
            Check.PropertyNotNull(importInfo.RecordMatchingRule, "RecordMatchingRule");
            Check.PropertyNotNull(importInfo.DbProviderFactory, "DbProviderFactory");
            Check.PropertyNotNull(importInfo.SourceDataProvider, "SourceDataProvider");

            var sourceTable = ReadSourceDataTable(importInfo, true);
            var comparableDestinationTable = ReadComparableDestinationTable(importInfo);

            // The hashes must be set on both tables first, because the comparer below matches rows
            // on them.
            SetDataHashes(ref sourceTable, ref comparableDestinationTable, importInfo);

            var recordMatchHashEqualityComparer = new RecordMatchHashEqualityComparer();
            // Intersect and Except also return distinct rows under the comparer. If two source
            // rows share hash H and the destination holds H, only the first appears in
            // existingSourceRows. Two new rows sharing a hash likewise yield one insert.
            var existingSourceRows = sourceTable.AsEnumerable().Intersect(comparableDestinationTable.AsEnumerable(), recordMatchHashEqualityComparer).ToList();
            var newSourceRows = sourceTable.AsEnumerable().Except(comparableDestinationTable.AsEnumerable(), recordMatchHashEqualityComparer).ToList();
            m_Logger.DebugFormat("Table:[{0}] has [{1}] existing and [{2}] new source rows", importInfo.Table.QualifiedTableName, existingSourceRows.Count, newSourceRows.Count);

            using (var dbConnection = m_DatabaseHelper.GetDbConnection(importInfo))
            {
                var dbTransaction = dbConnection.BeginTransaction();

                using (var dataAdapter = AdapterFactory.CreateAdapter(dbConnection, dbTransaction, m_DatabaseHelper.GetUpdatableTableQuery(importInfo).Query))
                {
                    var updatableDestinationTable = ReadUpdatableDestinationTable(importInfo, dataAdapter);

                    var importActions = new DataTableImportActions();
                    // Each relay checks for subscribers when the event is raised, so handlers
                    // added to this importer at any time are reached.
                    importActions.RecordStatusChanged += (sender, e) => { if (RecordStatusChanged != null) RecordStatusChanged(sender, e); };
                    importActions.RecordAddError += (sender, e) => { if (RecordAddError != null) RecordAddError(sender, e); };
                    importActions.ColumnUpdateError += (sender, e) => { if (ColumnUpdateError != null) ColumnUpdateError(sender, e); };

                    importActions.UpdateExistingRows(existingSourceRows, comparableDestinationTable, ref updatableDestinationTable, importInfo);
                    importActions.AddNewRows(newSourceRows, ref updatableDestinationTable, importInfo);

                    // Only rows the actions left Added, Modified or Deleted are sent to the
                    // database. If none changed, nothing is written, but the commit below still
                    // runs.
                    var changedRows = updatableDestinationTable.Rows.Cast<DataRow>().Where(row => row.RowState != DataRowState.Unchanged).ToList();
                    if (changedRows.Count > 0)
                    {
                        // The scopes are nested, so the trigger scope closes before the foreign
                        // key scope.
                        using (new SelfReferencingForeignKeyDisabler(importInfo.Table, dbTransaction))
                        {
                            using (new TriggerDisabler(importInfo, dbTransaction))
                            {
                                var databaseUpdater = new DatabaseUpdater();
                                databaseUpdater.RowChangesRejected += (sender, e) => { if (RowChangesRejected != null) RowChangesRejected(sender, e); };
                                databaseUpdater.UpdateDatabase(dataAdapter, changedRows, importInfo);
                            }
                        }
                    }

                    // Reached only if every step above succeeded. If an exception escapes earlier,
                    // this commit is skipped and the connection is disposed without it.
                    m_DatabaseHelper.CommitTransaction(dbTransaction, importInfo.Table.QualifiedTableName);
                }
            }
        }
    }

    /// <summary>
    /// Returns a new importer on each call, so event subscriptions are never shared between
    /// imports.
    /// </summary>
    public class DataTableImporterFactory : ITableImporterFactory
    {
        public ITableImporter GetTableImporter()
        {
            return new DataTableImporter();
        }
    }
}
