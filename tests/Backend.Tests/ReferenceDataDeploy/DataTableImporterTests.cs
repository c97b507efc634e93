/*
 * Builds a SQLite database holding one GB country, writes a source table with its schema to XML,
 * describes the table through a hand-made schema provider, and runs the reference data importer.
 * The rule matches records by Code, so the source GB row, which has a new id, updates the stored
 * GB row's name while the stored id stays. FR matches nothing and is inserted under its source id.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.IO;
using System.Linq;
using CYRETIX.Sequoia.ReferenceDataDeploy;
using CYRETIX.Sequoia.ReferenceDataDeploy.Import;
using CYRETIX.Sequoia.ReferenceDataDeploy.SchemaModel;
using Xunit;

namespace Backend.Tests.ReferenceDataDeploy
{
    public class DataTableImporterTests
    {
        // The schema of the SQLite test database (SQLite has no INFORMATION_SCHEMA): one table, main.Country
        private sealed class CountrySchema : IDataAccessProvider
        {
            public IEnumerable<string> GetTablesInDatabase() => new[] { "main.Country" };
            public IDictionary<string, string> GetPrimaryKeys() => new Dictionary<string, string> { { "main.Country", "CountryID" } };
            public IDictionary<string, string> GetTriggers() => new Dictionary<string, string>();
            /// <summary>
            /// Ordinals run from 1 in list order (CountryID 1, Code 2, Name 3), the same order as
            /// the CREATE TABLE below.
            /// </summary>
            public IList<Column> GetAllColumns() => new[] { "CountryID", "Code", "Name" }
                .Select((name, i) => new Column { TableName = "main.Country", Name = name, OrdinalPosition = i + 1 }).ToList();
            public IEnumerable<Relationship> GetRelationships() => new Relationship[0];
            /// <summary>
            /// Throws, so the test fails if the import takes a path that looks records up by query.
            /// </summary>
            public Guid? GetRecordId(string queryString) => throw new NotSupportedException();
        }

        [Fact]
        public void Import_UpdatesMatchedRecordAndAddsNewOne()
        {
            // A new random folder per run means the database file does not exist yet, so CREATE
            // TABLE cannot meet an old table.
            var folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            var connectionString = "Data Source=" + Path.Combine(folder, "reference.db");
            // DbProviderFactories finds the provider only if "Mono.Data.Sqlite" is registered for
            // the test process.
            var factory = DbProviderFactories.GetFactory("Mono.Data.Sqlite");
            Guid gb = Guid.NewGuid(), fr = Guid.NewGuid();

            Execute(factory, connectionString, "CREATE TABLE Country (CountryID uniqueidentifier PRIMARY KEY, Code varchar(2), Name varchar(50))");
            // The stored GB row's id is gb; the import must keep it.
            Execute(factory, connectionString, "INSERT INTO Country VALUES (@id, 'GB', 'Great Britain')", gb);

            // The table name matches the name the schema provider reports.
            var source = new DataTable("main.Country");
            source.Columns.Add("CountryID", typeof(Guid));
            source.Columns.Add("Code", typeof(string));
            source.Columns.Add("Name", typeof(string));
            // This id differs from gb, so only the Code match can pair this row with the stored
            // one.
            source.Rows.Add(Guid.NewGuid(), "GB", "United Kingdom");
            source.Rows.Add(fr, "FR", "France");
            var sourceFile = Path.Combine(folder, "main.Country.xml");
            // WriteSchema keeps the column types in the file, so CountryID reads back as a Guid
            // column.
            source.WriteXml(sourceFile, XmlWriteMode.WriteSchema);

            var database = new CYRETIX.Sequoia.ReferenceDataDeploy.SchemaModel.Database();
            database.LoadMetaData(new CountrySchema());
            // Empty mappings and natural keys leave the match rule on Code as the only way to pair
            // records.
            var importInfo = new ImportInfo
            {
                ConnectionString = connectionString,
                DbProviderFactory = factory,
                Table = database.Tables.Single(),
                TableMappings = new Dictionary<string, TableMapping>(),
                NaturalKeys = new Dictionary<string, NaturalKey>(),
                DatabaseSchema = database,
                RecordMatchingRule = new RecordMatchingRule { TableName = "main.Country", MatchFields = new List<string> { "Code" } },
                SourceDataProvider = new FileSourceDataProvider(new[] { sourceFile }),
                ImportEngineBehavior = ImportEngineBehavior.Default
            };

            new DataTableImporterFactory().GetTableImporter().Import(importInfo);

            // Ordering by Code puts FR first and GB second, which the index-based checks below
            // rely on.
            var rows = Query(factory, connectionString, "SELECT CountryID, Code, Name FROM Country ORDER BY Code");
            Assert.Equal(new[] { "FR France", "GB United Kingdom" }, rows.Select(r => r["Code"] + " " + r["Name"]));
            // The value is turned into text and parsed again, so the check works whatever type the
            // provider returns for the column.
            Assert.Equal(fr, new Guid(rows[0]["CountryID"].ToString()));
            // GB keeps gb although the source row carried another id: a matched record is updated,
            // not re-keyed.
            Assert.Equal(gb, new Guid(rows[1]["CountryID"].ToString()));
        }

        private static void Execute(DbProviderFactory factory, string connectionString, string sql, object id = null)
        {
            using (var connection = factory.CreateConnection())
            {
                connection.ConnectionString = connectionString;
                connection.Open();
                using (var command = connection.CreateCommand())
                {
                    command.CommandText = sql;
                    var parameter = command.CreateParameter();
                    parameter.ParameterName = "@id";
                    parameter.Value = id ?? DBNull.Value;
                    command.Parameters.Add(parameter);
                    command.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// The DataAdapter copies the result into a DataTable, so the rows stay readable after the
        /// connection is disposed.
        /// </summary>
        private static List<DataRow> Query(DbProviderFactory factory, string connectionString, string sql)
        {
            using (var connection = factory.CreateConnection())
            {
                connection.ConnectionString = connectionString;
                connection.Open();
                var adapter = factory.CreateDataAdapter();
                adapter.SelectCommand = connection.CreateCommand();
                adapter.SelectCommand.CommandText = sql;
                var table = new DataTable();
                adapter.Fill(table);
                return table.Rows.Cast<DataRow>().ToList();
            }
        }
    }
}
