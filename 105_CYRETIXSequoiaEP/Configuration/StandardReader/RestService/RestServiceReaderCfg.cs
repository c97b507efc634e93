/*
 * Settings for a REST service reader, each read from a child element. The settings are an HTTP
 * endpoint, a logging directory, a plugin assembly and domain object name, and a schema file name
 * and resource location. The class shares the configuration root element name with
 * EventProcessingEngineCfg and, unlike the other reader configurations, has no fixed Identifier.
 */
using System.Xml.Serialization;
using System;
using CYRETIX.Sequoia.EP.Common.Interface.Configuration;
using CYRETIX.Sequoia.EP.Common.Interface.Configuration.StandardReader.RestService;

namespace CYRETIX.Sequoia.EP.Common.Configuration.StandardReader.RestService
{
	/// <summary>
	/// Serializable concerns runtime serialization; XmlSerializer relies only on the XmlRoot and
	/// XmlElement attributes here.
	/// </summary>
	[Serializable]    
	[XmlRoot("configuration")]
	public class RestServiceReaderCfg : IRestServiceEventReaderCfg
	{
        [XmlElement("httpEndpoint")]
        public string HttpEndpoint { get; set; }        

        /// <summary>
        /// Data logging directory
        /// </summary>
        [XmlElement("loggingOutputDirectory")]
	    public string LoggingOutputDirectory { get; set; }

        [XmlElement("pluginAssemblyName")]
        public string PluginAssemblyName { get; set; }

        [XmlElement("pluginDomainObjectName")]
        public string PluginDomainObjectName { get; set; }

        [XmlElement("schemaFilename")]
        public string SchemaFilename { get; set; }

        [XmlElement("schemaResourceLocation")]
	    public string SchemaResourceLocation { get; set; }
    }
}
