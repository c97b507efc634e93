/*
 * Deletes old files anywhere under a root directory, which it reaches through an injected file
 * system factory. A file whose name has a dash is aged by a date read from the part before the
 * first dash. A file with no dash in its name is aged by its creation time. A failure on one file
 * is logged as a warning and the scan moves on to the next file.
 */
using CYRETIX.Common.FileSystem;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Reporting.ScheduledReportService.Contracts;
using System;
using System.Reflection;
using CYRETIX.Common;

namespace CYRETIX.Sequoia.Reporting.ScheduledReportService.Implementations
{
    public class FileCleanupUtility : IFileCleanupUtility
    {
        private static readonly ILoggingService Logger = new LoggerFactory()
            .GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        private readonly IFileSystemFactory m_FileSystemFactory;

        public FileCleanupUtility(IFileSystemFactory fileSystemFactory)
        {
            m_FileSystemFactory = fileSystemFactory;
        }

        public void DeleteOldFiles(string rootDirectory, int daysThreshold)
        {
            var parentDirectory = m_FileSystemFactory.GetDirectoryWrapper(rootDirectory);
            // A missing root is only logged as a warning, and the method returns without error.
            if (!parentDirectory.Exists)
            {
                Logger.Warn(x => x.Message("Directory not found: {0}", rootDirectory));
                return;
            }

            // Only calendar dates are compared below. With daysThreshold 7, a file dated eight
            // days back is deleted, but a file dated seven days back is kept.
            var thresholdDate = DateTime.Now.AddDays(-daysThreshold);
            var inspectedFiles = parentDirectory.GetFiles("*.*", System.IO.SearchOption.AllDirectories);
            foreach (var fileWrapper in inspectedFiles)
            {
                // A name such as "stamp-report.csv" splits into two or more parts, while a name
                // with no dash gives a single part.
                var fileNameParts = fileWrapper.FileName.Split('-');
                // Catching inside the loop means one bad name or a failed delete does not stop the
                // remaining files from being checked.
                try
                {
                    if (fileNameParts.Length > 1)
                    {
                        var fileDate = fileNameParts[0].GetDateFromEpochString();
                        if (fileDate.Date < thresholdDate.Date)
                        {
                            fileWrapper.Delete();
                            Logger.Debug(x => x.Message("Deleted: {0}", fileWrapper.FileName));
                        }
                    }
                    else
                    {
                        // Names with no dash are checked against a fixed 30 days from creation,
                        // whatever daysThreshold is.
                        if ((DateTime.Now - fileWrapper.CreatedDateTime).TotalDays > 30)
                        {
                            Logger.Info(x => x.Message("Deleting: {0}", fileWrapper.FileName));
                            fileWrapper.Delete();
                        }
                    }
                }
                catch (Exception ex)
                {
                    Logger.Warn(x => x.Message("Error deleting {0}: {1}", fileWrapper.FileName, ex.Message));
                }
            }
        }
    }
}
