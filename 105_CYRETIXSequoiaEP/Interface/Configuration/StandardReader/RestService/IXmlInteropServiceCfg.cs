/*
 * Defines the XML interop settings: where the schema comes from, which plugin assembly and domain
 * object name to use, and a directory for logging output.
 */
namespace CYRETIX.Sequoia.EP.Common.Interface.Configuration.StandardReader.RestService
{
    public interface IXmlInteropServiceCfg
    {
        string SchemaFilename { get; set; }

        string SchemaResourceLocation { get; set; }

        string PluginAssemblyName { get; set; }

        string PluginDomainObjectName { get; set; }

        string LoggingOutputDirectory { get; set; }
    }
}
