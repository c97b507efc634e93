/*
 * An install sub-task that registers the management-console snap-in assemblies under the install
 * directory through an InstallUtil wrapper for CLR 4. Execute reads "CyretixDirectory" from the
 * setup state bag and checks that its "Sequoia Server" folder and that folder's "MMC Files"
 * subfolder exist. RegisterMmcFiles then gathers matching DLLs from both places. When a file name
 * appears in both, it keeps only the "MMC Files" copy. A failed registration adds an Error entry
 * and registration goes on; a missing input adds a Warn entry and stops the task.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using CYRETIX.Common;
using CYRETIX.Common.FileSystem;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Server.Installer.Properties;

namespace CYRETIX.Sequoia.Server.Installer.Tasks.SimpleInstallTask.SubTasks
{
    public class RegisterMmcTask : IInstallSubTask, INotifyPropertyChanged
    {
        private readonly IInstallUtilWrapper m_InstallUtilWrapper;
        private readonly List<IErrorDetail> m_ErrorDetails = new List<IErrorDetail>();
        private readonly IFileSystemFactory m_FileSystemFactory;
        private InstallStateEnum m_State;
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);
        public int ParentDisplayOrder => 1;

        public int DisplayOrder => 40;
        public InstallStateEnum State
        {
            get => m_State;
            private set
            {
                m_State = value;
                OnPropertyChanged("State");
            }
        }
        public List<IErrorDetail> ErrorDetails => m_ErrorDetails;
        public string Description => "Registers MMC Snap-Ins for Sequoia Configuration.";

        public string DisplayName => "Register MMC Snap-Ins";

        public string UniqueIdentifier => "RegisterMmcTask";
        public RegisterMmcTask(IFileSystemFactory fileSystemFactory, IInstallUtilWrapper installUtilWrapper)
        {            
            m_InstallUtilWrapper = installUtilWrapper;
            m_FileSystemFactory = fileSystemFactory;
        }        
        public void Execute(IDictionary<string, object> setupStateBag)
        {
            State = InstallStateEnum.Executing;

            // A null result is treated as the key being absent, and the task stops with Warn.
            var dirPath = setupStateBag.SafeGetValue("CyretixDirectory");
            if (dirPath == null)
            {
                Logger.Debug(x => x.Message("InstallationDirectory not retrieved from dictionary"));
                ErrorDetails.Add(new ErrorDetail(InstallStateEnum.Warn, Resources.InstallationDirectoryNotFoundErrorMessage));
                State = InstallStateEnum.Warn;
                return;
            }
            var installDirectory = m_FileSystemFactory.GetDirectoryWrapper(dirPath.ToString());
            var serverDirectory = m_FileSystemFactory.GetDirectoryWrapper(Path.Combine(installDirectory.FullName, "Sequoia Server"));
            var mmcDirectory = m_FileSystemFactory.GetDirectoryWrapper(Path.Combine(serverDirectory.FullName, "MMC Files"));
            // Short-circuit: when "Sequoia Server" is missing, "MMC Files" is not checked, so only
            // one warning is added.
            if (!CheckDirectoryExists(serverDirectory) || !CheckDirectoryExists(mmcDirectory)) return;

            RegisterMmcFiles(serverDirectory, mmcDirectory);

            // Error only when some registration failed, because the directory checks above already
            // returned on failure.
            State = ErrorDetails.Any()? InstallStateEnum.Error: InstallStateEnum.OK;
        }
        
        private void RegisterMmcFiles(IDirectoryWrapper serverDirectory, IDirectoryWrapper mmcDirectory)
        {
            // The search is recursive, so it also picks up the "MMC Files" subfolder. Any path
            // containing "\backup\" in any letter case is skipped.
            var dataServerMmcFiles = serverDirectory.GetFiles("CYRETIX.*mmc*.dll", SearchOption.AllDirectories)
                .Where(x => x.FullName.IndexOf(@"\backup\", System.StringComparison.InvariantCultureIgnoreCase) == -1)
                .ToList();                                                  
            dataServerMmcFiles.AddRange(serverDirectory.GetFiles("CYRETIX.*.configuration.dll", SearchOption.AllDirectories)
                .Where(x => x.FullName.IndexOf(@"\backup\", System.StringComparison.InvariantCultureIgnoreCase) == -1)
            );
                        
            // Only the top level of "MMC Files" is searched.
            var mmcToRegister = mmcDirectory.GetFiles("CYRETIX.*mmc*.dll", SearchOption.TopDirectoryOnly).ToList();
            mmcToRegister.AddRange(mmcDirectory.GetFiles("CYRETIX.*.configuration.dll", SearchOption.TopDirectoryOnly));
            // Removes from the server list every file whose name also appears in "MMC Files". For
            // example, "Sequoia Server\MMC Files\CYRETIX.A.Mmc.dll" found by the recursive search
            // is dropped, along with any same-named copy elsewhere in the tree, and only the "MMC
            // Files" copy is registered.
            FilterList(mmcToRegister, dataServerMmcFiles);

            // "MMC Files" entries are registered first, then the remaining server files.
            var allMMCFilePaths = new List<string>(mmcToRegister.Select(x => x.FullName));
            allMMCFilePaths.AddRange(dataServerMmcFiles.Select(x => x.FullName));
            foreach (var mmcFile in allMMCFilePaths)
            {
                RegisterFile(mmcFile);
            }
        }

        /// <summary>
        /// Names are compared case-insensitively. The first argument only supplies names, and the
        /// second list is changed in place.
        /// </summary>
        private void FilterList(IEnumerable<IFileWrapper> mmcDirectoryFiles, List<IFileWrapper> mmcFilesToBeFiltered)
        {
            var mmcFileNames = mmcDirectoryFiles.Select(x => x.FileName).ToList();

            // The matches are copied to a list before removal, so the list being removed from is
            // not changed while it is enumerated.
            var filesToBeFiltered = mmcFilesToBeFiltered.Where(x => mmcFileNames.Any(y => x.FileName.Equals(y, System.StringComparison.InvariantCultureIgnoreCase))).ToList();
            foreach (var file in filesToBeFiltered)
            {
                mmcFilesToBeFiltered.Remove(file);
            }
        }

        /// <summary>
        /// A false result records an Error entry, but the caller keeps registering the remaining
        /// files.
        /// </summary>
        private void RegisterFile(string filePath)
        {
            var success = m_InstallUtilWrapper.Register(filePath, ClrVersion.Version4);
            if (!success)
            {
                ErrorDetails.Add(new ErrorDetail(InstallStateEnum.Error, $"Unable to register {filePath}"));
            }
        }

        /// <summary>
        /// On a missing directory this adds a Warn entry and sets State to Warn. Execute then
        /// returns, so the task ends in Warn.
        /// </summary>
        private bool CheckDirectoryExists(IDirectoryWrapper directory)
        {
            if (!directory.Exists)
            {
                Logger.Debug(x => x.Message("Directory {0} does not exist", directory));
                ErrorDetails.Add(new ErrorDetail(InstallStateEnum.Warn, string.Format(Resources.InstallationDirectoryXDoesNotExistErrorMessage, directory.FullName)));
                State = InstallStateEnum.Warn;
                return false;                
            }
            return true;
        }
        protected virtual void OnPropertyChanged(string propertyName)
        {
            var handler = PropertyChanged;
            handler?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        public event PropertyChangedEventHandler PropertyChanged;
    }
}
