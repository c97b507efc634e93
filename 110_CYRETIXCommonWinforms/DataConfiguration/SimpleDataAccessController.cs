/*
 * Builds and runs parameterised insert, update, existence-check, key-lookup and single-row select
 * statements against a connection and transaction that the caller supplies. Callers first queue
 * columns with AddInsertUpdateColumn or AddReadColumn. InsertOrUpdate then checks for the row with
 * RecordExists and calls either Update or Insert, each of which builds its SQL from the queued
 * columns. ReadSingleRow builds a SELECT from the read columns and maps the first row back to
 * column names. Each command is attached to the shared Transaction and passed to the provider's
 * SanitiseSqlCommandParameters once its text and parameters are set. Nothing in the class clears
 * the two column lists, so an instance keeps every column added to it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Text;

using CYRETIX.Common.DataConfiguration;

namespace CYRETIX.Common.Winforms.DataConfiguration
{
    /// <summary>
    /// The controller does not open, commit or dispose the connection or transaction it is given;
    /// it only attaches them to the commands it creates, so their lifetime stays with the caller.
    /// </summary>
    public class SimpleDataAccessController
    {
        protected IConnectionStringProvider ConnectionStringProvider { get; private set; }
        
        protected DbConnection Connection { get; private set; }
        
        protected DbTransaction Transaction { get; private set; }

        /// <summary>
        /// Columns queued for InsertOrUpdate, in the order they were added; that order fixes the
        /// column order of the generated INSERT and SET lists.
        /// </summary>
        internal List<DataAccessCommandProperty> DataAccessCommandProperties { get; private set; }
        
        /// <summary>
        /// Columns queued for ReadSingleRow; their order is both the SELECT column order and the
        /// order used to map result values back to names.
        /// </summary>
        internal List<DataAccessReadCommandProperty> DataAccessReadCommandProperties { get; private set; }

        /// <summary>
        /// The transaction is stored as given, including null, and is assigned to every command
        /// this class creates.
        /// </summary>
        public SimpleDataAccessController(IConnectionStringProvider connectionStringProvider, DbConnection connection, DbTransaction transaction)
        {
            ConnectionStringProvider = connectionStringProvider;
            Connection = connection;
            Transaction = transaction;
            DataAccessCommandProperties = new List<DataAccessCommandProperty>();
            DataAccessReadCommandProperties = new List<DataAccessReadCommandProperty>();
        }

        #region DataAccessCommand

        /// <summary>
        /// Queues a column with ColumnType.None, which is written on both insert and update.
        /// </summary>
        public void AddInsertUpdateColumn(string columnName, object columnValue)
        {
            DataAccessCommandProperties.Add(new DataAccessCommandProperty {ColumnName = columnName, ColumnValue = columnValue, ColumnType = ColumnType.None});
        }

        /// <summary>
        /// The type sets the column's role: IsPrimaryKey locates the row, IgnoreOnUpdate is written
        /// only on insert, and AutoIncrement is written as 0 on insert and as its current value
        /// plus one on update.
        /// </summary>
        public void AddInsertUpdateColumn(string columnName, object columnValue, ColumnType columnType)
        {
            DataAccessCommandProperties.Add(new DataAccessCommandProperty { ColumnName = columnName, ColumnValue = columnValue, ColumnType = columnType });
        }

        /// <summary>
        /// Insert the the provided columns into the specified table. 
        /// If the primary key specified in the columnNameax already exist, the record will be updated.
        /// </summary>
        /// <param name="schemaName">Database schema of the table</param>
        /// <param name="tableName">Table name to insert into</param>
        /// <returns>True if successful, Otherwise false</returns>
        public bool InsertOrUpdate(string schemaName, string tableName)
        {
            // Checks run in this order: an empty list, then exactly one IsPrimaryKey column, then
            // the connection and the names; zero or two key columns both throw
            // InvalidOperationException.
            if (DataAccessCommandProperties.Count() == 0)
            {
                throw new System.InvalidOperationException("No columns specified to be updated");
            }
            if (DataAccessCommandProperties.Count(x => x.ColumnType == ColumnType.IsPrimaryKey) != 1)
            {
                throw new System.InvalidOperationException("One primary key was expected to be set");
            }
            if (Connection == null)
            {
                throw new System.ArgumentException("connection");
            }
            if (string.IsNullOrEmpty(schemaName))
            {
                throw new System.ArgumentException("schemaName");
            }
            if (string.IsNullOrEmpty(tableName))
            {
                throw new System.ArgumentException("tableName");
            }

            // First cannot fail here because the check above has already confirmed exactly one key
            // column.
            var primaryKey = DataAccessCommandProperties.Where(x => x.ColumnType == ColumnType.IsPrimaryKey).First();

            // The existence check runs as a separate query before the write, and only a count of
            // exactly one leads to Update.
            if (RecordExists(schemaName, tableName, primaryKey.ColumnName, primaryKey.ColumnValue))
            {
                return Update(schemaName, tableName);
            }

            // Like Update, this returns true only when the statement reports exactly one affected
            // row.
            return Insert(schemaName, tableName);
        }

        /// <summary>
        /// Determines whether a record exists in the specified table the contains the specified value
        /// </summary>
        /// <param name="schemaName">Database schema of the table</param>
        /// <param name="tableName">Table name to search</param>
        /// <param name="primaryKeyName">Name of the column that should have unique values</param>
        /// <param name="primaryKeyValue">Value to search for</param>
        /// <returns>True if it exists, otherwise false</returns>
        public bool RecordExists(string schemaName, string tableName, string primaryKeyName, object primaryKeyValue)
        {
            // A NullReferenceException, for instance from a null Connection, is returned as false
            // instead of being thrown.
            try
            {
                using (var command = Connection.CreateCommand())
                {
                    command.Transaction = Transaction;

                    // Names are placed into the text inside square brackets, while the key value
                    // travels as a parameter; schema dbo, table Orders and key Id give SELECT
                    // COUNT(*) FROM [dbo].[Orders] WHERE [Id] = @primaryKeyValue.
                    command.CommandText = string.Format(@"SELECT COUNT(*) FROM [{0}].[{1}] WHERE [{2}] = @primaryKeyValue", schemaName, tableName, primaryKeyName);
                    command.AddParameter(ConnectionStringProvider.SanitiseParameterName("@primaryKeyValue"), primaryKeyValue);
                    ConnectionStringProvider.SanitiseSqlCommandParameters(command);

                    // COUNT(*) is read as an int: 1 gives true, while 0 or 2 give false.
                    return ((int)command.ExecuteScalar() == 1);
                }
            }
            catch (System.NullReferenceException)
            {
                return false;
            }
        }

        private bool Insert(string schemaName, string tableName)
        {
            using (var command = Connection.CreateCommand())
            {
                command.Transaction = Transaction;

                BuildInsertCommand(command, schemaName, tableName);

                return command.ExecuteNonQuery() == 1;
            }
        }

        private bool Update(string schemaName, string tableName)
        {
            using (var command = Connection.CreateCommand())
            {
                command.Transaction = Transaction;

                BuildUpdateCommand(command, schemaName, tableName);
                return command.ExecuteNonQuery() == 1;
            }
        }

        private void BuildInsertCommand(DbCommand command, string schemaName, string tableName)
        {
            var insertStatement = new StringBuilder();
            insertStatement.AppendFormat(@"INSERT INTO [{0}].[{1}] (", schemaName, tableName);

            var valueSelect = new StringBuilder();
            valueSelect.Append(@" VALUES(");

            // firstColumn leaves out the leading comma on the first entry of both the column list
            // and the VALUES list, keeping the two lists aligned.
            var firstColumn = true;
            foreach (var property in DataAccessCommandProperties)
            {
                insertStatement.Append(firstColumn ? @"[" : @",[");
                insertStatement.Append(property.ColumnName);
                insertStatement.Append(@"]");

                valueSelect.Append(firstColumn ? string.Empty : ",");

                // AutoIncrement columns get the literal 0 and no parameter, so their ColumnValue
                // is not used on insert.
                if (property.ColumnType == ColumnType.AutoIncrement)
                {
                    valueSelect.Append("0");
                }
                else
                {
                    valueSelect.Append("@");
                    valueSelect.Append(property.ColumnName);
                    // The text uses @ followed by the raw column name, while the parameter's own
                    // name is first passed through SanitiseParameterName.
                    AddParameterToCommand(property.ColumnName, property.ColumnValue, command);
                }

                firstColumn = false;
            }

            insertStatement.Append(")");

            valueSelect.Append(")");

            insertStatement.Append(valueSelect.ToString());

            command.CommandText = insertStatement.ToString();

            // Sanitising runs last, after the text and every parameter are in place.
            ConnectionStringProvider.SanitiseSqlCommandParameters(command);
        }

        /// <summary>
        /// Shared by the insert, update and read builders, so every parameter name goes through the
        /// same provider call.
        /// </summary>
        private void AddParameterToCommand(string parameterName, object parameterValue, DbCommand command)
        {
            command.AddParameter(ConnectionStringProvider.SanitiseParameterName(parameterName), parameterValue);
        }

        private void BuildUpdateCommand(DbCommand command, string schemaName, string tableName)
        {
            var updateStatement = new StringBuilder();
            updateStatement.AppendFormat(@"UPDATE [{0}].[{1}] ", schemaName, tableName);

            var firstColumn = true;
            foreach (var property in DataAccessCommandProperties)
            {
                // The key is left out of SET because it only locates the row, and IgnoreOnUpdate
                // columns keep their stored value.
                if (property.ColumnType == ColumnType.IsPrimaryKey || property.ColumnType == ColumnType.IgnoreOnUpdate)
                {
                    continue;
                }

                updateStatement.Append(firstColumn ? @"SET [" : @", [");
                updateStatement.Append(property.ColumnName);

                updateStatement.Append(@"] = ");

                // The new value is computed by the database from the stored value, so ColumnValue
                // is not used.
                if (property.ColumnType == ColumnType.AutoIncrement)
                {
                    updateStatement.AppendFormat("[{0}]+1", property.ColumnName);
                }
                else
                {
                    updateStatement.Append("@");
                    updateStatement.Append(property.ColumnName);

                    AddParameterToCommand(property.ColumnName, property.ColumnValue, command);
                }

                firstColumn = false;
            }

            // The key parameter is added after all SET parameters, so it is the last parameter on
            // the command.
            var primaryKeyProperty = DataAccessCommandProperties.Where(x => x.ColumnType == ColumnType.IsPrimaryKey).First();
            updateStatement.AppendFormat(" WHERE [{0}] = @{0}", primaryKeyProperty.ColumnName);
            AddParameterToCommand(primaryKeyProperty.ColumnName, primaryKeyProperty.ColumnValue, command);
            
            command.CommandText = updateStatement.ToString();

            ConnectionStringProvider.SanitiseSqlCommandParameters(command);
        }

        /// <summary>
        /// Retrieves the value of the specified Primary Key on the specified record
        /// </summary>
        /// <param name="schemaName">Database schema of the table</param>
        /// <param name="tableName">Table name to search</param>
        /// <param name="keyToRetrieve">Name of the column to retrieve</param>
        /// <param name="keyName">Column name with unique values</param>
        /// <param name="keyValue">Value to search for</param>
        /// <returns>The value of the key on success, otherwise Guid.Empty</returns>
        public Guid LookupPrimaryKey(string schemaName, string tableName, string keyToRetrieve, string keyName, object keyValue)
        {
            // Any exception is returned as Guid.Empty, for example when no row matches (a null
            // scalar cannot be unboxed to Guid) or when the column does not hold a Guid.
            try
            {
                using (var command = Connection.CreateCommand())
                {
                    command.Transaction = Transaction;

                    command.CommandText = string.Format(@"SELECT [{2}] FROM [{0}].[{1}] WHERE [{3}] = @keyValue", schemaName, tableName, 
                        keyToRetrieve, keyName);
                    command.AddParameter(ConnectionStringProvider.SanitiseParameterName("@keyValue"), keyValue);
                    ConnectionStringProvider.SanitiseSqlCommandParameters(command);

                    // ExecuteScalar reads only the first column of the first row, so any further
                    // matching rows are ignored.
                    return (Guid)command.ExecuteScalar();
                }
            }
            catch (System.Exception)
            {
                return Guid.Empty;
            }
        }
        #endregion

        #region DataAccessReadCommand

        /// <summary>
        /// A column added without a match value is only selected and is not filtered on.
        /// </summary>
        public void AddReadColumn(string columnName)
        {
            AddReadColumn(columnName, null);
        }

        /// <summary>
        /// A non-null matchValue both selects the column and adds an equality condition on it; null
        /// means no filter, so it cannot be used as a value to match.
        /// </summary>
        public void AddReadColumn(string columnName, object matchValue)
        {
            DataAccessReadCommandProperties.Add(new DataAccessReadCommandProperty { ColumnName = columnName, ColumnValue = matchValue });
        }

        private void BuildReadCommand(DbCommand command, string schemaName, string tableName)
        {
            var selectStatement = new StringBuilder("SELECT ");

            var firstColumn = true;
            foreach (var property in DataAccessReadCommandProperties)
            {
                if (!firstColumn)
                {
                    selectStatement.Append(", ");
                }

                selectStatement.AppendFormat("[{0}]", property.ColumnName);
                firstColumn = false;
            }

            selectStatement.AppendFormat(" FROM [{0}].[{1}]", schemaName, tableName);


            // The WHERE clause is added only when at least one column has a match value, and
            // several conditions are joined with AND.
            if (DataAccessReadCommandProperties.Count(x => x.ColumnValue != null) > 0)
            {
                selectStatement.Append(" WHERE ");

                firstColumn = true;
                foreach (var property in DataAccessReadCommandProperties.Where(x => x.ColumnValue != null))
                {
                    if (!firstColumn)
                    {
                        selectStatement.Append(" AND ");
                    }

                    // Filter columns are qualified with schema and table, and their parameters use
                    // the same @column naming as the insert and update builders.
                    selectStatement.AppendFormat("[{0}].[{1}].[{2}] = @{2}", schemaName, tableName, property.ColumnName);
                    AddParameterToCommand(property.ColumnName, property.ColumnValue, command);
                    firstColumn = false;
                }
            }

            command.CommandText = selectStatement.ToString();

            ConnectionStringProvider.SanitiseSqlCommandParameters(command);
        }

        /// <summary>
        /// Reads a single row from the underlying data access controller. 
        /// Useful for reading configuration values from a table a row at a time
        /// </summary>
        /// <param name="schemaName">Database schema of the table</param>
        /// <param name="tableName">Database table to read from</param>
        /// <returns>Dictionary of columns and values for the row. Empty if there wasn't a row to read.</returns>
        public Dictionary<string, object> ReadSingleRow(string schemaName, string tableName)
        {
            // These checks run before any command is created, so an empty read list throws without
            // touching the database.
            if (DataAccessReadCommandProperties.Count == 0)
            {
                throw new System.InvalidOperationException("No columns to fetch");
            }
            if (string.IsNullOrEmpty(schemaName))
            {
                throw new System.ArgumentException("schemaName");
            }
            if (string.IsNullOrEmpty(tableName))
            {
                throw new System.ArgumentException("tableName");
            }

            Dictionary<string, object> ret = new Dictionary<string, object>();

            using (var command = Connection.CreateCommand())
            {
                command.Transaction = Transaction;

                BuildReadCommand(command, schemaName, tableName);

                var values = ReadFromDataBase(command);

                // values is null when the query returned no row, which leaves the dictionary
                // empty.
                if (values != null)
                {
                    // Values are paired with names by position, which works because
                    // BuildReadCommand lists the columns in list order; a repeated column name
                    // makes Dictionary.Add throw ArgumentException.
                    for (int ordinal = 0; ordinal < DataAccessReadCommandProperties.Count; ++ordinal)
                    {
                        ret.Add(DataAccessReadCommandProperties[ordinal].ColumnName, values[ordinal]);
                    }
                }
            }

            return ret;
        }

        /// <summary>
        /// Returns the first row's values in column order, or null when there is no row.
        /// </summary>
        private static object[] ReadFromDataBase(DbCommand command)
        {
            var values = new List<object>();

            using (var reader = command.ExecuteReader(CommandBehavior.SingleRow))
            {
                // A null return, not an empty array, tells the caller that no row matched.
                if (!reader.Read())
                {
                    return null;
                }

                for (int column = 0; column < reader.FieldCount; ++column)
                {
                    // DBNull becomes plain null, so callers compare against null rather than
                    // DBNull.Value.
                    values.Add(
                        reader.IsDBNull(column) ?
                            null
                        :
                            reader.GetValue(column));
                }
            }

            return values.ToArray();
        }
        #endregion
        
        #region Internal classes
        /// <summary>
        /// One queued write column: its name, the value to bind and its ColumnType role.
        /// </summary>
        internal class DataAccessCommandProperty
        {
            public string ColumnName { get; set; }
            public object ColumnValue { get; set; }
            public ColumnType ColumnType { get; set; }
        }

        /// <summary>
        /// One queued read column, where a null ColumnValue means the column is only selected and a
        /// non-null one also filters on it.
        /// </summary>
        internal class DataAccessReadCommandProperty
        {
            public string ColumnName { get; set; }
            public object ColumnValue { get; set; }
        }
        #endregion
    }
}
