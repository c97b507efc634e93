/*
 * Drives a reference-data import into a database. ImportData gets the provider factory from the
 * connection string, reads the database schema, and loads the table-mapping, natural-key and
 * record-matching XML files. It then makes two passes over the tables that have source data and
 * that ImportEngineBehavior accepts: an import pass in the order GetTableInstallOrder returns,
 * then a delete pass in the reverse order. Each table gets its own ImportInfo and a fresh importer
 * or deleter from the factories, and their events are forwarded through this engine's events. An
 * exception from any table is logged and rethrown up through ImportData, so the first failing
 * table stops the rest of the run.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.IO;
using System.Linq;
using System.Reflection;
using CYRETIX.Common;
using static CYRETIX.Common.Guard;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.ReferenceDataDeploy.SchemaModel;

namespace CYRETIX.Sequoia.ReferenceDataDeploy.Import
{
    /// <summary>
    /// The provider factory is stored on the instance by each ImportData call and read during both
    /// table passes, so concurrent ImportData calls on one instance would share that field.
    /// </summary>
    public class DatabaseImportEngine
    {
        /// <summary>
        /// Static logger named after this class, shared by every instance.
        /// </summary>
        private readonly static ILoggingService m_Logger = new LoggerFactory().GetLoggingService(MethodInfo.GetCurrentMethod().DeclaringType); // For Production Code
        /// <summary>
        /// Set at the start of each ImportData call and copied into every ImportInfo, so the table
        /// passes rely on ImportData having assigned it first.
        /// </summary>
        private DbProviderFactory m_DbProviderFactory;

        /// <summary>
        /// Paths set through the constructor or the setters; a null or empty value makes the
        /// matching property fall back to a default file name combined with the executing
        /// assembly's path.
        /// </summary>
        private string m_NaturalKeysFile;
        private string m_TableMappingsFile;
        private string m_RecordMatchingRulesFile;


        public string RecordMatchingRulesFile
        {
            get
            {
                // The default path is rebuilt on every get rather than stored, so assigning null
                // or an empty string later restores the RecordMatchingRules.xml default.
                if (string.IsNullOrEmpty(m_RecordMatchingRulesFile))
                {
                    return Path.Combine(new AssemblyHelper().GetExecutingAssemblyPath(), "RecordMatchingRules.xml");
                    
                }
                return m_RecordMatchingRulesFile;
            }

            set { m_RecordMatchingRulesFile = value; }
        }

        public string TableMappingsFile
        {
            get
            {
                // Same fallback rule, to TableMappings.xml beside the executing assembly.
                if (string.IsNullOrEmpty(m_TableMappingsFile))
                {
                    return Path.Combine(new AssemblyHelper().GetExecutingAssemblyPath(), "TableMappings.xml");
                   
                }
                return m_TableMappingsFile;
            }

            set { m_TableMappingsFile = value; }
        }

        public string NaturalKeysFile
        {
            get
            {
                // Same fallback rule, to NaturalKeys.xml beside the executing assembly.
                if (string.IsNullOrEmpty(m_NaturalKeysFile))
                {
                    return Path.Combine(new AssemblyHelper().GetExecutingAssemblyPath(), "NaturalKeys.xml");
                }
                return m_NaturalKeysFile;
            }

            set { m_NaturalKeysFile = value; }
        }

        /// <summary>
        /// Raised by the engine itself, with the engine as sender: once when a table's import or
        /// delete starts, and once when it succeeds or fails.
        /// </summary>
        public event EventHandler<EngineStatusEventArgs> TableImportStatus;

        /// <summary>
        /// This and the following events are forwarded from the per-table importer or deleter with
        /// that object as sender. The null check runs at raise time, so handlers added during a run
        /// still receive later events.
        /// </summary>
        public event EventHandler<RecordStatusChangedEventArgs> RecordStatusChanged;

        public event EventHandler<RecordAddErrorEventArgs> RecordAddError;

        public event EventHandler<ColumnUpdateErrorEventArgs> ColumnUpdateError;

        public event EventHandler<RowChangesRejectedEventArgs> RowChangesRejected;

        public event EventHandler<RowDeletedEventArgs> RowDeleted;


        /// <summary>
        /// Chains to the private constructor for the default factories, then sets the default
        /// non-updatable columns and behaviour; the three file paths stay unset, so the files
        /// beside the assembly are used.
        /// </summary>
        public DatabaseImportEngine()
            : this(new DataTableImporterFactory(), new RecordDeleterFactory())
        {
            NonUpdatableColumnNames = Import.NonUpdatableColumnNames.Default;
            ImportEngineBehavior = Import.ImportEngineBehavior.Default;
        }

        /// <summary>
        /// Same defaults as the parameterless constructor, plus the given paths; a null or empty
        /// argument still falls back to that property's default file.
        /// </summary>
        public DatabaseImportEngine(string naturalKeysFile,
                                        string tableMappingsFile,
                                        string recordMatchingRulesFile)
            : this(new DataTableImporterFactory(), new RecordDeleterFactory())
        {
            NonUpdatableColumnNames = Import.NonUpdatableColumnNames.Default;
            ImportEngineBehavior = Import.ImportEngineBehavior.Default;

            m_NaturalKeysFile = naturalKeysFile;
            m_TableMappingsFile = tableMappingsFile;
            m_RecordMatchingRulesFile = recordMatchingRulesFile;
        }

        /// <summary>
        /// Sets only the two factories; NonUpdatableColumnNames and ImportEngineBehavior stay null
        /// here, although both are read for every table during ImportData.
        /// </summary>
        DatabaseImportEngine(ITableImporterFactory tableImporterFactory, IRecordDeleterFactory recordDeleterFactory)
        {
            TableImporterFactory = tableImporterFactory;
            RecordDeleterFactory = recordDeleterFactory;
        }

        /// <summary>
        /// Passed by reference into each ImportInfo, so every table sees the same instance.
        /// </summary>
        public NonUpdatableColumnNames NonUpdatableColumnNames { get; set; }

        /// <summary>
        /// Its CanProcessTable decides which tables take part in both passes; it must be non-null
        /// before ImportData runs.
        /// </summary>
        public IImportEngineBehavior ImportEngineBehavior { get; set; }

        /// <summary>
        /// Asked for a new importer for each table in ImportTable, so replacing it before
        /// ImportData changes how every table is loaded.
        /// </summary>
        public ITableImporterFactory TableImporterFactory { get; set; }
        
        public IRecordDeleterFactory RecordDeleterFactory { get; set; }

        /// <summary>
        /// The file-based provider checks every path as it is built; a missing file raises
        /// FileNotFoundException before ImportData logs anything or opens the database.
        /// </summary>
        public void ImportFiles(string connectionString, IEnumerable<string> files)
        {
            Check.ArgumentNotNull(files, "files");
            ImportData(connectionString, new FileSourceDataProvider(files));
        }

        public void ImportData(string connectionString, ISourceDataProvider sourceDataProvider)
        {
            Check.ArgumentNotNull(sourceDataProvider, "sourceDataProvider");

            try
            {
                m_Logger.Debug("Import Started");
                m_Logger.Debug("ImportEngine invoked");

                // Must run before the table passes, because both copy this field into each
                // ImportInfo.
                m_DbProviderFactory = AdapterFactory.GetProviderFactoryFromConnectionString(connectionString);
                m_Logger.DebugFormat("DatabaseProvider has been set to type: [{0}]", m_DbProviderFactory.GetType());

                var databaseSchema = new DatabaseSchemaReader().GetSchema(connectionString);

                var tableMappings =
                    new TableMappingsReader().Load(TableMappingsFile);

                var naturalKeys =
                    new NaturalKeysReader().Load(NaturalKeysFile);

                // The matching-rules reader is given the loaded natural keys, so NaturalKeysFile
                // has to be read before RecordMatchingRulesFile.
                var recordMatchingRules =
                    new RecordMatchingRulesReader(naturalKeys).Load(RecordMatchingRulesFile);

                // Every import finishes before any deletion starts; a failure in the import pass
                // means the delete pass never runs.
                ImportTables(connectionString, sourceDataProvider, recordMatchingRules, tableMappings, naturalKeys, databaseSchema);
                 
                DeleteRecords(connectionString, sourceDataProvider, recordMatchingRules, tableMappings, naturalKeys, databaseSchema);
            }
            catch (Exception ex)
            {
                // Logs and rethrows, keeping the original stack trace, so callers still see the
                // exception; the finally block logs completion whether or not the import failed.
                m_Logger.Error("Error while Importing", ex);
                throw;
            }
            finally
            {
                m_Logger.Debug("Import Completed");
            }
        }

        void DeleteRecords(
            string connectionString, ISourceDataProvider sourceDataProvider, System.Collections.Generic.IDictionary<string,RecordMatchingRule> recordMatchingRules, 
            Dictionary<string, TableMapping> tableMappings, Dictionary<string, NaturalKey> naturalKeys, CYRETIX.Sequoia.ReferenceDataDeploy.SchemaModel.Database databaseSchema)
        { 
            // The order of steps: keep tables with source data, reverse the install order, then
            // apply CanProcessTable. With install order A, B, C and sources for A and C only,
            // deletion visits C and then A.
            databaseSchema.GetTableInstallOrder()
                .Where(sourceDataProvider.SourceExistsForTable)
                .Reverse()
                .ToList()
                .Where(table =>
                       {
                            return ImportEngineBehavior.CanProcessTable(table.QualifiedTableName,recordMatchingRules,
                                databaseSchema);
                       })

                .ToList()
                .ForEach(table =>
                             {
                                 // The rule lookup in this initializer runs before
                                 // DeleteRecords(ImportInfo) is entered, so a table with no
                                 // matching rule stops the run without raising a TableImportStatus
                                 // Error event.
                                 var importInfo = new ImportInfo
                                                      {
                                                          ConnectionString = connectionString,
                                                          DbProviderFactory = m_DbProviderFactory,
                                                          Table = table,
                                                          TableMappings = tableMappings,
                                                          NaturalKeys = naturalKeys,
                                                          DatabaseSchema = databaseSchema,
                                                          RecordMatchingRule =
                                                              GetRecordMatchingRule(table, recordMatchingRules),
                                                          SourceDataProvider = sourceDataProvider,
                                                          NonUpdatableColumnNames = NonUpdatableColumnNames,
                                                          ImportEngineBehavior = ImportEngineBehavior
                                                      };

                                 m_Logger.DebugFormat("ImportInfo for table [{0}] has been set", table.QualifiedTableName);

                                 // Tables are handled one after another; an exception ends the
                                 // ForEach and leaves the remaining tables untouched.
                                 DeleteRecords(importInfo);
                             });
        }

        /// <summary>
        /// Import pass: the same selection as the delete pass, but in forward install order, with
        /// the table list at each filtering stage written to the debug log.
        /// </summary>
        void ImportTables(string connectionString, ISourceDataProvider sourceDataProvider, System.Collections.Generic.IDictionary<string, RecordMatchingRule> recordMatchingRules, Dictionary<string, TableMapping> tableMappings, Dictionary<string, NaturalKey> naturalKeys, CYRETIX.Sequoia.ReferenceDataDeploy.SchemaModel.Database databaseSchema)
        {
            
                 
            // Each stage below narrows this list, first to tables with source data and then to
            // tables the behaviour accepts.
            IEnumerable<Table> tableInstallOrder = databaseSchema.GetTableInstallOrder();
                
            m_Logger.DebugFormat("There are {0} records in tableInstallOrder", tableInstallOrder.Count());
            
            foreach (Table table in tableInstallOrder)
            {
                 m_Logger.DebugFormat("Table: {0}",table.QualifiedTableName);
            }

            m_Logger.Debug("All tables listed for tableInstallOrder");

            // A table with no source is skipped here without an error; with the file provider,
            // that means no file name matches its qualified table name.
            List<Table> orderedTables = tableInstallOrder
                        .Where(sourceDataProvider.SourceExistsForTable)
                        .ToList();
                
            m_Logger.DebugFormat("There are {0} records in orderedTables", orderedTables.Count());

            foreach (Table table in orderedTables)
            {
                m_Logger.DebugFormat("Table: {0}", table.QualifiedTableName);
            }

            m_Logger.Debug("All tables listed for orderedTables");


            // A table rejected here never gets an ImportInfo, so it needs no record matching rule.
            List<Table> tablesToProcess = orderedTables
                        .Where(table =>
                               {
                                   return ImportEngineBehavior.CanProcessTable(table.QualifiedTableName,recordMatchingRules,
                                       databaseSchema);
                               })
                        .ToList();

            m_Logger.DebugFormat("There are {0} records in tablesToProcess", tablesToProcess.Count());

            foreach (Table table in tablesToProcess)
            {
                m_Logger.DebugFormat("Table: {0}", table.QualifiedTableName);
            }

            m_Logger.Debug("All tables listed for tablesToProcess");

                tablesToProcess    
                    .ForEach(table =>
                                 {

                            m_Logger.DebugFormat("Now processing table: {0}", table.QualifiedTableName);
                                     // A new ImportInfo per table means each table starts with an
                                     // empty LookupCache. GetRecordMatchingRule runs here, outside
                                     // ImportTable's try, so a missing rule throws without a
                                     // TableImportStatus Error event.
                                     var importInfo = new ImportInfo
                                                          {
                                                              ConnectionString = connectionString,
                                                              DbProviderFactory = m_DbProviderFactory,
                                                              Table = table,
                                                              TableMappings = tableMappings,
                                                              NaturalKeys = naturalKeys,
                                                              DatabaseSchema = databaseSchema,
                                                              RecordMatchingRule =
                                                                  GetRecordMatchingRule(table, recordMatchingRules),
                                                              SourceDataProvider = sourceDataProvider,
                                                              NonUpdatableColumnNames = NonUpdatableColumnNames,
                                                              ImportEngineBehavior = ImportEngineBehavior
                                                          };
                                     m_Logger.DebugFormat("ImportInfo for table [{0}] has been set", table.QualifiedTableName);

                                     // Tables run synchronously; the first failure stops the loop,
                                     // leaving later tables unimported and the delete pass unrun.
                                     ImportTable(importInfo);
                                 });
        }

        /// <summary>
        /// Deletes one table's records with a fresh deleter, reporting Intiated and then Success or
        /// Error through TableImportStatus.
        /// </summary>
        void DeleteRecords(ImportInfo importInfo)
        {
            m_Logger.DebugFormat("Deleteing Records for table [{0}]", importInfo.Table.TableName);

            try
            {
                InvokeTableImportStatus(new EngineStatusEventArgs(importInfo.Table.QualifiedTableName, EngineStatusEventArgs.ProcessStatus.Intiated, null));

                IRecordDeleter recordDeleter = RecordDeleterFactory.GetRecordDeleter();
                
                // The handlers are attached to a deleter obtained for this table only, and they
                // forward its RowDeleted and RowChangesRejected events to the engine's
                // subscribers.
                recordDeleter.RowDeleted += (sender, e) =>
                                            {
                                                if (RowDeleted != null)
                                                    RowDeleted(sender, e);
                                            };

                recordDeleter.RowChangesRejected += (sender, e) =>
                                                    {
                                                        if (RowChangesRejected != null)
                                                            RowChangesRejected(sender, e);
                                                    };
               

                recordDeleter.DeleteRecords(importInfo);

                InvokeTableImportStatus(new EngineStatusEventArgs(importInfo.Table.QualifiedTableName, EngineStatusEventArgs.ProcessStatus.Success, null));
            }
            catch (Exception ex)
            {
                m_Logger.ErrorFormat("Error while importing data for table: [{0}]", ex,
                                     importInfo.Table.QualifiedTableName);
                // The Error status carries only ex.Message; the full exception goes to the log and
                // is rethrown to the caller.
                InvokeTableImportStatus(new EngineStatusEventArgs(importInfo.Table.QualifiedTableName, EngineStatusEventArgs.ProcessStatus.Error, ex.Message));
                throw;
            }
        }

        /// <summary>
        /// Imports one table with a fresh importer, using the same Intiated, Success and Error
        /// reporting as deletion.
        /// </summary>
        void ImportTable(ImportInfo importInfo)
        {
            m_Logger.DebugFormat("Importing table [{0}]", importInfo.Table.TableName);

            try
            {
                InvokeTableImportStatus(new EngineStatusEventArgs(importInfo.Table.QualifiedTableName, EngineStatusEventArgs.ProcessStatus.Intiated, null));

                ITableImporter tableImporter = TableImporterFactory.GetTableImporter();
                
                // The four importer events are passed on with their original sender and arguments.
                tableImporter.RecordStatusChanged += (sender, e) =>
                                                     {
                                                         if (RecordStatusChanged != null)
                                                             RecordStatusChanged(sender, e);
                                                     };

                tableImporter.RecordAddError += (sender, e) =>
                                                {
                                                    if (RecordAddError != null)
                                                        RecordAddError(sender, e);
                                                };

                tableImporter.ColumnUpdateError += (sender, e) =>
                                                   {
                                                       if (ColumnUpdateError != null)
                                                           ColumnUpdateError(sender, e);
                                                   };

                tableImporter.RowChangesRejected += (sender, e) =>
                                                    {
                                                        if (RowChangesRejected != null)
                                                            RowChangesRejected(sender, e);
                                                    };

                tableImporter.Import(importInfo);

                // Success is raised only when Import returns without throwing.
                InvokeTableImportStatus(new EngineStatusEventArgs(importInfo.Table.QualifiedTableName, EngineStatusEventArgs.ProcessStatus.Success, null));
            }
            catch (Exception ex)
            {
                m_Logger.ErrorFormat("Error while importing data for table: [{0}]", ex,
                                     importInfo.Table.QualifiedTableName);
                InvokeTableImportStatus(new EngineStatusEventArgs(importInfo.Table.QualifiedTableName, EngineStatusEventArgs.ProcessStatus.Error, ex.Message));
                throw;
            }
        }

        /// <summary>
        /// Looks up the rule under the lowercased qualified table name, so a dictionary keyed in
        /// lower case finds dbo.Country under dbo.country. A missing key is logged and raised as an
        /// ArgumentException with the parameter name table.
        /// </summary>
        RecordMatchingRule GetRecordMatchingRule(CYRETIX.Sequoia.ReferenceDataDeploy.SchemaModel.Table table,
                                                 System.Collections.Generic.IDictionary<string, RecordMatchingRule> recordMatchingRules)
        {
            if (!recordMatchingRules.ContainsKey(table.QualifiedTableName.ToLower()))
            {
                string errorMessage = string.Format("No Record Matching Rules found for table:[{0}]", table.QualifiedTableName);
                m_Logger.Error(errorMessage);
                throw new ArgumentException(errorMessage, "table");
            }

            return recordMatchingRules[table.QualifiedTableName.ToLower()];
        }

        /// <summary>
        /// Raises TableImportStatus with the engine as sender, and does nothing when there are no
        /// subscribers.
        /// </summary>
        void InvokeTableImportStatus(EngineStatusEventArgs args)
        {
            if (TableImportStatus != null)
                TableImportStatus(this, args);
        }
    }
}
