/*
 * Hands out a new FileWrapper, DirectoryWrapper or FileSystemWatcherWrapper on every call. Nothing
 * is cached, so two calls with the same path give independent objects.
 */
namespace CYRETIX.Common.FileSystem
{
    public class FileSystemFactory : IFileSystemFactory
    {
        public IFileWrapper GetFileWrapper(string fileName)
        {
            return new FileWrapper(fileName);
        }

        public IDirectoryWrapper GetDirectoryWrapper(string path)
        {
            return new DirectoryWrapper(path);
        }

        public IFileSystemWatcherWrapper GetFileSystemWatcherWrapper(string path)
        {
            return new FileSystemWatcherWrapper(path);
        }

        public IFileSystemWatcherWrapper GetFileSystemWatcherWrapper(string path, string filter)
        {
            return new FileSystemWatcherWrapper(path, filter);
        }
    }
}
