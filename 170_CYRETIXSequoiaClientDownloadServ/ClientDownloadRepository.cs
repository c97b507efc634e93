/*
 * Serves the newest client package from the folder that holds the running assembly. Both public
 * methods call GetLatestVersionPath, which lists files matching prefix*extension from settings and
 * picks the one with the highest version. GetLatestAssembly opens that file, and GetLatestVersion
 * cuts the prefix and extension off its name. The folder is searched again on each call, and no
 * state is kept apart from the static logger.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using CYRETIX.Common.FileSystem;
using CYRETIX.Common.Logging;

namespace CYRETIX.Sequoia.ClientDownloadService
{
    public class ClientDownloadRepository : IClientDownloadRepository
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodInfo.GetCurrentMethod().DeclaringType);

        public Stream GetLatestAssembly()
        {
            Logger.Debug("Getting latest assembly");

            string filePath = GetLatestVersionPath();

            Logger.Debug(x => x.Message("Returning stream to file {0}", filePath));
            // The caller owns the returned stream and must dispose it; the file stays open until
            // then.
            return File.OpenRead(filePath);
        }

        public string GetLatestVersion()
        {
            Logger.Debug("Getting the version number of the latest assembly");

            string filePath = PathWrapper.GetFileName(GetLatestVersionPath());

            Logger.Debug(x => x.Message("Path to the latest file is {0}", filePath));
            // The prefix is cut from the front and the extension from the end by length, relying
            // on the search pattern having matched both; for a file named prefix + "2.1.0" +
            // extension this returns "2.1.0".
            int skipLength = Properties.Settings.Default.FileNamePrefix.Length;
            string versionNumber = filePath.Substring(skipLength, filePath.Length - (skipLength + Properties.Settings.Default.FileExtension.Length));

            Logger.Debug(x => x.Message("Returning version number {0}", versionNumber));
            return versionNumber;
        }

        private string GetLatestVersionPath()
        {
            Logger.Debug("Getting the path of the current executing assembly (this should be where the client zip file is deployed to)");

            // The package is expected beside the executing assembly, so the search folder follows
            // wherever the service is deployed.
            string path = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);

            Logger.Debug(x => x.Message("Path to the executing assembly is {0}", path));
            var directory = new DirectoryWrapper(path);

            string fileSearchPattern = string.Format("{0}*{1}",
                Properties.Settings.Default.FileNamePrefix,
                Properties.Settings.Default.FileExtension);

            Logger.Debug(x => x.Message("Looking for files matching the pattern {0}", fileSearchPattern));
            var files = directory.GetFiles(fileSearchPattern);

            if (files.Any())
            {
                Logger.Debug("Found one or more files matching the specified pattern");

                var latestFile = FindFileWithLatestVersionNumber(files);

                Logger.Debug(x => x.Message("Filename of the latest file is {0}", latestFile.FullName));
                return latestFile.FullName;
            }

            Logger.Error("Could not find any files matching the specified pattern");
            // With no matching file there is nothing to serve, so the exception goes to the
            // caller.
            throw new FileNotFoundException(string.Format("Repository [{0}] does not contain any relevant files", path));
        }

        private IFileWrapper FindFileWithLatestVersionNumber(IList<IFileWrapper> files)
        {
            try
            {
                // Aggregate keeps the higher of each pair, so the result has the highest version;
                // on a tie the later file wins. Version comparison is numeric, so 1.10.0 beats
                // 1.9.0, where a string sort would not.
                return files.Aggregate((current, next) =>
                {
                    var currentVersion = Version.Parse(current.FileName.Replace(Properties.Settings.Default.FileNamePrefix, string.Empty).Replace(Properties.Settings.Default.FileExtension, string.Empty));
                    var nextVersion = Version.Parse(next.FileName.Replace(Properties.Settings.Default.FileNamePrefix, string.Empty).Replace(Properties.Settings.Default.FileExtension, string.Empty));
                    return currentVersion > nextVersion ? current : next;
                });
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message(string.Format("A problem occured parsing the file version of one of the following {0} files: [{1}]", Properties.Settings.Default.FileNamePrefix, string.Join(", ", files.Select(y => y.FileName)))).Exception(ex));
                // Rethrown after logging, so a name that Version.Parse rejects, such as a bare
                // "3", fails the whole lookup.
                throw;
            }
        }
    }
}
