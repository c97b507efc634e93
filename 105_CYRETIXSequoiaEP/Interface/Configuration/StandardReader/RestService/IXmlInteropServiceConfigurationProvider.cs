/*
 * Exposes an IXmlInteropServiceCfg through a settable Configuration property.
 */
namespace CYRETIX.Sequoia.EP.Common.Interface.Configuration.StandardReader.RestService
{
    public interface IXmlInteropServiceConfigurationProvider
    {
        IXmlInteropServiceCfg Configuration { get; set; }
    }
}
