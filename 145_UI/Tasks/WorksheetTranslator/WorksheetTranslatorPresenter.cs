/*
 * Registers default worksheet translators as an install task. Setup hands over a state bag, and
 * Execute reads a connection string and a server folder from it. When both are present, it finds
 * the providers config file under the server folder and has the populator configure it. It then
 * reads each typeAlias whose alias ends with the default marker, inserts or updates one default
 * row per alias in the database, and finally strips the marker from those aliases in the file.
 * Failures are gathered in ErrorDetails rather than thrown, and State ends as OK or Warn.
 * UpdateConfiguration runs Execute for the view's button and shows the outcome, and install start
 * and finish events disable and re-enable the view.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using CYRETIX.Common;
using CYRETIX.Common.DataAccess.PetaPoco;
using CYRETIX.Common.FileSystem;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Server.Installer.Events;
using CYRETIX.Sequoia.Server.Installer.Models;
using Microsoft.Practices.Composite.Events;
using PetaPoco;

namespace CYRETIX.Sequoia.Server.Installer.Tasks.WorksheetTranslator
{
    using System.ComponentModel;

    public class WorksheetTranslatorPresenter : IWorksheetTranlatorPresenter, IInstallTask, INotifyPropertyChanged
    {
        /// <summary>
        /// One marked typeAlias parsed from the config file. Alias becomes the row's TranslatorName
        /// and, through MakeDescription, its Description.
        /// </summary>
        private class DefaultTranslator
        {
            public string Alias { get; set; }
            public string ClassName { get; set; }
            public string TypeFileName { get; set; }
        }

        #region IInstallTask

        private InstallStateEnum m_State;
        private readonly IWorkSheetTranlatorView m_View;
        private readonly IWorksheetTranslatorConfiguration m_WorksheetTranslatorConfiguration;
        private readonly IFileSystemFactory m_FileSystemFactory;
        private readonly IDatabaseProvider m_DatabaseProvider;
        /// <summary>
        /// These two are refreshed by the state bag checks at the start of each Execute.
        /// UpdateTranslators reads them only after both checks have passed.
        /// </summary>
        private string m_SequoiaDbConnecyionString;
        private string m_ServerFolderPath;
        private readonly IEventAggregator m_EventAggregator;
        private readonly IWorksheetProvidersPopulator m_WorksheetProvidersPopulator;
        /// <summary>
        /// Set by Setup, which must run before Execute; Execute reads the install metadata and
        /// server directory entries from it.
        /// </summary>
        private IDictionary<string, object> m_StateBag;
        public object View { get { return m_View; } }
        public string DisplayName { get { return "Setup Worksheets"; } }
        public string Description { get { return "Update the worksheet translator."; } }
        public ImageEnum DisplayImage { get { return ImageEnum.DataAction; } }
        public string UniqueIdentifier { get { return "WorksheetTranslatorPresenter"; } }
        public int DisplayOrder { get { return 90; } }

        /// <summary>
        /// Every assignment raises PropertyChanged, even when the value is unchanged.
        /// </summary>
        public InstallStateEnum State
        {
            get { return m_State; }
            set
            {
                m_State = value;
                RaisePropertyChanged("State");
            }
        }
        public List<string> Dependencies
        {
            // Returns a fresh empty list on every read, so the task depends on no other task, and
            // changes to the returned list are lost.
            get { return new List<string>(); }
        }
        public List<IErrorDetail> ErrorDetails { get; private set; }
        public object ViewObject { get; set; }

        public WorksheetTranslatorPresenter
        (
            IWorkSheetTranlatorView view,
            IWorksheetTranslatorConfiguration worksheetTranslatorConfiguration,
            IFileSystemFactory fileSystemFactory,
            IDatabaseProvider databaseProvider,
            IEventAggregator eventAggregator,
            IWorksheetProvidersPopulator worksheetProvidersPopulator
        )
        {
            m_View = view;
            m_WorksheetTranslatorConfiguration = worksheetTranslatorConfiguration;
            m_FileSystemFactory = fileSystemFactory;
            m_DatabaseProvider = databaseProvider;
            m_EventAggregator = eventAggregator;
            m_WorksheetProvidersPopulator = worksheetProvidersPopulator;
            ErrorDetails = new List<IErrorDetail>();
            ViewObject = new WorksheetTranslatorViewObject();
            // Gives the view its back-reference so that a button click can reach
            // UpdateConfiguration. The install events are then subscribed once.
            m_View.SetUpPresenter(this);
            BindToEvents();
        }

        public void Setup(IDictionary<string, object> setupStateBag)
        {
            m_StateBag = setupStateBag;
        }

        public void Execute()
        {
            State = InstallStateEnum.Executing;
            // Cleared first so that State and any message reflect only this run.
            ErrorDetails.Clear();

            var installationMetaData = m_StateBag.SafeGetValue<string, object, IInstallationMetaData>("InstallationMetaDataKey");
            var serverDirectory = m_StateBag.SafeGetValue<string, object, string>("ServerDirectory");

            // The || short-circuits: when the connection string is missing, the server folder is
            // not checked, so only one error is recorded.
            if (!SetupConnectionStringFromStateBag(installationMetaData) || !SetupServerFolderPathFromStateBag(serverDirectory))
            {
                State = InstallStateEnum.Warn;
                return;
            }
            UpdateTranslators();

            // Any error added by UpdateTranslators, including a caught exception, turns the result
            // into Warn.
            State = ErrorDetails.Any() ? InstallStateEnum.Warn : InstallStateEnum.OK;
        }

        /// <summary>
        /// Returns true only when Execute ended OK. Otherwise it shows every recorded error in one
        /// message and returns false.
        /// </summary>
        public bool UpdateConfiguration()
        {
            Execute();

            if (State == InstallStateEnum.OK)
            {
                m_View.ShowMessage("Update Worksheet Translator", "Worksheet Translators have been updated.");
            }
            else
            {
                var sb = new StringBuilder("Problems:");
                sb.AppendLine();
                sb.AppendLine();

                // Records the length after the header, so a line break is added only before the
                // second and later entries. Errors A and B show as "Problems:", a blank line, " --
                // A", then " -- B" on the next line.
                var count = sb.Length;

                foreach (var errorDetail in ErrorDetails)
                {
                    if (sb.Length > count)
                    {
                        sb.AppendLine();
                    }
                    sb.AppendFormat(" -- {0}", errorDetail.ErrorMessage);
                }

                m_View.ShowMessage("Update Worksheet Translator", sb.ToString());

                return false;
            }
            return true;
        }

        private bool SetupServerFolderPathFromStateBag(string serverFolderPath)
        {
            if (string.IsNullOrEmpty(serverFolderPath))
            {
                ErrorDetails.Add(new ErrorDetail(InstallStateEnum.Warn, "Unable to update the Worksheet Translator. The Server folder cannot be found"));
                return false;
            }
            m_ServerFolderPath = serverFolderPath;
            return true;
        }

        private bool SetupConnectionStringFromStateBag(IInstallationMetaData installationMetaData)
        {
            // A null or empty connection string is recorded as a warning and stops the run before
            // any file or database work.
            if (string.IsNullOrEmpty(installationMetaData.SequoiaDbConfigurationConnectionString))
            {
                ErrorDetails.Add(new ErrorDetail(InstallStateEnum.Warn, "Unable to update the Worksheet Translator. The Sequoia database connection string is not configured"));
                return false;
            }
            m_SequoiaDbConnecyionString = installationMetaData.SequoiaDbConfigurationConnectionString;
            return true;
        }
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        private void UpdateTranslators()
        {
            try
            {
                Logger.Debug("Started UpdateConfiguration");

                var workServiceFolder = PathWrapper.Combine(m_ServerFolderPath, "WorksheetService");
                var fileName = PathWrapper.Combine(workServiceFolder, "WorksheetProviders.Unity.cfg");
                var worksheetProvidersFile = m_FileSystemFactory.GetFileWrapper(fileName);
                // A missing file stops the run before the populator, the database or any file
                // edit.
                if (!worksheetProvidersFile.Exists)
                {
                    Logger.ErrorFormat("File {0} does not exist", fileName);
                    ErrorDetails.Add(new ErrorDetail(InstallStateEnum.Warn, "Unable to locate Worksheet Providers configuration file"));
                    return;
                }

                var updateErrors = m_WorksheetProvidersPopulator.ConfigureWorksheetTranslators(worksheetProvidersFile);
                // Populator errors are passed on unchanged, and they stop the run before the file
                // is parsed for defaults or the database is touched.
                if (updateErrors.Any())
                {
                    ErrorDetails.AddRange(updateErrors);
                    return;
                }

                Logger.Debug("Getting new translator info");

                var translatorInfo = GetNewDefaultTranslatorInformation(worksheetProvidersFile);

                // The string is cleaned first because SqlClient rejects a Provider keyword, which
                // OLE DB style connection strings carry.
                using (var database = m_DatabaseProvider.GetDatabase(SanitiseConnectionString(m_SequoiaDbConnecyionString), "System.Data.SqlClient"))
                {
                    var itemsToAdd = new List<WorksheetTranslatorPoco>();
                    var itemsToUpdate = new List<WorksheetTranslatorPoco>();

                    // Existing rows are read and sorted into inserts and updates before any write
                    // happens.
                    UpdateTranslatorPoco(database, translatorInfo, itemsToAdd, itemsToUpdate);
                    InsertUpdateWorksheetTranlatorTable(itemsToUpdate, database, itemsToAdd);
                }

                Logger.Debug("Cleaning up config file");

                // Markers are stripped only after the database writes succeed. If anything above
                // throws or returns early, the file keeps its markers, so the next run finds the
                // same defaults again.
                RemoveDefaultPlaceholdersFromConfig(fileName);

            }
            catch (Exception ex)
            {
                // Any exception, for example a typeAlias lacking an alias or type attribute,
                // becomes one generic warning; the details go only to the log.
                Logger.Error("An unexpected error occured updating worksheet config", ex);
                ErrorDetails.Add(new ErrorDetail(InstallStateEnum.Warn, "Unable to insert / update worksheet translators database tables, Exception thrown see error logs"));
            }
        }

        /// <summary>
        /// Updates are written before inserts, with one call per record.
        /// </summary>
        private static void InsertUpdateWorksheetTranlatorTable(List<WorksheetTranslatorPoco> recordsToUpdate, IDatabase database, List<WorksheetTranslatorPoco> recordsToInsert)
        {
            foreach (var record in recordsToUpdate)
            {
                Logger.DebugFormat("Updating: {0}", record.ToDebugString());
                database.Update(record);
            }

            foreach (var record in recordsToInsert)
            {
                Logger.DebugFormat("Inserting: {0}", record.ToDebugString());
                database.Insert(record);
            }
        }

        /// <summary>
        /// PetaPoco builds the SELECT from the poco mapping when given only a WHERE clause. Only
        /// rows flagged IsDefault are candidates, so a non-default row with the same name does not
        /// prevent an insert. Names are compared exactly, case-sensitively, against the rows
        /// fetched before the loop, so two entries with the same alias both land in the same list.
        /// </summary>
        private static void UpdateTranslatorPoco(IDatabase database, List<DefaultTranslator> newTranlatorInformation, List<WorksheetTranslatorPoco> recordsToInsert, List<WorksheetTranslatorPoco> recordsToUpdate)
        {
            var existingRecords = database.Fetch<WorksheetTranslatorPoco>("WHERE [IsDefault] = 1");

            foreach (var newDefaultTranslatorDetail in newTranlatorInformation)
            {
                var record = existingRecords.FirstOrDefault(x => x.TranslatorName == newDefaultTranslatorDetail.Alias);

                if (record == null)
                {
                    recordsToInsert.Add(new WorksheetTranslatorPoco
                    {
                        WorksheetTranslatorId = GuidComb.NewComb(),
                        TranslatorName = newDefaultTranslatorDetail.Alias,
                        Description = MakeDescription(newDefaultTranslatorDetail.Alias),
                        IsDefault = true
                    });
                }
                else
                {
                    // A new object that carries the existing row's id, so that Update targets that
                    // row, with the name and description rewritten from the alias.
                    recordsToUpdate.Add(new WorksheetTranslatorPoco
                    {
                        WorksheetTranslatorId = record.WorksheetTranslatorId,
                        TranslatorName = newDefaultTranslatorDetail.Alias,
                        Description = MakeDescription(newDefaultTranslatorDetail.Alias),
                        IsDefault = true
                    });
                }
            }
        }

        /// <summary>
        /// Edits the alias attributes in the document returned by GetConfiguration, then asks the
        /// configuration object to save the file. An alias of StockList$Translator followed by the
        /// marker becomes StockList$Translator.
        /// </summary>
        private void RemoveDefaultPlaceholdersFromConfig(string fileName)
        {
            var defaults = m_WorksheetTranslatorConfiguration.GetConfiguration(fileName).Descendants("typeAliases").Descendants("typeAlias")
                    .Where(x => x.Attribute("alias").Value.EndsWith("#CyretixDefault#")).Select(x => x.Attribute("alias"));

            foreach (var defaultTranslator in defaults)
            {
                defaultTranslator.Value = defaultTranslator.Value.Replace("#CyretixDefault#", string.Empty);
            }
            m_WorksheetTranslatorConfiguration.SaveConfiguration(fileName);
        }

        private List<DefaultTranslator> GetNewDefaultTranslatorInformation(IFileWrapper worksheetProvidersFile)
        {
            // For an alias of StockList$Translator plus the marker and a type of "Ns.StockList,
            // Stock", this gives Alias "StockList", ClassName "Ns.StockList" and TypeFileName
            // "Stock.dll". The type is split on commas and its first and last parts are used, with
            // quotes and surrounding spaces removed.
            return (from typeAlias 
                in m_WorksheetTranslatorConfiguration.GetConfiguration(worksheetProvidersFile.FullName)
                    .Descendants("typeAliases").Descendants("typeAlias").Where(x => x.Attribute("alias").Value.EndsWith("#CyretixDefault#")) 
                    
                    let typeFullName = typeAlias.Attribute("type").Value.Split(',')
                    select new DefaultTranslator
                    {
                        Alias = typeAlias.Attribute("alias").Value.Replace("$Translator", string.Empty).Replace("#CyretixDefault#", string.Empty),
                        ClassName = typeFullName.First().Replace("\"", string.Empty).Trim(),
                        TypeFileName = typeFullName.Last().Replace("\"", string.Empty).Trim() + ".dll"
                    }).ToList();
        }

        /// <summary>
        /// Inserts a space before an upper-case letter unless it is the first character or follows
        /// a separator or an inserted space, so "StockList" becomes "Stock List". The flag also
        /// clears after an upper-case letter that got no space, so in a run of capitals the space
        /// goes before every second one: "ABCD" becomes "A BC D".
        /// </summary>
        private static string MakeDescription(string stringToBreakDown)
        {
            var sb = new StringBuilder();
            var isLastSeperate = false;
            foreach (var c in stringToBreakDown)
            {
                if (char.IsSeparator(c))
                {
                    isLastSeperate = true;
                    sb.Append(c);
                }
                else if (char.IsUpper(c))
                {
                    if (!isLastSeperate && sb.Length > 0)
                    {
                        sb.Append(' ');
                        isLastSeperate = true;
                    }
                    else
                    {
                        isLastSeperate = false;
                    }
                    sb.Append(c);
                }
                else
                {
                    isLastSeperate = false;
                    sb.Append(c);
                }
            }

            return sb.ToString();
        }

        /// <summary>
        /// Splits on ';', drops each element whose lower-cased text starts with "provider", and
        /// rejoins the rest with ';'. For example, "Provider=X;Data Source=srv" becomes "Data
        /// Source=srv". An element with spaces before the keyword is kept, and so is an empty
        /// element after a trailing ';'.
        /// </summary>
        private string SanitiseConnectionString(string connectionString)
        {
            var connectionStringElements = connectionString.Split(';');
            Logger.Debug(x => x.Message("There are {0} elements in the connection string", connectionStringElements.Length));

            var builder = new StringBuilder();

            foreach (var connectionStringElement in connectionStringElements)
            {
                // Only the key before '=' is logged, not the value.
                var elementKey = connectionStringElement.Split('=')[0];
                Logger.Debug(x => x.Message("Processing element '{0}'", elementKey));

                if (!connectionStringElement.ToLower().StartsWith("provider"))
                {
                    // A separator is added only between kept elements, so a dropped first element
                    // leaves no leading ';'.
                    if (builder.Length > 0)
                    {
                        builder.Append(";");
                    }
                    builder.Append(connectionStringElement);
                }
            }

            return builder.ToString();
        }

        #endregion

        /// <summary>
        /// Subscribed once, from the constructor: the view stays disabled while a simple install
        /// runs, so its button cannot start an update alongside it.
        /// </summary>
        private void BindToEvents()
        {
            m_EventAggregator.GetEvent<SimpleInstallStartedEvent>().Subscribe(x =>
            {
                m_View.DisableControls(true);
            });

            m_EventAggregator.GetEvent<SimpleInstallFinishedEvent>().Subscribe(x =>
            {
                m_View.DisableControls(false);
            });
        }

        #region Implementation of INotifyPropertyChanged

        public event PropertyChangedEventHandler PropertyChanged;
        private void RaisePropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #endregion
    }
}
