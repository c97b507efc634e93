/*
 * Holds the settings, read from XML, for a scheduled reader over several folders. A folders list
 * of folderToMonitor items gives each item's path and file-type filter as XML attributes,
 * alongside a file lock timeout and schedule values that are kept as strings.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using CYRETIX.Sequoia.EP.Common.Interface.Configuration;

namespace CYRETIX.Sequoia.EP.Common.Configuration.StandardReader.FileSystem
{
    [XmlRoot("scheduledMultipleFileSystemReaderConfiguration")]
    public class ScheduledMultipleFileSystemReaderCfg : IInputReaderCustomCfg
    {
        [XmlIgnore]
        public string Identifier { get; private set; }

        [XmlArray("folders")]
        [XmlArrayItem("folderToMonitor")]
        public List<FileSystemCleanupFolderToMonitor> Folders { get; set; }

        [XmlElement("fileLockTimeout")]
        public int FileLockTimeout { get; set; }

        [XmlElement("scheduledTime")]
        public string ScheduledTime { get; set; }

        [XmlElement("scheduledIntervalHours")]
        public string ScheduledIntervalHours { get; set; }

        [XmlElement("treatScheduledIntervalHoursAsMinutes")]
        public bool TreatScheduledIntervalHoursAsMinutes { get; set; }

        public ScheduledMultipleFileSystemReaderCfg()
        {
            // Because the list starts out empty, a document with no folders element still gives an
            // empty, non-null Folders list.
            this.Folders = new List<FileSystemCleanupFolderToMonitor>();
        }
    }

    public class FileSystemCleanupFolderToMonitor
    {
        /// <summary>
        /// The XML attribute is called name, but its value fills Path.
        /// </summary>
        [XmlAttribute("name")]
        public string Path { get; set; }

        [XmlAttribute("fileType")]
        public string FileTypeFilter { get; set; }
    }
}
