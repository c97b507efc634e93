/*
 * Custom writer configuration holding one output location element under a configuration root, with
 * a fixed identifier.
 */
using CYRETIX.Sequoia.EP.Common.Interface.Configuration;
using System.Xml.Serialization;

namespace CYRETIX.Sequoia.EP.Common.Configuration.StandardWriter.FileSystem
{
    /// <summary>
    /// Configuration class for the <see cref="MultipleFileOutputWriter"/> output writer.
    /// </summary>
	[XmlRoot("configuration")]
    public class MultipleFileWriterCfg : IOutputWriterCustomCfg
	{
        /// <summary>
        /// Same fixed identifier string as FileSystemWriterCfg, not read from XML.
        /// </summary>
        [XmlIgnore]
        public string Identifier { get { return "writer:\\\\fileSystem"; } }

        [XmlElement("outputLocation")]
        public string FileOutputLocation { get; set; }
	}

}
