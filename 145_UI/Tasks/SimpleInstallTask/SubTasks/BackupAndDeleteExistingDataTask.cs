/*
 * Backs up the server directory and the print client directory of an earlier installation into a
 * "Backup" folder under the process's current directory, then clears the originals, as one
 * installer sub task. Execute reads InstallType, ServerDirectory and CyretixDirectory from the
 * shared state bag and returns early for a fresh install or when a backup already holds files.
 * CopyFiles drives the recursive CopyDirectories and CopyDirectoryFiles pair, and RemoveFiles then
 * empties the server directory. Both skip subfolders whose names parse as versions. Each State
 * change raises PropertyChanged, and warnings and errors collect in ErrorDetails.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using CYRETIX.Common;
using CYRETIX.Common.FileSystem;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Server.Installer.Properties;

namespace CYRETIX.Sequoia.Server.Installer.Tasks.SimpleInstallTask.SubTasks
{
  public class BackupAndDeleteExistingDataTask : IInstallSubTask, INotifyPropertyChanged
  {
    /// <summary>
    /// The logger is created once per type, and the declaring type is found through reflection
    /// during static initialisation.
    /// </summary>
    private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType);
    private InstallStateEnum m_State;
    private readonly IFileSystemFactory m_FileSystemFactory;
    private readonly IEnvironmentWrapper m_EnvironmentWrapper;
    private readonly List<IErrorDetail> m_ErrorDetails = new List<IErrorDetail>();
    /// <summary>
    /// Set only after both copies finish; the finally block in Execute reads it to decide whether a
    /// partial backup is deleted.
    /// </summary>
    private bool m_FileBackupCompleted;

    /// <summary>
    /// Sub task for backing up old sequoia data.
    /// </summary>
    /// <param name="fileSystemFactory">File system factory</param>
    /// <param name="environmentWrapper">Environment wrapper</param>
    public BackupAndDeleteExistingDataTask(IFileSystemFactory fileSystemFactory, IEnvironmentWrapper environmentWrapper)
    {
      m_FileSystemFactory = fileSystemFactory;
      m_EnvironmentWrapper = environmentWrapper;
    }

    /// <summary>
    /// The display order of this sub task's parent task.
    /// </summary>
    public int ParentDisplayOrder
    {
      get { return 1; }
    }

    /// <summary>
    /// Display order of this task.
    /// </summary>
    public int DisplayOrder
    {
      get { return 15; }
    }

    /// <summary>
    /// Current state of task.
    /// </summary>
    public InstallStateEnum State
    {
      get { return m_State; }
      private set
      {
        m_State = value;
        // The property name comes from the expression rather than a literal, so listeners are told
        // of every state change.
        OnPropertyChanged(Utilities.GetMemberName<BackupAndDeleteExistingDataTask>(x => x.State));
      }
    }

    /// <summary>
    /// List of error details.
    /// </summary>
    public List<IErrorDetail> ErrorDetails
    {
      get { return m_ErrorDetails; }
    }

    /// <summary>
    /// Description of this task.
    /// </summary>
    public string Description
    {
      get { return "Backup and delete old Sequoia Data from a previous installation."; }
    }

    /// <summary>
    /// Display name of this task.
    /// </summary>
    public string DisplayName
    {
      get { return "Backup Sequoia Data"; }
    }

    /// <summary>
    /// Task identifier.
    /// </summary>
    public string UniqueIdentifier
    {
      get { return "BackupAndDeleteExistingDataTask"; }
    }

    /// <summary>
    /// Execute task.
    /// </summary>
    /// <param name="setupStateBag">State bag that contains shared state values through all tasks.</param>
    public void Execute(IDictionary<string, object> setupStateBag)
    {
      State = InstallStateEnum.Executing;

      // The bag must hold an InstallType under this key, or the cast or lookup throws before the
      // try block. A fresh install has nothing to back up, so the state is NotExecuted rather than
      // OK.
      if ((InstallType)setupStateBag["InstallType"] == InstallType.Fresh)
      {
        Logger.Debug(x => x.Message("No backup required for Fresh install"));
        State = InstallStateEnum.NotExecuted;
        return;
      }

      var serverDirectory = m_FileSystemFactory.GetDirectoryWrapper((string)setupStateBag["ServerDirectory"]);
      var sequoiaPrintClientDirectory = m_FileSystemFactory
          .GetDirectoryWrapper(
              PathWrapper.Combine((string)setupStateBag["CyretixDirectory"],
                  "Sequoia Print Client"));

      // The backup location depends on the current directory of the process, not on the install
      // directories read from the bag.
      var backupDirectory =
          m_FileSystemFactory.GetDirectoryWrapper(PathWrapper.Combine(m_EnvironmentWrapper.CurrentDirectory,
              "Backup"));

      // Any file anywhere in the tree counts as a finished backup, so a rerun keeps the first
      // backup instead of overwriting it; an existing but empty folder is reused.
      if (backupDirectory.Exists && backupDirectory.GetFiles("*", System.IO.SearchOption.AllDirectories).Any())
      {
        Logger.Info(x => x.Message("A backup of sequoia already exists. No need to backup again."));
        State = InstallStateEnum.OK;
        return;
      }
      // Created before the try block, so the finally block can always test and delete it.
      backupDirectory.Create();
      try
      {
        Logger.Debug("Backing up files in server directory...");
        // A missing server directory is not fatal: CheckDirectoryExists records a warning and sets
        // the state to Warn.
        if (CheckDirectoryExists(serverDirectory))
        {
          CopyFiles(serverDirectory, PathWrapper.Combine(backupDirectory.FullName, "Server"));
        }
        Logger.Debug("Backing up files in Sequoia Print Client directory...");
        if (sequoiaPrintClientDirectory != null && sequoiaPrintClientDirectory.Exists)
        {
          CopyFiles(sequoiaPrintClientDirectory,
              PathWrapper.Combine(backupDirectory.FullName, "Sequoia Print Client"));
        }
        // From here on the originals start being deleted, so a later failure must no longer
        // discard the backup.
        m_FileBackupCompleted = true;

        Logger.Debug("Removing files from server directory...");
        // Only the contents of the server directory are removed, and version-named subfolders
        // stay; the print client folder below is deleted entirely.
        if (serverDirectory.Exists)
        {
          RemoveFiles(serverDirectory);
        }

        Logger.Debug($"print directory:[{sequoiaPrintClientDirectory?.FullName}],");

        if (sequoiaPrintClientDirectory != null && sequoiaPrintClientDirectory.Exists)
        {
          Logger.Debug("Removing files from Sequoia Print Client directory and folder itself...");
          sequoiaPrintClientDirectory.Delete(true);
        }

        // OK is set only if nothing downgraded the state, so a Warn from CheckDirectoryExists
        // survives a run that otherwise succeeds.
        if (State == InstallStateEnum.Executing)
        {
          State = InstallStateEnum.OK;
        }
      }
      catch (Exception ex)
      {
        // Any copy or delete failure ends here; the user sees a generic message, and the details
        // go to the log.
        Logger.Error(x=> x.Message("An unexpected exception occured when backing up files").Exception(ex));
        ErrorDetails.Add(new ErrorDetail(InstallStateEnum.Error,
            "An error occured, please check installation log file."));
        State = InstallStateEnum.Error;
      }
      finally
      {
        // A failure during copying leaves a partial backup. Deleting it stops the next run from
        // treating that partial copy as complete at the existence check above.
        if (!m_FileBackupCompleted && backupDirectory.Exists)
        {
          Logger.Info(x => x.Message("Backup failed, therefore we will delete the files which we began to backup."));

          backupDirectory.Delete(true);
        }
        Logger.Debug(x => x.Message("Backup succeeded. All files were successfully backed up."));
      }
    }

    /// <summary>
    /// Deletes the files at the top level, then each subfolder with all its contents, except
    /// folders that IsInstallDirectory matches.
    /// </summary>
    private void RemoveFiles(IDirectoryWrapper directoryToBackup)
    {
      var filesInDirectory = directoryToBackup.GetFiles("*");
      foreach (var fileToRemove in filesInDirectory)
      {
        Logger.Debug(x => x.Message("Removing file {0}", fileToRemove.FullName));
        fileToRemove.Delete();
      }
      var serverSubDirectories = directoryToBackup.GetDirectories("*", System.IO.SearchOption.TopDirectoryOnly);
      foreach (var dirToRemove in serverSubDirectories)
      {
        //don't remove configuration folders (those with the name format n.n)
        if (IsInstallDirectory(dirToRemove))
          continue;
        Logger.Debug(x => x.Message("Removing folder {0}", dirToRemove.FullName));
        dirToRemove.Delete(true);
      }

    }

    /// <summary>
    /// Makes sure the destination exists, then copies the files at this level before recursing into
    /// the subfolders.
    /// </summary>
    private void CopyFiles(IDirectoryWrapper directoryToBackup, string destination)
    {
      var destinationDirectoryInfo = m_FileSystemFactory.GetDirectoryWrapper(destination);

      if (!destinationDirectoryInfo.Exists)
      {
        destinationDirectoryInfo.Create();
      }
      CopyDirectoryFiles(directoryToBackup, destination);
      CopyDirectories(directoryToBackup, destination);
    }

    /// <summary>
    /// Replacing underscores lets "1_2" parse as version 1.2. Version.TryParse needs two to four
    /// numeric parts, so "1_2" and "3.0.1" match while "12" or "Logs" do not.
    /// </summary>
    private bool IsInstallDirectory(IDirectoryWrapper directoryWrapper)
    {
      //don't copy the configuration folders (format n_n)
      return Version.TryParse(directoryWrapper.Name.Replace("_", "."), out Version _);
    }
    /// <summary>
    /// Depth first: each non-version subfolder is created under the destination, its own subfolders
    /// are copied, and then its files. Version folders are skipped at every depth, not just at the
    /// top.
    /// </summary>
    private void CopyDirectories(IDirectoryWrapper directoryToBackup, string destination)
    {
      var subdirectories = directoryToBackup.GetDirectories("*", System.IO.SearchOption.TopDirectoryOnly);

      foreach (var subdirectory in subdirectories)
      {
        //don't copy the configuration folders (format n_n)
        if (IsInstallDirectory(subdirectory))
          continue;

        var newPath = PathWrapper.Combine(destination, subdirectory.Name);

        var newDestinationDirectoryInfo = m_FileSystemFactory.GetDirectoryWrapper(newPath);
        newDestinationDirectoryInfo.Create();
        CopyDirectories(subdirectory, newPath);
        CopyDirectoryFiles(subdirectory, newDestinationDirectoryInfo.FullName);
      }
    }

    private static void CopyDirectoryFiles(IDirectoryWrapper directoryToBackup, string destination)
    {
      var filesInDirectory = directoryToBackup.GetFiles("*");
      foreach (var fileToBackup in filesInDirectory)
      {
        var newPath = PathWrapper.Combine(destination, fileToBackup.FileName);
        Logger.Debug(x => x.Message("Backing up file {0} to {1}", fileToBackup.FullName, newPath));
        // The copy overwrites any file already at the target path.
        fileToBackup.Copy(newPath, true);
      }
    }

    /// <summary>
    /// A missing directory is downgraded to a warning with a localised message instead of failing
    /// the task.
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

    private void OnPropertyChanged(string propertyName)
    {
      // The null-conditional call makes a change with no subscribers a no-op.
      PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }
    public event PropertyChangedEventHandler PropertyChanged;
  }
}
