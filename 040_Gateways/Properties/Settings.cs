// Written for the build: the MCP gateway's Properties.Settings (no Settings.Designer.cs came with the first commit), with the
// setting the CHIEF EDI web reference reads under "CYRETIX.Sequoia.Gateways.Mcp.Properties.Settings" in the exe.config
// (McpGatewaySettings in 218 reads the same section).
using System.Configuration;

namespace CYRETIX.Sequoia.Gateways.Mcp.Properties
{
    internal sealed class Settings : ApplicationSettingsBase
    {
        private static readonly Settings defaultInstance = (Settings)Synchronized(new Settings());

        public static Settings Default { get { return defaultInstance; } }

        [ApplicationScopedSetting, DefaultSettingValue("")]
        public string chiefEdiWebServiceUri { get { return (string)this["chiefEdiWebServiceUri"]; } }
    }
}
