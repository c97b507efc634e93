/*
 * File-system watcher surface: switches for raising events and including subdirectories, plus
 * change, creation and rename events that use FileSystemWatcher's handler types.
 */
using System.IO;

namespace CYRETIX.Common.FileSystem
{
    public interface IFileSystemWatcherWrapper
    {
        bool EnableRaisingEvents { get; set; }
        bool IncludeSubdirectories { get; set; }

        [IODescription("FSW_Changed")]
        event FileSystemEventHandler Changed;
        [IODescription("FSW_Created")]
        event FileSystemEventHandler Created;
        [IODescription("FSW_Renamed")]
        event RenamedEventHandler Renamed;
    }
}
