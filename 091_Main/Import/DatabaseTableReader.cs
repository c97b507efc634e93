using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using CYRETIX.Common.Logging;

namespace CYRETIX.Sequoia.ReferenceDataDeploy.Import
{
    /// <summary>
    /// Reads a table from the source (a DataTable written as Xml with its schema) and from the database, and marks
    /// each row with a RecordMatchHash (its match fields) and a DataHash (its values) so the two can be compared
    /// </summary>
    public class DatabaseTableReader
    {
        private static readonly ILoggingService m_Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        public const string DataHashColumnName = "DataHash";

        public const string RecordMatchHashColumnName = "RecordMatchHash";

        private readonly AdapterFactory m_AdapterFactory = new AdapterFactory();

        protected AdapterFactory AdapterFactory
        {
            get { return m_AdapterFactory; }
        }

        /// <summary>
        /// Reads the source of the table; with acceptChanges false its rows stay Added, so a row deleted from it is gone
        /// </summary>
        protected DataTable ReadSourceDataTable(ImportInfo importInfo, bool acceptChanges)
        {
            var dataTable = new DataTable(importInfo.Table.QualifiedTableName);
            using (var stream = importInfo.SourceDataProvider.GetStreamForTable(importInfo.Table))
            {
                if (stream == null)
                {
                    throw new InvalidOperationException(string.Format("No source data for table:[{0}]", importInfo.Table.QualifiedTableName));
                }

                dataTable.ReadXml(stream);
            }

            if (acceptChanges)
            {
                dataTable.AcceptChanges();
            }
            else
            {
                dataTable.Rows.Cast<DataRow>().Where(row => row.RowState == DataRowState.Unchanged).ToList().ForEach(row => row.SetAdded());
            }

            m_Logger.DebugFormat("[{0}] source rows read for table:[{1}]", dataTable.Rows.Count, importInfo.Table.QualifiedTableName);
            return dataTable;
        }

        /// <summary>
        /// Reads the destination table in the form of its export (natural keys in place of mapped ids)
        /// </summary>
        protected DataTable ReadComparableDestinationTable(ImportInfo importInfo)
        {
            var query = new TableQueryBuilder().BuildQuery(importInfo.ToExportInfo());
            return GetDatabaseDataTable(importInfo.ConnectionString, importInfo.Table.QualifiedTableName, importInfo.DbProviderFactory, query);
        }

        protected DataTable ReadUpdatableDestinationTable(ImportInfo importInfo, DbDataAdapter dataAdapter)
        {
            var dataTable = new DataTable(importInfo.Table.QualifiedTableName);
            dataAdapter.MissingSchemaAction = MissingSchemaAction.AddWithKey;
            dataAdapter.Fill(dataTable);
            return dataTable;
        }

        protected DataTable GetDatabaseDataTable(string connectionString, string qualifiedTableName, DbProviderFactory dbProviderFactory, TableQuery query)
        {
            using (var connection = dbProviderFactory.CreateConnection())
            {
                connection.ConnectionString = connectionString;
                connection.Open();

                using (var command = connection.CreateCommand())
                {
                    command.CommandText = query.Query;
                    var dataAdapter = dbProviderFactory.CreateDataAdapter();
                    dataAdapter.SelectCommand = command;

                    var dataTable = new DataTable(qualifiedTableName);
                    dataAdapter.Fill(dataTable);
                    m_Logger.DebugFormat("[{0}] rows read from table:[{1}]", dataTable.Rows.Count, qualifiedTableName);
                    return dataTable;
                }
            }
        }

        /// <summary>
        /// The columns an import may write: all but the primary key and the non updatable ones
        /// </summary>
        protected ICollection<string> GetUpdatableColumnNames(DataTable dataTable, ImportInfo importInfo)
        {
            return dataTable.Columns.Cast<DataColumn>()
                .Select(column => column.ColumnName)
                .Where(name => name != importInfo.Table.PrimaryKeyName && !importInfo.NonUpdatableColumnNames.Names.Contains(name))
                .ToList();
        }

        /// <summary>
        /// Sets the RecordMatchHash and DataHash of the rows of both tables (where a table does not carry them already);
        /// the DataHash covers the columns the two tables share, but the primary key and the non updatable ones
        /// </summary>
        protected void SetDataHashes(ref DataTable sourceTable, ref DataTable destinationTable, ImportInfo importInfo)
        {
            var destinationColumns = destinationTable.Columns;
            var dataColumnNames = GetUpdatableColumnNames(sourceTable, importInfo)
                .Where(destinationColumns.Contains)
                .OrderBy(name => name, StringComparer.Ordinal)
                .ToList();
            var matchFields = importInfo.RecordMatchingRule.MatchFields;

            SetHashes(sourceTable, matchFields, dataColumnNames);
            SetHashes(destinationTable, matchFields, dataColumnNames);
        }

        private static void SetHashes(DataTable dataTable, IList<string> matchFields, IList<string> dataColumnNames)
        {
            var setRecordMatchHash = AddColumn(dataTable, RecordMatchHashColumnName);
            var setDataHash = AddColumn(dataTable, DataHashColumnName);

            foreach (var row in dataTable.Rows.Cast<DataRow>().Where(row => row.RowState != DataRowState.Deleted))
            {
                if (setRecordMatchHash) row[RecordMatchHashColumnName] = GetHash(row, matchFields);
                if (setDataHash) row[DataHashColumnName] = GetHash(row, dataColumnNames);
            }
        }

        private static bool AddColumn(DataTable dataTable, string columnName)
        {
            if (dataTable.Columns.Contains(columnName))
            {
                return false;
            }

            dataTable.Columns.Add(columnName, typeof(string));
            return true;
        }

        private static string GetHash(DataRow row, IEnumerable<string> columnNames)
        {
            var text = new StringBuilder();
            foreach (var columnName in columnNames)
            {
                var value = row[columnName];
                text.Append(value == DBNull.Value ? "\0" : (value is string ? ((string)value).Trim() : value.ToString())).Append('\u001f');
            }

            using (var sha1 = new SHA1CryptoServiceProvider())
            {
                return BitConverter.ToString(sha1.ComputeHash(Encoding.UTF8.GetBytes(text.ToString()))).Replace("-", "");
            }
        }
    }

    /// <summary>Rows are equal when their values are (same DataHash)</summary>
    public class DataHashEqualityComparer : IEqualityComparer<DataRow>
    {
        public bool Equals(DataRow x, DataRow y)
        {
            return x[DatabaseTableReader.DataHashColumnName].ToString() == y[DatabaseTableReader.DataHashColumnName].ToString();
        }

        public int GetHashCode(DataRow obj)
        {
            return obj[DatabaseTableReader.DataHashColumnName].ToString().GetHashCode();
        }
    }

    /// <summary>Rows are the same record when their match fields are (same RecordMatchHash)</summary>
    public class RecordMatchHashEqualityComparer : IEqualityComparer<DataRow>
    {
        public bool Equals(DataRow x, DataRow y)
        {
            return x[DatabaseTableReader.RecordMatchHashColumnName].ToString() == y[DatabaseTableReader.RecordMatchHashColumnName].ToString();
        }

        public int GetHashCode(DataRow obj)
        {
            return obj[DatabaseTableReader.RecordMatchHashColumnName].ToString().GetHashCode();
        }
    }
}
