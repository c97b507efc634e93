/*
 * Creates file, directory and file-system watcher wrappers from paths; a watcher can be limited by
 * a filter.
 */
namespace CYRETIX.Common.FileSystem
{
    public interface IFileSystemFactory
    {
        IFileWrapper GetFileWrapper(string fileName);
        IDirectoryWrapper GetDirectoryWrapper(string path);
        IFileSystemWatcherWrapper GetFileSystemWatcherWrapper(string path);
        IFileSystemWatcherWrapper GetFileSystemWatcherWrapper(string path, string filter);
    }
}
