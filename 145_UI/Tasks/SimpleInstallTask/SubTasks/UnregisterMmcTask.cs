/*
 * Unregisters Sequoia MMC snap-in and configuration assemblies during a non-fresh install by
 * passing each file to the install-util wrapper. Execute returns OK at once for a fresh install
 * and Error if the install type cannot be read. It then needs the CyretixDirectory entry, builds
 * the Sequoia Server, MMC Files and Sequoia Print Client paths, and stops with Warn if the server
 * or MMC folder is missing. UnregisterMmcFiles collects matching DLLs from both folders and drops
 * server copies whose names already appear in MMC Files. It adds the print client configuration
 * DLL when that folder exists, then unregisters every path. Each State change raises
 * PropertyChanged.
 */
#region USING

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using CYRETIX.Common;
using CYRETIX.Common.FileSystem;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Server.Installer.Properties;

#endregion

namespace CYRETIX.Sequoia.Server.Installer.Tasks.SimpleInstallTask.SubTasks
{
    public class UnregisterMmcTask : IInstallSubTask, INotifyPropertyChanged
    {
        #region MEMBERS

        private static readonly ILoggingService
            Logger = new LoggerFactory().GetLoggingService(MethodInfo.GetCurrentMethod().DeclaringType);

        private InstallStateEnum m_State;

        /// <summary>
        /// Directory and file access goes through this factory's wrappers, so Execute touches the
        /// file system only through what the constructor was given.
        /// </summary>
        private readonly IFileSystemFactory m_FileSystemFactory;

        private readonly IInstallUtilWrapper m_InstallUtilWrapper;

        private readonly List<IErrorDetail> m_ErrorDetails = new List<IErrorDetail>();

        #endregion

        #region PROPERTIES

        public int ParentDisplayOrder
        {
            get { return 1; }
        }

        public int DisplayOrder
        {
            get { return 10; }
        }

        public InstallStateEnum State
        {
            get { return m_State; }
            private set
            {
                m_State = value;
                OnPropertyChanged("State");
            }
        }

        public List<IErrorDetail> ErrorDetails
        {
            get { return m_ErrorDetails; }
        }

        public string Description
        {
            get { return "Un-registers MMC Snap ins for Sequoia configuration."; }
        }

        public string DisplayName
        {
            get { return "Unregister MMC Snap-Ins"; }
        }

        public string UniqueIdentifier
        {
            get { return "UnregisterMmcTask"; }
        }

        #endregion

        public UnregisterMmcTask(IFileSystemFactory fileSystemFactory, IInstallUtilWrapper installUtilWrapper)
        {
            m_FileSystemFactory = fileSystemFactory;
            m_InstallUtilWrapper = installUtilWrapper;
        }

        public void Execute(IDictionary<string, object> setupStateBag)
        {
            State = InstallStateEnum.Executing;

            var installType = setupStateBag.SafeGetValue("InstallType");

            try
            {
                var installTypeEnum = (InstallType) installType;

                if (installTypeEnum == InstallType.Fresh)
                {
                    Logger.Debug(x => x.Message("No UnRegistering required for a fresh install"));
                    State = InstallStateEnum.OK;
                    return;
                }
            }
            catch (Exception)
            {
                Logger.Error(x => x.Message("Unable to determine Install Type"));
                ErrorDetails.Add(new ErrorDetail(InstallStateEnum.Error,
                    Resources.BackupAndDeleteExistingDataTaskInstallStateError));
                State = InstallStateEnum.Error;
                return;
            }

            // Only a missing or null entry is caught here. Any other value is turned into a path
            // with ToString and checked for existence below.
            var cyretixDirectory = setupStateBag.SafeGetValue("CyretixDirectory");

            if (cyretixDirectory == null)
            {
                Logger.Debug(x => x.Message("InstallationDirectory not retrieved from dictionary"));
                ErrorDetails.Add(new ErrorDetail(InstallStateEnum.Warn,
                    Resources.InstallationDirectoryNotFoundErrorMessage));
                State = InstallStateEnum.Warn;
                return;
            }

            var cyretixDirectoryWrapper = m_FileSystemFactory.GetDirectoryWrapper(cyretixDirectory.ToString());
            var serverDirectory = m_FileSystemFactory.GetDirectoryWrapper(Path.Combine(cyretixDirectoryWrapper.FullName,
                "Sequoia Server"));
            var printClientDirectory =
                m_FileSystemFactory.GetDirectoryWrapper(Path.Combine(cyretixDirectoryWrapper.FullName,
                    "Sequoia Print Client"));
            var mmcDirectory = m_FileSystemFactory.GetDirectoryWrapper(
                Path.Combine(serverDirectory.FullName, "MMC Files"));

            // The || short-circuits: if the server folder is missing, the MMC folder is not
            // checked, so only one warning is added.
            if (CheckDirectoryExists(serverDirectory) == false ||
                CheckDirectoryExists(mmcDirectory) == false)
            {
                // State is left at Warn, set inside CheckDirectoryExists.
                return;
            }

            UnregisterMmcFiles(serverDirectory, printClientDirectory, mmcDirectory);

            // OK is set once every Unregister call has returned without throwing. This method
            // looks at no result from the wrapper.
            State = InstallStateEnum.OK;
        }

