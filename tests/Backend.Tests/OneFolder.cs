using System;
using System.IO;
using CYRETIX.Common.FileSystem;

namespace Backend.Tests
{
    // The real file system, but every directory asked for is one new temporary folder, and every file is asked for by its name in it
    internal sealed class OneFolder : IFileSystemFactory
    {
        private readonly FileSystemFactory m_Real = new FileSystemFactory();
        public string Folder { get; } = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
        public IFileWrapper GetFileWrapper(string fileName) => m_Real.GetFileWrapper(Path.Combine(Folder, fileName.Substring(fileName.LastIndexOfAny(new[] { '\\', '/' }) + 1)));
        public IDirectoryWrapper GetDirectoryWrapper(string path) => m_Real.GetDirectoryWrapper(Folder);
        public IFileSystemWatcherWrapper GetFileSystemWatcherWrapper(string path) => throw new NotSupportedException();
        public IFileSystemWatcherWrapper GetFileSystemWatcherWrapper(string path, string filter) => throw new NotSupportedException();
    }
}
