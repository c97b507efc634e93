/*
 * Wraps one FileSystemWatcher behind IFileSystemWatcherWrapper, forwarding the subdirectory flag,
 * the raise-events switch and the Changed, Created and Renamed events straight to it. Handlers are
 * attached to the inner watcher, so they run on its own threads. Nothing is reported until
 * EnableRaisingEvents is set to true. The parameterless constructor leaves the watcher without a
 * path.
 */
using System.ComponentModel;
using System.IO;
using System.Security.Permissions;

namespace CYRETIX.Common.FileSystem
{
    /// <summary>
    /// These demands require callers and subclasses to have full trust under code access security.
    /// </summary>
    [PermissionSet(SecurityAction.InheritanceDemand, Name = "FullTrust")]
    [PermissionSet(SecurityAction.LinkDemand, Name = "FullTrust")]
    [DefaultEvent("Changed")]
    [IODescription("FileSystemWatcherDesc")]
    public class FileSystemWatcherWrapper : IFileSystemWatcherWrapper
    {
        private readonly FileSystemWatcher m_FileSystemWatcher;

        public bool IncludeSubdirectories
        {
            get { return m_FileSystemWatcher.IncludeSubdirectories; }
            set { m_FileSystemWatcher.IncludeSubdirectories = value; }
        }

        public FileSystemWatcherWrapper()
        {
            m_FileSystemWatcher = new FileSystemWatcher();
        }

        public FileSystemWatcherWrapper(string path)
        {
            // The path must name an existing directory, otherwise the FileSystemWatcher
            // constructor throws.
            m_FileSystemWatcher = new FileSystemWatcher(path);
        }

        public FileSystemWatcherWrapper(string path, string filter)
        {
            // The filter is a wildcard pattern, such as "*.txt", that limits which file names
            // raise events.
            m_FileSystemWatcher = new FileSystemWatcher(path, filter);
        }

        public bool EnableRaisingEvents
        {
            get { return m_FileSystemWatcher.EnableRaisingEvents; }
            set { m_FileSystemWatcher.EnableRaisingEvents = value; }
        }

        [IODescription("FSW_Changed")]
        public event FileSystemEventHandler Changed
        {
            // Handlers live on the inner watcher, so a handler must be removed with the same
            // delegate that was added.
            add { m_FileSystemWatcher.Changed += value; }
            remove { m_FileSystemWatcher.Changed -= value; }
        }

        [IODescription("FSW_Created")]
        public event FileSystemEventHandler Created
        {
            add { m_FileSystemWatcher.Created += value; }
            remove { m_FileSystemWatcher.Created -= value; }
        }

        [IODescription("FSW_Renamed")]
        public event RenamedEventHandler Renamed
        {
            add { m_FileSystemWatcher.Renamed += value; }
            remove { m_FileSystemWatcher.Renamed -= value; }
        }
    }
}
