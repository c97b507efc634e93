/*
 * Runs the one-click install or upgrade task behind its view. Setup stores a shared state bag. On
 * its first call with a bag it also adds the view's metadata, runs the data gatherers and sets the
 * backup default. DoInstall runs a chain of pre-checks: logged-in users on upgrade, downgrade
 * confirmation, validation rules and backup options. Any check that fails re-enables the view's
 * start button and returns. Only when all pass does it save the metadata and invoke the delegate
 * stored under "DoSimpleInstallDelegate". Execute runs the child sub-tasks in order and folds
 * their error details into State. Setup must run first, since the bag is null until then.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Net.Http;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using CYRETIX.Common;
using CYRETIX.Common.FileSystem;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Server.Installer.Events;
using CYRETIX.Sequoia.Server.Installer.HttpClientWrapper;
using CYRETIX.Sequoia.Server.Installer.Properties;
using CYRETIX.Sequoia.Server.Installer.Tasks.SimpleInstallTask.DataGatherer;
using CYRETIX.Sequoia.Server.Installer.Tasks.SimpleInstallTask.Validation;
using CYRETIX.Sequoia.Server.Installer.Validation;
using Microsoft.Practices.Composite.Events;
using Newtonsoft.Json;

namespace CYRETIX.Sequoia.Server.Installer.Tasks.SimpleInstallTask
{
    /// <summary>
    /// Acts as both the view's presenter and an IInstallTask, so the task host reads State through
    /// PropertyChanged and the view calls DoInstall.
    /// </summary>
    public class SimpleInstallTaskPresenter : ISimpleInstallTaskPresenter, IInstallTask, INotifyPropertyChanged
    {
        private readonly IInstallTaskFactory m_TaskFactory;
        private readonly IDataGathererFactory m_DataGathererFactory;
        private readonly ISimpleInstallTaskValidationRuleRunner m_ValidationRuleRunner;
        private readonly IValidationRuleNotifier m_ValidationRuleNotifier;
        private readonly IEventAggregator m_EventAggregator;
        private readonly IHttpClientWrapper m_HttpClientWrapper;
        private readonly IInstallationMetaDataReaderWriter m_InstallationMetaDataReaderWriter;
        private readonly IFileSystemFactory m_FileSystemFactory;
        private readonly IEnvironmentWrapper m_EnvironmentWrapper;
        private readonly ISimpleInstallTaskView m_View;
        private InstallStateEnum m_State;
        /// <summary>
        /// The caller's dictionary is kept by reference, so keys added here (metadata, existing
        /// metadata, gatherer output) are seen by the caller and by every sub-task that receives
        /// it.
        /// </summary>
        private IDictionary<string, object> m_StateBag;
        /// <summary>
        /// Makes the backup default apply only on the first Setup, so later Setup calls leave the
        /// view's current backup choice alone.
        /// </summary>
        private bool m_HasSequoiaDbBackupOptionBeenSetup;

        public InstallStateEnum State
        {
            get { return m_State; }
            set
            {
                m_State = value;
                // Raising through the property means every State change, including those made
                // inside Execute, notifies listeners.
                RaisePropertyChanged(Utilities.GetMemberName<SimpleInstallTaskPresenter>(x => x.State));
            }
        }

        public object View
        {
            get { return m_View; }
        }

        public string DisplayName
        {
            get { return "Install / Upgrade"; }
        }

        public string Description
        {
            get { return "One click installation task."; }
        }

        public ImageEnum DisplayImage
        {
            get { return ImageEnum.SimpleAction; }
        }

        public string UniqueIdentifier
        {
            get { return "SimpleInstallTaskPresenter"; }
        }

        public int DisplayOrder
        {
            get { return 1; }
        }

        public List<string> Dependencies
        {
            // A new empty list is built on each read, so callers that change it affect nothing
            // here.
            get { return new List<string>(); }
        }

        public List<IErrorDetail> ErrorDetails { get; private set; }

        public SimpleInstallTaskPresenter(ISimpleInstallTaskView view,
                                                IInstallTaskFactory taskFactory,
                                                IDataGathererFactory dataGathererFactory,
                                                ISimpleInstallTaskValidationRuleRunner validationRuleRunner,
                                                IValidationRuleNotifier validationRuleNotifier,
                                                IEventAggregator eventAggregator,
                                                IHttpClientWrapper httpClientWrapper,
                                                IInstallationMetaDataReaderWriter installationMetaDataReaderWriter,
                                                IFileSystemFactory fileSystemFactory,
                                                IEnvironmentWrapper environmentWrapper)
        {
            m_View = view;
            m_TaskFactory = taskFactory;
            m_DataGathererFactory = dataGathererFactory;
            m_ValidationRuleRunner = validationRuleRunner;
            m_ValidationRuleNotifier = validationRuleNotifier;
            m_EventAggregator = eventAggregator;
            ErrorDetails = new List<IErrorDetail>();
            State = InstallStateEnum.NotExecuted;
            m_HttpClientWrapper = httpClientWrapper;
            m_InstallationMetaDataReaderWriter = installationMetaDataReaderWriter;
            m_FileSystemFactory = fileSystemFactory;
            m_EnvironmentWrapper = environmentWrapper;

            // The view gets its presenter before any event can reach it, since subscribing happens
            // next.
            m_View.SetPresenter(this);
            SubscribeToEvents();
        }

        public void Setup(IDictionary<string, object> setupStateBag)
        {
            m_StateBag = setupStateBag;

            // The key's presence shows this bag has already been set up, so the view's metadata is
            // added and the gatherers run only once per bag. Running GatherData twice would fail
            // on its Add of an existing key.
            if (!m_StateBag.ContainsKey("InstallationMetaDataKey"))
            {
                m_StateBag.Add("InstallationMetaDataKey", m_View.InstallationMetaData);
                GatherData();
            }

            SetDefaultSequoiaDbBasedOnInstallType();
        }

        private void SetDefaultSequoiaDbBasedOnInstallType()
        {
            if (!m_HasSequoiaDbBackupOptionBeenSetup)
            {
                object installType = m_StateBag.SafeGetValue("InstallType");

                // Upgrade gives true; Fresh or a missing key gives false. The unboxing cast throws
                // if the bag holds something other than an InstallType.
                m_View.InstallationMetaData.SequoiaDbConfigurationBackup = installType != null &&
                                                                           (InstallType)installType == InstallType.Upgrade;

                m_HasSequoiaDbBackupOptionBeenSetup = true;
            }
        }

        #region Implementation of IInstallTask

        public void Execute()
        {
            // Clearing keeps details from an earlier run out of this run's result.
            ErrorDetails.Clear();

            State = InstallStateEnum.Executing;

            // If ExecuteSubTasks throws, it has already set State to Error, and the exception
            // leaves Execute without this assignment.
            State = ExecuteSubTasks();
        }

        #endregion

        #region Private methods.

        private void SubscribeToEvents()
        {
            m_EventAggregator.GetEvent<SimpleInstallStartedEvent>().Subscribe(OnSimpleInstallStarted);
            m_EventAggregator.GetEvent<SimpleInstallFinishedEvent>().Subscribe(OnSimpleInstallFinished);
        }

        private InstallStateEnum ExecuteSubTasks()
        {
            var stateRegister = InstallStateEnum.OK;

            // Only sub-tasks whose ParentDisplayOrder equals this task's DisplayOrder (1) run,
            // lowest DisplayOrder first, and all share m_StateBag.
            foreach (var installSubTask in m_TaskFactory.GetSubTasks().Where(x => x.ParentDisplayOrder == DisplayOrder).OrderBy(x => x.DisplayOrder).ToList())
            {
                installSubTask.Execute(m_StateBag);

                // Takes the worst state in the sub-task's details: a null list counts as OK, and
                // any Error beats Warn. For example [Warn, Error] gives Error and [Warn, OK] gives
                // Warn.
                var state = installSubTask.ErrorDetails == null ? InstallStateEnum.OK :
                    installSubTask.ErrorDetails.Any(x => x.State == InstallStateEnum.Error) ? InstallStateEnum.Error :
                    installSubTask.ErrorDetails.Any(x => x.State == InstallStateEnum.Warn) ? InstallStateEnum.Warn :
                        InstallStateEnum.OK;

                if (state != InstallStateEnum.OK)
                {
                    ErrorDetails.AddRange(installSubTask.ErrorDetails);

                    // Keeps the first non-OK state. Because an Error throws below, the returned
                    // value can only be OK or Warn.
                    if (stateRegister == InstallStateEnum.OK)
                    {
                        stateRegister = state;
                    }

                    if (state == InstallStateEnum.Error)
                    {
                        State = InstallStateEnum.Error;
                        // Stops at the first failing sub-task, so later ones never run. The
                        // message joins only this sub-task's messages, while ErrorDetails also
                        // holds earlier warnings.
                        throw new TaskStatePreventsProgressException(
                            string.Join(Environment.NewLine,
                            installSubTask.ErrorDetails.Select(x => x.ErrorMessage))
                        );
                    }
                }
            }

            return stateRegister;
        }

        public async Task DoInstall()
        {
            var installType = m_StateBag.SafeGetValue("InstallType");

            if (installType != null && (InstallType)installType == InstallType.Upgrade)
            {
                Logger.Debug(x =>
                    x.Message("Install type is an upgrade about to See if there are any logged in users"));

                // A true result means logged-in users were found and listed to the user, so the
                // install is abandoned and the button re-enabled.
                var canUpgrade = await this.AreUsersStillLoggedIn();

                if (canUpgrade)
                {
                    m_View.EnableStartButton();

                    return;
                }
            }

            // Confirmation is asked only when a downgrade is detected. An exception from the
            // version check propagates out of DoInstall.
            if (this.IsInstallationADowngrade() && !ConfirmUserWantsToProceedWithDowngrade())
            {
                m_View.EnableStartButton();

                return;
            }

            // A true result from Notify for the validation results stops the install.
            if (m_ValidationRuleNotifier.Notify(m_ValidationRuleRunner.Validate(m_View.InstallationMetaData)))
            {
                m_View.EnableStartButton();

                return;
            }

            if (!CheckDatabaseBackupOptionsAreValid(m_View.InstallationMetaData))
            {
                m_View.EnableStartButton();

                return;
            }

            // This reads the object stored under InstallationMetaDataKey. Setup put the view's
            // metadata there the first time.
            var installationMetaData = m_StateBag.SafeGetValue<string, object, IInstallationMetaData>("InstallationMetaDataKey");
            m_InstallationMetaDataReaderWriter.SaveInstallationMetaData(installationMetaData);

            object action;

            // The caller must have put an Action in the bag. If it is missing, this throws after
            // the metadata has already been saved.
            if (!m_StateBag.TryGetValue("DoSimpleInstallDelegate", out action))
            {
                throw new InvalidOperationException("Simple install action not in state bag");
            }

            ((Action)action)();
        }

        private bool ConfirmUserWantsToProceedWithDowngrade()
        {
            return
                m_ValidationRuleNotifier.PromptConfirm(
                    "You are about to perform a downgrade of the Sequoia server. Doing so might result in data loss. Are you sure you want to continue?",
                    "Software downgrade detected",
                    MessageBoxButtons.YesNo,
                    MessageBoxIcon.Warning);
        }

        private bool IsInstallationADowngrade()
        {
            try
            {
                Logger.Debug(x => x.Message("About to verify that this installaton is an upgrade and not a downgrade"));

                object installTypeinState;

                if (m_StateBag.TryGetValue("InstallType", out installTypeinState))
                {
                    // The "as" conversion yields null for a non-InstallType value instead of
                    // throwing, so such a value falls through to the file comparison.
                    var installType = installTypeinState as InstallType?;

                    if (installType != null && installType == InstallType.Fresh)
                    {
                        Logger.Debug(x => x.Message("Fresh install detected. No need to check"));
                        return false;
                    }
                }

                // The installer's current directory is taken as sitting inside the existing
                // installation, so its parent holds the installed Common\CYRETIX.Common.dll.
                var source = m_FileSystemFactory.GetDirectoryWrapper(m_EnvironmentWrapper.CurrentDirectory);

                var target = source.Parent;

                var dll = m_FileSystemFactory.GetFileWrapper(PathWrapper.Combine(target.FullName, @"Common\CYRETIX.Common.dll"));

                var existingSoftwareVersion = GetSoftwareVersionFromFile(dll);

                var softwareBeingInstalledVersion =
                    m_FileSystemFactory.GetFileWrapper(PathWrapper.Combine(source.FullName, @"CYRETIX.Common.dll"));

                if (GetSoftwareVersionFromFile(softwareBeingInstalledVersion) < existingSoftwareVersion)
                {
                    Logger.Warn(x => x.Message("Downgrade detected..."));

                    return true;
                }
            }
            catch (Exception e)
            {
                Logger.Error(
                    x =>
                        x
                            .Message(
                                "An unexpected error occurred when attempting to determine if this version of Sequoia is higher or lower than the current installation.")
                            .Exception(e));
                throw;
            }

            Logger.Warn(x => x.Message("Determined that the installation is an upgrade"));

            return false;
        }

        /// <summary>
        /// Returns null when the file wrapper is null or the file does not exist; otherwise it
        /// returns the file's version.
        /// </summary>
        private Version GetSoftwareVersionFromFile(IFileWrapper fileToEvaluate)
        {
            Logger.Debug(
                x =>
                    x.Message("Getting file wrapper for file: [{0}]",
                        fileToEvaluate.FullName));

            if (fileToEvaluate == null || !fileToEvaluate.Exists)
            {
                return null;
            }

            Logger.Debug(
                x =>
                    x.Message("Getting file version for file: [{0}]",
                        fileToEvaluate.FullName));

            return fileToEvaluate.GetFileVersion();
        }

        /// <summary>
        /// A true result means logged-in users were found and the dialog was shown. No users, a
        /// failed request and any error all give false, letting the upgrade continue.
        /// </summary>
        private async Task<bool> AreUsersStillLoggedIn()
        {
            var loggedInUsers = await GetLoggedInUsersFromLicenseService();

            if (loggedInUsers is null)
            {
                return false;
            }

            // The system error icon is turned into a bitmap for the dialog's image.
            var sst = SystemIcons.Error;

            var icon = sst.ToBitmap();

            var myDialog = new CustomMessageBoxDialog();

            myDialog.SetUpView(
                icon, "Logged In Users",
                "The following users are still logged into Sequoia. They must be logged out before the upgrade can continue.",
                loggedInUsers);

            myDialog.ShowDialog();

            return true;
        }

        private async Task<string[]> GetLoggedInUsersFromLicenseService()
        {
            try
            {
                // The license service address must already be in the bag under
                // "LicenseServiceUri".
                var url = m_StateBag.SafeGetValue<string, object, string>("LicenseServiceUri");

                Logger.Debug(
                    x =>
                        x.Message(
                            string.Format(
                                "The following URI was retrieved from the state bag: [{0}] ", url)));

                Logger.Debug(x => x.Message("Invoking HttpClient wrapper  to get logged in user data"));

                var response = await m_HttpClientWrapper.GetAsync(url);

                if (!response.IsSuccessStatusCode)
                {
                    Logger.Warn(
                        x =>
                            x.Message(
                                string.Format(
                                    "Unable to determine logged in user as the response status code: [{0} and phrase ({1})] continuing with upgrade",
                                    (int)response.StatusCode,
                                    response.ReasonPhrase)));

                    return null;
                }

                Logger.Debug(x => x.Message("Successful response returned from HTTP Client"));

                // Result blocks this thread until the body has been read.
                var responseContentAsString = response.Content.ReadAsStringAsync().Result;

                var myDeserializedClass = JsonConvert.DeserializeObject<LoggedInUsers>(responseContentAsString);

                // A null Users list would throw here. The catch below turns that into "no users".
                if (!myDeserializedClass.Users.Any())
                {
                    Logger.Warn(x => x.Message("There are no logged in users. About to upgrade"));

                    return null;
                }

                Logger.Debug(
                    x =>
                        x.Message(
                            string.Format("{0} user(s) are still logged in",
                                myDeserializedClass.Users.Count)));

                // The builder gathers every user, and each pass replaces userMessage with a
                // one-element array of the text so far. For users A on PC1 and B on PC2 the result
                // is a single string holding the lines "A : PC1" and "B : PC2".
                var sb = new StringBuilder();
                var userMessage = new string[] { };

                foreach (var user in myDeserializedClass.Users)
                {
                    sb.Append(user.Name);
                    sb.Append(" : ");
                    sb.Append(user.MachineName);
                    sb.AppendLine();

                    userMessage = new[] { sb.ToString() };
                }

                return userMessage;
            }
            catch (Exception e)
            {
                Logger.Warn(
                    x =>
                        x.Message(
                            "Unable to determine if there are any logged in users as the following unexpected error occured.")
                            .Exception(e));
            }

            return null;
        }

        /// <summary>
        /// Returns true to allow the install. Fresh installs skip every check, and with backup off
        /// the user must confirm going on without one. A backup path with an extension is refused
        /// unless the user accepts it, and a DatabaseBackupAllowed flag that is present but not
        /// true is refused. An absent flag allows the install.
        /// </summary>
        private bool CheckDatabaseBackupOptionsAreValid(IInstallationMetaData installationMetaData)
        {
            var installType = m_StateBag.SafeGetValue("InstallType");

            if (installType != null && (InstallType)installType == InstallType.Fresh)
            {
                return true;
            }

            if (!installationMetaData.SequoiaDbConfigurationBackup)
            {
                return
                    m_ValidationRuleNotifier.PromptConfirm(
                        Resources.PromptUserToConfirmProceedWithoutBackupText,
                        Resources.PromptUserToConfirmProceedWithoutBackupCaption,
                        MessageBoxButtons.OKCancel,
                        MessageBoxIcon.Warning);
            }

            if (BackupLocationContainsAFileExtension(installationMetaData))
            {
                return false;
            }

            object preRequisiteInstalled;

            if (m_StateBag.TryGetValue(Constants.DatabaseBackupAllowed, out preRequisiteInstalled))
            {
                // A false flag and a value that is not a bool both lead to the refusal below.
                if (preRequisiteInstalled as bool? == true)
                {
                    return true;
                }

                // The answer is ignored; with only an OK button this acts as a notice before
                // returning false.
                m_ValidationRuleNotifier.PromptConfirm(
                    Resources.BackupDatabaseNotAllowedWhenPreRequisiteNotInstalledText,
                    Resources.BackupDatabaseNotAllowedWhenPreRequisiteNotInstalledCaption,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Hand);

                return false;
            }

            return true;
        }

        private bool BackupLocationContainsAFileExtension(IInstallationMetaData installationMetaData)
        {
            // "D:\Backups\db.bak" gives ".bak" and "D:\Backups" gives "". A null location gives
            // null and counts as no extension.
            var extension = Path.GetExtension(installationMetaData.SequoiaDbConfigurationBackupFileLocation);

            if (string.IsNullOrEmpty(extension))
            {
                return false;
            }

            // Returns true, meaning refuse, only when the user answers No to keeping a location
            // that has an extension.
            return !m_ValidationRuleNotifier.PromptConfirm(
                Resources.SimpleInstallTaskPresenterDatabaseBackupLocationSpecifiedWithFileExtensionWarningMessage,
                Resources.SimpleInstallTaskPresenterDatabaseBackupLocationSpecifiedWithFileExtensionWarningCaption,
                MessageBoxButtons.YesNo,
                MessageBoxIcon.Warning);
        }

        private void GatherData()
        {
            var installationMetaData = m_InstallationMetaDataReaderWriter.GetInstallationMetaData();

            // The metadata of the existing installation is added only when one is found. Because
            // Add throws on a duplicate key, this relies on running once per bag.
            if (installationMetaData != null)
            {
                m_StateBag.Add(Constants.ExistingInstallationMetaData, installationMetaData);
            }

            var dataGatherers = m_DataGathererFactory.GetDataGatherers();

            var problems = new List<DataGathererProblems>();

            // Each gatherer's problems are materialised after removing those already collected, so
            // a problem already reported by an earlier gatherer is shown once. Sameness is judged
            // by DataGathererProblems' own equality.
            foreach (var problem in from dataGatherer in dataGatherers
                                    from problem in dataGatherer.GatherData(m_StateBag).Except(problems).ToList()
                                    select problem)
            {
                problems.Add(problem);
            }

            m_View.DisplayProblems(problems);
        }

        private void RaisePropertyChanged(string propertyName)
        {
            // Copying the handler first means an unsubscribe between the null check and the call
            // cannot leave a null delegate.
            var handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #endregion

        #region Event Handlers.

        /// <summary>
        /// The view is disabled both when a simple install starts and when it finishes, so the task
        /// cannot be started again from this view.
        /// </summary>
        private void OnSimpleInstallFinished(object obj)
        {
            m_View.Disable();
        }

        private void OnSimpleInstallStarted(object obj)
        {
            m_View.Disable();
        }

        #endregion

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// GetCurrentMethod here is the type's static initializer, so DeclaringType names
        /// SimpleInstallTaskPresenter as the logging source.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory()
                    .GetLoggingService(MethodInfo.GetCurrentMethod().DeclaringType);
    }
}
