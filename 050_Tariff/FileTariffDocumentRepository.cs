/*
 * Stores tariff files on disk in one folder per version under a base path taken from the path
 * provider when the repository is built. Every public method turns its version and file name into
 * a path through GetRepositoryPath or GetFileName, and both check that the result stays below its
 * parent folder before any disk access. Add creates the version folder on demand, and GetFile
 * opens files for reading. Deletion retries after short pauses before the error is rethrown.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using CYRETIX.Common.FileSystem;
using CYRETIX.Common.Logging;

namespace CYRETIX.Sequoia.Tariff.Common
{
    public class FileTariffDocumentRepository : ITariffDocumentRepository
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Read once in the constructor, so a later change to the provider's Path does not affect
        /// this instance.
        /// </summary>
        private readonly string m_RepositoryBasePath;

        public FileTariffDocumentRepository(ITariffRepositoryPathProvider repositoryPathProvider)
        {
            m_RepositoryBasePath = repositoryPathProvider.Path;
        }

        public bool FileExists(string version, string fileName)
        {
            return new FileWrapper(GetFileName(version, fileName)).Exists;
        }

        public Stream GetFile(string version, string fileName)
        {
            // GetFileName throws ArgumentException for a version or name that escapes its folder,
            // before existence is checked.
            var fileWrapper = new FileWrapper(GetFileName(version, fileName));
            if (!fileWrapper.Exists)
            {
                var message = string.Format("Could not locate a file:[{0}] in repository:[{1}]", fileName, version);
                Logger.Error(_ => _.Message(message));
                throw new FileNotFoundException(message, fileName);
            }

            // FileShare.ReadWrite lets a concurrent Add still open the file while this stream is
            // held; the caller owns the returned stream and must dispose it.
            var fileStreamWrapper = new FileStreamWrapper(fileWrapper.FullName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
            Logger.Debug(_ => _.Message("Returning file stream for file:[{0}]", fileWrapper.FullName));
            return fileStreamWrapper.Stream;
        }

        public IList<string> GetFiles(string version)
        {
            var files = new DirectoryWrapper(GetRepositoryPath(version)).GetFiles("*.*")
                .Select(fileWrapper => fileWrapper.FileName)
                .ToList();
            Logger.Trace(_ => _.Message("Listing all files for version:[{0}]", version));
            return files;
        }

        /// <summary>
        /// The copy starts at the stream's current position, so a caller that has already read from
        /// it must rewind it first.
        /// </summary>
        public void Add(string version, string fileName, Stream stream)
        {
            try
            {
                var fileWrapper = new FileWrapper(GetFileName(version, fileName));

                var fileDirectory = PathWrapper.GetDirectoryName(fileWrapper.FullName);
                var directoryWrapper = new DirectoryWrapper(fileDirectory);
                Logger.Debug(_ => _.Message("Checking directory:[{0}]", fileDirectory));
                if (!directoryWrapper.Exists)
                {
                    Logger.Debug(_ => _.Message("Creating directory:[{0}]", fileDirectory));
                    directoryWrapper.Create();
                }

                Logger.Debug(_ => _.Message("Writing stream for file:[{0}] to disk", fileName));
                // FileMode.Create truncates an existing file of the same name, so Add overwrites
                // rather than appends.
                var fileStreamWrapper = new FileStreamWrapper(fileWrapper.FullName, FileMode.Create, FileAccess.Write);
                stream.CopyTo(fileStreamWrapper.Stream);
                fileStreamWrapper.Flush();
                fileStreamWrapper.Close();
                Logger.Debug(_ => _.Message("File:[{0}] has been written to disk", fileName));
            }
            catch (Exception ex)
            {
                // Logs the failure and rethrows, so callers still see the original exception.
                Logger.Error(_ => _.Message("Error while writing fiel:[{0}] to disk", fileName).Exception(ex));
                throw;
            }
        }

        public void DeleteRepository(string version)
        {
            var directoryWrapper = new DirectoryWrapper(GetRepositoryPath(version));
            if (!directoryWrapper.Exists)
                return;

            DeleteEntiryRepository(directoryWrapper);
            Logger.Debug(_ => _.Message("Deleted repository:[{0}]", directoryWrapper.FullName));
        }

        /// <summary>
        /// Tries the recursive delete up to three times, with retry values 0, 1 and 2, waiting 2000
        /// ms before each retry. That adds at most about four seconds before the last exception is
        /// rethrown.
        /// </summary>
        private void DeleteEntiryRepository(IDirectoryWrapper directoryWrapper, int retry = 0)
        {
            try
            {
                directoryWrapper.Delete(true);
            }
            catch (Exception ex)
            {
                if (retry < 2)
                {
                    Logger.Warn(_ => _.Message("Could not delete folder:[{0}]. Will retry...", directoryWrapper.FullName).Exception(ex));
                    System.Threading.Thread.Sleep(2000);
                    DeleteEntiryRepository(directoryWrapper, retry + 1);
                    return;
                }

                Logger.Error(_ => _.Message("Could not delete folder:[{0}]", directoryWrapper.FullName).Exception(ex));
                throw;
            }
        }

        private string GetRepositoryPath(string version)
        {
            var repositoryPath = Path.Combine(m_RepositoryBasePath, version);
            EnsureBelow(m_RepositoryBasePath, repositoryPath, "version");
            return repositoryPath;
        }

        private string GetFileName(string version, string fileName)
        {
            var repositoryPath = GetRepositoryPath(version);
            var filePath = Path.Combine(repositoryPath, fileName);
            EnsureBelow(repositoryPath, filePath, "fileName");
            return filePath;
        }

        /// <summary>
        /// Resolves both paths and requires the path to start with the base plus a separator,
        /// compared case-insensitively. For example, base C:\repo becomes C:\repo\, so version v1
        /// resolves to C:\repo\v1 and passes, while ..\x resolves to C:\x and throws.
        /// </summary>
        private static void EnsureBelow(string basePath, string path, string parameterName)
        {
            // An empty or null base is treated as the current directory. Trimming and then
            // appending one separator stops C:\repo2 from matching C:\repo.
            var fullBase = Path.GetFullPath(string.IsNullOrEmpty(basePath) ? "." : basePath)
                .TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            var fullPath = Path.GetFullPath(path);
            // The length test rejects a path equal to the base itself, such as an empty version,
            // because it resolves without the trailing separator.
            if (fullPath.Length <= fullBase.Length || !fullPath.StartsWith(fullBase, StringComparison.OrdinalIgnoreCase))
            {
                throw new ArgumentException(string.Format("Path:[{0}] lies outside of folder:[{1}]", path, basePath), parameterName);
            }
        }

        /// <summary>
        /// Follows the same three-attempt rule as DeleteEntiryRepository, but for a single file.
        /// </summary>
        private void DeleteFile(IFileWrapper fileWrapper, int retry = 0)
        {
            try
            {
                fileWrapper.Delete();
            }
            catch (Exception ex)
            {
                if (retry < 2)
                {
                    Logger.Warn(_ => _.Message("Could not delete file:[{0}]. Will retry...", fileWrapper.FullName).Exception(ex));
                    System.Threading.Thread.Sleep(2000);
                    DeleteFile(fileWrapper, retry + 1);
                    return;
                }

                Logger.Error(_ => _.Message("Could not delete file:[{0}]", fileWrapper.FullName).Exception(ex));
                throw;
            }
        }
    }
}
