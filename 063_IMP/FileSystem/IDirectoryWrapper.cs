/*
 * Directory operations behind an interface: existence, names, parent, creation, deletion, moving,
 * and listing files and subdirectories by search pattern and depth. Results come back as wrappers.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace CYRETIX.Common.FileSystem
{
    public interface IDirectoryWrapper
    {
        bool Exists { get; }
        string FullName { get; }
        string Name { get; }
        IDirectoryWrapper Parent { get; }
        void Create();
        IList<IFileWrapper> GetFiles(string searchPattern);
        IList<IFileWrapper> GetFiles(string searchPattern, SearchOption searchOption);
        DateTime GetCreationTime(string fileName);
        IList<IDirectoryWrapper> GetDirectories(string searchPattern, SearchOption searchOption);
        void Delete(bool recursive);
        void MoveTo(string destination);
    }
}
