/*
 * Checks, for any install type other than Fresh, that the installer can write to the PrintClient
 * folder under the Sequoia Server directory. It does this by renaming the folder to
 * PrintClient_WriteAccess and straight back. Execute reads the install type and the
 * CyretixDirectory value from the setup state bag. A Fresh install skips the test and ends OK,
 * while a missing directory key or an unreadable install type ends in Error. An exception from
 * either rename is logged and recorded as an Error. If the first rename succeeds and the second
 * throws, the folder keeps the PrintClient_WriteAccess name.
 */
using CYRETIX.Common;
using CYRETIX.Common.FileSystem;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Server.Installer.Properties;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;

namespace CYRETIX.Sequoia.Server.Installer.Tasks.SimpleInstallTask.SubTasks
{
    public class PrintClientRenameFolderTestTask : IInstallSubTask
    {
        #region Member variables
        private InstallStateEnum m_State;
        private readonly IFileSystemFactory m_FileSystemFactory;
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);
        #endregion

        public int ParentDisplayOrder { get; } = 1;
        public int DisplayOrder { get; } = 3;
        /// <summary>
        /// Initialized inline and never cleared, so entries pile up across repeated Execute calls.
        /// </summary>
        public List<IErrorDetail> ErrorDetails { get; } = new List<IErrorDetail>();
        public string Description { get; } = Resources.PrintClientRemaneFolderTestTaskDescription;
        public string DisplayName { get; } = Resources.PrintClientRemaneFolderTestTaskDisplayName;
        public string UniqueIdentifier { get; } = "PrintClientRenameFolderTestTask"; 
        #region Constructor
        /// <summary>
        /// State is not assigned here, so it holds the enum's default value until Execute runs.
        /// </summary>
        public PrintClientRenameFolderTestTask(IFileSystemFactory fileSystemFactory)
        {
            m_FileSystemFactory = fileSystemFactory;
        }
        #endregion

        #region Properties
        public InstallStateEnum State
        {
            get { return m_State; }
            // Only the task's own steps can change State. Each assignment logs the new value and
            // raises PropertyChanged, even when the value is unchanged.
            private set
            {
                m_State = value;
                Logger.Debug(m => m.Message($"OnPropertyChange State just fired for {nameof(TestSequoiaDbAccessTask)}. New state: {this.m_State}"));
                OnPropertyChanged(nameof(State));
            }
        }
        public event PropertyChangedEventHandler PropertyChanged;
        #endregion

        public void Execute(IDictionary<string, object> setupStateBag)
        {
            State = InstallStateEnum.Executing;

            Logger.Debug(x => x.Message($"Current state: {this.State}"));

            // Returns false both for a Fresh install, where State is already OK, and for an
            // unreadable install type, where State is already Error. In either case Execute stops
            // here with State already set.
            if (!IsFreshInstallation(setupStateBag))
            {
                return;
            }

            var serverDirectory = GetServerDirectory(setupStateBag);
            // Null means the CyretixDirectory key was absent, and GetServerDirectory has already
            // recorded the Error.
            if (serverDirectory == null)
            {
                return;
            }

            var printClientDirectory = m_FileSystemFactory.GetDirectoryWrapper(PathWrapper.Combine(serverDirectory.FullName, "PrintClient"));

            TestFolderAccess(serverDirectory, printClientDirectory);
        }