        /// <summary>
        /// Has side effects: when the folder is missing it adds a Warn detail and sets State to
        /// Warn, and Execute relies on that before returning early.
        /// </summary>
        private bool CheckDirectoryExists(IDirectoryWrapper directory)
        {
            if (!directory.Exists)
            {
                Logger.Debug(x => x.Message("Directory {0} does not exist", directory));
                ErrorDetails.Add(new ErrorDetail(InstallStateEnum.Warn,
                    string.Format(Resources.InstallationDirectoryXDoesNotExistErrorMessage, directory.FullName)));
                State = InstallStateEnum.Warn;
                return false;
            }
            return true;
        }

        private void UnregisterMmcFiles(IDirectoryWrapper serverDirectory, IDirectoryWrapper printClientDirectory, IDirectoryWrapper mmcDirectory)
        {
            // The server tree is searched recursively, so these results also include the DLLs
            // inside MMC Files and any copies in other subfolders.
            var serverDirectoryMmcFiles = serverDirectory.GetFiles("CYRETIX.*mmc*.dll", SearchOption.AllDirectories).ToList();
            serverDirectoryMmcFiles.AddRange(serverDirectory.GetFiles("CYRETIX.*.configuration.dll", SearchOption.AllDirectories));
            serverDirectoryMmcFiles.AddRange(serverDirectory.GetFiles("CYRETIX.Sequoia.Reporting.Common.dll", SearchOption.AllDirectories));


            // Only the top level of MMC Files is searched, and these paths take priority over
            // server copies of the same name.
            var mmcDirectoryFiles = mmcDirectory.GetFiles("CYRETIX.*mmc*.dll", SearchOption.TopDirectoryOnly).ToList();
            mmcDirectoryFiles.AddRange(mmcDirectory.GetFiles("CYRETIX.*.configuration.dll", SearchOption.TopDirectoryOnly));

            // For example, with MMC Files\CYRETIX.Foo.Mmc.dll and Sequoia
            // Server\bin\CYRETIX.Foo.Mmc.dll, both server-tree entries of that name are removed,
            // and only the MMC Files path is unregistered.
            FilterList(mmcDirectoryFiles, serverDirectoryMmcFiles);
            var dlls = new List<string>(mmcDirectoryFiles.Select(x => x.FullName));
            // Distinct on full paths removes duplicates that occur when one file matches more than
            // one server pattern.
            dlls.AddRange(serverDirectoryMmcFiles.Select(x => x.FullName).Distinct());

            // The print client folder is optional; when it is absent, nothing is added and no
            // warning is recorded.
            if (printClientDirectory.Exists)
            {
                var printReportingFiles =
                    printClientDirectory.GetFiles("CYRETIX.Sequoia.Reporting.PrintService.Configuration.dll",
                        SearchOption.AllDirectories).ToList();
                dlls.AddRange(printReportingFiles.Select(x => x.FullName).Distinct());
            }

            foreach (var dll in dlls)
            {
                UnregisterFile(dll);
            }
        }

        /// <summary>
        /// Removes from the second list, in place, every file whose FileName equals any name in the
        /// first list, ignoring case. The matches are copied with ToList before removal so the list
        /// is not changed while it is being enumerated.
        /// </summary>
        private void FilterList(IEnumerable<IFileWrapper> mmcDirectoryFiles, List<IFileWrapper> mmcFilesToBeFiltered)
        {
            var mmcFileNames = mmcDirectoryFiles.Select(x => x.FileName).ToList();
            foreach (var file in mmcFilesToBeFiltered.Where(x => mmcFileNames.Any(y => x.FileName.Equals(y, StringComparison.InvariantCultureIgnoreCase))).ToList())
            {
                mmcFilesToBeFiltered.Remove(file);
            }
        }


        private void UnregisterFile(string filePath)
        {
            // Every file is unregistered against CLR version 4, whatever assembly it is.
            m_InstallUtilWrapper.Unregister(filePath, ClrVersion.Version4);
        }

        protected virtual void OnPropertyChanged(string propertyName)
        {
            // The null check skips raising the event when nothing is subscribed.
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        public event PropertyChangedEventHandler PropertyChanged;
    }
}
