/*
 * Custom writer configuration giving an output path element and an IsAsync attribute, read from a
 * fileSystemWriterConfiguration root, with a fixed identifier.
 */
using CYRETIX.Sequoia.EP.Common.Interface.Configuration;
using CYRETIX.Sequoia.EP.Common.Interface.Configuration.StandardWriter.FileSystem;
using System.Xml.Serialization;

namespace CYRETIX.Sequoia.EP.Common.Configuration.StandardWriter.FileSystem
{
    /// <summary>
    /// FileSystemWriterCfg is the configuration class for the <see cref="FileSystemOutputWriter"/>
    /// </summary>
	[XmlRoot("fileSystemWriterConfiguration")]
    public class FileSystemWriterCfg : IFileSystemWriterCfg, IOutputWriterCustomCfg
	{
        [XmlIgnore]
        public string Identifier { get { return "writer:\\\\fileSystem"; } }

        [XmlElement("outputPath")]
        public string OutputPath { get; set; }

        /// <summary>
        /// This attribute name is capitalized, unlike the camelCase names elsewhere; when it is
        /// absent the flag stays false.
        /// </summary>
        [XmlAttribute("IsAsync")]
        public bool IsAsync { get; set; }
	}
}
