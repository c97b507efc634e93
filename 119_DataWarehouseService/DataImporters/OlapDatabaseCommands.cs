/*
 * Runs the raw SQL for the TableVersion table in a named database: reading every row, updating one
 * row's version by key, and inserting a new row. Each statement is built by string formatting with
 * fully qualified [db].[dbo] names, so the connection does not need a current database. Values are
 * escaped by QuoteIdentifier and QuoteLiteral before they go into the text. Errors from
 * ExecuteReader itself propagate. Errors raised while reading results are only logged by the
 * update and insert methods, but are logged and rethrown by the read method.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Reflection;
using CYRETIX.Common;
using CYRETIX.Common.Logging;

namespace CYRETIX.Sequoia.DataWarehouseService.DataImporters
{
    public class OlapDatabaseCommands
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodInfo.GetCurrentMethod().DeclaringType);
        public void UpdateTableVersion(DbConnection connection, Guid primaryKey, string databaseName, int newVersion)
        {
            using (DbCommand command = connection.CreateCommand())
            {
                // The Guid is written in its hyphenated form inside quotes. newVersion is an int,
                // so it needs no quoting.
                command.CommandText = string.Format("Update [{0}].[dbo].[TableVersion] set Version = {1} where TableVersionID = '{2}'", 
                    QuoteIdentifier(databaseName), newVersion, primaryKey);
                Logger.InfoFormat("About to execute following statement on DB: {0}", command.CommandText);
                using (DbDataReader reader = command.ExecuteReader(CommandBehavior.Default))
                {
                    try
                    {
                        // The loop only logs; an UPDATE normally returns no rows, so it usually
                        // does not run.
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
        /// Returns the rows as a materialized list, so the reader and command are disposed before
        /// the caller enumerates them.
        /// </summary>
        public IEnumerable<TableRecord> GetTableVersionInformation(DbConnection connection, string databaseName)
        {
            List<TableRecord> results = new List<TableRecord>();
            using (DbCommand command = connection.CreateCommand())
            {
                command.CommandText = @"SELECT p.TableVersionID, p.TableName AS [TableName], p.Version AS [Version] FROM [" + QuoteIdentifier(databaseName) + @"].[dbo].TableVersion AS p";
                Logger.InfoFormat("About to execute following statement on DB: {0}", command.CommandText);
                using (DbDataReader reader = command.ExecuteReader(CommandBehavior.Default))
                {
                    try
                    {
                        while (reader.Read())
                        {
                            // Column positions 0, 1 and 2 follow the SELECT order. A NULL or a
                            // value of another type in any column throws here and is rethrown
                            // below.
                            TableRecord record = new TableRecord
                            {
                                TableVersionID = reader.GetGuid(0),
                                TableName = reader.GetString(1),
                                Version = reader.GetInt32(2)
                            };
                            Logger.Info(record);
                            results.Add(record);
                        }
                    }
                    catch (Exception ex)
                    {
                        Logger.InfoFormat("Exception occured attempting to read from database {0}: {1}", databaseName, ex.Message);
                        throw;
                    }
                }
            }
            return results;
        }

        public void InsertTableRecord(DbConnection connection, string databaseName, string identifier, int version)
        {
            using (DbCommand command = connection.CreateCommand())
            {
                // The row key comes from GuidComb.NewComb(). Only identifier needs QuoteLiteral,
                // because version is an int.
                command.CommandText = string.Format(@"Insert into [{0}].[dbo].[TableVersion] (TableVersionID, TableName, Version) values ('{1}', '{2}', {3})", QuoteIdentifier(databaseName), GuidComb.NewComb(), QuoteLiteral(identifier), version);
                Logger.InfoFormat("About to execute following statement on DB: {0}", command.CommandText);
                using (DbDataReader reader = command.ExecuteReader(CommandBehavior.SingleResult))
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
        /// Doubles each ] so the name stays one bracketed identifier, for example "a]b" becomes
        /// "a]]b". A null name returns null, which string.Format writes as empty text.
        /// </summary>
        private static string QuoteIdentifier(string name)
        {
            return name == null ? null : name.Replace("]", "]]");
        }

        /// <summary>
        /// Doubles each single quote for a SQL string literal, for example "O'Brien" becomes
        /// "O''Brien". A null value returns null.
        /// </summary>
        private static string QuoteLiteral(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
