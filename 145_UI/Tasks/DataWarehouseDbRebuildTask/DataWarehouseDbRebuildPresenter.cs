/*
 * Drives an installer step that compares the data warehouse tables listed in an
 * OlapTableVersions.xml file with the version rows in the OLAP database, then asks the data
 * warehouse service to re-import the tables that differ. Setup finds the XML file, hosts a service
 * start/stop control in the view, works out the OLAP server and database from configuration, and
 * fills the view's checklist with ExpectedTableRecord items marked for update. Execute, or the
 * view's button through UpdateTables, then sends one import request per marked record. Errors from
 * both phases go into one ErrorDetails list, and Execute reports Error if that list holds
 * anything, so a failure in Setup also fails Execute.
 */
using CYRETIX.Common;
using CYRETIX.Common.FileSystem;
using CYRETIX.Common.Logging;
using CYRETIX.Common.Winforms.WindowsServiceControl;
using CYRETIX.Sequoia.Common.ConnectionStringManager;
using CYRETIX.Sequoia.Server.Client.DataWarehouseService;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Common;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Xml.Linq;

namespace CYRETIX.Sequoia.Server.Installer.Tasks.DataWarehouseDbRebuildTask
{
    public class DataWarehouseDbRebuildPresenter : IDataWarehouseDbRebuildPresenter
    {
        /// <summary>
        /// File name searched for under the server directory, including every subfolder.
        /// </summary>
        const string OlapTableVersionsXml = "OlapTableVersions.xml";
        private InstallStateEnum m_State;
        private readonly IConnectionStringManager m_ConnectionStringManager;
        private readonly IFileSystemFactory m_FileSystemFactory;
        /// <summary>
        /// Windows service name passed to the service runner presenter whose view is hosted in this
        /// task's view.
        /// </summary>
        private const string DataWarehouseServiceName = "asmdwhsvc";
        private IWindowsServiceRunnerPresenter m_DataWarehouseServiceRunnerPresenter;
        private IInstallationMetaData m_InstallationMetaData;
        private IDatabaseInfo olapDatabaseInfo;

        /// <summary>
        /// Shared by Setup and the update path; entries are only ever added, and nothing here
        /// clears them, so they build up across calls.
        /// </summary>
        private readonly List<IErrorDetail> m_ErrorDetails = new List<IErrorDetail>();
        public object View { get; private set; }
        public ImageEnum DisplayImage { get { return ImageEnum.DataAction; } }

        public int DisplayOrder { get { return 80; } }

        /// <summary>
        /// Filled by BuildTableList; it stays empty when Setup returns early, and Execute then
        /// sends nothing.
        /// </summary>
        private IEnumerable<ExpectedTableRecord> m_ExpectedTableRecords = new List<ExpectedTableRecord>();
        /// <summary>
        /// Null when Setup found no matching XML file; GetExpectedTableRecords reads it and is only
        /// reached after Setup has checked it.
        /// </summary>
        private IFileWrapper m_OlapTableVersionsXmlFileWrapper;

        public InstallStateEnum State
        {
            get { return m_State; }
            // Every assignment raises PropertyChanged, even when the value is unchanged.
            private set
            {
                m_State = value;
                OnPropertyChanged(Utilities.GetMemberName<DataWarehouseDbRebuildPresenter>(x => x.State));
            }
        }

        public List<IErrorDetail> ErrorDetails
        {
            get { return m_ErrorDetails; }
        }

        public string Description
        {
            get { return "Updates Data Warehouse Tables."; }
        }

        public string DisplayName
        {
            get { return "Updates Data Warehouse"; }
        }

        public string UniqueIdentifier
        {
            get { return "UpdateDataWarehouseTablesTask"; }
        }

        public List<string> Dependencies
        {
            // Identifiers of other installer tasks; a new list is built on each read.
            get
            {
                return new List<string>
                {
                    "DeploySequoiaDatabase",
                    "DeployDataWarehouseDatabase",
                    "ServiceInstallPresenter",
                    "MessageQueueingTaskPresenter",
                };
            }
        }

