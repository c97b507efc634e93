/*
 * Reads SQL Server catalogue metadata and single scalar values over a connection that the caller
 * supplies. Every metadata method sends one query through Read, which calls a callback for each
 * row. Table names come back as "schema.table", so results from different methods can be matched
 * on the same key. GetRecordId turns a scalar result into a Guid or null. The provider never opens
 * or disposes the connection, so it must already be open when any method is called.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using CYRETIX.Sequoia.ReferenceDataDeploy.SchemaModel;

namespace CYRETIX.Sequoia.ReferenceDataDeploy
{
    /// <summary>
    /// Reads the metadata of a database and single values from it. Table names are qualified: "schema.table"
    /// </summary>
    public interface IDataAccessProvider
    {
        /// <summary>
        /// Only base tables, not views, sorted by schema and then by name.
        /// </summary>
        IEnumerable<string> GetTablesInDatabase();

        /// <summary>Table name to its primary key column</summary>
        IDictionary<string, string> GetPrimaryKeys();

        /// <summary>Trigger name to the table it stands on</summary>
        IDictionary<string, string> GetTriggers();

        IList<Column> GetAllColumns();

        IEnumerable<Relationship> GetRelationships();

        Guid? GetRecordId(string queryString);
    }

    /// <summary>
    /// Reads the metadata of a SQL Server database (INFORMATION_SCHEMA and sys.triggers) over an open connection
    /// </summary>
    public class DataAccessProvider : IDataAccessProvider
    {
        private readonly DbConnection m_Connection;

        public DataAccessProvider(DbConnection connection)
        {
            m_Connection = connection;
        }

        public IEnumerable<string> GetTablesInDatabase()
        {
            var tables = new List<string>();
            Read("SELECT TABLE_SCHEMA, TABLE_NAME FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_TYPE = 'BASE TABLE' ORDER BY TABLE_SCHEMA, TABLE_NAME",
                 reader => tables.Add(reader.GetString(0) + "." + reader.GetString(1)));
            return tables;
        }

        public IDictionary<string, string> GetPrimaryKeys()
        {
            var primaryKeys = new Dictionary<string, string>();
            // Only the first column of each primary key is kept (ORDINAL_POSITION = 1), so a
            // composite key is reported by its first column alone.
            Read(@"SELECT k.TABLE_SCHEMA, k.TABLE_NAME, k.COLUMN_NAME
                   FROM INFORMATION_SCHEMA.TABLE_CONSTRAINTS c
                   JOIN INFORMATION_SCHEMA.KEY_COLUMN_USAGE k ON k.CONSTRAINT_SCHEMA = c.CONSTRAINT_SCHEMA AND k.CONSTRAINT_NAME = c.CONSTRAINT_NAME
                   WHERE c.CONSTRAINT_TYPE = 'PRIMARY KEY' AND k.ORDINAL_POSITION = 1",
                 reader => primaryKeys[reader.GetString(0) + "." + reader.GetString(1)] = reader.GetString(2));
            return primaryKeys;
        }

        public IDictionary<string, string> GetTriggers()
        {
            var triggers = new Dictionary<string, string>();
            // Keyed by trigger name alone. If two schemas hold triggers with the same name, the
            // row read later overwrites the earlier entry. The inner join keeps only triggers
            // whose parent is an object in sys.objects.
            Read(@"SELECT t.name, s.name, o.name
                   FROM sys.triggers t
                   JOIN sys.objects o ON o.object_id = t.parent_id
                   JOIN sys.schemas s ON s.schema_id = o.schema_id",
                 reader => triggers[reader.GetString(0)] = reader.GetString(1) + "." + reader.GetString(2));
            return triggers;
        }

        public IList<Column> GetAllColumns()
        {
            var columns = new List<Column>();
            Read("SELECT TABLE_SCHEMA, TABLE_NAME, COLUMN_NAME, ORDINAL_POSITION FROM INFORMATION_SCHEMA.COLUMNS ORDER BY TABLE_SCHEMA, TABLE_NAME, ORDINAL_POSITION",
                 reader => columns.Add(new Column
                                           {
                                               TableName = reader.GetString(0) + "." + reader.GetString(1),
                                               Name = reader.GetString(2),
                                               OrdinalPosition = Convert.ToInt32(reader.GetValue(3))
                                           }));
            return columns;
        }

        public IEnumerable<Relationship> GetRelationships()
        {
            var relationships = new List<Relationship>();
            // Key columns are paired by ordinal position. A two-column foreign key therefore
            // yields two relationships that share one constraint name. Each result lists the
            // referenced table and column first, then the referencing table and column.
            Read(@"SELECT pk.TABLE_SCHEMA, pk.TABLE_NAME, pk.COLUMN_NAME, fk.TABLE_SCHEMA, fk.TABLE_NAME, fk.COLUMN_NAME, r.CONSTRAINT_NAME
                   FROM INFORMATION_SCHEMA.REFERENTIAL_CONSTRAINTS r
                   JOIN INFORMATION_SCHEMA.KEY_COLUMN_USAGE fk ON fk.CONSTRAINT_SCHEMA = r.CONSTRAINT_SCHEMA AND fk.CONSTRAINT_NAME = r.CONSTRAINT_NAME
                   JOIN INFORMATION_SCHEMA.KEY_COLUMN_USAGE pk ON pk.CONSTRAINT_SCHEMA = r.UNIQUE_CONSTRAINT_SCHEMA AND pk.CONSTRAINT_NAME = r.UNIQUE_CONSTRAINT_NAME
                                                              AND pk.ORDINAL_POSITION = fk.ORDINAL_POSITION",
                 reader => relationships.Add(new Relationship(reader.GetString(0) + "." + reader.GetString(1), reader.GetString(2),
                                                              reader.GetString(3) + "." + reader.GetString(4), reader.GetString(5),
                                                              reader.GetString(6))));
            return relationships;
        }

        public Guid? GetRecordId(string queryString)
        {
            using (var command = m_Connection.CreateCommand())
            {
                command.CommandText = queryString;
                // ExecuteScalar gives the first column of the first row. No rows gives null and a
                // SQL NULL gives DBNull; both return null below.
                var value = command.ExecuteScalar();
                if (value == null || value == DBNull.Value)
                {
                    return null;
                }

                // A value that is not already a Guid, such as GUID text in a character column, is
                // parsed from its string form. new Guid throws FormatException if that text is not
                // a Guid.
                return value is Guid ? (Guid)value : new Guid(value.ToString());
            }
        }

        /// <summary>
        /// The command and reader are disposed once all rows are read, so the callback must copy
        /// values rather than keep the record.
        /// </summary>
        private void Read(string queryString, Action<IDataRecord> readRow)
        {
            using (var command = m_Connection.CreateCommand())
            {
                command.CommandText = queryString;
                using (var reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        readRow(reader);
                    }
                }
            }
        }
    }
}
