/*
 * Lists the files directly inside one folder for the reprocess page, either all of them, those
 * created today or those created within the last MessageReprocessConstants.lastHours hours. Every
 * list is sorted oldest first, and Empty gives a list with no entries.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace CYRETIX.Sequoia.Toolbox.MessageReprocessAddin.FolderPathReprocess
{
    /// <summary>
    /// Lists the files of a folder, oldest first
    /// </summary>
    public class DirectoryDataProvider : IDirectoryDataProvider
    {
        private readonly string m_FolderPath;

        public DirectoryDataProvider(string folderPath)
        {
            m_FolderPath = folderPath;
        }

        public List<FolderPathContentInformation> All()
        {
            return Files(x => true);
        }

        public List<FolderPathContentInformation> Today()
        {
            // Only the calendar date is compared, so a file created at 00:05 today is included and
            // one created at 23:59 yesterday is not.
            return Files(x => x.CreationTime.Date == DateTime.Today);
        }

        public List<FolderPathContentInformation> LastHours()
        {
            return Files(x => x.CreationTime > DateTime.Now.AddHours(-MessageReprocessConstants.lastHours));
        }

        public List<FolderPathContentInformation> Empty()
        {
            return new List<FolderPathContentInformation>();
        }

        /// <summary>
        /// Applies the filter to the folder's top-level files and sorts them by creation time. Each
        /// file becomes its full path plus its creation time as text in the current culture.
        /// </summary>
        private List<FolderPathContentInformation> Files(Func<FileInfo, bool> filter)
        {
            return new DirectoryInfo(m_FolderPath).GetFiles()
                .Where(filter)
                .OrderBy(x => x.CreationTime)
                .Select(x => new FolderPathContentInformation { FileName = x.FullName, CreationDateTime = x.CreationTime.ToString() })
                .ToList();
        }
    }
}
