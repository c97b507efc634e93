/*
 * Applies imported source rows to in-memory destination DataTables: UpdateExistingRows copies
 * changed column values into matching rows, and AddNewRows builds and adds rows for new records.
 * Both paths then resolve natural-key lookups through importInfo.LookupCache and write the
 * resolved Guid ids into mapped columns, so lookup results take precedence over raw copied values.
 * An edited source row is matched to its destination row in two steps: through the RecordMatchHash
 * column of the comparable table, then through the primary key in the updatable table. Each change
 * or failure is logged and also raised as an event, and failures rethrow unless the matching
 * ImportEngineBehavior ignore flag is set.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using CYRETIX.Common.Logging;

namespace CYRETIX.Sequoia.ReferenceDataDeploy.Import
{
    public class DataTableImportActions : DatabaseTableReader, IDataTableImportActions
    {
        private static readonly ILoggingService m_Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Raised once for each column value changed, whether copied from the source or set from a
        /// natural-key lookup, and carries the old and new values.
        /// </summary>
        public event EventHandler<RecordStatusChangedEventArgs> RecordStatusChanged;
        /// <summary>
        /// Raised when a built row cannot be added to the destination table, before any rethrow.
        /// </summary>
        public event EventHandler<RecordAddErrorEventArgs> RecordAddError;
        /// <summary>
        /// Raised when assigning a single column fails, with both rows' primary keys and the string
        /// forms of both values.
        /// </summary>
        public event EventHandler<ColumnUpdateErrorEventArgs> ColumnUpdateError;

        /// <summary>
        /// Edits rows of updatableDestinationTable in place; the ref parameter is not reassigned
        /// here. comparableDestinationTable is only read, to pick out changed rows and to locate
        /// each row's primary key.
        /// </summary>
        public void UpdateExistingRows(IEnumerable<DataRow> existingSourceRows, DataTable comparableDestinationTable, ref DataTable updatableDestinationTable, ImportInfo importInfo)
        {
            var dataHashEqualityComparer = new DataHashEqualityComparer();
            // Except keeps source rows for which the comparer finds no equal destination row, so
            // unchanged rows drop out; as a set operation it also yields each distinct row once.
            var editedSourceRows = existingSourceRows.Except(comparableDestinationTable.AsEnumerable(), dataHashEqualityComparer).ToList();
            if (editedSourceRows.Count == 0)
            {
                m_Logger.DebugFormat("No changes found for Table:[{0}]", importInfo.Table.QualifiedTableName);
                return;
            }
            var destinationTableColumns = GetUpdatableColumnNames(updatableDestinationTable, importInfo);
            // Source column names come from the first edited row's table, so all edited rows are
            // taken to share that table's schema.
            var sourceTableColumns = GetUpdatableColumnNames(editedSourceRows.First().Table, importInfo);

            foreach (var changedRow in editedSourceRows)
            {
                DataRow destinationRow;
                // Throws if no comparable row shares the RecordMatchHash, or if the updatable
                // table has no row with that primary key, because both lookups use First.
                var destinationRowPrimaryKey = FindExistingRow(comparableDestinationTable, updatableDestinationTable, importInfo, changedRow, out destinationRow);

                SetRowValues(importInfo, destinationRowPrimaryKey, destinationRow, destinationTableColumns, changedRow,
                                          sourceTableColumns);

                // Runs after SetRowValues so that ids resolved from natural keys overwrite any
                // value just copied into the same column.
                SetNaturalKeyValues(importInfo, destinationRow, destinationRowPrimaryKey, destinationTableColumns, changedRow);

            }
        }

        /// <summary>
        /// Asks the lookup cache for column-to-id pairs for the source row and writes into
        /// destinationRow each pair whose column is in updatableColumnNames.
        /// </summary>
        private void SetNaturalKeyValues(ImportInfo importInfo, DataRow destinationRow, Guid destinationRowPrimaryKey,
                                         ICollection<string> updatableColumnNames, DataRow changedRow)
        {
            var lookupValues = importInfo.LookupCache.GetIds(importInfo, changedRow);
            if (lookupValues != null && lookupValues.Count > 0)
            {
                lookupValues.ToList().ForEach(kvp =>
                                                  {
                                                      if (updatableColumnNames.Contains(kvp.Key))
                                                      {
                                                          // This return skips only the current pair.
                                                          // Guid.Equals(object) matches only a boxed Guid of
                                                          // the same value, so a DBNull or differently typed
                                                          // cell counts as changed.
                                                          if (kvp.Value.Equals(destinationRow[kvp.Key])) return;

                                                          var oldValue = destinationRow[kvp.Key];

                                                          // An empty Guid from the lookup is written as
                                                          // DBNull.
                                                          if (kvp.Value != Guid.Empty)
                                                              destinationRow[kvp.Key] = kvp.Value;
                                                          else
                                                              destinationRow[kvp.Key] = DBNull.Value;

                                                          var recordUpdated =
                                                              string.Format(
                                                                  "Updated record from naturalkey lookup with primaryKey:[{0}] Column:[{1}] to value:[{2}]",
                                                                  destinationRowPrimaryKey, kvp.Key, kvp.Value);
                                                          m_Logger.TraceFormat(recordUpdated);
                                                          OnRecordStatusChanged(importInfo.Table.QualifiedTableName, destinationRowPrimaryKey,
                                                                                RecordStatusChangedEventArgs.RecordStatus.Updated, recordUpdated,
                                                                                oldValue, kvp.Value);
                                                      }
                                                  });
            }
        }

        /// <summary>
        /// Copies each column that appears in both name lists from changedRow to destinationRow
        /// when their text differs, and raises RecordStatusChanged for each copied column.
        /// </summary>
        private void SetRowValues(ImportInfo importInfo, Guid destinationRowPrimaryKey, DataRow destinationRow,
                                  IEnumerable<string> updatableColumnNames, DataRow changedRow, ICollection<string> sourceColumnNames)
        {
            updatableColumnNames.Where(sourceColumnNames.Contains).ToList().ForEach(
                columnName =>
                    {
                        var destinationColumnValue = SafeGetColumnValue(destinationRow, columnName);
                        var sourceColumnValue = SafeGetColumnValue(changedRow, columnName);
                        // Values are compared by their string forms, so cells whose text matches
                        // are left untouched even if their types differ.
                        if (sourceColumnValue.Equals(destinationColumnValue))
                            return;
                        try
                        {
                            destinationRow[columnName] = changedRow[columnName];
                        }
                        catch (Exception ex)
                        {
                            // Primary keys are read with the safe helper so that building the
                            // error report cannot itself throw.
                            var sourceRecordPrimaryKeyId = this.SafeGetRowPrimaryKeyValue(changedRow, importInfo);
                            var destinationRecordPrimaryKeyId = this.SafeGetRowPrimaryKeyValue(destinationRow, importInfo);
                            var errorMessage = string.Format("An error ocurred while updating a record on table:[{0}]",
                                                             importInfo.Table.QualifiedTableName);
                            m_Logger.Error(errorMessage, ex);
                            OnColumnUpdateError(importInfo.Table.QualifiedTableName, errorMessage, ex, sourceRecordPrimaryKeyId,
                                                destinationRecordPrimaryKeyId, columnName, sourceColumnValue, destinationColumnValue);
                            // With the flag off, the column error propagates out of ForEach and
                            // aborts the whole update. With it on, the loop moves to the next
                            // column and no Updated event is raised for this one.
                            if (!importInfo.ImportEngineBehavior.IgnoreColumnUpdateErrors)
                                throw new Exception(errorMessage, ex);
                            return;
                        }

                        var recordUpdated =
                            string.Format("Updated record with primaryKey:[{0}] Column:[{1}] to value:[{2}]",
                                          destinationRowPrimaryKey, columnName, changedRow[columnName]);
                        m_Logger.TraceFormat(recordUpdated);
                        OnRecordStatusChanged(importInfo.Table.QualifiedTableName, destinationRowPrimaryKey,
                                              RecordStatusChangedEventArgs.RecordStatus.Updated, recordUpdated, destinationColumnValue,
                                              changedRow[columnName]);
                    }
                );
        }

        /// <summary>
        /// Returns the cell's text, or the initial empty string if the column is absent or reading
        /// it throws.
        /// </summary>
        private string SafeGetColumnValue(DataRow dataRow, string columnName)
        {
            var safeValue = string.Empty;
            try
            {
                if (dataRow.Table.Columns.Contains(columnName))
                    safeValue = dataRow[columnName].ToString();
                return safeValue;
            }
            catch (Exception)
            {
                return safeValue;
            }
        }

        /// <summary>
        /// Parses the primary key cell's text as a Guid; returns Guid.Empty if the column is absent
        /// or the text does not parse.
        /// </summary>
        private Guid SafeGetRowPrimaryKeyValue(DataRow dataRow, ImportInfo importInfo)
        {
            var safeValue = Guid.Empty;
            try
            {
                if (dataRow.Table.Columns.Contains(importInfo.Table.PrimaryKeyName))
                    safeValue = new Guid(dataRow[importInfo.Table.PrimaryKeyName].ToString());
                return safeValue;
            }
            catch (Exception)
            {
                return safeValue;
            }
        }

        /// <summary>
        /// Finds the comparable row with the same RecordMatchHash text and reads its primary key,
        /// then finds the updatable row whose key text equals that Guid's string; only the first
        /// match of each is used. Guid.ToString gives lowercase hyphenated text, so a key stored as
        /// a Guid value matches, while the same key stored as uppercase text would not.
        /// </summary>
        private static Guid FindExistingRow(DataTable comparableDestinationTable, DataTable updatableDestinationTable, ImportInfo importInfo, DataRow changedRow,
                                            out DataRow destinationRow)
        {
            var destinationRowPrimaryKey = comparableDestinationTable.AsEnumerable().Where(
                row => row["RecordMatchHash"].ToString() == changedRow["RecordMatchHash"].ToString()).Select(
                    row => new Guid(row[importInfo.Table.PrimaryKeyName].ToString())).First();

            destinationRow = updatableDestinationTable.AsEnumerable().Where(
                row => row[importInfo.Table.PrimaryKeyName].ToString() == destinationRowPrimaryKey.ToString()).First();
            return destinationRowPrimaryKey;
        }

        /// <summary>
        /// Builds a destination row for each source row by copying the primary key as a Guid and
        /// every other column the two tables share, then applies natural-key lookups for mapped
        /// columns before adding the row.
        /// </summary>
        public void AddNewRows(List<DataRow> sourceRows, ref DataTable destinationTable, ImportInfo importInfo)
        {
            if (sourceRows.Count() == 0)
            {
                m_Logger.DebugFormat("No new records found for Table:[{0}]", importInfo.Table.QualifiedTableName);
                return;
            }
            var tableMappingColumnNames = GetTableMappingColumnNames(importInfo).ToList();

            // Shared columns are the source table's column names that also exist in the
            // destination, minus the primary key, which is set separately. They come from the
            // first row's table and are computed once.
            List<string> columnNames = sourceRows.First().Table.Columns.Cast<DataColumn>().Select(col => col.ColumnName).Intersect(destinationTable.Columns.Cast<DataColumn>().Select(col => col.ColumnName).Where(columnName => columnName != importInfo.Table.PrimaryKeyName)).ToList();
            foreach (var sourceRow in sourceRows)
            {
                var destinationRow = destinationTable.NewRow();
                // The source key is converted through its text, so a key that does not parse as a
                // Guid throws FormatException here, outside the add error handling.
                var primaryKeyValue = new Guid(sourceRow[importInfo.Table.PrimaryKeyName].ToString());
                destinationRow[importInfo.Table.PrimaryKeyName] = primaryKeyValue;

                foreach (var columnName in columnNames)
                {
                    destinationRow[columnName] = sourceRow[columnName];
                }

                // Only columns named in this table's mapping take lookup results; with no mapping,
                // the copied values stand.
                if (tableMappingColumnNames.Count > 0)
                {
                    SetNaturalKeyValues(importInfo, destinationRow, primaryKeyValue, tableMappingColumnNames, sourceRow);
                }

                try
                {
                    destinationTable.Rows.Add(destinationRow);
                }
                catch (Exception ex)
                {
                    var errorMessage = string.Format("Failed to add a new row to table:[{0}]", importInfo.Table.QualifiedTableName);
                    m_Logger.Error(errorMessage, ex);
                    OnRecordAddError(importInfo.Table.QualifiedTableName, errorMessage, ex);
                    // With IgnoreRowAddErrors off, the failure aborts the remaining rows; with it
                    // on, the loop continues with the next row.
                    if (!importInfo.ImportEngineBehavior.IgnoreRowAddErrors)
                        throw new Exception(errorMessage, ex);
                }
                m_Logger.DebugFormat("Added a new row to Table:[{0}] with primary key:[{1}]", importInfo.Table.QualifiedTableName, primaryKeyValue);

            }

        }

        /// <summary>
        /// Returns the column names of the mapping keyed by the qualified table name, or an empty
        /// list when no mapping exists; the caller materialises the result with ToList.
        /// </summary>
        private IEnumerable<string> GetTableMappingColumnNames(ImportInfo importInfo)
        {
            if (!importInfo.TableMappings.ContainsKey(importInfo.Table.QualifiedTableName))
            {
                return new List<string>();
            }

            return importInfo.TableMappings[importInfo.Table.QualifiedTableName].Columns.Select(col => col.Name);
        }

        /// <summary>
        /// Each raiser below fires its event only when a handler is attached.
        /// </summary>
        private void OnRecordStatusChanged(string tableQualifiedName, Guid primaryKeyId, RecordStatusChangedEventArgs.RecordStatus status, string message, object oldValue, object newValue)
        {
            if (RecordStatusChanged != null)
                RecordStatusChanged(this, new RecordStatusChangedEventArgs(tableQualifiedName, primaryKeyId, status, message, oldValue, newValue));
        }

        private void OnRecordAddError(string tableQualifiedName, string message, Exception exception)
        {
            if (RecordAddError != null)
                RecordAddError(this, new RecordAddErrorEventArgs(tableQualifiedName, message, exception));
        }

        private void OnColumnUpdateError(string tableQualifiedName, string message, Exception exception, Guid sourceRecordPrimaryKeyId, Guid destinationRecordPrimaryKeyId, string columnName, string sourceColumnValue, string destinationColumnValue)
        {
            if (ColumnUpdateError != null)
                ColumnUpdateError(this, new ColumnUpdateErrorEventArgs(tableQualifiedName, message, exception, sourceRecordPrimaryKeyId, destinationRecordPrimaryKeyId, columnName, sourceColumnValue, destinationColumnValue));
        }
    }
}
