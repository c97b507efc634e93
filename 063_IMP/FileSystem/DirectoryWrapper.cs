/*
 * Adapts a DirectoryInfo, built from a path, to the IDirectoryWrapper interface so directory
 * operations go through that abstraction. Each query or action delegates to the single wrapped
 * DirectoryInfo, and results are handed back as new FileWrapper or DirectoryWrapper objects rather
 * than raw framework types. MoveTo replaces the wrapped instance, so members called after a move
 * report on the destination path.
 */
using System.Collections.Generic;
using System.Linq;
using System.IO;

namespace CYRETIX.Common.FileSystem
{
    public class DirectoryWrapper : IDirectoryWrapper
    {
        private DirectoryInfo m_WrappedDirectory = null;

        public DirectoryWrapper(string path)
        {
            m_WrappedDirectory = new DirectoryInfo(path);
        }

        public bool Exists
        {
            get 
            {
                return m_WrappedDirectory.Exists;
            }
        }

        public string FullName
        {
            get
            {
                return m_WrappedDirectory.FullName;
            }
        }

        public string Name
        {
            get
            {
                return m_WrappedDirectory.Name;
            }
        }

        /// <summary>
        /// Returns a fresh wrapper built from the parent's full path, or null when the wrapped
        /// directory is a root and has no parent.
        /// </summary>
        public IDirectoryWrapper Parent
        {
            get
            {
                if (m_WrappedDirectory.Parent != null)
                {
                    return new DirectoryWrapper(m_WrappedDirectory.Parent.FullName);
                }

                return null;
            }
        }
        
        public void Create()
        {
            m_WrappedDirectory.Create();
        }

        /// <summary>
        /// Searches only the immediate directory, not its subdirectories.
        /// </summary>
        public IList<IFileWrapper> GetFiles(string searchPattern)
        {
            return this.GetFiles(searchPattern, SearchOption.TopDirectoryOnly);
        }

        public IList<IFileWrapper> GetFiles(string searchPattern, SearchOption searchOption)
        {
            IList<IFileWrapper> fileWrappers = new List<IFileWrapper>();

            foreach (var file in m_WrappedDirectory.GetFiles(searchPattern, searchOption))
            {
                fileWrappers.Add(new FileWrapper(file));
            }

            return fileWrappers;
        }

        /// <summary>
        /// Builds a FileWrapper from fileName alone, so the result does not depend on the wrapped
        /// directory.
        /// </summary>
        public System.DateTime GetCreationTime(string fileName)
        {
            var file = new FileWrapper(fileName);
            return file.CreatedDateTime;
        }

        /// <summary>
        /// Each match is re-wrapped from its full path, so the returned list holds independent
        /// wrappers.
        /// </summary>
        public IList<IDirectoryWrapper> GetDirectories(string searchPattern, SearchOption searchOption)
        {
            var foundDirectories = new List<IDirectoryWrapper>();
            m_WrappedDirectory.GetDirectories(searchPattern, searchOption).ToList().ForEach(directory =>
                foundDirectories.Add(new DirectoryWrapper(directory.FullName)));

            return foundDirectories;
        }

        public void Delete(bool recursive)
        {
            m_WrappedDirectory.Delete(recursive);
        }

        public void MoveTo(string destination)
        {
            if (m_WrappedDirectory == null)
                throw new System.InvalidOperationException("Directory has not been set");

            m_WrappedDirectory.MoveTo(destination);
            // Rebinding to the destination makes later calls on this wrapper act on the moved
            // directory.
            m_WrappedDirectory = new DirectoryInfo(destination);
        }
    }
}
