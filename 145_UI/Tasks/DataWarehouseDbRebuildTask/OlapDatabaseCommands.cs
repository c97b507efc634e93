/*
 * Reads and writes rows of a TableVersion table in a named database over a connection supplied by
 * the caller. Each method builds one SQL statement as text, logs it, and runs it through
 * ExecuteReader. The database name is escaped for square brackets, and the inserted table name is
 * escaped for a single-quoted literal. GetTableVersionInformation returns the rows as TableRecord
 * objects and rethrows read errors. The update and insert methods log errors raised while reading
 * and return normally. Nothing here opens or closes the connection, so its state and lifetime
 * belong to the caller.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using CYRETIX.Common;
using CYRETIX.Common.Logging;

namespace CYRETIX.Sequoia.Server.Installer.Tasks.DataWarehouseDbRebuildTask
{
    public class OlapDatabaseCommands
    {
        private static readonly ILoggingService Logger =
            new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Sets Version on the row whose TableVersionID equals primaryKey. An UPDATE returns no
        /// rows, so the read loop normally does nothing. Errors thrown by ExecuteReader itself
        /// reach the caller, while errors raised while reading are only logged.
        /// </summary>
        public void UpdateTableVersion(DbConnection connection, Guid primaryKey, string databaseName,
            int newVersion)
        {
            using (var cmd = connection.CreateCommand())
            {
                cmd.CommandText =
                    $"Update [{QuoteIdentifier(databaseName)}].[dbo].[TableVersion] set Version = {newVersion} where TableVersionID = '{primaryKey}'";
                Logger.InfoFormat("About to execute following statement on DB: {0}", cmd.CommandText);

                using (var reader = cmd.ExecuteReader(System.Data.CommandBehavior.Default))
                {
                    try
                    {
                        while (reader.Read())
                        {
                            Logger.Info("Updated...");
                        }
                    }
                    catch (Exception ex)
                    {
                        Logger.InfoFormat("Exception occured attempting to update database {0}: {1}", databaseName, ex.Message);
                    }
                }
            }
        }

        /// <summary>
        /// Columns are read by ordinal in SELECT order, so 0 must be a uniqueidentifier, 1 a
        /// non-null string and 2 an int. A row that breaks this is logged and the exception
        /// rethrown. The list is filled completely before the reader is disposed.
        /// </summary>
        public IEnumerable<TableRecord> GetTableVersionInformation(DbConnection connection, string databaseName)
        {
            var results = new List<TableRecord>();

            using (var cmd = connection.CreateCommand())
            {
                cmd.CommandText =
                    $"SELECT p.TableVersionID, p.TableName AS [TableName], p.Version AS [Version] FROM [{QuoteIdentifier(databaseName)}].[dbo].TableVersion AS p";
                Logger.InfoFormat("About to execute following statement on DB: {0}", cmd.CommandText);

                using (var reader = cmd.ExecuteReader(System.Data.CommandBehavior.Default))
                {
                    try
                    {
                        while (reader.Read())
                        {
                            var record = new TableRecord()
                            {
                                TableVersionID = reader.GetGuid(0),
                                TableName = reader.GetString(1),
                                Version = reader.GetInt32(2)
                            };
                            Logger.Info(record);
                            results.Add(record);
                        }
                        return results;
                    }
                    catch (Exception ex)
                    {
                        Logger.InfoFormat("Exception occured attempting to read from database {0}: {1}", databaseName, ex.Message);
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// Adds a row with a new key from GuidComb.NewComb, the escaped identifier as TableName,
        /// and the given version. Errors raised while reading the result are logged and not
        /// rethrown.
        /// </summary>
        public void InsertTableRecord(DbConnection connection, string databaseName, string identifier, int version)
        {

            using (var cmd = connection.CreateCommand())
            {
                cmd.CommandText =
                    $"Insert into [{QuoteIdentifier(databaseName)}].[dbo].[TableVersion] (TableVersionID, TableName, Version) values ('{GuidComb.NewComb()}', '{QuoteLiteral(identifier)}', {version})";
                Logger.InfoFormat("About to execute following statement on DB: {0}", cmd.CommandText);

                using (var reader = cmd.ExecuteReader(System.Data.CommandBehavior.SingleResult))
                {
                    try
                    {
                        while (reader.Read())
                        {
                            Logger.InfoFormat("Insert result: {0}", reader.GetString(0));
                        }
                    }
                    catch (Exception ex)
                    {
                        Logger.InfoFormat("Exception occured attempting to insert into database {0}: {1}", databaseName, ex.Message);
                    }
                }
            }
        }

        /// <summary>
        /// Doubles closing brackets so the name stays inside [ ]; for example, a]b becomes a]]b.
        /// Null stays null and interpolates as an empty name.
        /// </summary>
        private static string QuoteIdentifier(string name)
        {
            return name?.Replace("]", "]]");
        }

        /// <summary>
        /// Doubles single quotes for a T-SQL string literal, so it's becomes it''s.
        /// </summary>
        private static string QuoteLiteral(string value)
        {
            return value?.Replace("'", "''");
        }
    }
}
