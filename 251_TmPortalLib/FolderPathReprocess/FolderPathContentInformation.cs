using System;

namespace CYRETIX.Sequoia.Toolbox.MessageReprocessAddin.FolderPathReprocess
{
    /// <summary>
    /// Folder Path information in list view
    /// </summary>
    public class FolderPathContentInformation
    {
        /// <summary>
        /// Stores file name
        /// </summary>
        public String FileName { get; set; }

        /// <summary>
        /// Stores creation datetime of file
        /// </summary>
        public String CreationDateTime { get; set; }
    }
}
