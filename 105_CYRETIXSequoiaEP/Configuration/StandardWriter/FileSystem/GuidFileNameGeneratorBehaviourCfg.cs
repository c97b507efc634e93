/*
 * Custom writer behaviour configuration holding a fileExtension attribute, with a fixed
 * identifier.
 */
using CYRETIX.Sequoia.EP.Common.Interface.Configuration;
using CYRETIX.Sequoia.EP.Common.Interface.Configuration.StandardWriter.FileSystem;
using System.Xml.Serialization;

namespace CYRETIX.Sequoia.EP.Common.Configuration.StandardWriter.FileSystem
{
    /// <summary>
    /// Handles custom scenario specific output writer configuration for <see cref="GuidFileSystemOutputFileNameGeneratorBehaviour"/>
    /// </summary>
    public class GuidFileNameGeneratorBehaviourCfg : IFileSystemWriterBehaviourCustomCfg, IOutputWriterBehaviourCustomCfg
    {
        /// <summary>
        /// Returns the same identifier string as FileSystemWriterCfg and MultipleFileWriterCfg.
        /// Without XmlRoot, the root element name defaults to the class name.
        /// </summary>
        [XmlIgnore]
        public string Identifier { get { return "writer:\\\\fileSystem"; } }

        [XmlAttribute("fileExtension")]
        public string FileExtension { get; set; }
    }
}
