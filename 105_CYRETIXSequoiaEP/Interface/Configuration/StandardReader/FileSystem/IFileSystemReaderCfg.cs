/*
 * Defines the typed file system reader settings: one folder to monitor and a file-type filter.
 */
namespace CYRETIX.Sequoia.EP.Common.Interface.Configuration.StandardReader.FileSystem
{
    public interface IFileSystemReaderCfg : IInputReaderCustomCfg
    {
        string FolderToMonitor { get; set; }
        string FileTypeFilter { get; set; }
    }
}
