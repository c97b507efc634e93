using System.Xml.Serialization;
using CYRETIX.Sequoia.EP.Common.Interface.Configuration;
using CYRETIX.Sequoia.EP.Common.Interface.Configuration.StandardReader.FileSystem;

namespace CYRETIX.Sequoia.EP.Common.Configuration.StandardReader.FileSystem
{
    /// <summary>
    /// Configuration class for the <see cref="FileSystemInputReader" />.
    /// </summary>
	[XmlRoot("fileSystemReaderConfiguration")]
	public class FileSystemReaderCfg : IFileSystemReaderCfg, IInputReaderCustomCfg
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
	}
}
