/*
 * Install sub-task that makes sure a sequoia.lock marker file exists in a CYRETIX\Sequoia folder
 * under the common application data directory. Execute moves State to Executing and then to either
 * Error or OK. Each change raises PropertyChanged so that bound observers can follow progress.
 * When the application data directory is missing, an ErrorDetail is recorded and the task stops.
 * Otherwise the subfolder is created if absent. An existing lock file is left untouched, so
 * running the task again does not rewrite it. The setupStateBag argument is not read.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Common.FileSystem;
using CYRETIX.Common.Logging;

namespace CYRETIX.Sequoia.Server.Installer.Tasks.SimpleInstallTask.SubTasks.LockFiles
{
    public class CreateLockFileTask : IInstallSubTask, System.ComponentModel.INotifyPropertyChanged
    {
        #region Member Fields

        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        private InstallStateEnum m_State;
        private readonly IFileSystemFactory m_FileSystemFactory;

        #endregion Member Fields

        #region IInstallSubTask Properties

        public int ParentDisplayOrder { get { return 1; }  }
        public int DisplayOrder { get { return 8; }  }
        public InstallStateEnum State
        {
            get { return m_State; }
            // Every assignment raises PropertyChanged, even when the value is unchanged, because
            // no equality check is made.
            private set
            {
                m_State = value;
                OnPropertyChanged("State");
            }
        }
        public string Description { get { return "Locks Sequoia Services."; } }
        public string DisplayName { get { return "Lock Sequoia"; } }
        public string UniqueIdentifier { get { return "CreateLockFileTask"; } }
        /// <summary>
        /// Entries accumulate across Execute calls, since the list is never cleared.
        /// </summary>
        public List<IErrorDetail> ErrorDetails { get; } = new List<IErrorDetail>();

        #endregion IInstallSubTask Properties

        #region Constructor

        public CreateLockFileTask(IFileSystemFactory fileSystemFactory)
        {
            m_FileSystemFactory = fileSystemFactory;
        }

        #endregion Constructor

        #region IInstallSubTask Method
        /// <summary>
        /// Exceptions from directory creation or the file write are not caught here, so they
        /// propagate and State remains Executing.
        /// </summary>
        public void Execute(IDictionary<string, object> setupStateBag)
        {
            State = InstallStateEnum.Executing;
            Logger.Debug(x => x.Message(@"About to get ProgramData path to create a sequoia.lock file"));
            var folderPath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);

            var programDataDirectory = m_FileSystemFactory.GetDirectoryWrapper(folderPath);
            if (!programDataDirectory.Exists)
            {
                State = InstallStateEnum.Error;
                ErrorDetails.Add(new ErrorDetail(InstallStateEnum.Error, @"Could not obtain Common Application Data directory to create a lock file."));
                return;
            }

            Logger.Debug(x => x.Message(string.Format(@"Determined ProgramData Directory is [{0}]", programDataDirectory.FullName)));


            var cyretixDirectory = m_FileSystemFactory.GetDirectoryWrapper(PathWrapper.Combine(programDataDirectory.FullName, @"CYRETIX\Sequoia"));
            if (!cyretixDirectory.Exists)
            {
                cyretixDirectory.Create();
            }
            
            var lockFile = m_FileSystemFactory.GetFileWrapper(PathWrapper.Combine(cyretixDirectory.FullName, @"sequoia.lock"));
            // Only the file's existence is checked; its content is not compared or refreshed.
            if (!lockFile.Exists)
            {
                Logger.Debug(x => x.Message(string.Format(@"Writing sequoia.lock file to {0}", lockFile.FileName)));
                lockFile.WriteAllText(@"This file will lock the Sequoia Services and should not be deleted.");
            }
               
            State = InstallStateEnum.OK;
        }
        #endregion IInstallSubTask Method

        #region INotifyPropertyChanged Members

        protected virtual void OnPropertyChanged(string propertyName)
        {
            // PropertyChanged is null when nothing has subscribed, so the check avoids invoking a
            // null delegate.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        #endregion INotifyPropertyChanged Members

    }
}