        /// <summary>
        /// The presenter registers itself with the view right away, so the view can call
        /// UpdateTables once its button is enabled.
        /// </summary>
        public DataWarehouseDbRebuildPresenter(IDataWarehouseDbRebuildView view, IConnectionStringManager connectionStringManager, IFileSystemFactory fileSystemFactory)
        {
            m_ConnectionStringManager = connectionStringManager;
            m_FileSystemFactory = fileSystemFactory;

            View = view;

            ((IDataWarehouseDbRebuildView)View).SetPresenter(this);
        }

        public void Setup(IDictionary<string, object> setupStateBag)
        {

            // Stored here but used only by Execute, which reads RebuildSequoiaDataWarehouseDb from
            // it; Setup must therefore run before Execute.
            m_InstallationMetaData = setupStateBag.SafeGetValue<string, object, IInstallationMetaData>("InstallationMetaDataKey");

            IDirectoryWrapper serverDirectory = m_FileSystemFactory.GetDirectoryWrapper(setupStateBag.SafeGetValue<string, object, string>("ServerDirectory"));
            // Runs before the XML lookup, so the service control is hosted even when the file is
            // missing and Setup returns early.
            SetupServiceControls();   

            // Matches paths that continue from the server directory with a backslash and digits.
            // For example, a server directory of C:\Srv gives ^C:\\SRV\\\d+, which matches
            // C:\SRV\12\OlapTableVersions.xml but not C:\SRV\Config\OlapTableVersions.xml. Both
            // sides are upper-cased, so letter case doesn't matter.
            var serverDirectoryPattern = new Regex("^" + Regex.Escape(serverDirectory.FullName.ToUpper()) + @"\\\d+");

            // Takes the first copy found outside those numbered folders; when there is none,
            // FirstOrDefault gives null.
            m_OlapTableVersionsXmlFileWrapper = serverDirectory
                .GetFiles(OlapTableVersionsXml, SearchOption.AllDirectories)
                .DefaultIfEmpty(null)
                .Where(x => x != null && !serverDirectoryPattern.IsMatch(x.FullName.ToUpper()))
                .FirstOrDefault();

            // Without the file no checklist is built, ErrorDetails stays empty and State is left
            // unchanged, so when a rebuild is requested Execute has nothing to send and ends OK.
            if (m_OlapTableVersionsXmlFileWrapper == null || !m_OlapTableVersionsXmlFileWrapper.Exists)
            {
                Logger.Debug(x => x.Message("Unable to find file [OlapTableVersionsXml]; it may not have been written out to disk yet."));
                return;
            }

            SetupCheckList(setupStateBag);
        }

        public void Execute()
        {
            State = InstallStateEnum.Executing;

            if (!m_InstallationMetaData.RebuildSequoiaDataWarehouseDb)
            {
                State = InstallStateEnum.NotExecuted;
                return;
            }

            // Uses whatever ShouldUpdate flags the records carry at this point, including changes
            // the user made in the view's checklist.
            ExecuteUpdateTables(m_ExpectedTableRecords.ToList());
            // Counts the errors recorded during Setup as well as any from this send.
            State = m_ErrorDetails.Any() ? InstallStateEnum.Error : InstallStateEnum.OK;
        }

        /// <summary>
        /// Entry point for the view's button; unlike Execute it leaves State unchanged, so send
        /// failures show up only in ErrorDetails.
        /// </summary>
        public void UpdateTables(List<ExpectedTableRecord> recordsToUpdate)
        {
            ExecuteUpdateTables(recordsToUpdate);
        }

        private void ExecuteUpdateTables(List<ExpectedTableRecord> recordsToUpdate)
        {
            // Null or empty input sends nothing and creates no service client.
            if (recordsToUpdate == null || !recordsToUpdate.Any())
            {
                return;
            }

            SendProcessAllMessagesRequest(recordsToUpdate);
        }

