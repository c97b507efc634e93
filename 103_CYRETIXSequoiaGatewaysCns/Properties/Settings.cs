// Written for the build: the CNS gateway's Properties.Settings (no Settings.Designer.cs came with the first commit), with the
// settings that CnsGatewaySettings (216) reads and writes under "CYRETIX.Sequoia.Gateways.Cns.Properties.Settings" in the exe.config.
using System.Configuration;

namespace CYRETIX.Sequoia.Gateways.Cns.Properties
{
    internal sealed class Settings : ApplicationSettingsBase
    {
        private static readonly Settings defaultInstance = (Settings)Synchronized(new Settings());

        public static Settings Default { get { return defaultInstance; } }

        [ApplicationScopedSetting, DefaultSettingValue("")]
        public string chiefEdiWebServiceUri { get { return (string)this["chiefEdiWebServiceUri"]; } }

        [ApplicationScopedSetting, DefaultSettingValue("")]
        public string mailBoxWebServiceUri { get { return (string)this["mailBoxWebServiceUri"]; } }

        [ApplicationScopedSetting, DefaultSettingValue("False")]
        public bool useTlsProtocol { get { return (bool)this["useTlsProtocol"]; } }
    }
}
