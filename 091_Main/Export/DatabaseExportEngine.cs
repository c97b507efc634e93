/*
 * Exports a list of tables to one XML file each in an output directory. ExportTables loads the
 * database schema, table mappings and natural keys once. For each table it checks the name,
 * removes any old file, raises an Intiated status, hands an ExportInfo to an exporter from the
 * factory and raises Success. A failure raises an Error status and is rethrown, which stops the
 * remaining tables.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using CYRETIX.Common.FileSystem;
using CYRETIX.Common;
using static CYRETIX.Common.Guard;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.ReferenceDataDeploy.SchemaModel;

namespace CYRETIX.Sequoia.ReferenceDataDeploy.Export
{
    public class DatabaseExportEngine
    {
        private static readonly ILoggingService m_Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Chosen once from the constructor's connection string; setting ConnectionString later
        /// does not change it.
        /// </summary>
        private readonly System.Data.Common.DbProviderFactory m_DbProviderFactory;
        private readonly ITableExporterFactory m_TableExporterFactory;

        private string m_NaturalKeysFile;
        private string m_TableMappingsFile;

        public event EventHandler<EngineStatusEventArgs> TableExportStatus;

        public string ConnectionString { get; set; }

        /// <summary>
        /// Falls back to TableMappings.xml in the path returned by
        /// AssemblyHelper.GetExecutingAssemblyPath when unset or empty; NaturalKeysFile does the
        /// same with NaturalKeys.xml.
        /// </summary>
        public string TableMappingsFile
        {
            get
            {
                if (string.IsNullOrEmpty(this.m_TableMappingsFile))
                {
                    return Path.Combine(new AssemblyHelper().GetExecutingAssemblyPath(), "TableMappings.xml");
                }

                return this.m_TableMappingsFile;
            }

            set
            {
                this.m_TableMappingsFile = value;
            }
        }

        public string NaturalKeysFile
        {
            get
            {
                if (string.IsNullOrEmpty(this.m_NaturalKeysFile))
                {
                    return Path.Combine(new AssemblyHelper().GetExecutingAssemblyPath(), "NaturalKeys.xml");
                }

                return this.m_NaturalKeysFile;
            }

            set
            {
                this.m_NaturalKeysFile = value;
            }
        }

        /// <summary>
        /// When set, tables that have a ModifiedOn column export only the rows modified after this
        /// time; null exports all rows.
        /// </summary>
        public DateTime? ModifiedSince { get; set; }

        public DatabaseExportEngine(string connectionString)
            : this(connectionString, new DataTableExporterFactory())
        { }

        public DatabaseExportEngine(string connectionString, string naturalKeysFile, string tableMappingsFile)
            : this(connectionString, new DataTableExporterFactory())
        {
            this.m_NaturalKeysFile = naturalKeysFile;
            this.m_TableMappingsFile = tableMappingsFile;
        }

        /// <summary>
        /// Resolves the provider factory here so every ExportTable call reuses it;
        /// tableExporterFactory lets another ITableExporter be used.
        /// </summary>
        public DatabaseExportEngine(string connectionString, ITableExporterFactory tableExporterFactory)
        {
            m_Logger.Debug("DatabaseExportEngine instance created");
            this.m_TableExporterFactory = tableExporterFactory;
            this.ConnectionString = connectionString;
            this.m_DbProviderFactory = AdapterFactory.GetProviderFactoryFromConnectionString(connectionString);
            m_Logger.DebugFormat("DatabaseProvider has been set to type: [{0}]", this.m_DbProviderFactory.GetType());
        }

        public void ExportTables(IEnumerable<string> tables, string outputPath)
        {
            //Guards
            Check.ArgumentNotNull(tables, "tables");
            Check.ArgumentNotNullString(outputPath, "outputPath");
            // Checked before any file or database work, so a missing directory throws
            // DirectoryNotFoundException without opening a connection.
            if (!new DirectoryWrapper(outputPath).Exists)
            {
                m_Logger.ErrorFormat("Output path does not exist: [{0}]", new DirectoryNotFoundException(outputPath), outputPath);
                throw new DirectoryNotFoundException(outputPath);
            }

            // Schema, mappings and natural keys are shared by every table in this call; a missing
            // mappings or keys file throws FileNotFoundException before any table is exported.
            var schemaReader = new DatabaseSchemaReader();
            var databaseSchema = schemaReader.GetSchema(this.ConnectionString);

            var tableMappingsReader = new TableMappingsReader();
            var tableMappings = tableMappingsReader.Load(this.TableMappingsFile);

            var naturalKeysReader = new NaturalKeysReader();
            var naturalKeys = naturalKeysReader.Load(this.NaturalKeysFile);
            m_Logger.DebugFormat("Exporting tables: [{0}] to [{1}]", tables.ToDebugString(), outputPath);

            // Each table maps to outputPath plus tableName.xml; for example table [dbo].[Country]
            // gives outputPath\[dbo].[Country].xml.
            var tableDefinitions = tables.Select(tableName => new
                                                          {
                                                              TableName = tableName,
                                                              FileName = Path.Combine(outputPath, tableName + ".xml")
                                                          }).ToList();

            // Tables run in the given order and each name is checked only when reached, so tables
            // before an invalid name are already written when it throws; any exception ends the
            // loop.
            tableDefinitions.ForEach(tableDefinition =>
                                         {
                                             CheckTableNameIsSafe(tableDefinition.TableName);
                                             // The old file is deleted first because
                                             // FileInfo.OpenWrite does not truncate, so a shorter
                                             // new export would otherwise keep trailing bytes of
                                             // the old file.
                                             this.ValidateFile(tableDefinition.FileName);
                                             this.InvokeTableExportStatus(new EngineStatusEventArgs(tableDefinition.TableName, EngineStatusEventArgs.ProcessStatus.Intiated, null));
                                             ExportTable(tableDefinition.TableName, tableDefinition.FileName, databaseSchema, tableMappings, naturalKeys);
                                             this.InvokeTableExportStatus(new EngineStatusEventArgs(tableDefinition.TableName, EngineStatusEventArgs.ProcessStatus.Success, null));
                                         });
        }

        private void ExportTable(string tableName, string fileName, Database databaseSchema, Dictionary<string, TableMapping> tableMappings, Dictionary<string, NaturalKey> naturalKeys)
        {
            m_Logger.DebugFormat("Starting export of table: [{0}] to file:[{1}]", tableName, fileName);

            try
            {
                var exportInfo = new ExportInfo();
                exportInfo.ConnectionString = this.ConnectionString;
                exportInfo.DbProviderFactory = this.m_DbProviderFactory;
                exportInfo.FileName = fileName;
                exportInfo.QualifiedTableName = tableName;
                exportInfo.ModifiedSince = this.ModifiedSince;
                exportInfo.TableMappings = tableMappings;
                exportInfo.NaturalKeys = naturalKeys;
                exportInfo.DatabaseSchema = databaseSchema;
                m_Logger.DebugFormat("ExportInfo for table [{0}] has been set", tableName);
                this.m_TableExporterFactory.GetTableExporter().Export(exportInfo);
            }
            catch (Exception ex)
            {
                // Subscribers learn of the failure before the exception is rethrown with its
                // original stack trace and ends ExportTables.
                this.InvokeTableExportStatus(new EngineStatusEventArgs(tableName, EngineStatusEventArgs.ProcessStatus.Error, ex.Message));
                m_Logger.Error("Error while performing ExportTable", ex);
                throw;
            }
        }

        private void ValidateFile(string fileName)
        {
            try
            {
                var file = new FileWrapper(fileName);
                if (file.Exists)
                {
                    m_Logger.DebugFormat("File [{0}] already exists and will be deleted", fileName);
                    // Clearing the read-only flag first lets a file marked read-only be deleted.
                    file.IsReadOnly = false;
                    file.Delete();
                    m_Logger.DebugFormat("File [{0}] has been deleted", fileName);
                }
            }
            catch (Exception ex)
            {
                m_Logger.ErrorFormat("Exception while validating file [{0}]", ex, fileName);
                throw;
            }
        }

        private void CheckTableNameIsSafe(string tableName)
        {
            // Only letters, digits, square brackets, dots and parentheses are accepted, and the *
            // quantifier also lets an empty name match; for example [dbo].[Country] passes while
            // dbo.My Table fails on the space.
            var safeChar = new Regex(@"^[0-9A-Za-z\[\]\.\(\)]*$");
            const int MAX_CHARS = 50;

            if (!safeChar.IsMatch(tableName))
            {
                m_Logger.ErrorFormat("Error: Invalid characters in the table name [{0}]", tableName);
                throw new ArgumentException(string.Format("Invalid characters in the table name [{0}]", tableName));
            }

            if (tableName.Length > MAX_CHARS)
            {
                m_Logger.Error(string.Format("Error: Table cannot be longer than {0} characters for table [{1}]", MAX_CHARS, tableName));
                throw new ArgumentException(string.Format("Error: Table cannot be longer than {0} characters for table [{1}]", MAX_CHARS, tableName));
            }
        }

        private void InvokeTableExportStatus(EngineStatusEventArgs args)
        {
            // With no subscribers the event field is null, so raising it without this check would
            // throw.
            if (this.TableExportStatus != null)
            {
                this.TableExportStatus(this, args);
            }
        }
    }
}