        /// <summary>
        /// Creates one client for the endpoint configuration named below and makes one
        /// ImportAllData call for each record whose ShouldUpdate is set, passing that record's
        /// ServiceIdentifier as the import type.
        /// </summary>
        private void SendProcessAllMessagesRequest(IEnumerable<ExpectedTableRecord> recordsToUpdate)
        {
            Logger.Debug("Sending messages to data warehouse service.");
            try
            {
                DataWarehouseServiceClient dataWarehouseService = new DataWarehouseServiceClient("Sequoia_DataWarehouse_Endpoint"); 
                foreach (var expectedTableRecord in recordsToUpdate)
                {
                    if (expectedTableRecord.ShouldUpdate)
                    {
                        Logger.Debug(x => x.Message("Sending message to update {0} ({1})", expectedTableRecord.DisplayName, expectedTableRecord.ServiceIdentifier));
                        var processAllRequest = new CYRETIX.Sequoia.Service.Contracts.DataWarehouseService.DataContracts.DataWarehouseImportAllRequest {ImportType = expectedTableRecord.ServiceIdentifier  };
                        dataWarehouseService.ImportAllData(processAllRequest);
                        Logger.Debug(x => x.Message("Message sent..."));
                    }
                }
            }
            catch (Exception ex)
            {
                // The first failing call ends the loop, so the records after it are not sent, and
                // only one error entry is added however many records remain.
                Logger.Error(x => x.Message("Unexpected error occurred while attempting to Import DataWarehouse data.").Exception(ex));
                m_ErrorDetails.Add(new ErrorDetail(InstallStateEnum.Error, "Unexpected error occurred while attempting to Import DataWarehouse data. Please check log for more information."));
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Static, so all instances share it; it is created for the declaring type, which is found
        /// through reflection.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodInfo.GetCurrentMethod().DeclaringType);

        private void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        private void SetupServiceControls()
        {
            // This guard keeps repeated Setup calls from creating a second service presenter or
            // hosting its view again.
            if (m_DataWarehouseServiceRunnerPresenter != null)
            {
                return;
            }

            m_DataWarehouseServiceRunnerPresenter = MakeServicePresenter(DataWarehouseServiceName);
            ((IDataWarehouseDbRebuildView)View).HostDataWarehouseServiceControl(m_DataWarehouseServiceRunnerPresenter.View);
        }

        private IWindowsServiceRunnerPresenter MakeServicePresenter(string serviceName)
        {
            var servicePresenter = new WindowsServiceRunnerPresenter(serviceName, "Data Warehouse Service");
            servicePresenter.NotifyOnStartOrStop = false;
            return servicePresenter;
        }

        /// <summary>
        /// Result of GetOlapDatabaseInfo; OlapDatabaseInfoExists stays false whenever no OLAP
        /// settings were found, and the two names are then left null.
        /// </summary>
        private class OlapDatabaseInfo
        {
            public bool OlapDatabaseInfoExists { get; set; }
            public string ServerName { get; set; }
            public string DatabaseName { get; set; }
        }

        /// <summary>
        /// Chooses the configuration source with IsOldVersion on the server directory, then copies
        /// DatabaseName, and Instance as ServerName, from whichever manager loaded the settings.
        /// </summary>
        private OlapDatabaseInfo GetOlapDatabaseInfo(IDictionary<string, object> setupStateBag)
        {
            OlapDatabaseInfo olapDatabaseInfo = new OlapDatabaseInfo();

            //  Rule:
            //      IF previously installed WITH DRS
            //      THEN load configuration from previous installation
            //      ELSE load configuration from the standard path.
            //
            IOldVersionCompatibleConnectionStringManager connectionStringManagerOldVersionCompatible = new OldVersionCompatibleConnectionStringManager(m_FileSystemFactory);
            string serverDirectory = setupStateBag.SafeGetValue<string, object, string>("ServerDirectory");

            if (connectionStringManagerOldVersionCompatible.IsOldVersion(serverDirectory))
            {
                Logger.Debug(x => x.Message("Detected an older installation (The DRS config was found)..."));
                connectionStringManagerOldVersionCompatible.LoadConfigurationFiles(serverDirectory);

                Logger.Debug(x => x.Message(connectionStringManagerOldVersionCompatible.OlapDatabaseInfo == null ? "Olap info not found." : "Olap info found..."));

                if (connectionStringManagerOldVersionCompatible.OlapDatabaseInfo == null)
                {
                    return olapDatabaseInfo;
                }

                olapDatabaseInfo.OlapDatabaseInfoExists = true;
                olapDatabaseInfo.DatabaseName = connectionStringManagerOldVersionCompatible.OlapDatabaseInfo.DatabaseName;
                olapDatabaseInfo.ServerName = connectionStringManagerOldVersionCompatible.OlapDatabaseInfo.Instance;
            }
            else
            {
                Logger.Debug(x => x.Message("This is not a fresh install, and the previous version appears to be sans DRS."));

                // Loads from the Common\Configuration folder under the server directory;
                // GetServerConfigurationPath builds that path.
                m_ConnectionStringManager.LoadConfigurationFiles(GetServerConfigurationPath(setupStateBag));
                Logger.Debug(x => x.Message(m_ConnectionStringManager.OlapDatabaseInfo == null ? "Olap info not found." : "Olap info found..."));

                if (m_ConnectionStringManager.OlapDatabaseInfo == null)
                {
                    return olapDatabaseInfo;
                }

                olapDatabaseInfo.OlapDatabaseInfoExists = true;
                olapDatabaseInfo.DatabaseName = m_ConnectionStringManager.OlapDatabaseInfo.DatabaseName;
                olapDatabaseInfo.ServerName = m_ConnectionStringManager.OlapDatabaseInfo.Instance;
            }

            return olapDatabaseInfo;
        }

        /// <summary>
        /// Turns the checklist off first and turns it back on only after the table list is built,
        /// so any failure, or a missing database, leaves it disabled.
        /// </summary>
        private void SetupCheckList(IDictionary<string, object> setupStateBag)
        {
            ((IDataWarehouseDbRebuildView)View).IsUserUpdatable(false);

            OlapDatabaseInfo olapDatabaseInfo = GetOlapDatabaseInfo(setupStateBag);
            // A missing connection string is recorded as an error and sets State to Error during
            // Setup, before Execute runs.
            if (!olapDatabaseInfo.OlapDatabaseInfoExists)
            {
                ErrorDetails.Add(new ErrorDetail(InstallStateEnum.Error, "Failed to load Data Warehouse Db connection string"));
                State = InstallStateEnum.Error;
                return;
            }

            // Integrated security means the connection runs as the Windows account the installer
            // runs under.
            CYRETIX.Common.DataConfiguration.OleDbConnectionStringProvider connectionStringProvider = new CYRETIX.Common.DataConfiguration.OleDbConnectionStringProvider
            {
                DatabaseName = olapDatabaseInfo.DatabaseName,
                Server = olapDatabaseInfo.ServerName,
                IntegratedSecurity = true
            };

            using (DbConnection connection = connectionStringProvider.ProviderFactory.CreateConnection())
            {
                try
                {
                    // Connects without a database name, so opening the connection doesn't rely on
                    // the target database existing and DoesDatabaseExist can check for it.
                    connection.ConnectionString = connectionStringProvider.GetConnectionStringWithoutDatabaseName();
                    connection.Open();

                    //  If no database, just return; no messages on the display, so it is simply empty.
                    //
                    if (!DoesDatabaseExist(connection, connectionStringProvider))
                    {
                        Logger.InfoFormat("Database {0} does not exist", connectionStringProvider.DatabaseName);
                        return;
                    }

                    // Any exception from this point on, including missing or non-numeric XML
                    // attributes in GetExpectedTableRecords, is handled by the catch blocks below.
                    BuildTableList(connection, connectionStringProvider.DatabaseName);
                    ((IDataWarehouseDbRebuildView)View).IsUserUpdatable(true);
                }
                catch (DbException ex)
                {
                    // Database errors get their own message, separate from other failures; both
                    // kinds set State to Error.
                    Logger.Error(x => x.Message("Exception occured connecting to database.").Exception(ex));
                    ErrorDetails.Add(new ErrorDetail(InstallStateEnum.Error, "Exception occured connecting to database. Please check log for more information."));
                    State = InstallStateEnum.Error;
                }
                catch (Exception ex)
                {
                    Logger.Error("unexpected exception occured", ex);
                    ErrorDetails.Add(new ErrorDetail(InstallStateEnum.Error, "An unexpected exception occured. Please check log for more information."));
                    State = InstallStateEnum.Error;
                }
            }
        }

        private string GetServerConfigurationPath(IDictionary<string, object> setupStateBag)
        {
            const string serverConfiguration = @"Common\Configuration";
            string serverDirectory = setupStateBag.SafeGetValue<string, object, string>("ServerDirectory");
            return PathWrapper.Combine(serverDirectory, serverConfiguration);
        }

        /// <summary>
        /// Sets ShouldUpdate on each expected record by comparing it with the version rows read
        /// from the database. No row means update and insert a version row; a different version
        /// means update; an equal version means skip. For example, XML version 3 against a stored 2
        /// sets ShouldUpdate, and 3 against 3 clears it.
        /// </summary>
        private void BuildTableList(DbConnection connection, string databaseName)
        {
            OlapDatabaseCommands databaseCommands = new OlapDatabaseCommands();
            // Read into a list once, so the lookups for each record below don't query the database
            // again.
            IEnumerable<TableRecord> tableRecords = databaseCommands.GetTableVersionInformation(connection, databaseName).ToList();
            // Replaces the records kept for Execute with a new list read from the XML.
            m_ExpectedTableRecords = GetExpectedTableRecords().ToList();
            foreach (var expectedTableRecord in m_ExpectedTableRecords)
            {
                // Exact, case-sensitive name match; if several rows share a name, the first one is
                // used.
                TableRecord tableRecord = tableRecords
                    .Where(x => x.TableName == expectedTableRecord.TableName)
                    .DefaultIfEmpty(null)
                    .FirstOrDefault();

                if (tableRecord == null)
                {
                    Logger.InfoFormat("expected table record '{0}' does not exist in the target db", expectedTableRecord.TableName);
                    expectedTableRecord.ShouldUpdate = true;
                    expectedTableRecord.TableVersionInsertRequired = true;
                }
                else
                    if (tableRecord.Version != expectedTableRecord.Version)
                    {
                        Logger.InfoFormat("expected table record '{0}' is incorrect version in the target db", expectedTableRecord.TableName);
                        expectedTableRecord.ShouldUpdate = true;
                    }
                    else
                    {
                        Logger.InfoFormat("expected table record '{0}' exists in the target db", expectedTableRecord.TableName);
                        expectedTableRecord.ShouldUpdate = false;
                    }

                ((IDataWarehouseDbRebuildView)View).SetListValues(m_ExpectedTableRecords);
            }
        }

        /// <summary>
        /// Reads every element named table at any depth. Each one needs displayName, tableName,
        /// version and serviceIdentifier attributes, and version must parse as an integer,
        /// otherwise the call throws.
        /// </summary>
        private IEnumerable<ExpectedTableRecord> GetExpectedTableRecords()
        {
            return
                XDocument.Load(m_OlapTableVersionsXmlFileWrapper.FullName).Descendants("table")
                    .Select(tableElement => new ExpectedTableRecord
                                            {
                                                DisplayName = tableElement.Attribute("displayName").Value,
                                                TableName = tableElement.Attribute("tableName").Value,
                                                Version = Convert.ToInt32(tableElement.Attribute("version").Value),
                                                ServiceIdentifier = tableElement.Attribute("serviceIdentifier").Value
                                            }).ToList();
        }

        /// <summary>
        /// Counts rows in master's sysdatabases with the given name, using a positional ?
        /// parameter. A null name is sent as DBNull, which matches no row, so the method returns
        /// false.
        /// </summary>
        private bool DoesDatabaseExist(DbConnection connection, CYRETIX.Common.DataConfiguration.IConnectionStringProvider connectionStringProvider)
        {
            using (DbCommand command = connection.CreateCommand())
            {
                command.CommandText = "SELECT Count(*) FROM [master].[dbo].[sysdatabases] WHERE [master].[dbo].[sysdatabases].[name] = ?";
                DbParameter databaseNameParameter = command.CreateParameter();
                databaseNameParameter.Value = (object)connectionStringProvider.DatabaseName ?? DBNull.Value;
                command.Parameters.Add(databaseNameParameter);
                // COUNT(*) returns an int, so the cast holds; any count above zero means the
                // database exists.
                return (int)command.ExecuteScalar() > 0;
            }
        }
    }
}