        /// <summary>
        /// Renames the folder away and then back. If both renames succeed, State becomes OK. An
        /// exception from either is logged with its detail and turned into a single Error entry
        /// that uses a resource message.
        /// </summary>
        private void TestFolderAccess(IDirectoryWrapper serverDirectory, IDirectoryWrapper printClientDirectory)
        {
            try
            {
                Logger.Debug(x => x.Message("About to rename current PrintClient directory to PrintClient_WriteAccess"));
                RenamePrintClientDirectory(serverDirectory, printClientDirectory, "PrintClient_WriteAccess");
                Logger.Debug(x => x.Message("Directory successfully renamed"));

                Logger.Debug(x => x.Message("About to rename directory PrintClient_WriteAccess back to PrintClient"));
                // The return rename calls MoveTo on the same wrapper as the first rename, with the
                // target rebuilt from the server directory's FullName.
                RenamePrintClientDirectory(serverDirectory, printClientDirectory, "PrintClient");
                Logger.Debug(x => x.Message("Directory successfully renamed back to PrintClient"));

                this.State = InstallStateEnum.OK;
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("Unable to get write access to PrintClient directory. See error logs for more information").Exception(ex));

                this.ErrorDetails.Add(new ErrorDetail(InstallStateEnum.Error, Resources.PrintClientUnableToRenameDirectoryErrorMessage));
                this.State = InstallStateEnum.Error;
            }
        }

        /// <summary>
        /// Resolves the Sequoia Server folder under the CyretixDirectory value. When the key is
        /// missing, it records an Error, sets State and returns null for Execute to stop on.
        /// </summary>
        private IDirectoryWrapper GetServerDirectory(IDictionary<string, object> setupStateBag)
        {
            object installationDirectory = null;

            if (!setupStateBag.TryGetValue("CyretixDirectory", out installationDirectory))
            {
                Logger.Error(x => x.Message("Installation Directory not retrieved from state bag"));
                this.ErrorDetails.Add(new ErrorDetail(InstallStateEnum.Error, Resources.InstallationDirectoryNotFoundErrorMessage));
                this.State = InstallStateEnum.Error;

                return null;
            }

            // ToString is used rather than a cast, so a stored value of any type is accepted. A
            // stored null would throw here, and no catch covers it.
            return m_FileSystemFactory.GetDirectoryWrapper(PathWrapper.Combine(installationDirectory.ToString(), "Sequoia Server"));
        }

        /// <summary>
        /// Returns true only when the install type value casts and is not Fresh, which is the case
        /// in which Execute goes on to test the folder.
        /// </summary>
        private bool IsFreshInstallation(IDictionary<string, object> setupStateBag)
        {
            var installTypeAsObject = setupStateBag.SafeGetValue<string, object>("InstallType");

            InstallType installType;

            try
            {
                // The cast throws when the stored value is not an InstallType. That failure is
                // caught below and reported as an Error.
                installType = (InstallType)installTypeAsObject;

            }
            catch (Exception)
            {
                Logger.Error(x => x.Message("Unable to determine Install Type"));

                this.ErrorDetails.Add(new ErrorDetail(InstallStateEnum.Error, Resources.TestPrintClientFolderAccessTaskInstallStateError));
                this.State = InstallStateEnum.Error;

                return false;
            }

            // This negates the overload's result: a Fresh type gives true there and therefore
            // false here.
            return !IsFreshInstallation(installType);
        }

        /// <summary>
        /// The target is newDirectoryName combined with the server directory path, so the folder is
        /// renamed within the same parent.
        /// </summary>
        private void RenamePrintClientDirectory(IDirectoryWrapper serverDirectory, IDirectoryWrapper printClientDirectory, string newDirectoryName)
        {
            printClientDirectory.MoveTo(PathWrapper.Combine(serverDirectory.FullName, newDirectoryName));
        }
        /// <summary>
        /// Besides returning its answer, this method marks the step OK for a Fresh install, because
        /// the folder test is skipped in that case.
        /// </summary>
        private bool IsFreshInstallation(InstallType installationType)
        {
            if (installationType == InstallType.Fresh)
            {
                Logger.Debug(x => x.Message("No need to check if the Print Client folder is in-use when install type is fresh install"));
                this.State = InstallStateEnum.OK;

                return true;
            }

            return false;
        }

        private void OnPropertyChanged(string propertyName)
        {
            // The null-conditional call skips raising the event when no handler is attached.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
