using System.Xml.Serialization;
using CYRETIX.Sequoia.EP.Common.Interface.Configuration;
using CYRETIX.Sequoia.EP.Common.Interface.Configuration.StandardReader.FileSystem;

namespace CYRETIX.Sequoia.EP.Common.Configuration.StandardReader.FileSystem
{
    /// <summary>
    /// Configuration class for the <see cref="FileSystemInputReader" />.
    /// </summary>
    [XmlRoot("scheduledFileSystemReaderConfiguration")]
    public class ScheduledFileSystemReaderCfg : IFileSystemReaderCfg, IInputReaderCustomCfg
    {
        [XmlIgnore]
        public string Identifier { get; private set; }

        [XmlElement("folderToMonitor")]
        public string FolderToMonitor { get; set; }

        [XmlElement("fileTypeFilter")]
        public string FileTypeFilter { get; set; }

        /// <summary>
        /// How many milliseconds to give up trying to read a file that may not be ready yet.
        /// </summary>
        [XmlElement("fileLockTimeout")]
        public int FileLockTimeout { get; set; }

        [XmlElement("scheduledTime")]
        public string ScheduledTime { get; set; }


        [XmlElement("scheduledIntervalHours")]
        public string ScheduledIntervalHours { get; set; }

        [XmlElement("treatScheduledIntervalHoursAsMinutes")]
        public bool TreatScheduledIntervalHoursAsMinutes { get; set; }
    }
}
